/*
 * Plays the Beanie walk clip at full volume while beanie_walk is set; otherwise it fades volume by
 * 1.5 per second, about two thirds of a second from 1, and stops below zero.
 */
using UnityEngine;

[System.Serializable]
public class beanie_sound : MonoBehaviour
{

	[System.NonSerialized]
	public static bool beanie_walk;

	public bool playing = false;
	
	// Update is called once per frame
	void Update ()
	{
		if (beanie_walk == true)
		{
			audio.volume = 1;
			if (playing == false)
			{

				audio.Play ();
				playing = true;
			}
			
		} else if (beanie_walk == false)
		{
			if (audio.volume > 0)
				audio.volume = audio.volume - 1.5f * Time.deltaTime;

			if (audio.volume < 0)
			{
			audio.Stop ();
			playing = false;
			}
		}	
	}


}

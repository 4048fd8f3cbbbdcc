/*
 * Plays the walk clip once when walk_sound turns on and pauses it on every frame the flag is off.
 */
using UnityEngine;

[System.Serializable]
public class anne_sound : MonoBehaviour
{

	[System.NonSerialized]
	public static bool walk_sound;

	public bool playing = false;

	
	void Update ()
	{
		if (walk_sound == true) {
			
			if (playing == false) {
				audio.Play ();
				playing = true;
			}
			
		} 
		else if (walk_sound == false) {
			audio.Pause ();
			playing = false;
		}
		
	
	}




}

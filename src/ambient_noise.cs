/*
 * Raises this audio source's volume once scarecorw_shine.next_shot is set, then fades it out after
 * a 40 second countdown.
 */
using UnityEngine;
using System.Collections;

public class ambient_noise : MonoBehaviour {


public bool fade;



public void Update () {

		if (fade == false )
		{
	if (scarecorw_shine.next_shot == true && audio.volume < 1) {
			audio.volume = audio.volume + ((0.2f) * Time.deltaTime);
			// A new countdown starts on every frame the volume rises; the earliest to finish, 40
			// seconds after the first, sets fade.
			StartCoroutine(countdown());

	}}
	
		// FADE OUT MODE
		if (fade == true)
		{
			audio.volume = audio.volume-(0.1f*Time.deltaTime);
			}
}
public IEnumerator countdown(){
yield return new WaitForSeconds (40);
fade = true;}
}

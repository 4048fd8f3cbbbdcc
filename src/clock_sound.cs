/*
 * Raises this audio source's volume at 0.025 per second up to 0.4 once long_shot.next_shot is set,
 * then fades it out after 15 seconds.
 */
using UnityEngine;
using System.Collections;

public class clock_sound : MonoBehaviour {


public bool fade;



public void Update () {

		if (fade == false )
		{
	// From silence, 0.025 per second would reach 0.4 after 16 seconds, so the 15 second countdown
	// switches to fading just before that.
	if (long_shot.next_shot == true && audio.volume < 0.4f  ) {
			audio.volume = audio.volume + ((0.025f) * Time.deltaTime);
			StartCoroutine(countdown());

	}}
		
	
		// FADE OUT MODE
		if (fade == true)
		{
			audio.volume = audio.volume-(0.1f*Time.deltaTime);
			}
}
public IEnumerator countdown(){
yield return new WaitForSeconds (15);
fade = true;}
}

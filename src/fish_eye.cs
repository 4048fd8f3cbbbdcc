/*
 * Runs a blink animation. When the mouse ray hits an object tagged fisheye, it sets blink and
 * steam.steam_on, then steps one frame every 0.15 seconds up to frame 12, and then clears blink.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class fish_eye : MonoBehaviour {
	public bool swapped;

	public int frame; //Current frame
	public Texture[] movieFrame; //Array of frames
	public bool blink;
	public AudioClip down;
	public AudioClip up;
	
	void Update () {
	
	RaycastHit hit= new RaycastHit();

	
	if (!blink)
	{
	if (Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit)) {
			var point = hit.point;
			if (hit.collider.gameObject.tag == "fisheye")
			{
			blink = true;
			steam.steam_on = true;}
			if (hit.collider.gameObject.tag != "fisheye")
			{
			// While not blinking, pointing at any other collider sets the frame count back to 0,
			// so the next blink counts its twelve steps from the start again.
			frame = 0;}
	}}
	if (blink) {
	// Plays the clip during the first 6 frames, unless it is already playing.
	if (frame < 6 && !audio.isPlaying)
	{
	audio.clip = up;
	audio.Play();}
	if (!swapped) {
	StartCoroutine(blinkeye());
	swapped = true;
	}
	if (frame >= 12)
	{
	swapped = false;
	blink = false;
	}
	
	}

	
	
	}
	
	IEnumerator blinkeye() {
	
	yield return new WaitForSeconds(0.15f);
	if (frame < 12) {
		frame++;
		renderer.material.SetTexture ("_MainTex", movieFrame[frame]);
		swapped = false;
	}}
}

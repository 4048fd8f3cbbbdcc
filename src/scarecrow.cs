/*
 * Animates a scarecrow after stop_beanie1.stop_beanie is set, using one shared frame counter. move
 * nods forward to frame 4, lift steps back to 0, and left turns on to 9, each one 0.15-second step
 * per coroutine. The mouse ray chooses between nod and lift, while lookdown and lookleft override
 * that choice. Starting a mode clears the other modes' swapped guards.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class scarecrow : MonoBehaviour {
	public bool move;
	public bool swapped;
	public bool swapped2;
	public int frame; //Current frame
	public Texture[] movieFrame; //Array of frames
	public bool lift;
	public bool left;
	public bool swapped3;
	public static bool lookdown;
	public static bool lookleft;
	
	public AudioClip right;
	public AudioClip lefts;
	
	void Update () {
	bool hjbh = true;
	if (stop_beanie1.stop_beanie) {
	
	RaycastHit hit= new RaycastHit();
	if(!lift)
	{
		if (!lookdown)
	{
		if (Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit)) {
			var point = hit.point;
			if (hit.collider.gameObject.tag == "scarecrow")
			{
			move = true;
			audio.clip = right;
			if (!audio.isPlaying)
			audio.Play();
			}
			if (hit.collider.gameObject.tag != "scarecrow")
			{
			lift = true;
			audio.clip = lefts;
			if (!audio.isPlaying)
			audio.Play();
			}
		}}
		}

	if (lookdown)
	{
	move = true;
	lift = false;}
	
	if (lookleft)
	{
	left = true;
	lift = false;
	move = false;}
		
	
	
	if (move == hjbh)
	{
	if (!swapped) {
	StartCoroutine(nod());
	swapped = true;
	swapped2 = false;
	}
	// nod() stops adding at 4, so this check ends the nod; starting from frame 0 that takes four
	// steps, about 0.6 seconds.
	if (frame >= 4)
	{
	move = false;
	swapped = false;}
	}

	if (lift) {
	if (!swapped2) {
	StartCoroutine(back());
	swapped2 = true;
	swapped = false;}
	if (frame <= 0)
	{
	lift = false;
	swapped2 = false;}
	}
	
	// Plays the clip while left is set, unless a clip is already playing.
	if (left)
	{
	audio.clip = lefts;
	if (!audio.isPlaying)
	audio.Play();
	if (!swapped3)
	{
	StartCoroutine(turn());
	swapped3 = true;
	swapped = false;
	swapped2 = false;}
	// Because frame is shared, a turn that starts at frame 4 needs only five steps to reach 9.
	// movieFrame needs at least 10 entries.
	if (frame >= 9)
	{
	left = false;
	swapped3 = false;}
	}
	
	}}
	
	IEnumerator nod() {
	
	yield return new WaitForSeconds(0.15f);
	if (frame < 4) {
		frame++;
		renderer.material.SetTexture ("_MainTex", movieFrame[frame]);
		swapped = false;
	}
	
	}
	
	IEnumerator back() {
	
	yield return new WaitForSeconds(0.15f);
	if (frame >0) {
		frame--;
		renderer.material.SetTexture ("_MainTex", movieFrame[frame]);
		swapped2 = false;
	}
	
	}
	
		IEnumerator turn() {
	
	yield return new WaitForSeconds(0.15f);
	if (frame < 9) {
		frame++;
		renderer.material.SetTexture ("_MainTex", movieFrame[frame]);
		swapped3 = false;
	}
	
	}
	
}

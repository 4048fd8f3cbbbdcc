/*
 * Plays a spark animation whenever the static spark_time is set, stepping one frame every 0.1
 * seconds up to frame 24, then clearing the flag and rewinding to frame 0 two seconds later.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class ca : MonoBehaviour {

	public bool swapped;
	public static bool spark_time;

	public int frame; //Current frame
	public Texture[] movieFrame; //Array of frames

	void Update () {
	
		if (spark_time){
	
		if (!swapped) {
		StartCoroutine(sparking());
		swapped = true;}
		
		if (frame >= 24)
		{
		spark_time = false;
		StartCoroutine(restart());}
		
		
		}}
		

	
	IEnumerator sparking() {
	
	yield return new WaitForSeconds(0.1f);
	// The cap stops at frame 24, which is read from movieFrame, so the array needs at least 25
	// entries.
	if (frame < 24) {
		frame++;
		renderer.material.SetTexture ("_MainTex", movieFrame[frame]);
		swapped = false;
	}}
	
	IEnumerator restart() {
	
	yield return new WaitForSeconds(2);
		frame = 0;
		swapped = false;}
}

/*
 * Once thunder_on is set, plays this audio once and steps through frames 1 to 8 every 0.1 seconds,
 * then holds on frame 8. movieFrame therefore needs at least nine entries.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class thunder : MonoBehaviour {

	
	public bool swapped;
	public int frame; //Current frame
	public Texture[] movieFrame; //Array of frames
	
	public static bool thunder_on;
	public bool played;
	void Start () {
	}
	
	void Update () {
	
	if (thunder_on){
	if (!played)
	{
	audio.Play();
	played = true;}
	
		if (!swapped) {
		StartCoroutine(thundering());
		swapped = true;}
		
		
		}}
		

	
	IEnumerator thundering() {
	
	yield return new WaitForSeconds(0.1f);
	if (frame < 8) {
		frame++;
		renderer.material.SetTexture ("_MainTex", movieFrame[frame]);
		swapped = false;
	}
	
	}
}

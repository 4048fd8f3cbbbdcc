/*
 * When pulled_down is set and back_up is not, plays the sound and shows frame 1. Three seconds
 * later it shows frame 0 and sets back_up, which blocks any further pulls.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class trigger_bar : MonoBehaviour {

	public float movieSpeed = 0.1f;
	public static bool pulled_down;
	public Texture[] movieFrame;
	public bool swapped;
	public int y;

	
	public static bool back_up;
	void Update () {
	bool jbnj = true;
	if (!back_up) {
	if (pulled_down == jbnj){
	if (!audio.isPlaying){
	audio.Play();
	}
	if (!swapped)
	{
	down();
	swapped = true;}}
	}
	}
	void down() {
	y = 1;
	renderer.material.SetTexture ("_MainTex", movieFrame[y]);
	StartCoroutine(up());
	}
	IEnumerator up () {
	yield return new WaitForSeconds(3);
	y = 0;
	renderer.material.SetTexture ("_MainTex", movieFrame[y]);
	back_up = true;
	swapped = false;}
}

using UnityEngine;
using System.Collections;

[System.Serializable]
public class Intro : MonoBehaviour {
	public bool swapped;
	public static int y;
	public Texture[] movieFrame; //Array of frames
	public int duration = 6;
	public static bool startnow; //Var to start the movie
	/// <summary>
	/// Each frame waits for duration seconds; at y 2 the intro hides, sets startnow and disables
	/// itself.
	/// </summary>
	void Update () {
	if (y < 3)
	{
	if (!swapped) {
	StartCoroutine(nextframe());
	swapped = true;}
	}
	if (y == 1)
	{
	duration = 6;}
	if (y >= 2){
	renderer.enabled = false;
	startnow = true;
	GetComponent<Intro>().enabled = false;
	}
	}
	
	IEnumerator nextframe()
	{
	yield return new WaitForSeconds(duration);
	y++;
	// The index is read after the increment, and the step after hiding takes y to 3 (which ends
	// title's countdowns), so movieFrame needs at least 4 entries.
	renderer.material.SetTexture ("_MainTex", movieFrame[y]);
	swapped = false;
	}
}

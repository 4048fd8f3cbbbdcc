/*
 * Plays a twelve-frame spark with sound whenever spark_on is set, either by light_bulb_3 or by the
 * mouse ray hitting an object tagged spark while stop_spark is false. Frames advance every 0.1
 * seconds. Two seconds after frame 12 it rewinds and re-arms the sound, unless stop_spark is set,
 * in which case restarting stays true and the animation stays stopped.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class spark : MonoBehaviour {
	public static bool spark_on; //Var to start the movie
	public Texture[] movieFrame; //Array of frames
	public int frame; //Current frame
	public bool swapped;
	public bool restarting;
	public static bool stop_spark;
	public bool played;

	void Update () {
	if (!restarting) {
	if (spark_on) {
	if (!played)
	{
	audio.Play();
	played = true;}
	
	if (!swapped){
	StartCoroutine(sparking());
	swapped = true;}
	if (frame >= 12)
	{
	spark_on = false;
	restarting = true;
	StartCoroutine(restart());}
	
	}}
	RaycastHit hit= new RaycastHit();

	if (!stop_spark)
	{
	if (Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit)) {
		if (hit.collider.gameObject.tag == "spark") {
		spark_on = true;}}}
	
	}
	
	IEnumerator sparking() {
	
	yield return new WaitForSeconds(0.1f);
	if (frame < 12) {
		frame++;
		renderer.material.SetTexture ("_MainTex", movieFrame[frame]);
		swapped = false;
	}
	
	}

	IEnumerator restart() {
	
	yield return new WaitForSeconds(2);
	if (!stop_spark)
	{
	frame = 0;
	restarting = false;
	swapped = false;
	played = false;}
	}
}

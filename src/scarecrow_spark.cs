/*
 * Plays a seven-frame spark when the mouse ray hits an object tagged scarecrow or battery1, while
 * anne_script2.batterytaken and light_machine_1.puck_time1 are both false. Frames advance every
 * 0.15 seconds. At frame 7 the flash ends, and back() waits two seconds before rewinding, with
 * restart blocking a new spark in the meantime.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class scarecrow_spark : MonoBehaviour {
	public static bool line_spark;
	public static bool line_stop;
	public bool restart;
	
	public bool swapped;
	public bool swapped2;
	public int frame; //Current frame
	public Texture[] movieFrame; //Array of frames
	
	public bool flash;
	
	void Start () {
	}
	
	void Update () {
	if (!anne_script2.batterytaken) { 
	if (!light_machine_1.puck_time1)
	{
	RaycastHit hit= new RaycastHit();
		if (Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit)) {
		var point = hit.point;
		if (hit.collider.gameObject.tag == "scarecrow")
		{
		flash = true;}
		
		if (hit.collider.gameObject.tag == "battery1")
		{
		flash = true;}
		
	}
	if (flash)
	{
	if (!restart)
	{
		batter_thunder.on = true;
		if (!swapped) {
		StartCoroutine(sparking());
		swapped = true;
		swapped2 = false;
		}
		if (frame >= 7)
		{
		line_spark = false;
		swapped = false;
		flash = false;
		restart = true;
		StartCoroutine(back());}
		}}}}
	// Once light_bulb.gotta is set, the first frame is applied on every update, which replaces any
	// texture set by sparking().
	if (light_bulb.gotta)
	{
	renderer.material.SetTexture ("_MainTex", movieFrame[0]);
	}
	}

	
	IEnumerator sparking() {
	
	yield return new WaitForSeconds(0.15f);
	if (frame < 7) {
		frame++;
		renderer.material.SetTexture ("_MainTex", movieFrame[frame]);
		swapped = false;
	}
	
	}
	
		IEnumerator back() {
	 batter_thunder.on = false;
	yield return new WaitForSeconds(2);
	restart = false;
	frame = 0;
	
	}
}

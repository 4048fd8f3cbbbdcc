/*
 * Sets scarecrow.lookdown while a collider is inside this trigger. Until anne_script2.batterytaken
 * is set, it also sets scarecrow_spark.line_spark or line_stop depending on whether the mouse ray
 * hits an object tagged scarecrow.
 */
using UnityEngine;
[System.Serializable]
public class scare_trigger_1 : MonoBehaviour {
	void OnTriggerEnter () {
	scarecrow.lookdown = true;
	}
	void OnTriggerExit () {
	scarecrow.lookdown = false;
	}
	void Update () {
	if (!anne_script2.batterytaken)
	{
	RaycastHit hit= new RaycastHit();
		if (Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit)) {
		var point = hit.point;
		if (hit.collider.gameObject.tag == "scarecrow")
		{
		scarecrow_spark.line_spark = true;}
		if (hit.collider.gameObject.tag != "scarecrow")
		{
		scarecrow_spark.line_stop = true;}}}
	}
}

/*
 * Hovering an object tagged light sets spark.spark_on and the cursor hover flag. A left click sets
 * touched, and three seconds later it sets climbtime and disables this collider.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class light_bulb_3 : MonoBehaviour {

	public bool triggered;
	
	public static bool touched;
	public static bool climbtime;

	void Start () {
	touched = false;
	climbtime = false;
	triggered = false;

	}
	
	void Update () {

	RaycastHit hit= new RaycastHit();
	if (Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit)) {
		if (hit.collider.gameObject.tag == "light")
		{spark.spark_on = true;
		   cursor.hover_now = true;
			if (Input.GetKeyDown(KeyCode.Mouse0)) 
			{
			touched = true;
			StartCoroutine(summonBeanie());
			}
		}}
	}
	
	
	IEnumerator summonBeanie() {
	
	yield return new WaitForSeconds(3);
	climbtime = true;
	collider.enabled = false;}
	
}

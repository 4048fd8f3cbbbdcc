/*
 * While anne_script2.otw is false, hovering an object tagged battery1 sets the battery and cursor
 * hover flags, and a left click sets gotta and otw, which ends these checks.
 */
using UnityEngine;

[System.Serializable]
public class light_bulb : MonoBehaviour {
	 public static bool gotta;
	    
	void  Start (){
		gotta = false;
	}
	
	void  Update (){
	if (!anne_script2.otw) {
		RaycastHit hit= new RaycastHit();
		if (Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit)) {
		if (hit.collider.gameObject.tag == "battery1")
		{
		battery.hover = true;
		cursor.hover_now = true;
		if (Input.GetKeyDown(KeyCode.Mouse0)) 
		{
		gotta = true;
		anne_script2.otw = true;
		}
	}}}
	if (anne_script2.batterytaken)
	{
	// Once anne_script2.batterytaken is set, this object is hidden and its collider is turned off.
	renderer.transform.renderer.enabled = false;
	collider.enabled = false;
	}
}

}

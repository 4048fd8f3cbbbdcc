/*
 * Sets the static ic flag when an object tagged anne enters this trigger while ready is true;
 * Start clears ic.
 */
using UnityEngine;

public class exit : MonoBehaviour {
	public static bool ic = false;
	public static bool ready;
	
// Use this for initialization
public void Start () {
ic = false;
}


public void  Update () {
var tz = true;
if (anne_script2.pull_trigger == tz) {
}
}

public void  OnTriggerEnter ( Collider other  ){
	var gs = other.gameObject;
if (ready) {
if (gs.tag == "anne" ) {
ic = true;
	}
}
}
}

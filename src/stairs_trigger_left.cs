/*
 * Sets stair_down_left and stair_up_left while a collider is inside this trigger and clears both
 * on exit, printing in or out.
 */
using UnityEngine;
[System.Serializable]
public class stairs_trigger_left : MonoBehaviour {
		public static bool stair_down_left;
	public static bool stair_up_left;
	void OnTriggerEnter () {
	stair_down_left = true;
	stair_up_left = true;
	print ("in");
	}
	void OnTriggerExit () {
	stair_down_left = false;
	stair_up_left = false;
	print ("out");
	}

}

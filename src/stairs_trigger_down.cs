/*
 * Sets both stair_down and stair_up while a collider is inside this trigger and clears them on
 * exit.
 */
using UnityEngine;
[System.Serializable]
public class stairs_trigger_down : MonoBehaviour {

	public static bool stair_down;
	public static bool stair_up;
	void OnTriggerEnter () {
	stair_down = true;
	stair_up = true;
	}
	void OnTriggerExit () {
	stair_down = false;
	stair_up = false;
	}}

/*
 * Sets scarecrow.lookleft while a collider is inside this trigger and clears it on exit.
 */
using UnityEngine;
[System.Serializable]
public class scare_trigger_2 : MonoBehaviour {
	void OnTriggerEnter () {
	scarecrow.lookleft = true;
	}
	void OnTriggerExit () {
	scarecrow.lookleft = false;
	}
}

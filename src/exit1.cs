/*
 * Sets the static exit flag when an object tagged anne enters this trigger, but only while
 * light_machine_2.light2 is true.
 */
using UnityEngine;
[System.Serializable]
public class exit1 : MonoBehaviour {
	public static bool exit;
	public static bool ready;
	void Start () {
	exit = false;}
	
	void OnTriggerEnter (Collider other) {
	print (light_machine_2.light2);
	if (light_machine_2.light2)
	{
	if (other.gameObject.tag == "anne")
	{
	exit = true;}}
	}
}

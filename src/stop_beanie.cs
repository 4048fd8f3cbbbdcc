/*
 * Clears jv and stop_beanie1.stop_beanie at start, then sets jv on trigger entry while
 * light_machine_2.light2 is false.
 */
using UnityEngine;
[System.Serializable]
public class stop_beanie : MonoBehaviour {
	public static bool jv;
	void Start () {
	jv = false;
	stop_beanie1.stop_beanie = false;}
	void OnTriggerEnter () 
	{
	if (!light_machine_2.light2)
	{
	jv = true;
	}

	}
}

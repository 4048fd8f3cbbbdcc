/*
 * Sets stop_beanie when a collider enters this trigger while light_machine_1.light1 is false.
 */
using UnityEngine;
[System.Serializable]
public class stop_beanie1 : MonoBehaviour {

public static bool stop_beanie;
	void OnTriggerEnter () 
	{
	if (!light_machine_1.light1)
	{
	stop_beanie = true;
	}

	}
}

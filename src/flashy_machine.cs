/*
 * Flashes this renderer: on for one second, off for half a second, on for 0.2 seconds, then off.
 * It repeats while light_machine_1.puck_time1 is set and pucked_1 is not, and swapped keeps the
 * runs from overlapping.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class flashy_machine : MonoBehaviour {

	public bool swapped;
	
	void Update ()
	{
		if (!light_machine_1.pucked_1 && light_machine_1.puck_time1 && !swapped)
		{
			StartCoroutine(flash());
			swapped = true;
		}
	}
	
	IEnumerator flash () {
	
	 renderer.enabled = true; 
	 yield return new WaitForSeconds (1); 
	
	 renderer.enabled = false; 
	 yield return new WaitForSeconds (.5f); 
	
	 renderer.enabled = true; 
	 yield return new WaitForSeconds (0.2f); 
	
	 renderer.enabled = false;
	 swapped = false;
	}
}

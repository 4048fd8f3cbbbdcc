/*
 * While on is true, anne_script2.batterytaken is false and light_machine_1.puck_time1 is false,
 * repeatedly flashes the renderer: visible 1s, hidden 0.5s, visible 0.2s.
 */
using UnityEngine;
using System.Collections;

public class batter_thunder : MonoBehaviour {

public static bool on;



public bool swapped;

public void Update () {
	if (anne_script2.batterytaken == false) {
	if (light_machine_1.puck_time1 == false) {
	if (on) {
				if (swapped == false) {
		StartCoroutine(flashing());
		swapped = true;}
		}}}
		
	
}
public IEnumerator flashing () {
		renderer.enabled = true;
		yield return new WaitForSeconds(1);
		renderer.enabled = false;
		yield return new WaitForSeconds(0.5f);
		renderer.enabled = true;
		yield return new WaitForSeconds(0.2f);
		renderer.enabled = false;	
			// Clearing swapped lets the next Update start another cycle.
			swapped = false;
}
}

/*
 * When light2_flash is set, blinks this renderer: on for 0.5 seconds, off for 0.2, on for 0.2,
 * then off. It then clears light2_flash and flashing so a later request can run again.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class light2_flash2 : MonoBehaviour {

public static bool light2_flash;
public bool flashing;
	void Start () {
	
	}
	
	void Update () {
	if (light2_flash && !flashing) {
	renderer.enabled = true;
	StartCoroutine(reload());
	flashing = true;
	}
	}
	
	IEnumerator reload () {
	
	yield return new WaitForSeconds(0.5f);
	
	renderer.enabled = false;
	
	yield return new WaitForSeconds(0.2f);
	renderer.enabled = true;
	yield return new WaitForSeconds(0.2f);
	
	renderer.enabled = false;
	light2_flash = false;
	flashing = false;
	
	}
}

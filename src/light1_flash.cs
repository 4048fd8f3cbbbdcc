/*
 * Each time the static ig flag is set, shows this renderer for half a second and waits another
 * half second. It then clears ig and flashed so the flash can fire again.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class light1_flash : MonoBehaviour {
public static bool ig;

public bool flashed;

	void Start () {}
	
	void Update () {
	
	if (!flashed && ig) {
	
	renderer.enabled = true;
	StartCoroutine(reload());
	flashed = true;
	}
	
	}
	
	IEnumerator reload () {
	
	yield return new WaitForSeconds(0.5f);
	
	renderer.enabled = false;
	yield return new WaitForSeconds(0.5f);
	ig = false;
	flashed = false;
	}
}

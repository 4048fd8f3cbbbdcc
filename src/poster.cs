/*
 * Hovering an object tagged poster plays this object's audio and flickers the renderer: on 0.5
 * seconds, off 0.1, on 0.2, off 0.2, then on for three seconds before the sound stops.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class poster : MonoBehaviour
{

public bool flashed;
	void Start () {
		
	}
	
	void Update () {
		RaycastHit hit= new RaycastHit();
		if (Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit)) {
		if (hit.collider.gameObject.tag == "poster")
		{
		if (!flashed)
		{
		StartCoroutine(flashing());
		flashed = true;}
	}}
	}
	
	
	IEnumerator flashing () {
	audio.Play();
	renderer.enabled = true;
	 yield return new WaitForSeconds(.5f);
	renderer.enabled = false;
	yield return new WaitForSeconds(0.1f);
	renderer.enabled = true;
	 	 yield return new WaitForSeconds(0.2f);
		 	renderer.enabled = false;
	yield return new WaitForSeconds(.2f);
	 
	 	 renderer.enabled = true;
	 	yield return new WaitForSeconds(3);
	 
		renderer.enabled = false;
		audio.Stop();
	  // flashed stays set through this extra wait, so hovering cannot start the sequence again
	  // until 0.5+0.1+0.2+0.2+3+3 = 7 seconds after it began.
	  yield return new WaitForSeconds(3);
      flashed = false;
		
	  
	}
}

/*
 * Plays a 12-frame texture loop once per click on the object tagged wire3, then rewinds to frame 0
 * and waits for another click. swapped holds back a new loop coroutine until the pending one has
 * shown frame y and advanced it.
 */
using UnityEngine;
using System.Collections;

public class loop_animation2 : MonoBehaviour {
	private int total=12;
	public float movieSpeed=0.1f;
public Texture[] movieFrame;
	private int y;
	private bool clicked;
	private bool swapped;
// Use this for initialization
public void Start () 
{
	y=0;
	renderer.material.SetTexture("_MainTex", movieFrame[y]);

}
public void Update ()
	  {
var wo = true;
var here = this;
	  RaycastHit hit;
          if (Physics.Raycast (Camera.main.ScreenPointToRay (Input.mousePosition), out hit) && (Input.GetKeyDown(KeyCode.Mouse0) && (hit.collider.gameObject.tag == "wire3"))) 
	  
	  
	  
           {
         
          	clicked = true;
             }
	  	if (clicked == wo) {
	  		if (swapped == false) {
			here.StartCoroutine(here.loop());
			swapped = true;
		}}
	
			// At 0.1 seconds per step, reaching y equal to 12 takes about 1.2 seconds; then the
			// loop rewinds and clicked is cleared.
			if (y== total) {
y = 0;
renderer.material.SetTexture("_MainTex", movieFrame[y]);
clicked= false;
	}
			
		}	
	IEnumerator loop () {
	
		yield return new WaitForSeconds(movieSpeed);
		
		if (y < total) {
			renderer.material.SetTexture("_MainTex", movieFrame[y]);
			y++;
			swapped = false;
			}
	}
        
        


}

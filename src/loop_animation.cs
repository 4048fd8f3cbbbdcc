/*
 * Plays a 12-frame texture loop once per click on the object tagged wire, then rewinds to frame 0
 * and waits for another click. Update starts one loop coroutine at a time; each shows frame y,
 * advances y and clears swapped so the next may start.
 */
using UnityEngine;
using System.Collections;

public class loop_animation : MonoBehaviour {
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
var po = true;
var here = this;
	  RaycastHit hit;
          if (Physics.Raycast (Camera.main.ScreenPointToRay (Input.mousePosition), out hit) && (Input.GetKeyDown(KeyCode.Mouse0) && (hit.collider.gameObject.tag == "wire"))) 
	  
	  
           {
          	clicked = true;
          	print("yay");
             }
	  	if (clicked == po) {
	  		if (swapped == false) {
			here.StartCoroutine(here.loop());
			swapped = true;
		}}
	
			// After frames 0 to 11 are shown y equals 12, so it rewinds; movieFrame needs at least
			// 12 textures.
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

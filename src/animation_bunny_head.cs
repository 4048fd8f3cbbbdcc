/*
 * Plays an eleven-frame texture animation once, when the object tagged bunny_head is clicked,
 * nudging the object 0.1 left on each frame swap. Update starts one loop coroutine at a time, and
 * each coroutine clears swapped so the next can start.
 */
using UnityEngine;
using System.Collections;

public class animation_bunny_head : MonoBehaviour {

	private int total=11;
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
var ruo = true;
var here = this;
	  RaycastHit hit;
          if (Physics.Raycast (Camera.main.ScreenPointToRay (Input.mousePosition), out hit) && (Input.GetKeyDown(KeyCode.Mouse0) && (hit.collider.gameObject.tag == "bunny_head"))) 
	  
	  
           {
          	clicked = true;
             }
	  	if (clicked == ruo) {
	  		if (swapped == false) {
			here.StartCoroutine(here.loop());
			swapped = true;
		}}
	
			// After frames 0 to 10 are shown y is 11, so swapped stays true and no further
			// coroutine starts; movieFrame needs at least 11 textures.
			if (y== total) {
			swapped = true;
			}
		}	
	IEnumerator loop () {
	
		yield return new WaitForSeconds(movieSpeed);
		
		if (y < total) {
			renderer.material.SetTexture("_MainTex", movieFrame[y]);
			y++;
			 var bp = transform.position.x - 0.1f;
				var temp1 = transform.position;
				temp1.x = bp;
				transform.position = temp1;
				
			swapped = false;
			}
	}
        
        


}

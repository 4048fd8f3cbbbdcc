/*
 * Shows the arrow once light_machine_1.light1 is true, switching to its highlight texture and
 * setting cursor.hover_now while the mouse ray hits the arrow tag; a click there sets exit.ic.
 */
using UnityEngine;

public class arrow : MonoBehaviour {

	public Texture[] movieFrame;

public void Update ()
	  {
var ov = true;
	  RaycastHit hit;
	  if (light_machine_1.light1 == ov) {
	  renderer.enabled = true;
          if (Physics.Raycast (Camera.main.ScreenPointToRay (Input.mousePosition), out hit)) 
	  
	  
	  if (hit.collider.gameObject.tag == "arrow")
           {
           cursor.hover_now=true;
           renderer.material.SetTexture("_MainTex", movieFrame[1]);
           if (Input.GetKeyDown(KeyCode.Mouse0)) 
            exit.ic = true;
           }
else {
             
	// The else belongs to the tag check, so this runs only when the ray hits some other collider.
	renderer.material.SetTexture("_MainTex", movieFrame[0]);
	

}
 }
    }
}

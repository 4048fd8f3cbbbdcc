/*
 * Once next is set, drifts the object forward in z at 0.07 and down in y at 0.04 per second; eight
 * seconds later it sets next_shot, and two seconds after that disables itself and hides the
 * renderer.
 */
using System.Collections;
using UnityEngine;

public class long_shot : MonoBehaviour {


public static bool next = false;
public static bool next_shot=false;
public float scrollSpeed;
public bool disabled;


public long_shot () {
scrollSpeed=0.01f;
}
public void start () {
next = false;
} 


    public void Update () {
	if (disabled == true) renderer.enabled = false;
	var temp6 = true;
	if (disabled == false) {
	if (next == temp6) {
				var x = transform.position.z + 0.07f * Time.deltaTime;
				var temp4 = transform.position;
				temp4.z = x;
				transform.position = temp4;
		
	
	  		var py = transform.position.y - 0.04f * Time.deltaTime;
				var temp7 = transform.position;
				temp7.y = py;
				transform.position = temp7;
	
	renderer.enabled = true;
	// countdown starts on each moving frame; the first to finish sets disabled, which stops the
	// movement and further countdowns.
	StartCoroutine(countdown());
}}
		    }
		    // DEALS WITH NEXT MOVIE
   
public IEnumerator countdown()
	{yield return new WaitForSeconds(8);
	next_shot = true;
	// disable after 2 seconds
yield return new WaitForSeconds(2);
	disabled = true;
	renderer.enabled = false;	 	
		    
	}	
}

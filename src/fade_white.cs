/*
 * Drives the white flash between shots. When a shot's next_shot is set, the matching block below
 * fades this material in; once alpha reaches 1, fade_off is set, the following shot's next flag is
 * raised and the matching shotN flag stops that fade-in, then alpha falls at 1.2 per second back
 * to 0.
 */
using UnityEngine;

public class fade_white : MonoBehaviour {

public bool fade_off;
/// <summary>
/// shot1 to shot5 each mark a transition already handed on, which blocks that shot's fade-in block
/// from running again.
/// </summary>
public bool shot1, shot2, shot3,shot4, shot5, shot6;





public fade_white () {
}


    public void Update () {
	var temp9 = true;
		if (fade_off == false) {
		// The fade-in blocks keep adding until alpha reaches 1.1, so this branch fires on the
		// first frame alpha is at or above 1.
		if (renderer.material.color.a >= 1) {
		fade_off=true;
		// we reach the point when all the referenced object need the shot moved on now like: hand_light. next = true;
		 	// this is really long winded and can just it expand to reference in senes as needed.
		 	if (pan_up.next_shot == true) {hand_light.next = true;shot1=true;}
		 	// Earlier shots' next_shot flags stay true, so their lines rerun on later flashes,
		 	// setting flags that are already set.
		 	if (hand_light.next_shot == true) {light_scene_2.next = true;shot2=true;}
		 	if (light_scene_2.next_shot == true) {scarecorw_shine.next = true; shot3=true;}
		 	if (scarecorw_shine.next_shot == true) {long_shot.next = true; shot4=true;}
		 	if (long_shot.next_shot == true) {anne_face.next = true; shot5=true;}
		 	}	
		 }
	 	// fade away
		if (fade_off == temp9) {
		
		if (renderer.material.color.a > 0) { 

	  			Color temp3 = renderer.material.color;
				float da = renderer.material.color.a;
				// At 1.2 per second, alpha falls from 1 to 0 in about 0.83 seconds.
				da = da - 1.2f * Time.deltaTime;
				temp3.a = da;
				renderer.material.color = temp3;
				}
				// Clearing fade_off rearms the alpha check for the next shot.
				if (renderer.material.color.a <= 0) fade_off=false;}

				
				    if (shot1 == false) {
				    	if (pan_up.next_shot == true) {
				 		if (renderer.material.color.a < 1.1f) {	
				  			Color temp3 = renderer.material.color;
							float da = renderer.material.color.a;
							// Rate 2 takes alpha from 0 to 1 in half a second; the other shots use
							// 0.5 (two seconds) or 0.8 (1.25 seconds).
							da = da + 2 * Time.deltaTime;
							temp3.a = da;
							renderer.material.color = temp3;}
							}
				    		}
				    if (shot2 == false) {
				    	if (hand_light.next_shot == true) {
				 		if (renderer.material.color.a < 1.1f) {	
				  			Color temp3 = renderer.material.color;
							float da = renderer.material.color.a;
							da = da + 0.5f * Time.deltaTime;
							temp3.a = da;
							renderer.material.color = temp3;}
							}
				    		}  
				    if (shot3 == false) {
				    	if (light_scene_2.next_shot == true) {
				 		if (renderer.material.color.a < 1.1f) {	
				  			Color temp3 = renderer.material.color;
							float da = renderer.material.color.a;
							da = da + 0.8f * Time.deltaTime;
							temp3.a = da;
							renderer.material.color = temp3;}
							}
				    		}
				    if (shot4 == false) {
				    	if (scarecorw_shine.next_shot == true) {
				 		if (renderer.material.color.a < 1.1f) {	
				  			Color temp3 = renderer.material.color;
							float da = renderer.material.color.a;
							da = da + 0.5f * Time.deltaTime;
							temp3.a = da;
							renderer.material.color = temp3;}
							}
				    		}     
				    if (shot5 == false) {
				    	if (long_shot.next_shot == true) {
				 		if (renderer.material.color.a < 1.1f) {	
				  			Color temp3 = renderer.material.color;
							float da = renderer.material.color.a;
							da = da + 0.5f * Time.deltaTime;
							temp3.a = da;
							renderer.material.color = temp3;}
							}
				    		}
				    	
				    			    
				    	
		    }
				  
				    



}

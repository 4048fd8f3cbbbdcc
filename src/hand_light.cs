/*
 * Plays the hand_light shot once its static next flag is set: each frame it drifts the object
 * forward in z at 0.6 and down in y at 0.3 per second while a coroutine chain steps frame up to 29
 * every movieSpeed seconds. Reaching frame 29 sets the static next_shot, which fade_white polls to
 * move on to light_scene_2.
 */
using System.Collections;
using UnityEngine;

public class hand_light : MonoBehaviour {

public Texture[] movieFrame;
public float movieSpeed;
public static bool next = false;
public static bool next_shot=false;
public float scrollSpeed;
public float zoom;
public int frame;
public bool swapped;
public int nextshot;

public hand_light () {
movieSpeed = 0.1f;
nextshot = 3;
zoom = 0.1f;
scrollSpeed = 0.05f;
}


    public void Update () {
	 var temp3 = true;
	if (next == temp3) {
				var x = transform.position.z + 0.6f * Time.deltaTime;
				var temp5 = transform.position;
				temp5.z = x;
				transform.position = temp5;
	
	
	
	
	  		var py = transform.position.y - 0.3f * Time.deltaTime;
				var temp8 = transform.position;
				temp8.y = py;
				transform.position = temp8;
	
	renderer.enabled = true;
		// increment frame number and swap texture...only swap when the last frame is done and the next made..duh!
	
		        if (frame != 29 && !swapped) {
		    	swapped = true;
		        StartCoroutine(start_frame());
		}       
		    }	
		    // DEALS WITH NEXT MOVIE
		   
		    if (frame >= 29) countdown();
		    }
		    
		
    public IEnumerator start_frame() {
        yield return new WaitForSeconds(movieSpeed);
        if (frame < 29) {
            frame++;
            renderer.material.SetTexture("_MainTex", movieFrame[frame]);
            swapped = false;
        }
        
}
public void countdown()
	{next_shot = true;
}

}

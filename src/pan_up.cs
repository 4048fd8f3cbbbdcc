/*
 * Plays the opening shot: each frame it moves the object down at 1.2 per second while a coroutine
 * steps frame up to 19 every movieSpeed seconds. From frame 19 it moves down at 1.4 per second
 * and, every frame, sets next_shot and hides the renderer; fade_white watches next_shot to hand on
 * to hand_light.
 */
using System.Collections;
using UnityEngine;

/* 
USAGE:
attach to a game object
*/
 



public class pan_up : MonoBehaviour {
public Texture[] movieFrame;
public float movieSpeed;
 public int nextshot;
public int frame;
public bool stayshot;
public bool swapped;
public float scrollSpeed;
public static bool next_shot = false;
public bool next;




public pan_up () {
movieSpeed = 0.1f;
nextshot = 3;
scrollSpeed=0.5f;
}
public void start () {

next = true;
} 


    public void Update () {
	// next is forced true each frame, so the shot runs as soon as the object is active.
	next = true;

	if (next == true) { 
	if (frame != 19) {
	
				var x = transform.position.y - 1.2f * Time.deltaTime;
				var temp7 = transform.position;
				temp7.y = x;
				transform.position = temp7;
}
	// increment frame number and swap texture...only swap when the last frame is done and the next made..duh!
		    if (frame != 19 && !swapped) {
		    	swapped = true;
		        StartCoroutine(start_frame());
		        }
		        }
		        
		 if (frame >= 19) {
				var py = transform.position.y - 1.4f * Time.deltaTime;
				var temp12 = transform.position;
				temp12.y = py;
				transform.position = temp12;
				stayshot = true;}
		 if (stayshot == true)			
				    countdown();
		    }
		    
		
    public IEnumerator start_frame() {
        yield return new WaitForSeconds(movieSpeed);
        if (frame < 19) {
            frame++;
            renderer.material.SetTexture("_MainTex", movieFrame[frame]);
            swapped = false;
        }
   
    
}
 // go disable movie
public void countdown()
	{next_shot = true;
renderer.enabled = false;
}
}

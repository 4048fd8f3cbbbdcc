/*
 * Plays the light_scene_2 shot after its static next flag is set, sliding the object left at 0.25
 * per second while a coroutine steps frame up to 39 every movieSpeed seconds. One second after
 * frame 39, next_shot becomes true and fade_white hands on to scarecorw_shine.
 */
using System.Collections;
using UnityEngine;

public class light_scene_2 : MonoBehaviour {

public Texture[] movieFrame;
public float movieSpeed;
public static bool next = false;
public int nextshot;
public int frame;
public bool swapped;
public static bool next_shot = false;
public float scrollSpeed;


public light_scene_2 () {
movieSpeed = 0.1f;
nextshot = 3;
scrollSpeed=0.025f;
}
public void start () {
next = false;
} 


    public void Update () {
	var temp18 = true;
	if (next == temp18) {
				var x = transform.position.x - 0.25f * Time.deltaTime;
				var temp9 = transform.position;
				temp9.x = x;
				transform.position = temp9;

	renderer.enabled = true;
		// increment frame number and swap texture...only swap when the last frame is done and the next made..duh!
		    if (frame != 39 && !swapped) {
		    	swapped = true;
		        StartCoroutine(start_frame());
		        }
		    }	
		    // DEALS WITH NEXT MOVIE
		   
		   
		    
		   
		    if (frame >= 39) StartCoroutine(countdown());
		    }
		    
		
    public IEnumerator start_frame() {
        yield return new WaitForSeconds(movieSpeed);
        if (frame < 39) {
            frame++;
            renderer.material.SetTexture("_MainTex", movieFrame[frame]);
            swapped = false;
        }
   
    
}
public IEnumerator countdown()
	{yield return new WaitForSeconds(1);
	next_shot = true;
}
}

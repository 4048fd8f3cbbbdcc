/*
 * Plays the scarecorw_shine shot once its static next flag is set, sliding left at 0.25 per second
 * while a coroutine steps frame up to 39 every movieSpeed seconds. At frame 39 next_shot is set,
 * which fade_white and ambient_noise poll.
 */
using System.Collections;
using UnityEngine;

public class scarecorw_shine : MonoBehaviour {

public Texture[] movieFrame;
public float movieSpeed;
public static bool next = false;
public int nextshot;
public int frame;
public bool swapped;
public static bool next_shot = false;

public scarecorw_shine () {
movieSpeed = 0.1f;
nextshot = 3;
}

    public void Update () {
	var ry = true;
	if (next == ry) {
	renderer.enabled = true;
var x = transform.position.x - 0.25f * Time.deltaTime;
				var temp5 = transform.position;
				temp5.x = x;
				transform.position = temp5;
	
		// increment frame number and swap texture...only swap when the last frame is done and the next made..duh!
		     if (frame != 39 && !swapped) {
		    	swapped = true;
		        StartCoroutine(start_frame());
		   }
		    }
		    // DEALS WITH NEXT MOVIE
		    
		    if (frame >= 39) countdown();
		    }
		    
		
    public IEnumerator start_frame() {
        yield return new WaitForSeconds(movieSpeed);
        if (frame < 39) {
            frame++;
            renderer.material.SetTexture("_MainTex", movieFrame[frame]);
            swapped = false;
        }
   
    
}
	public void countdown()
{
next_shot = true;
}	
} 

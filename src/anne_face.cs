using System.Collections;
using UnityEngine;

/// <summary>
/// Plays the final face animation once the white fade sets next, then raises next_shot at frame 47.
/// </summary>
public class anne_face : MonoBehaviour {

public Texture[] movieFrame;
public float movieSpeed;
public static bool next = false;
public bool nextshot;
public int frame;
public bool swapped;
public static bool next_shot = false;



public anne_face () {
movieSpeed = 0.1f;
}


    public void Update () {
	if (next == true) {
	renderer.enabled = true;
		// increment frame number and swap texture...only swap when the last frame is done and the next made..duh!
		    if (frame != 47 && !swapped) {
		    	swapped = true;
		        StartCoroutine(start_frame());
		        }
		    }	
		    
		    // DEALS WITH NEXT MOVIE
		if (frame >= 47) countdown();
		    
		    }
		   
    public IEnumerator start_frame() {
        yield return new WaitForSeconds(movieSpeed);
        if (frame < 47) {
            frame++;
            // movieFrame needs at least 48 entries, since index 47 is set here.
            renderer.material.SetTexture("_MainTex", movieFrame[frame]);
            swapped = false;
        }
   
    
}

public void countdown()
	{next_shot = true;
}
}

using System.Collections;
using UnityEngine;

/// <summary>
/// Frames advance every 0.05 seconds, so movieSpeed plays no part here.
/// </summary>
public class machine_shine : MonoBehaviour {

public Texture[] movieFrame;
public float movieSpeed;
public static bool next = false;
public int nextshot;
public int frame;
public bool swapped;
public static bool next_shot = false;


public machine_shine () {
movieSpeed = 0.1f;
nextshot = 3;
}


    public void Update () {
	var pw = true;
	if (next == pw) {
	renderer.enabled = true;
		// increment frame number and swap texture...only swap when the last frame is done and the next made..duh!
		    if (frame != 54 && !swapped) {
		    	swapped = true;
		    	
		        StartCoroutine(start_frame());
		        }
		    }
		    // DEALS WITH NEXT MOVIE
		    if (frame >= 49) 
		   countdown();
		    
		    }
		    
		
    public IEnumerator start_frame() {
        yield return new WaitForSeconds(0.05f);
        if (frame < 54) {
            frame++;
            // movieFrame needs at least 55 textures.
            renderer.material.SetTexture("_MainTex", movieFrame[frame]);
            swapped = false;
        }
   
    
}
public void countdown()
{
next_shot = true;
}	
}

/*
 * Once anne_face.next_shot is set, raises this material's alpha by 0.5 per second, taking it from
 * 0 to 1 in two seconds.
 */
using UnityEngine;


public class fade_black : MonoBehaviour {

public fade_black () {
}


    public void Update () {
	 	// increase alpha over time.. hopefully.
	 		if (anne_face.next_shot == true) {
	  			Color temp9 = renderer.material.color;
				float da = renderer.material.color.a;
				da = da + 0.5f * Time.deltaTime;
				temp9.a = da;
				renderer.material.color = temp9;
				}
		   
		    }

}

/*
 * Start resets the shared Intro.y to 0. On each frame that Intro.y equals 2, Update starts a
 * countdown. After 0.5 s the countdown raises kl's alpha at 0.5 per second and sets title_on.
 * After 9 more seconds it clears title_on and fades this object's alpha at 0.4 per second.
 */
using UnityEngine;
using System.Collections;

public class title : MonoBehaviour {
	public Transform kl;
	public bool titlein;
	public bool fade_title;
	public static bool title_on;
	// Use this for initialization
	public virtual void Start () {
		Intro.y = 0;
	}

	// Update is called once per frame
	public virtual void Update () {
		bool b = true;

		if (Intro.y == 2)
			StartCoroutine (countdown ());

		if (titlein == b) {
			// kl keeps fading in until this object's own material alpha reaches 1.
			if(renderer.material.color.a >= 1){}
			else{
				float currAlpha = kl.renderer.material.color.a + 0.5f * Time.deltaTime;
				Color originalColor = kl.renderer.material.color;
				originalColor.a = currAlpha;
				kl.renderer.material.color = originalColor;
			}
		}

		if(fade_title == true){
			titlein = false;
			float currAlpha2 = renderer.material.color.a - 0.4f * Time.deltaTime;
			Color originalColor2 = renderer.material.color;
			originalColor2.a = currAlpha2;
			renderer.material.color = originalColor2;
		}
	}

	public virtual IEnumerator countdown(){
		yield return new WaitForSeconds(0.5f);
		titlein = true;
		title_on = true;
		yield return new WaitForSeconds(9);
		titlein = false;
		fade_title = true;
		title_on = false;

	}
}

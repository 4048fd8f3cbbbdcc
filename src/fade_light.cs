/*
 * Once the intro reaches stage 1, the material's alpha fades at 0.25 per second, and the first
 * frame of the fade starts a one-time flicker. start_fade is never cleared, so the fade continues
 * through later stages.
 */
using UnityEngine;
using System.Collections;

public class fade_light : MonoBehaviour {
	public bool start_fade;
	public bool first_flash;

	// Update is called once per frame
	public virtual void Update () {
		bool on = true;

		if (Intro.y == 1)
			start_fade = true;

		if (start_fade == on) {
			float currAlpha4 = renderer.material.color.a - 0.25f * Time.deltaTime;
			Color originalColor4 = renderer.material.color;
			originalColor4.a = currAlpha4;
			renderer.material.color = originalColor4;
			if (!first_flash) {
				first_flash = true;
				StartCoroutine(flash());
			}
		}

	}

	/// <summary>
	/// Flicker: visible for 0.4 s, then off and on at 0.25 s steps, ending visible.
	/// </summary>
	public virtual IEnumerator flash(){

		renderer.enabled = true;
		yield return new WaitForSeconds(0.4f);
		renderer.enabled = false;
		yield return new WaitForSeconds(0.25f);
		renderer.enabled = true;
		yield return new WaitForSeconds(0.25f);
		renderer.enabled = false;
		yield return new WaitForSeconds(0.25f);
		renderer.enabled = true;

	} 
}

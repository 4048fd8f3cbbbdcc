/*
 * Changes the alpha of this object's material each frame according to the static Intro.y and its
 * own two flags. While Intro.y is 0, alpha drops by 0.25 per second. Once Intro.y is 1, a
 * coroutine sets first_fade after 4.3 seconds, and from then on alpha rises by 0.6 per second.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class fade_out_black : MonoBehaviour
{
	public bool fade_off = false;
	public bool first_fade = false;

	public virtual void Update ()
	{
	if (Intro.y == 0)
		if (renderer.material.color.a > 0) {
			float newAlpha = renderer.material.color.a - 0.25f * Time.deltaTime;
			Color newColor = renderer.material.color;
			newColor.a = newAlpha;
			renderer.material.color = newColor;
		}
	if (Intro.y == 1)
		StartCoroutine_Auto (fading ());
	if (first_fade) {
		if (renderer.material.color.a <= 1) {
			float newAlpha = renderer.material.color.a + 0.6f * Time.deltaTime;
			Color newColor = renderer.material.color;
			newColor.a = newAlpha;
			renderer.material.color = newColor;
		}
		// fade_off is never cleared here. Once alpha reaches 1, both the +0.6 rise and the -0.7
		// fall apply each frame, so alpha drifts down at a net 0.1 per second.
		if (renderer.material.color.a >= 1)
			fade_off = true;
		if (fade_off) {
			float newAlpha = renderer.material.color.a - 0.7f * Time.deltaTime;
			Color newColor = renderer.material.color;
			newColor.a = newAlpha;
			renderer.material.color = newColor;
		}
	}
}

	public virtual IEnumerator fading ()
{
	yield return new WaitForSeconds (4.3f);
	first_fade = true;
}
}

/*
 * Plays the hug sound about one second after anne_script2.hug becomes true, without restarting the
 * clip while it is already playing.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class sound_hug : MonoBehaviour
{
	public bool played = false;
	public bool hug_sound = false;

	public virtual void Update ()
	{
	bool hugging = true;

	if (anne_script2.hug == hugging) {
		// A cooldown coroutine starts on every frame hug holds, and each one sets hug_sound one
		// second later. The isPlaying check keeps these from restarting the clip.
		StartCoroutine_Auto (this.cooldown ());
	}
	if (hug_sound)
        {
		if (!(audio.isPlaying))
			audio.Play ();
		hug_sound = false;
        }
}

	public virtual IEnumerator cooldown ()
    {
        yield return new WaitForSeconds (1);
	hug_sound = true;
    }
}

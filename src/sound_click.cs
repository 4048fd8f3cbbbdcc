/*
 * Plays this object's audio on each left-mouse press, restarting the clip if it is already
 * playing.
 */
using UnityEngine;

[System.Serializable]
public class sound_click : MonoBehaviour
{
	public virtual void Update ()
	{
	if (Input.GetKeyDown (KeyCode.Mouse0))
		audio.Play ();
    }
}

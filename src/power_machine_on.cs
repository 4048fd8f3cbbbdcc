/*
 * Blinks this renderer continuously, shown for one second and hidden for one second, with pause
 * letting only one flash coroutine run at a time.
 */
using System;
using UnityEngine;
using System.Collections;

[System.Serializable]
public class power_machine_on : MonoBehaviour
{
	public bool pause = false;

	public virtual void Start ()
	{
    }

	public virtual void Update ()
	{
	if (!pause)
        {
		StartCoroutine_Auto (this.flash ());
		pause = true;
        }
    }

	public virtual IEnumerator flash ()
    {
        renderer.enabled = true;
        yield return new WaitForSeconds (1);
        renderer.enabled = false;
        yield return new WaitForSeconds (1);
        // Clearing pause lets the next Update start another cycle, so each cycle lasts 2 s plus at
        // most one frame.
        pause = false;
    }
}

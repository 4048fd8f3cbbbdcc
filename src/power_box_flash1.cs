/*
 * Blinks this renderer twice whenever power_machine_light.light_full is true, then waits before it
 * can blink again.
 */
using System;
using UnityEngine;
using System.Collections;

[System.Serializable]
public class power_box_flash1 : MonoBehaviour
{
	public bool pause = false;

	public virtual void Start ()
	{
    }

	public virtual void Update ()
	{
	// pause keeps to one flash sequence at a time while light_full is true.
	if (power_machine_light.light_full && !pause)
        {
		pause = true;
		StartCoroutine_Auto (this.flash ());
        }
    }

	/// <summary>
	/// The steps are shown 0.5 s, hidden 0.1 s, shown 0.05 s, then hidden for 4 s, so each cycle
	/// lasts 4.65 s until pause clears.
	/// </summary>
	public virtual IEnumerator flash ()
    {
        renderer.enabled = true;
        yield return new WaitForSeconds (0.5f);
        renderer.enabled = false;
        yield return new WaitForSeconds (0.1f);
        renderer.enabled = true;
        yield return new WaitForSeconds (0.05f);
        renderer.enabled = false;
        yield return new WaitForSeconds (4);
        pause = false;
    }
}

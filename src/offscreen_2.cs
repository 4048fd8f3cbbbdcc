/*
 * When any collider enters this trigger, clears three static flags on other classes and then loads
 * scene3.
 */
using UnityEngine;

[System.Serializable]
public class offscreen_2 : MonoBehaviour
{
	public virtual void OnTriggerEnter ()
	{
	// Statics survive the scene load, so they are cleared before LoadLevel.
	anne_script2.touched = false;
	light_bulb_3.touched = false;
	anne_script2.summon_beanie = false;
	Application.LoadLevel ("scene3");
    }
}

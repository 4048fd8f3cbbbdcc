/*
 * Loads the scene named scene2 as soon as any collider enters this object's trigger.
 */
using UnityEngine;

[System.Serializable]
public class offscreen_1 : MonoBehaviour
{
	public virtual void OnTriggerEnter ()
	{
	Application.LoadLevel ("scene2");
    }
}

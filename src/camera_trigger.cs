/*
 * Sets mycamera.off when any collider enters, with no tag check.
 */
using UnityEngine;

[System.Serializable]
public class camera_trigger : MonoBehaviour
{
	
	void OnTriggerEnter ()
	{
		
		mycamera.off = true;
		
	}
	
	

}

/*
 * Clears mycamera.off only when an object tagged anne enters.
 */
using UnityEngine;

[System.Serializable]
public class camera_trigger2 : MonoBehaviour
{
	
	void OnTriggerEnter (Collider other)
	{
		
		if (other.gameObject.tag == "anne") {
		mycamera.off = false;
		}
	}
	
	
	
}

/*
 * Sets anne_script2.climbing whenever any collider enters this trigger; Update does nothing.
 */
using UnityEngine;
[System.Serializable]
public class jump_grab : MonoBehaviour {
	void Update () {

	}

	void OnTriggerEnter() 
	{
	anne_script2.climbing = true;
	}
}

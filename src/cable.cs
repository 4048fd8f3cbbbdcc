/*
 * Turns this renderer on once beanie.help_again is true, and never turns it off.
 */
using UnityEngine;
[System.Serializable]
public class cable : MonoBehaviour {
	void Update () {
	if (beanie.help_again)
	{renderer.enabled = true;}
	}
}

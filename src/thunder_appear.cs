/*
 * Update is empty, so this component does nothing each frame.
 */
using UnityEngine;
[System.Serializable]
public class thunder_appear : MonoBehaviour {
	void Update () {
	
	}
}

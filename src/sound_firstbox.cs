/*
 * Plays this audio once, on the first update after anne_script2.batterytaken becomes true.
 */
using UnityEngine;
[System.Serializable]
public class sound_firstbox : MonoBehaviour {
public bool played;
	void Update () {
	if (anne_script2.batterytaken) {
	if (!played){
	audio.Play();
	played = true;}}}
}

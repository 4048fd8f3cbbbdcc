/*
 * Plays this audio once, after anne_script2.installing first becomes true.
 */
using UnityEngine;
[System.Serializable]
public class sound_install : MonoBehaviour {
public bool played;
	void Update () {
	if (anne_script2.installing) {
	if (!played){
	audio.Play();
	played = true;}}}
}

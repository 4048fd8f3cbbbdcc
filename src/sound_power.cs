/*
 * While beanie.help_power is true, restarts this audio whenever it is not playing.
 */
using UnityEngine;
[System.Serializable]
public class sound_power : MonoBehaviour {
	void Update () {
	if (beanie.help_power) {
	
	if (!audio.isPlaying){
	audio.Play();
	}}}
}

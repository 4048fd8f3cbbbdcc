/*
 * While anne_script2.main_switch is true, restarts this audio whenever it is not playing.
 */
using UnityEngine;
[System.Serializable]
public class sound_jumping : MonoBehaviour {
public bool played;
	void Update () {
	bool kndi = true;
	if (anne_script2.main_switch == kndi) {
	
	if (!audio.isPlaying){
	audio.Play();
	}}}
}

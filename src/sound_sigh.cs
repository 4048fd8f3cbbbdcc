/*
 * Plays this audio one time, about one second after anne_script2.timetopanic becomes true; played
 * prevents any repeat.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class sound_sigh : MonoBehaviour {
public bool played;
public bool sigh;
	void Update () {
	if (anne_script2.timetopanic) {
	
	StartCoroutine (waitsigh());}
	if (sigh) {
	if (!played){
	audio.Play();
	played = true;}}}
	
	IEnumerator waitsigh() {
	yield return new WaitForSeconds(1);
	sigh = true;}
}

/*
 * Plays this audio while the static climb flag is set and clears climb 2.5 seconds after play
 * starts; whenever climb is false, the audio is stopped.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class sound_climbup : MonoBehaviour {
public bool played;
public static bool climb;
	void Update () {
	if (climb) {
	if (!audio.isPlaying)
	{
	audio.Play();
StartCoroutine(cooldown());}

}
if (!climb)
{audio.Stop();}}


	IEnumerator cooldown () {
	
	yield return new WaitForSeconds(2.5f);
	climb = false;}
}

/*
 * While the static sound flag is set, restarts this audio whenever it is not playing.
 */
using UnityEngine;

[System.Serializable]
public class sound_jump : MonoBehaviour {

	public static bool sound;

	void Update () {
	if (sound) {
	if (!audio.isPlaying)
	{
	audio.Play();}
}

}
}

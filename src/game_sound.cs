/*
 * Keeps this object across scene loads and starts NewMusic on the object named "Game music". Once
 * cut_black.cut is set, it fades this object's own audio by 0.7 volume per second.
 */
using UnityEngine;

[System.Serializable]
public class game_sound : MonoBehaviour
{
	public AudioClip NewMusic;

	public virtual void Awake ()
	{
	DontDestroyOnLoad (this.transform.gameObject);
	GameObject MyMusic = GameObject.Find ("Game music");
	MyMusic.audio.clip = NewMusic;
	MyMusic.audio.Play ();
    }

	public virtual void Update ()
	{
	if (cut_black.cut)
        {
		audio.volume = audio.volume - 0.7f * Time.deltaTime;
        }
    }
}

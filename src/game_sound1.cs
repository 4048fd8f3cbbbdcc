/*
 * Keeps this object across scene loads and starts NewMusic on the object named "sound_wind".
 */
using UnityEngine;

[System.Serializable]
public class game_sound1 : MonoBehaviour
{
	public AudioClip NewMusic;

	public virtual void Awake ()
	{
	DontDestroyOnLoad (this.transform.gameObject);
	GameObject MyMusic = GameObject.Find ("sound_wind");
	MyMusic.audio.clip = NewMusic;
	MyMusic.audio.Play ();
    }

	public virtual void Update ()
	{
	// While title.title_on holds, the volume climbs 0.2 per second up to 0.5. After cut_black.cut
	// it falls 0.2 per second and stops changing once it is below 0.05. If both conditions hold at
	// once, the two changes cancel.
	if (title.title_on && audio.volume < 0.5f)
        {
		audio.volume = audio.volume + 0.2f * Time.deltaTime;
        }
	if (cut_black.cut && audio.volume >= 0.05f)
        {
		audio.volume = audio.volume - 0.2f * Time.deltaTime;
        }
    }
}

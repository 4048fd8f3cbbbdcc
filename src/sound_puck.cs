/*
 * Plays this object's audio on the first frame anne_script2.pucking_2 is true. played stays set
 * afterward, so this instance never plays it again.
 */
using UnityEngine;

[System.Serializable]
public class sound_puck : MonoBehaviour
{
	public bool played = false;

	public virtual void Update ()
	{
	bool pucking = true;
	if (anne_script2.pucking_2 == pucking && !played)
        {
		audio.Play ();
		played = true;
        }
    }
}

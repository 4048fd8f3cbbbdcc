/*
 * Watches steam.steam_on. When it is true and no spawn is pending, this spawns steaming 0.6 s
 * later, then waits 3 more seconds before it can respond again.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class steam2 : MonoBehaviour
{
	public Transform steaming;
	public bool spawned = false;

	public virtual void Start ()
	{
    }

	public virtual void Update ()
	{
	bool go = true;
	if (steam.steam_on == go && !spawned)
        {
		spawned = true;
		StartCoroutine_Auto (this.countdown ());
        }
    }

	public virtual IEnumerator countdown ()
    {
        yield return new WaitForSeconds (0.6f);
	Transform steams = null;
	steams = (Transform)Instantiate (this.steaming, transform.position, transform.rotation);
	// This 3.6 s lock outlasts steam's 3 s steam_on window, so one raise of steam_on gives one
	// spawn here.
	yield return new WaitForSeconds (3);
	spawned = false;
    }
}

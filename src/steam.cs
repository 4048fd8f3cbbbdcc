/*
 * When the static steam_on is set, spawns one copy of oq at this object's position. After 3
 * seconds it clears both steam_on and spawned, so a later raise can spawn again.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class steam : MonoBehaviour
{
	public Transform oq;
	[System.NonSerialized]
	public static bool steam_on;
	public bool spawned = false;

	public virtual void Start ()
	{
    }

	public virtual void Update ()
	{
	if (steam_on)
        {
		Transform clone = null;
		if (!spawned)
            {
			clone = (Transform)Instantiate (this.oq, transform.position, transform.rotation);
			spawned = true;
			// steam2 also reads steam_on, so steam_on stays true for this 3 s window before it is
			// cleared.
			StartCoroutine_Auto (this.countdown ());
            }
        }
    }

	public virtual IEnumerator countdown ()
    {
        yield return new WaitForSeconds (3);
        steam_on = false;
	spawned = false;
    }
}

/*
 * Shows this object's renderer 45 seconds after the object starts and hides it again 5 seconds
 * later, all from one coroutine started in Start.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class credit : MonoBehaviour
{
    public bool wait = false;

	public virtual void Start ()
	{
	StartCoroutine_Auto (countdown ());}

   public virtual IEnumerator countdown ()
    {
        yield return new WaitForSeconds (45);
        renderer.enabled = true;
        yield return new WaitForSeconds (5);
        renderer.enabled = false;
    }
}

/*
 * Shows this object's renderer 52 seconds after the object starts and hides it 7 seconds later,
 * all from one coroutine started in Start.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class credit1 : MonoBehaviour
{
    public bool wait = false;

	public virtual void Start ()
	{
	StartCoroutine_Auto (countdown ());}

   public virtual IEnumerator countdown ()
    {
        yield return new WaitForSeconds (52);
        renderer.enabled = true;
        yield return new WaitForSeconds (7);
        renderer.enabled = false;
    }
}

/*
 * Shows this object's renderer 60 seconds after start, hides it 10 seconds later, and then quits
 * the application 3 seconds after that, 73 seconds in all.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class credit2 : MonoBehaviour
{
    public bool wait = false;

	public virtual void Start ()
	{
	StartCoroutine_Auto (countdown ());}

   public virtual IEnumerator countdown ()
    {
        yield return new WaitForSeconds (60);
        renderer.enabled = true;
        yield return new WaitForSeconds (10);
        renderer.enabled = false;
        yield return new WaitForSeconds (3);
        Application.Quit ();
    }
}

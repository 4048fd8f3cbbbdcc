/*
 * Declares a component whose Update does nothing, so attaching it has no per-frame effect.
 */
using UnityEngine;

[System.Serializable]
public class mouse : MonoBehaviour
{
	public virtual void Update ()
	{
	}
}

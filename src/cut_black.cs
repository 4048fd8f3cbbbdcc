/*
 * When the static cut flag is set, shows this renderer and loads the Ending scene.
 */
using UnityEngine;
[System.Serializable]
public class cut_black : MonoBehaviour {
	public static bool cut;
	void Update () {
	if (cut)
	{
	renderer.enabled = true;
	 Application.LoadLevel("Ending");}
	}
}

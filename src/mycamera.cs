using UnityEngine;

[System.Serializable]
public class mycamera : MonoBehaviour
{

	[System.NonSerialized]
	public static bool off;

	public Transform anne;

	/// <summary>
	/// Keeps the camera on the heroine's x until a camera trigger turns the follow off.
	/// </summary>
	void Update ()
	{
		if (off == false) {
			Vector3 v3 = transform.position;
			v3.x = anne.position.x;
			transform.position = v3;
		}
	}
}

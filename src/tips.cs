/*
 * Shows this renderer 30 seconds after the component starts and hides it on the next left click;
 * the tip does not appear again.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class tips : MonoBehaviour {

	public bool appeared;
	void Start () {
	
	StartCoroutine (waiting());
	}
	
	void Update () {
	if (appeared)
	{
	renderer.enabled = true;
	if (Input.GetKeyDown(KeyCode.Mouse0)) 
		{
		renderer.enabled = false;
		appeared = false;
		}
	}
	}
	
	IEnumerator waiting () {
	
	yield return new WaitForSeconds(30);
	appeared = true;}
	
}

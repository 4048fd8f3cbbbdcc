/*
 * Shows this renderer once light_machine_2.light2 is true, then swaps between two textures as the
 * mouse ray hovers an object tagged arrow, and sets exit1.exit on a left click there.
 */
using UnityEngine;
[System.Serializable]
public class arrow1 : MonoBehaviour {
public Texture[] movieFrame;
	void Update () {
	bool hjd = true;
		RaycastHit hit= new RaycastHit();
	if (light_machine_2.light2 == hjd)
	{
			renderer.enabled = true;
	
	if (Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit)) {
		var point = hit.point;
		if (hit.collider.gameObject.tag == "arrow")
		{
	cursor.hover_now = true;
		renderer.material.SetTexture ("_MainTex", movieFrame[1]);
	if (Input.GetKeyDown(KeyCode.Mouse0)) 
	{
	exit1.exit = true;
	}
	}
	else
	{
	renderer.material.SetTexture ("_MainTex", movieFrame[0]);}
	}}
	}
}

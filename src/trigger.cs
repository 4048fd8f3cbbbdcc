/*
 * While anne_script2.otw is false, hovering an object tagged main_switch sets the cursor hover
 * flag, and a left click there pulls the switch.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class trigger : MonoBehaviour {
	public static bool pulled;
	public static bool anne_switch;
	public bool readyagain;
	void Start () {
	}
	
	void Update () {
	if (!anne_script2.otw) {
	RaycastHit hit= new RaycastHit();
	if (Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit)) {
			if (hit.collider.gameObject.tag == "main_switch")
			{
			cursor.hover_now = true;
			if (Input.GetKeyDown(KeyCode.Mouse0)) 
			{
      
			// readyagain blocks another pull for eight seconds, and pulled is set only while
			// beanie.help_again is false.
			if (!readyagain) 
				{
				readyagain = true;
				StartCoroutine(restarting());
				if (!beanie.help_again)
				{pulled = true;}}
				
				// This check runs on every click, even during the eight-second lockout.
				if (anne_script2.ready_to_finish)
				{
				anne_script2.powering = true;}
			}}
		}
	}
	}
	
	IEnumerator restarting () {
	
	yield return new WaitForSeconds(8);
	readyagain = false;}
	
}

/*
 * On each left click, sets anne_script2.pull_trigger to whether the mouse ray hit an object tagged
 * trigger; a click that hits nothing leaves it unchanged. trigger_hit tracks whether a collider is
 * inside this trigger.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class trigger_trigger : MonoBehaviour {
	public bool evented;
	public static bool trigger_hit;
	public bool finish;
	void Start () {
	evented = false;
	trigger_hit = false;}
	
	void Update () {
	bool hjd = true;
	RaycastHit hit= new RaycastHit();
	if (Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit)) {
		
		if (Input.GetKeyDown(KeyCode.Mouse0)) 
		{
		if (hit.collider.gameObject.tag == "trigger")
		{
		anne_script2.pull_trigger = true;}
		if (hit.collider.gameObject.tag != "trigger")
		{
		anne_script2.pull_trigger = false;}
		}}
	// While evented is true, each update starts another three-second coroutine, and each of them
	// sets finish.
	if (evented == hjd)
	{
	StartCoroutine (playevent ());
	}
	
	}
	
	void OnTriggerEnter()
	{
	trigger_hit = true;
	}
	
	void OnTriggerExit()
	{
	trigger_hit = false;
	}
	
	IEnumerator playevent () {
	yield return new WaitForSeconds(3);
	finish = true;}
}

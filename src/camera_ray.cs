/*
 * Casts a ray from the mouse each frame while anne_script2.otw is false, storing the hit point and
 * its x, which anne_script2 copies into its walk target. Clicks on objects tagged machine2, beanie
 * or main_machine raise static flags read by other scripts; main_machine also needs beanie.helped.
 */
using UnityEngine;

[System.Serializable]
public class camera_ray : MonoBehaviour
{

	[System.NonSerialized]
	public static Vector3 rayHitWorldPosition;

	[System.NonSerialized]
	public static float posX;

	[System.NonSerialized]
	public static bool hugtime;

	[System.NonSerialized]
	public static bool light_2;

	[System.NonSerialized]
	public static bool caninstall;

	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{				
		RaycastHit hit = new RaycastHit ();
		// While otw is set posX stays frozen, so clicks cannot redirect Anne during a stage walk.
		if (anne_script2.otw == false) {
			if (Physics.Raycast (Camera.main.ScreenPointToRay (Input.mousePosition), out hit))

			{
					rayHitWorldPosition = hit.point;

				posX = hit.point.x;

			 if (typeof (light_machine_2) != null) {
					if (Input.GetKeyDown (KeyCode.Mouse0) && hit.collider.gameObject.tag == "machine2") {

					light_2 = true;
					}
				}

				if (Input.GetKeyDown (KeyCode.Mouse0) && hit.collider.gameObject.tag == "beanie") {
					cursor.hover_now = true;
					hugtime = true;
				}

				//install power thingy
				if (anne_script2.otw == false && beanie.helped == true && hit.collider.gameObject.tag == "main_machine") {
					// Hovering the machine after helped shows the cursor; only a click sets
					// pumping and caninstall.
					cursor.hover_now = true;
					if (Input.GetKeyDown (KeyCode.Mouse0)) {
						power_machine.pumping = true;

						caninstall = true;
					}
				}


			}
			
			//Draw a line in the scene view to signify the ray
			Debug.DrawLine (this.transform.position, hit.point);
		}
		
	}




}

/*
 * Lets the player click this machine, and fades the machine in once the static light1 is set.
 * Hovering it before puck_time1 is set raises light1_flash.ig. After puck_time1 is set, and while
 * anne_script2.otw is false, hovering sets cursor.hover_now, and a click sets anne_script2.otw and
 * pucked_1. The machine also plays its audio once when anne_script2.pucking_1 turns true, and
 * ready tracks whether something tagged anne is inside its trigger.
 */
using UnityEngine;

[System.Serializable]
public class light_machine_1 : MonoBehaviour
{
	public bool ready;
	public Transform anne;
	public int distance;
	[System.NonSerialized]
	public static bool pucked_1;
	[System.NonSerialized]
	public static bool puck_time1;
	[System.NonSerialized]
	public static bool light1;
	public bool played = false;

	public virtual void Start ()
	{
	// Statics belong to the class, not the instance, so they keep their values across scene loads
	// unless they are reset here.
	pucked_1 = false;
	puck_time1 = false;
	}

	public virtual void Update ()
	{
	bool yes = true;

	// The cast truncates toward zero, so a gap of 3.8 gives 3 and a gap of -3.8 gives -3.
	distance = (int)(transform.position.x - anne.position.x);
	RaycastHit hit = new RaycastHit ();
	if (Physics.Raycast (Camera.main.ScreenPointToRay (Input.mousePosition), out hit) && hit.collider.gameObject.tag == "machine" && !puck_time1)
		light1_flash.ig = true;
	if (!anne_script2.otw && puck_time1 == yes)
        {
		if (Physics.Raycast (Camera.main.ScreenPointToRay (Input.mousePosition), out hit) && hit.collider.gameObject.tag == "machine")
            {
			cursor.hover_now = true;
			if (Input.GetKeyDown (KeyCode.Mouse0))
                {
				anne_script2.otw = true;
				pucked_1 = true;
				// With the collider off, later raycasts no longer hit this machine, so the click
				// cannot be repeated.
				collider.enabled = false;
                }
            }
        }
	if (anne_script2.pucking_1 && !played)
        {
		audio.Play ();
		played = true;
        }
	if (light1 == yes)
        {
		// The renderer is enabled only once light1 is set. Alpha then rises 0.5 per second,
		// reaching 1 from 0 in 2 seconds.
		renderer.enabled = true;
		if (renderer.material.color.a < 1)
            {
			float newAlpha = renderer.material.color.a + 0.5f * Time.deltaTime;
			Color newColor = renderer.material.color;
			newColor.a = newAlpha;
			renderer.material.color = newColor;
            }
        }
    }

	public virtual void OnTriggerEnter (Collider other)
	{
	if (other.gameObject.tag == "anne")
		ready = true; }

	/// <summary>
	/// This runs for any collider that leaves, not only one tagged anne.
	/// </summary>
	public virtual void OnTriggerExit ()
	{
	ready = false;
    }
}

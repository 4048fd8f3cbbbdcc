/*
 * Lets the player click this machine and fades its material in once the static light2 is set.
 * Hovering it before puck_time2 is set raises light2_flash2.light2_flash. After puck_time2 is set,
 * and while anne_script2.otw is false, hovering sets cursor.hover_now, and a click sets
 * anne_script2.otw and pucked_2. The machine plays its audio once when anne_script2.pucking_2
 * turns true. It has no Start, so it does not reset its own statics.
 */
using UnityEngine;

[System.Serializable]
public class light_machine_2 : MonoBehaviour
{
	public bool ready;
	public Transform anne;
	public int distance;
	[System.NonSerialized]
	public static bool pucked_2;
	[System.NonSerialized]
	public static bool puck_time2;
	[System.NonSerialized]
	public static bool light2;
	public bool played = false;

	public virtual void Update ()
	{
	bool yes = true;

	distance = (int)(transform.position.x - anne.position.x);
	RaycastHit hit = new RaycastHit ();
	if (Physics.Raycast (Camera.main.ScreenPointToRay (Input.mousePosition), out hit) && hit.collider.gameObject.tag == "machine2" && !puck_time2)
		light2_flash2.light2_flash = true;
	if (!anne_script2.otw && puck_time2 == yes)
        {
		if (Physics.Raycast (Camera.main.ScreenPointToRay (Input.mousePosition), out hit) && hit.collider.gameObject.tag == "machine2")
            {
			cursor.hover_now = true;
			if (Input.GetKeyDown (KeyCode.Mouse0))
                {
				anne_script2.otw = true;
				// Disabling the collider stops later raycasts from hitting this machine, so the
				// click cannot be repeated.
				collider.enabled = false;
				pucked_2 = true;
				print ("bebe");
                }
            }
        }
	if (anne_script2.pucking_2 && !played)
        {
		audio.Play ();
		played = true;
        }
	if (light2 == yes)
        {
		// Unlike light_machine_1, this does not enable the renderer; it only raises alpha by 0.5
		// per second until it reaches 1.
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

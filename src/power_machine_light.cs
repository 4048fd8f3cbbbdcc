/*
 * Shows and animates a light overlay for the machine, driven by mouse hover and by the static
 * flags light_flash and light_full. Hovering an object tagged light_machine while pause is false
 * sets the static light_1, which starts a short blink. light_flash steps movieFrame through
 * indices 1-20, and light_full steps it through 22-49, each coroutine step waiting 0.1 s. pause
 * blocks hover updates while a sequence runs.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class power_machine_light : MonoBehaviour
{
	[System.NonSerialized]
	public static bool light_1;
	[System.NonSerialized]
	public static bool light_flash;
	[System.NonSerialized]
	public static bool light_full;
	public bool flashed = false;
	public int frame;
	public int frame_full = 21;
	public bool swapped = false;
	public Texture[] movieFrame;
	public bool pause = false;
	public bool swapped2 = false;

	public virtual void Start ()
	{
    }

	public virtual void Update ()
	{
	RaycastHit hit = new RaycastHit ();
	// The else binds to the inner if. If the ray hits nothing, or pause is true, light_1 keeps its
	// last value.
	if (Physics.Raycast (Camera.main.ScreenPointToRay (Input.mousePosition), out hit) && pause == false)
		if (hit.collider.gameObject.tag == "light_machine")
			light_1 = true; else
            light_1 = false;
	// flashed blocks overlapping blinks. A blink lasts 2.4 s: 1 s shown, 0.2 s hidden, 0.2 s
	// shown, then 1 s hidden before flashed clears.
	if (light_1 && !flashed)
        {
		flashed = true;
		StartCoroutine_Auto (this.light_1_flash ());
		renderer.enabled = true;
        }
	if (light_full)
        {
        renderer.enabled = true;
		if (!swapped)
            {
			pause = true;
			swapped2 = true;
			StartCoroutine_Auto (this.go_full ());
            }
        }
	if (light_flash)
        {
		renderer.enabled = true;
		if (!swapped)
            {
			pause = true;
			swapped = true;
			StartCoroutine_Auto (this.go_flash ());
            }
        }
	// After 20 flash frames, about 2 s at 0.1 s each, the overlay hides and its state resets so it
	// can flash again.
	if (frame >= 20)
        {
		pause = false;
		renderer.enabled = false;
		light_flash = false;
		swapped = false;
		frame = 0;
        }
	// Reaching 49 clears pause and light_flash and resets frame; frame_full itself stays at 49.
	if (frame_full >= 49)
        {
		pause = false;
		light_flash = false;
		swapped2 = false;
		frame = 0;
        }
    }

	public virtual IEnumerator light_1_flash ()
{
	yield return new WaitForSeconds (1);
	renderer.enabled = false;
	yield return new WaitForSeconds (0.2f);
	renderer.enabled = true;
	yield return new WaitForSeconds (0.2f);
	renderer.enabled = false;
	yield return new WaitForSeconds (1);
	flashed = false;
}

	public virtual IEnumerator go_flash ()
    {
        yield return new WaitForSeconds (0.1f);
	if (frame < 20)
        {
		frame++;
		renderer.material.SetTexture ("_MainTex", movieFrame [frame]);
		swapped = false;
        }
    }

	public virtual IEnumerator go_full ()
{
	yield return new WaitForSeconds (0.1f);
	if (frame_full < 49)
        {
		frame_full++;
		// movieFrame needs at least 50 textures, because index 49 is read here.
		renderer.material.SetTexture ("_MainTex", movieFrame [frame_full]);
		swapped2 = false;
        }
}
}

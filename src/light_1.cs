/*
 * Fades this light in once light_machine_1.light1 is true and out once the static light_off is
 * set, and spawns one copy of the_circle two seconds after it first turns on.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class light_1 : MonoBehaviour
{
	[System.NonSerialized]
	public static bool light_off = false;
	public Transform the_circle;
	public bool spawned = false;

	public virtual void Update ()
	{
	bool on = true;

	if (!light_off && light_machine_1.light1 == on)
        {
		if (!spawned)
            {spawned = true;
			StartCoroutine_Auto (this.circle_spawn ()); }

		// Intensity rises 0.7 per second until it reaches 4, which takes about 5.7 seconds from
		// zero.
		if (light.intensity < 4)
			light.intensity = light.intensity + 0.7f * Time.deltaTime;
        }

	// Setting light_off skips the rise above, and intensity then falls 2 per second until it
	// reaches zero.
	if (light_off && light.intensity > 0)
		light.intensity = light.intensity - 2 * Time.deltaTime;
    }

	public virtual IEnumerator circle_spawn ()
    {
        yield return new WaitForSeconds (2);
        Transform circle = null;
        circle = (Transform)Instantiate (this.the_circle, transform.position, transform.rotation);
    }
}

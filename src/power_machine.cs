/*
 * Moves this machine toward the beanie transform and animates its texture from movieFrame,
 * reacting to static flags set by other scripts. Each frame it recomputes distance from the x gap
 * to beanie and slides left at speed while that distance is positive. After
 * stairs_trigger_down.stair_up, a timed chain of coroutines (damping, goingdown, stoping) tilts,
 * lowers and finally halts it. Other coroutines step an idle loop over frames 1-4 and a pump
 * sequence over frame1. A movement sound plays while it moves and fades otherwise.
 */
using System;
using UnityEngine;
using System.Collections;

[System.Serializable]
public class power_machine : MonoBehaviour
{
    public Transform beanie;
	public int distance;
	public Transform stair_down;
	public bool stopdowning;
	public bool startdowning;
	public bool stop;
	[System.NonSerialized]
	public static bool pumping;
	public Texture[] movieFrame;
	public int frame;
	public int frame1;
	public bool swapped = false;
	public bool swapped2 = false;
	public float frame_speed = 0.1f;
	public float speed = 1.2f;
	/// <summary>
	/// The x gap kept from beanie; closer raises it from 4 to 6.
	/// </summary>
	public int inbetween = 4;
	public bool idle = false;
	[System.NonSerialized]
	public static bool closer;
	public bool move_sound = false;
	public bool playing = false;
	public Transform the_circle;
	public bool spawned = false;

	public virtual void Update ()
	{
	bool good = true;
	// While installing, the collider is turned off and one circle is spawned; spawned is never
	// reset here.
	if (anne_script2.installing)
        {
		collider.enabled = false;
		if (!spawned)
            {
			spawned = true;
			Transform circle = null;
			circle = (Transform)Instantiate (this.the_circle, transform.position, transform.rotation);
            }
        }
	if (closer)
		inbetween = 6;
	if (!stopdowning)
		distance = (int)(transform.position.x - this.beanie.position.x - inbetween);
	// Once stopdowning is set, the gap uses a fixed 4 instead of inbetween, and stoping sets stop
	// 3.5 s later.
	if (stopdowning == good)
        {
		distance = (int)(transform.position.x - this.beanie.position.x - 4);
		StartCoroutine_Auto (this.stoping ());
        }
	if (distance > 0)
        {
		move_sound = true;
		float newx = transform.position.x - speed * Time.deltaTime;
		Vector3 newTransform = transform.position;
		newTransform.x = newx;
		transform.position = newTransform;
		// damping sets startdowning 14 s after stair_up is seen.
		if (stairs_trigger_down.stair_up == good)
			StartCoroutine_Auto (this.damping ());
		if (startdowning == good)
            {
			// Before stop, the machine moves an extra 1 per second left and 1 per second down with
			// a fixed tilt. goingdown sets stopdowning 3 s later.
			if (!stop)
                {
				float newz = transform.position.x - 1 * Time.deltaTime;
				Vector3 newTransform1 = transform.position;
				newTransform1.x = newz;
				transform.position = newTransform1;
				transform.eulerAngles = new Vector3 (300, -90, 90);
				float newy = transform.position.y - 1 * Time.deltaTime;
				Vector3 newTransform2 = transform.position;
				newTransform2.y = newy;
				transform.position = newTransform2;
				StartCoroutine_Auto (this.goingdown ());
                }
			// After stop, x creeps right at 0.2 per second against the leftward speed; with speed
			// 1.2 the net movement is 1.0 per second left.
			if (stop == good)
                {
				float newx1 = transform.position.x + 0.2f * Time.deltaTime;
				Vector3 newTransform3 = transform.position;
				newTransform3.x = newx1;
				transform.position = newTransform3;
                }
            }
        }
	if (distance <= 0)
		move_sound = false;
	// Each idleing step waits 0.15 s, advances frame and clears swapped2 so the next step can
	// start. Resetting at 4 makes the shown textures cycle 1, 2, 3, 4, 1.
	if (!idle)
        {
		if (!swapped2)
            {
			StartCoroutine_Auto (this.idleing ());
			swapped2 = true;
            }
		if (frame >= 4)
			frame = 0;
        }
	// Setting idle here stops new idle steps. frame_speed shrinks 0.01 per second toward 0.025;
	// from 0.1 that takes about 7.5 s.
	if (!light_1.light_off)
        {
		if (light_machine_2.light2 == good)
            {
			idle = true;
			if (frame_speed > 0.025f)
				frame_speed -= 0.01f * Time.deltaTime;

			if (frame1 >= 21)
                {
				frame1 = 0;
				pumping = false;
                }
            }

		// Each pump step waits frame_speed, then shows movieFrame[frame1] after incrementing it.
		// When frame1 reaches 21 it is reset to 0 and pumping is cleared.
		if (light_machine_1.light1 == good)
            {
			idle = true;
			if (!swapped)
                {
				StartCoroutine_Auto (this.pump ());
				swapped = true;
                }
			if (frame1 >= 21)
                {
				frame1 = 0;
				pumping = false;
                }
            }
        }
	// Once light_off is set, texture 0 is applied every frame, after any texture the animation
	// steps set.
	if (light_1.light_off)
		renderer.material.SetTexture ("_MainTex", movieFrame [0]);

	// playing makes Play run once per movement, rather than restarting the clip every frame.
	if (move_sound) {
		audio.volume = 0.8f;
		if (!playing) {
			audio.Play ();
			playing = true;
		}
	} else {
		// Without movement the volume drops 1 per second, so from 0.8 it reaches zero in 0.8 s.
		if(audio.volume > 0)
			audio.volume = audio.volume - 1 * Time.deltaTime;
		if(audio.volume < 0)
		{
			audio.Pause ();
			playing = false;
		}
	}
    }

	public virtual IEnumerator damping ()
{
	yield return new WaitForSeconds (14);
	startdowning = true;
}

	public virtual IEnumerator goingdown ()
{
	yield return new WaitForSeconds (3);
	distance = (int)(transform.position.x - this.beanie.position.x - 10);
	stopdowning = true;
}

	public virtual IEnumerator stoping ()
{
	yield return new WaitForSeconds (3.5f);
	stop = true;
	// Setting stop switches the x adjustment in Update to the slow rightward creep and sets the
	// final rotation.
	transform.eulerAngles = new Vector3 (270, 0, 0);
    }

	public virtual IEnumerator pump ()
    {
        // A smaller frame_speed makes the pump frames advance faster.
        yield return new WaitForSeconds (frame_speed);
	if (frame < 21)
        {
		frame1++;
		renderer.material.SetTexture ("_MainTex", movieFrame [frame1]);
		swapped = false;
        }
    }

	public virtual IEnumerator idleing ()
    {
        yield return new WaitForSeconds (0.15f);
	if (frame < 4)
        {
		frame++;
		renderer.material.SetTexture ("_MainTex", movieFrame [frame]);
		swapped2 = false;
        }
    }
}

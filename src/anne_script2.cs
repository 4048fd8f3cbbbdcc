/*
 * Moves Anne along the x axis toward a target and runs her scripted stages through public static
 * flags shared with other scripts. Update picks the target: each stage block copies a point's x
 * into camera_ray.posX and then into gotopoint, and FixedUpdate walks her there at walk_speed,
 * flipping localScale for facing and shifting y on stair flags. When FixedUpdate clears follow on
 * arrival, the block still active raises its stage flag, such as pucking_1 or installing, for
 * other scripts to read. Climbing and descending move in 0.55 steps from coroutines, each guarded
 * by a flag.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class anne_script2 : MonoBehaviour
{
	[System.NonSerialized]
	public static bool starting = true;

	public Vector3 rayHitWorldPosition;

	public bool follow;

	public float gotopoint;

	[System.NonSerialized]
	public static bool holdthunder;

	[System.NonSerialized]
	public static bool timetoclimb;

	[System.NonSerialized]
	public static bool started;

	[System.NonSerialized]
	public static int scene = 1;

	[System.NonSerialized]
	public static bool main_switch;

	[System.NonSerialized]
	public static bool walking;

	public float direction;

	public float location;

	public Transform offscreen;

	public Transform startpoint;


	public Transform climbpoint;


	public Transform Beanie;

	public Transform stair_down;

	[System.NonSerialized]
	public static bool triggered;

	[System.NonSerialized]
	public static bool pull_trigger;

	[System.NonSerialized]
	public static bool climbing;

	public Transform machine_2;

	public Transform machine_1;

	public Transform battery1;

	public Transform switchs;

	public Transform switchs_2;

	public Transform main_machine;

	public Transform waiting;

	[System.NonSerialized]
	public static bool reached;

	public bool keep_climb;

	public bool keep_climb_down;

	public bool first_climb;

	public bool first_climb_down;

	[System.NonSerialized]
	public static bool touched;

	[System.NonSerialized]
	public static bool batterytaken;

	[System.NonSerialized]
	public static bool summon_beanie;

	[System.NonSerialized]
	public static bool pull_switch_anne;

	[System.NonSerialized]
	public static bool start_animation;

	[System.NonSerialized]
	public static bool pucking_1;

	[System.NonSerialized]
	public static bool pucking_2;

	[System.NonSerialized]
	public static bool timetodown;

	[System.NonSerialized]
	public static bool hug;

	[System.NonSerialized]
	public static bool otw;

	[System.NonSerialized]
	public static bool installing;

	[System.NonSerialized]
	public static bool powering;

	[System.NonSerialized]
	public static bool power_up;

	[System.NonSerialized]
	public static bool ready_to_finish;

	[System.NonSerialized]
	public static bool turn;

	[System.NonSerialized]
	public static bool turnfwd;

	public bool readyclimb;

	public bool exiting;

	public float size = 0.5f;

	public float walk_speed = 2f;

	[System.NonSerialized]
	public static bool timetopanic;

	[System.NonSerialized]
	public static bool now;

	public bool begin;


	/// <summary>
	/// Started from Update when Intro.startnow is set; 11 seconds later begin makes Update send her
	/// to startpoint.
	/// </summary>
	public IEnumerator countdown()
	{
		yield return new WaitForSeconds(11);
		begin = true;
	}


	/// <summary>
	/// Static flags keep their values across scene loads, so they are reset here; when starting is
	/// set the first target is the waiting point.
	/// </summary>
	void Start ()
	{
		follow = true;
		walking = true;
		otw = false;
		exit.ic = false;
		trigger_trigger.trigger_hit = false;
		triggered = false;
		pull_trigger = false;
		reached = false;
		climbing = false;
		if (starting == true) {
			camera_ray.posX = waiting.position.x;
			gotopoint = camera_ray.posX;
		}
	}
	
	void FixedUpdate ()
	{

		// triggered holds her still; follow is cleared on arrival and set again by a click, an
		// exit or begin.
		if (triggered == false && follow == true) {

			//walk a - - -
			direction = gotopoint - transform.position.x;
			// The else below binds to the inner test, so it runs only when direction is above 0
			// and at most 0.1.
			if (direction > 0) if (direction > 0.1f) {
				walking=true;
				Vector3 v3 = transform.position;
				v3.x = transform.position.x + walk_speed * Time.deltaTime;
				transform.position = v3;
				transform.localScale = new Vector3 (-size, size, size);

				// While a stair flag is set, y changes with x: up 1 per second under stair_down,
				// down 0.5 per second under stair_down_left.
				if (stairs_trigger_down.stair_down== true)
				{
					v3.y = transform.position.y + 1 * Time.deltaTime;
					transform.position = v3;
				}

				if (stairs_trigger_left.stair_down_left== true)
				{
					v3.y = transform.position.y - 0.5f * Time.deltaTime;
					transform.position = v3;
					print ("wee");
				}
			} else {

				// A leftward walk also ends here: with walk_speed 2 and a 0.02 s step each move is
				// 0.04, so stepping past the target leaves direction at most 0.04 and she stops.
				follow = false;
				walking = false;

				// now marks the walk to startpoint; arriving there sets started and hands over to
				// anne_animation.eventing.
				if (now == true)
				{
					started = true;
					Intro.startnow = false;
					begin = false;
					anne_animation.eventing = true;
				}
			}
			
			//walk b - - -
			if (direction < 0) if (direction < 0.1f) {
				walking=true;
				Vector3 v3 = transform.position;
				v3.x = transform.position.x - walk_speed * Time.deltaTime;
				transform.position = v3;
				transform.localScale = new Vector3 (size, size, size);

				if (stairs_trigger_down.stair_up== true)
				{
					v3.y = transform.position.y - 1 * Time.deltaTime;
					transform.position = v3;
				}

				if (stairs_trigger_left.stair_up_left== true)
				{
					v3.y = transform.position.y + 0.5f * Time.deltaTime;
					transform.position = v3;
				}
			} else {
				
				follow = false;
				walking = false;
			}
		}
		
	
	}
	
	void Update ()
	{
		// - - - - -  - - - first animation
		if (Intro.startnow == true)
		{
			// Clearing startnow right away keeps a new countdown from starting every frame.
			StartCoroutine(countdown());
			Intro.startnow = false;
		}

		if (begin == true) {

			camera_ray.posX = startpoint.position.x;
			gotopoint = camera_ray.posX;
			follow = true;
			Intro.startnow = false;
			begin = false;
			now = true;
		}
		if (turn == true) {
			transform.localScale = new Vector3 (-size, size, size);
		}
		
		if (turnfwd == true) {
			transform.localScale = new Vector3 (size, size, size);
		}
		
		//. . . .. panic
		if (timetopanic == true) {
			// One-shot nudge of 0.1 to the left; the flag is cleared so it happens once per
			// request.
			Vector3 v3 = transform.position;
			v3.x = transform.position.x - 0.1f;
			transform.position = v3;
			timetopanic= false;
		}
		
		// - - - - - - - Exit
		if (exit.ic == true || exit1.exit ==true) {
			// While either exit flag holds, the target is forced to offscreen each frame; otw
			// stops camera_ray from replacing posX.
			triggered= false;
			follow = true;
			walking = true;
			camera_ray.posX = offscreen.position.x;
			gotopoint = camera_ray.posX;
			light_bulb.gotta = false;
			otw = true;
		}
		// - - - - - - Hug

		if (camera_ray.hugtime == true) {

			cursor.hover_now = false;
			otw = true;
			
			camera_ray.posX = Beanie.position.x;
			gotopoint = camera_ray.posX;
			if (follow == false) {
				
				if (transform.position.x < Beanie.position.x)
					transform.localScale = new Vector3 (size, size, size);
				walking =false;
				hug = true;
			}
		}




		// - - - - - - - Climb
	
		if (anne_animation.eventing == false && starting == false && exit.ic == false && exit1.exit == false && anne_animation.eventing == false && Input.GetKeyDown (KeyCode.Mouse0) && triggered == false) {
			follow = true;
			turn = false;
			turnfwd = false;
			gotopoint = camera_ray.posX;
		}
		if (otw == false && light_bulb_3.touched == true) {
			spark.stop_spark= true;
			otw = true;
			camera_ray.posX = climbpoint.position.x;
			gotopoint = camera_ray.posX;
			// Sets scale 1 directly rather than through size.
			transform.localScale = new Vector3 (1, 1, 1);
			if (follow == false)
			{
			walking=false;
				summon_beanie = true;
			}


		}

		// The climb starts with a click once Beanie has set climbme; puck_time2 blocks it after
		// the descent has finished.
		if (touched == true && beanie.climbme == true && light_machine_2.puck_time2 != true &&  Input.GetKeyDown(KeyCode.Mouse0)) {

			follow = false;
			walking =false;
			StartCoroutine(waittoclimb());
		}
		  
		// New steps start only while y is at most 0.7 and the climb ends once y reaches 0.9; the
		// first pass adds a one-time 0.8 jump.
		if (readyclimb == true  ) {

			if (transform.position.y <= 0.7f) {
			
									
				if (first_climb == false) {
			
					Vector3 v3 = transform.position;
					v3.y = transform.position.y + 0.8f;
					transform.position = v3;
					first_climb = true;
				} 
				// move_up clears keep_climb after its step, so at most one step coroutine runs at
				// a time.
				if (keep_climb == false) {	
					StartCoroutine (move_up ());
					keep_climb = true;
				} 
			}
			if (transform.position.y >= 0.9f)
			{
				reached = true;
				timetoclimb = false;
				readyclimb = false;	
			}
		}
			
		// - - - - - - - Puck 1
		if (light_machine_1.pucked_1 == true) {
			otw = true;
			camera_ray.posX = machine_1.position.x;
			gotopoint = camera_ray.posX;
			if (follow == false)
			{
				walking =false;
				pucking_1 = true;
				light_machine_1.light1 = true;
			}
		}
		
		// - - - - - - - Puck 2
		if (light_machine_2.pucked_2 == true) {
			camera_ray.posX = machine_2.position.x;
			gotopoint = camera_ray.posX;
			if (follow == false)
			{
				walking =false;
				pucking_2 = true;
				light_machine_2.light2 = true;

			}
		}
		
		//........install
		if (camera_ray.caninstall == true && powering == false ) {
			camera_ray.posX = main_machine.position.x;
			gotopoint = camera_ray.posX;
			if (follow == false)
			{
				walking =false;
				installing = true;
				light_1.light_off = true;
				light_2.light_off = true;
			}
		}
		// Once reached, Beanie's climb flags are released; with timetodown she drops 0.5 once,
		// then 0.55 every 0.6 s until y is at most -3.6. For example, from y 0.9 the jump gives
		// 0.4, eight steps reach -4.0, and that is snapped to -3.91.
		if (reached == true) {
			touched = false;
			beanie.climbme = false;
			follow = false;
			walking =false;
			if (timetodown == true) {
				otw = true;
				
			
				if (first_climb_down == false) {
					
					Vector3 v3 = transform.position;
					v3.y = transform.position.y - 0.5f;
					transform.position = v3;
					first_climb_down= true;
				} 
				if (transform.position.y >= -3.6f) {
					
					if (keep_climb_down == false) {	
						StartCoroutine (move_down ());
						keep_climb_down = true;
					}
				}
				if (transform.position.y <= -3.6f) {
					
					Vector3 v3 = transform.position;
					v3.y = -3.91f;
					transform.position = v3;

					// puck_time2 here keeps the climb click above from starting again.
					light_machine_2.puck_time2= true;
					reached = false;
					otw = false;
					anne_animation.eventing= false;
				}
			}
		}
		
		//... battery
		if (light_bulb.gotta == true) {
			cursor.hover_now = false;
			camera_ray.posX = battery1.position.x;
			gotopoint = camera_ray.posX;
			
			if (follow == false)
			{
				walking =false;
				batterytaken = true;
				battery.timetodrop = true;
			}
		}

		//...main_switch
		if (trigger.pulled == true && powering == false) {			
			camera_ray.posX = switchs.position.x;
			gotopoint = camera_ray.posX;
	
			if (follow == false)
			{
				walking =false;
				main_switch = true;
			}
		}

		//... main_switch_2
		if (powering == true) {			
			camera_ray.posX = switchs_2.position.x;
			gotopoint = camera_ray.posX;
			
			if (follow == false)
			{
				print ("gogoo");
				walking =false;
				power_up = true;
			}
		}
		
		if (light_bulb_3.touched == true) {

			camera_ray.posX = climbpoint.position.x;
			gotopoint = camera_ray.posX;
			
			if (follow == false)
			{
				walking =false;
				summon_beanie = true;
			}
		}
	
	//... pull_switch_anne

		if (trigger.anne_switch == true)
		{			
			camera_ray.posX = climbpoint.position.x;
			gotopoint = camera_ray.posX;
			
			if (follow == false)
			{
				pull_switch_anne = true;
				walking =false;
			}
		}
		
	}
	
	
	

	/// <summary>
	/// One climb step: waits 0.6 s, rises 0.55, then clears keep_climb so Update may start the
	/// next.
	/// </summary>
	public IEnumerator move_up ()
	{
		yield return new WaitForSeconds(0.6f);
		var a = (transform.position.y + 0.55f);
		var v3 = transform.position;
		v3.y = a;
		transform.position = v3;
		keep_climb= false;
	}

	/// <summary>
	/// One descent step, the mirror of move_up, clearing keep_climb_down when done.
	/// </summary>
	public IEnumerator move_down ()
	{

		yield return new WaitForSeconds(0.6f);
		var a= (transform.position.y - 0.55f);
		var v3 = transform.position;
		v3.y = a;
		transform.position = v3;
		keep_climb_down = false;
	}

	/// <summary>
	/// Sets timetoclimb after 0.25 s and readyclimb 0.5 s later; readyclimb is what lets Update
	/// begin the steps.
	/// </summary>
	public IEnumerator waittoclimb ()
	{
		yield return new WaitForSeconds(0.25f);
		timetoclimb = true;
		yield return new WaitForSeconds(0.5f);
		readyclimb = true;
	}
}

/*
 * Drives a character's flip-book animation by swapping the material's main texture through ranges
 * of the movieFrame array, picking the range from static flags on anne_script2 and other scene
 * scripts. Each sequence has its own frame counter and a swapped_* guard. Update starts a step
 * coroutine only when that guard is clear. The coroutine waits, moves the counter one frame, shows
 * that texture and clears the guard, so one frame plays per delay. When a counter reaches its end
 * value, Update clears the flags that started the sequence and sets follow-up flags on other
 * scripts, while the static eventing flag keeps the walk and idle loops out.
 */
using UnityEngine;
using System.Collections;

public class anne_animation : MonoBehaviour {
	/// <summary>
	/// Delay in seconds between frame steps for most sequences; the constructor sets it to 0.1.
	/// </summary>
	public float movieSpeed;
	/// <summary>
	/// All sequences share this one array, and each counter below indexes into it; the holding idle
	/// reaches index 283, the highest used.
	/// </summary>
	public Texture[] movieFrame;
	/// <summary>
	/// Walk cycle length: PlayAnimation shows frames 0 to total-1 and Update restarts the cycle
	/// when y equals total.
	/// </summary>
	public int total;
	public int y;
	/// <summary>
	/// Idle loop counter: Playidle shows frames 14 to 18, and Update snaps it back to 13 once it
	/// reaches 18.
	/// </summary>
	public int idle;
	public int eventanimate;
	public int pucking;
	public int throwing;
	public int climbing;
	public int climb_down;
	public int summoning;
	public int pull_switch;
	public int pick2;
	public int waving;
	public int hug;
	public int install;
	public int gojump;
	public bool stopjump;
	public int powerup;
	public bool play;
	public int start;
	public int panic;
	public int thunders;
	public int idle_thunder;
	public bool holding;
	/// <summary>
	/// Static, so every instance shares it; it is set while a one-shot sequence runs and keeps the
	/// walk and idle branches in Update from starting.
	/// </summary>
	public static bool eventing;
	public bool bulb;
	public bool stop_puck;
	public bool notyetmoved;
	/// <summary>
	/// Step guards: true means a step coroutine is pending, and the coroutine sets it back to false
	/// after advancing a frame, so Update can start the next one.
	/// </summary>
	public bool swapped;
	public bool swapped2;
	public bool swapped_pucked;
	public bool swapped_pick;
	public bool swapped_wave;
	public bool swapped_climb_down;
	public bool swapped_pick2;
	public bool swapped_hug;
	public bool swapped_panic;
	public bool swapped_climb;
	public bool swapped_summon;
	public bool swapped_pull_switch;
	public bool swapped_install;
	public bool swapped_power;
	public bool swapped_start;
	public bool swapped_gojump;
	public bool swapped_thunder;
	public bool swapped2_thunder;
	public bool swapped_throw;
	
	// Use this for initialization
	public anne_animation(){
		movieSpeed = 0.1f;
		total = 8;
		idle = 13;
		eventanimate = 19;
		pucking = 56;
		throwing = 19;
		climbing = 165;
		climb_down = 177;
		summoning = 40;
		pull_switch = 40;
		pick2 = 91;
		waving = 75;
		hug = 132;
		install = 56;
		gojump = 40;
		powerup = 57;
		start = 75;
		panic = 235;
		thunders = 270;
		idle_thunder = 278;

	}
	/// <summary>
	/// Resets the static eventing flag and the walk and idle guards when the component starts.
	/// </summary>
	public virtual void Start () {
		pucking = 56;
		swapped = false;
		swapped2 = false;
		eventing = false;
		swapped_climb = false;
		bulb = false;
		play = false;
	}
	
	// Update is called once per frame
	public virtual void Update () {
		// z is just true; comparing a flag against it reads the flag as is.
		bool z = true;

		if(!anne_script2.summon_beanie && anne_script2.walking == z &&!eventing){
			play = true;
		}

		// Summon: frames 41 to 55 play first, then the wave plays frames 76 to 245, and at 245 the
		// summon and turn flags are cleared.
		if (anne_script2.summon_beanie == z) {
			play = false;
			eventing = true;
			anne_script2.turnfwd = true;
			sound_jump.sound = true;
			if (!swapped_summon) {
				StartCoroutine (summon_beanie ());
				swapped2 = false;
				swapped = false;
				swapped_climb = false;
				swapped_summon = true;
			}
			// sound_jump.sound is set true at the top of this branch on every frame, then cleared
			// here on each frame once the summon frames have finished.
			if (summoning >= 55) {
				sound_jump.sound = false;
				anne_script2.touched = true;
				if (!swapped_wave) {
					swapped_wave = true;
					StartCoroutine (waving_anne ());
				}
			}

			if (waving >= 245) {
				light_bulb_3.touched = false;
				anne_script2.summon_beanie = false;
				swapped_summon = false;
				swapped_wave = false;
				anne_script2.turnfwd = false;
			}
				
		}

		// Hug plays frames 133 to 165, then hug is put back to 132 so that a later hug starts from
		// the beginning.
		if (anne_script2.hug == z) {
			cursor.hover_now = false;
			eventing = true;
			if (!swapped_hug) {
				swapped_hug = true;
				StartCoroutine (hugging ());
			}

			if (hug >= 165) {
				eventing = false;
				anne_script2.hug = false;
				anne_script2.otw = false;
				camera_ray.hugtime = false;
				hug = 132;
			}

		}

		// Reaching the target plays frames 92 to 131, and thunder turns on from frame 105; at 131
		// the climb-down plays the climb frames backwards, from 176 to 166.
		if (anne_script2.reached == z) {
			eventing = true;
			anne_script2.turn = true;
			if (!swapped_pick2) {
				swapped_pick2 = true;
				StartCoroutine (picking2 ());
			}
			if(pick2 >= 105)
				thunder.thunder_on = true;
			if(pick2 >= 131){
				anne_script2.timetodown = true;
				anne_script2.turn = false;
				swapped_pick2 = false;

				if (!swapped_climb_down) {
					sound_climbup.climb = true;
					swapped_climb_down = true;
					StartCoroutine (climbing_down ());
				}
				// Once the descent reaches frame 166, the counter returns to 177 and holdthunder
				// switches the idle and walk branches to their holding variants.
				if (climb_down <= 166) {
					climb_down = 177;
					anne_script2.holdthunder = true;
					beanie.climbme = false;
					anne_script2.touched = false;
					anne_script2.otw = false;
				}
			}

		}

		// Switch pull shows frames 41 to 55; at 55 the counter is set to 39, so a later pull shows
		// frames 40 to 55.
		if (anne_script2.main_switch == z) {
			eventing = true;
			if (!swapped_pull_switch) {
				swapped2 = false;
				swapped = false;
				swapped_pull_switch = true;
				StartCoroutine (pull_switch_anne ());
			}

			if (pull_switch >= 55) {
				anne_script2.turn = true;
				pull_switch = 39;
				beanie.help_pull = true;
				swapped_pull_switch = false;
				anne_script2.main_switch = false;
				trigger.pulled = false;
				eventing = false;
				anne_script2.otw = false;
			}

		}

		// Power-up shows frames 58 to 74, then hands over to beanie.help_power and drops the
		// holding pose.
		if (anne_script2.power_up) {
			eventing = true;
			if(!swapped_power){
				StartCoroutine(powering_up());
				swapped_power = true;
			}


			if(powerup >= 74){
				eventing = false;
				anne_script2.power_up = false;
				swapped_power = false;
				beanie.help_power = true;
				anne_script2.otw = false;
				anne_script2.holdthunder = false;
			}
		}

		// Climb runs in two phases: jump frames 41 to 44 play first, then stopjump blocks further
		// jump steps and climb frames 166 to 177 play; at 177 climbing returns to 166 and
		// beanie.climbme is cleared, which ends this branch.
		if (beanie.climbme == z && !light_machine_2.puck_time2 && anne_script2.timetoclimb) {

			eventing = true;

			if (!stopjump && !swapped_gojump) {
				StartCoroutine(gojumping());
				swapped2 = false;
				swapped_gojump = true;
			}
			if (gojump >= 44) {


				stopjump = true;
				if(!swapped_climb){
					sound_climbup.climb = true;
					StartCoroutine(climb_animation());
					swapped2 = false;
					swapped = false;
					swapped_climb = true;
				}
				if(climbing >= 177){
					climbing = 166;
					beanie.climbme = false;
				}
			}
		}
			
		// Battery pickup shows frames 20 to 33; the character turns at 32, and at 33 the first
		// machine's puck phase begins.
		if (anne_script2.batterytaken == z) {
			eventing = true;
			if(!swapped_pick){
				
				StartCoroutine(Playtrigger());
				swapped2 = false;
				swapped = false;
				swapped_pick = true;
			}
			if(eventanimate >= 32)
				anne_script2.turn = true;
			if(eventanimate >= 33){
				light_bulb.gotta = false;
				anne_script2.batterytaken = false;
				light_machine_1.puck_time1 = true;
				eventing = false;
				swapped_pick = false;
				anne_script2.otw = false;
				anne_script2.holdthunder = true;
			}
		}

		// Either puck flag plays frames 57 to 74. After that, stop_puck and notyetmoved latch;
		// this class never clears them, so the puck steps and the timetopanic signal happen once.
		// Panic frames 236 to 269 then play before the puck-related flags are cleared.
		if (anne_script2.pucking_1 == z || anne_script2.pucking_2 == z) {
			eventing = true;
			if(!stop_puck && !swapped_pucked){
				swapped_pucked = true;
				StartCoroutine (playpuck ());
			}
			
			if (pucking >= 74) {
				anne_script2.turnfwd = true;
				if(!notyetmoved){
					anne_script2.timetopanic = true;					
					notyetmoved = true;
				}
				stop_puck = true;
				if(!swapped_panic){
					StartCoroutine(panicing());
					swapped_panic = true;
				}
				if(panic >= 269){
					anne_script2.turnfwd = true;
					exit.ready = true;
					swapped_pucked = false;
					anne_script2.pucking_1 = false;
					anne_script2.pucking_2 = false;
					light_machine_1.pucked_1 = false;
					light_machine_2.pucked_2 = false;
					anne_script2.otw = false;
					stop_beanie1.stop_beanie = false;
					swapped_panic = false;
					eventing = false;
					anne_script2.holdthunder = false;
					holding = false;
				}
			}
		}

		// Install shows frames 57 to 74, then resets install to 56 and marks the scene ready to
		// finish.
		if (anne_script2.installing) {
			eventing = true;
			if(!swapped_install){
				StartCoroutine(install_cable());
				swapped_install = true;
			}
			if(install >= 74){
				eventing = false;
				install = 56;
				swapped_install = false;
				anne_script2.installing = false;
				anne_script2.otw = false;
				camera_ray.caninstall = false;
				anne_script2.turnfwd = true;
				trigger.pulled = false;
				anne_script2.ready_to_finish = true;
				anne_script2.holdthunder = true;
			}
		}
		// Throw steps start only while bulb is false; bulb is latched once throwing reaches 33
		// near the end of Update.
		if (!bulb && broken_light_bulb.fake == z && !swapped_throw) {
			print ("stopclimb");
			swapped_throw = true;
			StartCoroutine(Playbroken());
		}

		// Idle runs only when no event, walk, climb, summon, switch or start is active; it picks
		// the plain idle loop, or the holding idle while holdthunder is set.
		if (!eventing && !anne_script2.walking && !beanie.climbme && !anne_script2.summon_beanie && !anne_script2.pull_switch_anne && !anne_script2.started) {
			play = false;
			anne_sound.walk_sound = false;

			if(!anne_script2.holdthunder){
				
				if(!swapped2){
					y = 0;
					StartCoroutine(Playidle());
					swapped2 = true;
					swapped = false;
					swapped_thunder = false;
				}
				if(idle == 18){
					idle = 13;
					renderer.material.SetTexture("_MainTex", movieFrame[idle]);
				}
				
			}

			if(anne_script2.holdthunder){
				
				if(!swapped2_thunder){
					// thunders is rewound here, so the holding walk starts from frame 270 when
					// walking resumes.
					thunders = 270;
					StartCoroutine(Playidle_thunder());
					swapped2_thunder = true;
					swapped2 = false;
					swapped = false;
					swapped_thunder = false;
				}
				// Holding idle shows frames 279 to 283 and then shows frame 278 again as the loop
				// restarts.
				if(idle_thunder >= 283){
					idle_thunder = 278;
					renderer.material.SetTexture("_MainTex", movieFrame[idle_thunder]);
				}
				
			}
		}	if (play == z && !eventing && !anne_script2.started) {
			// The walk branch picks the plain walk cycle or the holding walk, frames 270 to 276,
			// depending on holdthunder.
			anne_sound.walk_sound = true;
				if (!anne_script2.holdthunder && !swapped) {
					StartCoroutine (PlayAnimation ());
					swapped = true;
					swapped2 = false;
					swapped2_thunder = false;
				}

				
				if (anne_script2.holdthunder && !swapped_thunder) {
					StartCoroutine (Playholdthunder ());
					swapped = false;
					swapped2 = false;
					swapped_thunder = true;
                    swapped2_thunder = false;
				}
			

		}
			
		// Start countdown shows frames 76 to 90; at 90 the anne_script2 start flags and eventing
		// are cleared.
		if(anne_script2.started){
			eventing = true;
			if(!swapped_start){
				StartCoroutine(countdown());
				swapped_start = true;
			}
			if(start >= 90){
				anne_script2.started = false;
				anne_script2.starting = false;
				anne_script2.now = false;
				eventing = false;
			}
		}

		// These wraparounds run every frame, whatever branch is active: with total 8, y reaches 8
		// after frames 0 to 7 and the walk restarts at 0, and the holding walk rewinds to 270
		// after frame 276.
		if (y == total) {
			y = 0;
			StartCoroutine (PlayAnimation ());
		}
		if (thunders >= 277) {
			thunders = 270;
			StartCoroutine (Playholdthunder ());	
		}
		// At frame 33 the throw latches bulb and rewinds throwing to 19, so the throw branch no
		// longer starts.
		if (throwing == 33) {
			bulb = true;
			throwing = 19;
		}
	}

	/// <summary>
	/// Shows frame y before advancing, unlike the event coroutines, which advance first; play is
	/// checked after the delay, so a step has no effect if walking stopped meanwhile.
	/// </summary>
	public virtual IEnumerator PlayAnimation(){
		bool t = true;
		yield return new WaitForSeconds(movieSpeed);
		if (play == t && y < total) {
			renderer.material.SetTexture ("_MainTex", movieFrame[y]);
			y++;
			swapped = false;
		}
	}
	public virtual IEnumerator Playholdthunder(){
		bool a = true;
		yield return new WaitForSeconds(movieSpeed);
		if (play == a && thunders < 277) {
			renderer.material.SetTexture ("_MainTex", movieFrame[thunders]);
			thunders++;
			swapped_thunder = false;
		} 
	}
	/// <summary>
	/// Requires play to be false after the delay; if walking resumed, the step is dropped and
	/// swapped2 stays true until the walk branch clears it.
	/// </summary>
	public virtual IEnumerator Playidle(){
		yield return new WaitForSeconds(movieSpeed);

		if (!play && idle < 18) {
			idle++;
			renderer.material.SetTexture ("_MainTex", movieFrame[idle]);
			swapped2 = false;
		}
	}

	public virtual IEnumerator Playidle_thunder(){
		yield return new WaitForSeconds(movieSpeed);
		
		if (!play && idle_thunder < 283) {
			idle_thunder++;
			renderer.material.SetTexture ("_MainTex", movieFrame[idle_thunder]);
			swapped2_thunder = false;
		}
	}
	/// <summary>
	/// Uses a fixed 0.2 s delay rather than movieSpeed, so with the default speed the pickup plays
	/// at half the walk rate.
	/// </summary>
	public virtual IEnumerator Playtrigger(){
		yield return new WaitForSeconds(0.2f);
		if (eventanimate < 33) {
			eventanimate++;
			renderer.material.SetTexture ("_MainTex", movieFrame[eventanimate]);
			swapped_pick = false;
		}
	}
	/// <summary>
	/// 0.15 s per step: the 18 steps from 56 to 74 take at least 2.7 seconds, since each new step
	/// starts in a later Update.
	/// </summary>
	public virtual IEnumerator playpuck(){
		yield return new WaitForSeconds(0.15f);
		if (pucking < 74) {
			pucking++;
			renderer.material.SetTexture("_MainTex", movieFrame[pucking]);
			swapped_pucked = false;
		}
	}
	/// <summary>
	/// fake is cleared only when throwing is exactly 33 as the coroutine starts, before its delay.
	/// </summary>
	public virtual IEnumerator Playbroken(){
		if (throwing == 33) {
			broken_light_bulb.fake = false;
		}

		yield return new WaitForSeconds(movieSpeed);
		if (!bulb && throwing < 33) {
			throwing++;
			renderer.material.SetTexture ("_MainTex", movieFrame[throwing]);
			swapped_throw = false;
		}
	}
	public virtual IEnumerator climb_animation(){
		yield return new WaitForSeconds(movieSpeed);
		if (!play && climbing < 177) {
			climbing++;
			renderer.material.SetTexture ("_MainTex", movieFrame[climbing]);
			swapped_climb = false;
		}
	}
	public virtual IEnumerator summon_beanie(){
		yield return new WaitForSeconds(movieSpeed);
		if (!play && summoning < 55) {
			summoning++;
			renderer.material.SetTexture ("_MainTex", movieFrame[summoning]);
			swapped_summon = false;
		}
	}
	public virtual IEnumerator pull_switch_anne(){
		yield return new WaitForSeconds(movieSpeed);
		if (pull_switch < 55) {
			pull_switch++;
			renderer.material.SetTexture ("_MainTex", movieFrame[pull_switch]);
			swapped_pull_switch = false;
		}
	} 
	/// <summary>
	/// Steps only while eventing is set; otherwise the coroutine ends at once and swapped_wave
	/// stays true.
	/// </summary>
	public virtual IEnumerator waving_anne(){
		if(eventing){
			yield return new WaitForSeconds(movieSpeed);
			if (waving < 245) {
				waving++;
				renderer.material.SetTexture ("_MainTex", movieFrame[waving]);
				swapped_wave = false;
			}
		}
	}
	/// <summary>
	/// Counts downward, so the climb frames play in reverse from 176 to 166.
	/// </summary>
	public virtual IEnumerator climbing_down(){
		yield return new WaitForSeconds(movieSpeed);
		if (climb_down > 166) {
			climb_down--;
			renderer.material.SetTexture ("_MainTex", movieFrame[climb_down]);
			swapped_climb_down = false;
		}
	}
	public virtual IEnumerator picking2(){
		yield return new WaitForSeconds(movieSpeed);
		if (pick2 < 131) {
			pick2++;
			renderer.material.SetTexture ("_MainTex", movieFrame[pick2]);
			swapped_pick2 = false;
		}
	}
	public virtual IEnumerator hugging(){
		yield return new WaitForSeconds(movieSpeed);
		if (hug < 165) {
			hug++;
			renderer.material.SetTexture ("_MainTex", movieFrame[hug]);
			swapped_hug = false;
		}
	}
	public virtual IEnumerator install_cable(){
		yield return new WaitForSeconds(movieSpeed);
		if (install < 74) {
			install++;
			renderer.material.SetTexture ("_MainTex", movieFrame[install]);
			swapped_install = false;
		}
	}
	public virtual IEnumerator powering_up(){
		yield return new WaitForSeconds(movieSpeed);
		if (powerup < 74) {
			powerup++;
			renderer.material.SetTexture ("_MainTex", movieFrame[powerup]);
			swapped_power = false;
		}
	}
	public virtual IEnumerator countdown(){
		yield return new WaitForSeconds(movieSpeed);
		if (start < 90) {
			start++;
			renderer.material.SetTexture ("_MainTex", movieFrame[start]);
			swapped_start = false;
		}
	}
	public virtual IEnumerator gojumping(){
		yield return new WaitForSeconds(movieSpeed);
		if (gojump < 44) {
			gojump++;
			renderer.material.SetTexture ("_MainTex", movieFrame[gojump]);
			swapped_gojump = false;
		}
	}
	public virtual IEnumerator panicing(){
		yield return new WaitForSeconds(movieSpeed);
		if (panic < 269) {
			panic++;
			renderer.material.SetTexture ("_MainTex", movieFrame[panic]);
			swapped_panic = false;
		}
	}
}

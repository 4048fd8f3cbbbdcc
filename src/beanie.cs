using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class beanie : MonoBehaviour
{
	
	public float movieSpeed = 0.1f;
	public float move_speed = 0.2f;
	
	/// <summary>
	/// Walk frames run from y upward; Update wraps y to 28 once it equals total.
	/// </summary>
	public int y = 28;
	public int total = 45;
	
	public int idle = 13;
	public int idletotal = 20;
	
	public int nod = 20;
	
	public int pulling =28;
	
	public bool nodded = false;
	public bool nodding = false;
	
	public bool swapped = false;
	public bool swapped2 = false;
	public bool swapped3 = false;
	public bool swapped_help = false;
	
	public Texture[] movieFrame;

	public bool walking= false;
	public bool exiting= false;
	
	public Transform gotopoint;
	public Transform gotopointB;

	public Transform gotopointC;
	public Transform exitpoint;
	
	public float direction;
	
	public Transform stair_down; 
	
	public bool stopdowning = false;

	public bool helping = false;
	
	public bool go_down = false;
	
	/// <summary>
	/// The opening target is the first waypoint.
	/// </summary>
	void Start ()
	{
		direction = gotopoint.position.x;
		swapped = false;
		walking = true;
		exiting = false;
		idle  =13;
		
		
	}
	
	[System.NonSerialized]
	public static bool help_pull;

	[System.NonSerialized]
	public static bool climbme;

	[System.NonSerialized]
	public static bool help_again;
	
	[System.NonSerialized]
	public static bool help_power;
	
	[System.NonSerialized]
	public static bool helped;
	
	public Transform anne;

	public bool readytogo = false;
	
	

	/// <summary>
	/// Gives a one second pause before the walk starts moving.
	/// </summary>
	public IEnumerator damping()
	{
		yield return new WaitForSeconds(1);
			readytogo = true;

		
	}

	/// <summary>
	/// Shows one walk frame after movieSpeed; clearing swapped lets Update schedule the next, so
	/// one frame advances per coroutine.
	/// </summary>
	private IEnumerator walk()
	{
		yield return new WaitForSeconds(movieSpeed);
		
		if (y <= total)//if its not at the second to last of the movieframes (not sure which one cuz it is variable)
		{
			renderer.material.SetTexture("_MainTex", movieFrame[y]);//plays frame at spot [i]
			y++;//set [i] to the next frame
			
			swapped = false;
			
		}
		
		
	}


	
	/// <summary>
	/// Idle loop over frames idle up to idletotal, reset to 13 in Update.
	/// </summary>
	public IEnumerator playidle()
	{
		yield return new WaitForSeconds(movieSpeed);
		
		if (idle < idletotal)//if its not at the second to last of the movieframes (not sure which one cuz it is variable)
		{
			renderer.material.SetTexture("_MainTex", movieFrame[idle]);//plays frame at spot [i]
			idle++;//set [i] to the next frame
			
			
			swapped2 = false;
			
			
		}
		
		
	}
	
	/// <summary>
	/// Nod frames run from 20 up to 27; reaching 27 marks the nod as done.
	/// </summary>
	public IEnumerator playnod()
	{
		
		yield return new WaitForSeconds(movieSpeed);
		if (nod < 28)//if its not at the second to last of the movieframes (not sure which one cuz it is variable)
		{
			renderer.material.SetTexture("_MainTex", movieFrame[nod]);//plays frame at spot [i]
			nod++;//set [i] to the next frame
			
			swapped3 = false;
			
		}
		
		
	}
	

		public IEnumerator cooldown()
		{
			yield return new WaitForSeconds(3);
			exiting= true;
			direction = exitpoint.position.x;
			
		}

		/// <summary>
		/// After 16 s the descent ends and the upright rotation is restored.
		/// </summary>
		public IEnumerator goingdown()
		{
			yield return new WaitForSeconds(16);
			stopdowning= true ;
			
			
		}
	
	
	
	/// <summary>
	/// Lever-pull frames from 28 to 67; at 58 and over the lever and spark effects fire.
	/// </summary>
	public IEnumerator help_pulling()
	{
		yield return new WaitForSeconds(movieSpeed);
		
		if (pulling < 68)//if its not at the second to last of the movieframes (not sure which one cuz it is variable)
		{
			
			renderer.material.SetTexture("_MainTex", movieFrame[pulling]);//plays frame at spot [i]
			pulling++;//set [i] to the next frame
			
			
			swapped_help = false;
			
		}
		
		
	}

	public IEnumerator help_pulling2()
	{
		yield return new WaitForSeconds(movieSpeed);
		
		if (pulling2 < 68)//if its not at the second to last of the movieframes (not sure which one cuz it is variable)
		{
			
			renderer.material.SetTexture("_MainTex", movieFrame[pulling2]);//plays frame at spot [i]
			pulling2++;//set [i] to the next frame
			
			
			swapped_pull2 = false;
			
		}
		
		
	}

	public float smooth =2f;
	public float tiltAngle =30f;
	
	public bool imwalking = false;
	
	public bool idleing = false;
	
	public int pulling2 =28;
	
	
	public bool swapped_pull2 = false;

	public bool second_pull = false;

	
	void Update ()
	{
		RaycastHit hit;
		// Hovering the companion sets the cursor hover state.
		if(Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit))  
		{
			if (hit.collider.gameObject.tag =="beanie" )
			{
				cursor.hover_now = true;
		}
		}

		if (anne_script2.hug == false && climbme == false && walking == true)
		StartCoroutine(damping ());
		
		// The +3.4 offset keeps the companion that far to the right of the waypoint.
		if (stop_beanie.jv == false )
		direction = gotopoint.position.x +3.4f;
		
		if (stop_beanie1.stop_beanie == true )
		{
			direction = gotopointC.position.x;
		if (stop_beanie1.stop_beanie == false)
			direction = gotopoint.position.x +3.4f;
		}
		if (stop_beanie.jv == true )
			direction = gotopointC.position.x;

		if (exiting == false && anne_script2.scene == 1 && nodded == true)
		{
			direction = exitpoint.position.x;
		}
		
		
		//if anne is not touched, walk b - - -
		if (anne_script2.touched == false)
			if (transform.position.x > direction)
			{
				walking= true;

				if(readytogo == true)
				{
				beanie_sound.beanie_walk = true;
					Vector3 v3 = transform.position;
					v3.x = transform.position.x - move_speed;
					transform.position = v3;
				idleing = false;

					if (swapped == false){
						StartCoroutine (walk());
						swapped= true;
						swapped2 =false;
					}
					
					if(stairs_trigger_down.stair_up== true)
						go_down = true;
					
					// While descending the sprite is tilted and sinks 0.4 units per second.
					if(go_down == true && stopdowning == false)
					{
						transform.eulerAngles = new Vector3(75, 90, -90);
						v3.y = transform.position.y - 0.4f * Time.deltaTime;
						transform.position = v3;
						StartCoroutine(goingdown());
						
					}
					if(stopdowning == true)
						transform.eulerAngles = new Vector3(90, 180, 0);

				}
			}
		
		//player runs out will go back to idle
		if (transform.position.x <= direction)
		if (nodding == false || light_bulb_3.touched == false)
		if (exiting == false && help_pull == false && help_power == false && imwalking == false )
		{
			readytogo = false;
			walking = false;
			y= 28;
			idleing = true;
		}
			
		if (idleing == true)
		{
			beanie_sound.beanie_walk = false;
			if (swapped2 == false){
				StartCoroutine (playidle());
				swapped2 = true;
			}
			
			// Wraps the idle loop back to frame 13.
			if (idle >= idletotal)
				idle = 13;
		}
		
		
		
		
		if (nodded == false && exiting == false && light_bulb.gotta == true) {
			
			nodding = true;
			
			if (swapped3 == false)
			{
				StartCoroutine (playnod());
				swapped3 = true;
			}
			
		}
		
		if (nod == 27) {
			nodded = true;
			nodding = false;
		}
		
		
		
		if(help_pull == true)
		{
			if(second_pull == false)
			{
			direction = gotopointB.position.x;
			if(transform.position.x >= direction)
			{
				beanie_sound.beanie_walk = true;
					idleing = false;
				
				Vector3 v3 = transform.position;
				
					v3.x = transform.position.x - move_speed;
					transform.position = v3;
				
				power_machine.closer = true;
				
				if (swapped == false)
				{
					StartCoroutine (walk());
					swapped= true;
				}
				
				if(stopdowning == true)
					transform.eulerAngles = new Vector3(90, 180, 0);

			}
				
				if (transform.position.x <= direction)
				{
					walking = false;
					beanie_sound.beanie_walk = false;
					helping = true;
				}
			}
		
		if(second_pull == true)
		{
			walking = false;
			helping = true;
		}

		}
		
		if (helping == true)
		{
			idleing = false;
			if (swapped_help == false)
			{
			StartCoroutine(help_pulling());
				swapped_help = true;
			}
			
		}
		
		// Frames 58 to 67 of the pull fire the lever-down state each frame.
		if (pulling >= 58)
		{
			trigger_bar.back_up = false; 
			trigger_bar.pulled_down = true;
			
			ca.spark_time = true;
			
			power_machine_light.light_flash = true;
		}
		
		// After the first pull, pulling resets to 42, helped is set and later pulls use the
		// second-pull path.
		if (pulling >= 68)
		{
			pulling = 42;
			second_pull = true;
			helping = false;
			helped = true;
			idleing = true;
			help_pull = false;		
		
		}
		
		
		if (help_power == true)
		{
			

			idleing = false;
			if (swapped_pull2 == false)
			{
				StartCoroutine(help_pulling2());
				swapped_pull2 = true;
			}
			
		}
		
		if (pulling2 >= 58)
		{
			trigger_bar.back_up = false; 
			trigger_bar.pulled_down = true;

			ca.spark_time = true;
			

			power_machine_light.light_flash = false;
			
			power_machine_light.light_full = true;
		}
		
		// Finishing the second pull cuts to black.
		if (pulling2 >= 68)
		{
			cut_black.cut = true;
		}
		
		
		// Touching the heroine sends the companion to gotopointB, then sets climbme so she can
		// climb.
		if (anne_script2.touched == true && climbme == false)
		{
			imwalking = true;
			direction = gotopointB.position.x;
			if (transform.position.x >= direction)
			{
				idleing = false;

				Vector3 v3 = transform.position;
				
				v3.x = transform.position.x - move_speed;
				transform.position = v3;
				
				if (swapped == false)
				{
					StartCoroutine (walk());
					swapped= true;
				}
				

				}
			
			if (transform.position.x <= direction)
			{
				if (imwalking == true)
				{
				swapped2 = false;			
				imwalking = false;
				stop_beanie.jv = false;
				}
				climbme = true;
			}
		}
		
		
		// Reaching the exit point signals the scene exit.
		if (exiting == true )
		{
			if (transform.position.x <= direction)
				exit.ic = true;
			
		}
		if (y == total)
			y = 28;	
		
		
	
	}
}

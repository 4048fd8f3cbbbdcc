// The host's part: places the objects of each level, stands in for the mouse and the screen, and reads commands.
// Textures and clips are blank placeholders; every result comes from the scripts of src/.
using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Drives the game from standard input. Each line is a command: wait seconds, point or click at an
/// object or at world x y, or show an object's state. Time passes only during wait and click, which
/// step Loop.Frame one frame at a time.
/// </summary>
static class Program
{
	/// <summary>
	/// These fields hold the cursor's target. pointed is the object to follow, pointAt is a fixed
	/// world point used when pointed is null, and pointing says whether Run should steer
	/// Input.mousePosition at all.
	/// </summary>
	static GameObject pointed;
	static Vector3 pointAt;
	static bool pointing;

	static void Main(string[] args)
	{
		Register("scene1", Scene1);
		Register("scene2", Scene2);
		Register("scene3", Scene3);
		Register("Ending", Ending);
		// Only the four registered names are accepted, because Loop.Load indexes its scene
		// dictionary and would throw on any other name; "scene4" prints "no scene scene4" and
		// ends.
		string first = args.Length > 0 ? args[0] : "scene1";
		if (first != "scene1" && first != "scene2" && first != "scene3" && first != "Ending")
		{
			Console.WriteLine("no scene " + first);
			return;
		}
		Loop.Load(first);
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			// Splitting at the first space only keeps names with spaces whole: "show Game music"
			// gives the command "show" and the rest "Game music".
			string[] words = line.Trim().Split(' ', 2);
			string rest = words.Length > 1 ? words[1].Trim() : "";
			switch (words[0])
			{
				case "": break;
				case "wait":
					// Seconds become frames at a Time.deltaTime of 0.02, rounded to the nearest
					// whole frame: "wait 27" runs 1350 frames and "wait 0.1" runs 5. A zero or
					// negative number runs no frame.
					if (float.TryParse(rest, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds)) Run((int)Math.Round(seconds / Time.deltaTime));
					else Console.WriteLine("wait needs a number of seconds, not " + (rest == "" ? "nothing" : rest));
					break;
				case "point": Point(rest); break;
				// A click takes two frames. The first moves the mouse onto the target so scripts
				// see the cursor there, then Press marks the button down for the second frame.
				// Loop.Frame clears it at that frame's end, so GetKeyDown is true for exactly one
				// frame. A failed Point runs nothing.
				case "click": if (Point(rest)) { Run(1); Input.Press(); Run(1); } break;
				case "show": Show(rest); break;
				default: Console.WriteLine("unknown command " + line.Trim()); break;
			}
		}
	}

	/// <summary>
	/// Every load prints "scene name" and stops steering, whether it comes from the first command
	/// or from Application.LoadLevel during a frame. The mouse then keeps its last position until
	/// the next point.
	/// </summary>
	static void Register(string name, Action build) => Loop.Register(name, () => { Console.WriteLine("scene " + name); pointing = false; build(); });

	static void Run(int frames)
	{
		for (int i = 0; i < frames; i++)
		{
			// Before each frame the mouse is put on the target's current screen point, so a moving
			// object stays under it. Without a main camera, as in Ending, the mouse is left where
			// it was.
			if (pointing && Camera.main != null)
				Input.mousePosition = Camera.main.WorldToScreenPoint(pointed != null ? pointed.transform.position : pointAt);
			Loop.Frame();
			// Quit is checked after every frame, and Environment.Exit ends the process there, so
			// any commands still unread are dropped.
			if (Loop.quit)
			{
				Console.WriteLine("quit");
				Environment.Exit(0);
			}
		}
	}

	static bool Point(string target)
	{
		// Two numbers are taken as a world point: "point 13 -3" aims at (13, -3, 0). Anything else
		// is looked up as an object name. A failed lookup returns false and leaves pointing as it
		// was, with pointed now null.
		string[] xy = target.Split(' ');
		if (xy.Length == 2 && float.TryParse(xy[0], NumberStyles.Float, CultureInfo.InvariantCulture, out float x) && float.TryParse(xy[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float y))
		{
			pointed = null;
			pointAt = new Vector3(x, y, 0);
		}
		else if ((pointed = GameObject.Find(target)) == null)
		{
			Console.WriteLine("unknown object " + target);
			return false;
		}
		pointing = true;
		return true;
	}

	static void Show(string name)
	{
		var o = GameObject.Find(name);
		if (o == null)
		{
			Console.WriteLine("unknown object " + name);
			return;
		}
		var t = o.transform;
		// Scale is read from localScale.x and angle from eulerAngles.y only. tex is the name Look
		// gives a texture, "name#index", which the tests split at '#' to get the frame shown.
		string line = name + " x=" + F(t.position.x) + " y=" + F(t.position.y) + " scale=" + F(t.localScale.x) + " angle=" + F(t.eulerAngles.y);
		// The renderer, light, sound and collider parts are added only when the object has that
		// component, so the fields on a line vary from object to object.
		if (o.renderer != null)
			line += (o.renderer.enabled ? " shown" : " hidden") + (o.renderer.material.mainTexture != null ? " tex=" + o.renderer.material.mainTexture.name : "")
				+ " offset=" + F(o.renderer.material.mainTextureOffset.x) + " alpha=" + F(o.renderer.material.color.a);
		if (o.GetComponent<Light>() != null) line += " light=" + F(o.GetComponent<Light>().intensity);
		if (o.audio != null) line += " sound=" + (o.audio.isPlaying ? "playing" : "stopped") + " vol=" + F(o.audio.volume);
		if (o.GetComponent<Collider>() != null) line += " collider=" + (o.GetComponent<Collider>().enabled ? "on" : "off");
		Console.WriteLine(line);
	}

	/// <summary>
	/// Numbers print with two decimals in the invariant culture, so -3.6 prints as "-3.60" whatever
	/// the machine's locale.
	/// </summary>
	static string F(float f) => f.ToString("0.00", CultureInfo.InvariantCulture);

	// Placing: clickables stand in front of the floor (z -1), trigger zones and Anne behind it (z 1.5), Beanie through both.
	static GameObject Put(string name, float x, float y, float z = 0, string tag = "Untagged")
	{
		// Place adds the object to Loop.objects, where Find, Raycast and the frame loop look.
		// Objects made with a plain new GameObject, as in Prefab, stay outside.
		var o = Loop.Place(new GameObject(name) { tag = tag });
		o.transform.position = new Vector3(x, y, z);
		return o;
	}

	/// <summary>
	/// Waypoints all sit at y -3.6, the height of Anne and Beanie; only x varies between them.
	/// </summary>
	static Transform Mark(string name, float x) => Put(name, x, -3.6f).transform;

	/// <summary>
	/// The box is centred on the object, since Loop.Overlap and Physics.Raycast use half of each
	/// size: Box(o, 2, 20, 1) spans x-1 to x+1 and z-0.5 to z+0.5.
	/// </summary>
	static GameObject Box(GameObject o, float w, float h, float d, bool trigger = false)
	{
		var c = o.AddComponent<Collider>();
		c.size = new Vector3(w, h, d);
		c.isTrigger = trigger;
		return o;
	}

	/// <summary>
	/// At z -1 with depth 1, a clickable spans z -1.5 to -0.5. A ray from the camera at z -10
	/// therefore enters it before the floor, which spans -0.1 to 0.1, and Raycast returns the
	/// clickable as the nearer hit.
	/// </summary>
	static GameObject Clickable(string name, string tag, float x, float y, float w = 1, float h = 1) => Box(Put(name, x, y, -1, tag), w, h, 1);

	/// <summary>
	/// Zones are triggers 20 high at z 1.5, spanning z 1 to 2. They lie behind the floor, so clicks
	/// never reach them, but they overlap Anne's depth, so her Rigidbody lets Loop.Triggers send
	/// enter and exit messages as she passes.
	/// </summary>
	static GameObject Zone(string name, float x, float w = 1) => Box(Put(name, x, 0, 1.5f), w, 20, 1, true);

	/// <summary>
	/// Look makes one texture per frame, named after the object and its index. Look(hand, 19,
	/// false) makes hand#0 to hand#18 and starts hidden on hand#0; the array is handed to scripts
	/// as movieFrame.
	/// </summary>
	static Texture[] Look(GameObject o, int frames = 1, bool shown = true, float alpha = 1)
	{
		var r = o.AddComponent<Renderer>();
		var textures = new Texture[frames];
		for (int i = 0; i < frames; i++) textures[i] = new Texture { name = o.name + "#" + i };
		r.material.mainTexture = textures[0];
		r.material.color = new Color(1, 1, 1, alpha);
		r.enabled = shown;
		return textures;
	}

	// An object that a script shows later: one placeholder frame, hidden at the start.
	static T Hidden<T>(string name, float x, float y, float z = 0) where T : MonoBehaviour, new()
	{
		var o = Put(name, x, y, z);
		Look(o, 1, false);
		return o.AddComponent<T>();
	}

	/// <summary>
	/// The clip is named after the object, and the volume passes through AudioSource's clamp to
	/// 0..1. The sound starts only when playing is true, as for the Ending's ambient sounds.
	/// </summary>
	static AudioSource Sound(GameObject o, bool playing = false, float volume = 1)
	{
		var a = o.AddComponent<AudioSource>();
		a.clip = Clip(o.name);
		a.volume = volume;
		if (playing) a.Play();
		return a;
	}

	static AudioClip Clip(string name) => new AudioClip { name = name };

	static T Sounding<T>(string name) where T : MonoBehaviour, new()
	{
		// A sound-only object has no collider, so neither clicks nor trigger zones ever reach it.
		var o = Put(name, 0, 5);
		Sound(o);
		return o.AddComponent<T>();
	}

	// A prefab: an object kept out of the scene, copied by Instantiate.
	static Transform Prefab<T>(string name) where T : Component, new()
	{
		// No Awake or Start runs on a prefab until a copy is placed. The typeof test skips
		// Transform because the GameObject constructor already adds one, and GetComponent would
		// only ever return the first.
		var o = new GameObject(name);
		Look(o);
		if (typeof(T) != typeof(Transform)) o.AddComponent<T>();
		return o.transform;
	}

	static GameObject Anne(float x, out anne_script2 script)
	{
		// Anne is a solid 1x2x1 box at floor height and z 1.5, and her Rigidbody is what lets the
		// trigger zones fire on her. Her 285 frames go to anne_animation, while anne_script2 is
		// returned through out so the scene can fill in its waypoints.
		var o = Box(Put("anne", x, -3.6f, 1.5f, "anne"), 1, 2, 1);
		o.AddComponent<Rigidbody>();
		var frames = Look(o, 285);
		script = o.AddComponent<anne_script2>();
		o.AddComponent<anne_animation>().movieFrame = frames;
		Sounding<anne_sound>("anne_sound");
		return o;
	}

	static beanie Beanie(float x, GameObject anne, float gotopoint, float gotopointB, float gotopointC, float exitpoint)
	{
		// Beanie's box is 3.5 deep around z 0.25, so it spans z -1.5 to 2 and reaches both the
		// clickables' and the zones' depths. The four marks become the points his script is given.
		var o = Box(Put("beanie", x, -3.6f, 0.25f, "beanie"), 1, 1.5f, 3.5f);
		o.AddComponent<Rigidbody>();
		var b = o.AddComponent<beanie>();
		b.movieFrame = Look(o, 69);
		b.anne = anne.transform;
		b.gotopoint = Mark("gotopoint", gotopoint);
		b.gotopointB = Mark("gotopointB", gotopointB);
		b.gotopointC = Mark("gotopointC", gotopointC);
		b.exitpoint = Mark("exitpoint", exitpoint);
		Sounding<beanie_sound>("beanie_sound");
		return b;
	}

	// The camera, the cursor and the floor that every level has.
	static void Common(GameObject anne)
	{
		// The camera is tagged MainCamera so Camera.main finds it, and starts at Anne's x with y
		// 0. With the camera at x 6, light_bulb at (13, -3) maps to screen (1100, 0) through
		// WorldToScreenPoint.
		var cam = Put("camera", anne.transform.position.x, 0, -10, "MainCamera");
		cam.AddComponent<Camera>();
		cam.AddComponent<camera_ray>();
		cam.AddComponent<mycamera>().anne = anne.transform;
		Sound(cam);
		cam.AddComponent<sound_click>();
		var c = Put("cursor", 0, 0);
		var cu = c.AddComponent<cursor>();
		cu.movieFrame = Look(c, 2);
		cu.the_circle = Prefab<circle_interface>("circle_interface");
		// The floor is 400 wide, 100 high and not a trigger, so a ray anywhere within x -200..200
		// and y -50..50 that misses a clickable hits the floor.
		Box(Put("floor", 0, 0), 400, 100, 0.2f);
	}

	static void Scene1()
	{
		// Load has already removed every object not kept by DontDestroyOnLoad, so each scene
		// builds its own Anne, camera and floor. Anne comes first because Common starts the camera
		// at her x.
		var anne = Anne(6, out var a);
		Common(anne);
		var cam = GameObject.Find("camera");
		var fg = Put("foreground", 0, 0, -5);
		fg.AddComponent<foreground>().mainCamera = cam.GetComponent<Camera>();
		var b = Beanie(-1, anne, -8.4f, -10, -25, -34);
		// These fields are wired before any script wakes, since Loop.Load sends Awake only once
		// the scene builder has returned.
		a.waiting = Mark("waiting", 7);
		a.startpoint = Mark("startpoint", 9);
		a.Beanie = b.transform;
		a.offscreen = Mark("offscreen", 29);

		// The intro.
		var intro = Put("Intro", 0, 0, -8);
		intro.AddComponent<Intro>().movieFrame = Look(intro, 5);
		var fob = Put("fade_out_black", 0, 0, -9);
		Look(fob);
		fob.AddComponent<fade_out_black>();
		Hidden<fade_light>("fade_light", 0, 0, -9);
		var hand = Put("hand", 0, 0, -8);
		hand.AddComponent<hand>().movieFrame = Look(hand, 19, false);
		Hidden<last_shot>("last_shot", 0, 0, -8);
		var title = Put("title", 0, 1, -8);
		Look(title, 1, true, 0);
		title.AddComponent<title>().kl = title.transform;
		var spark = Put("intro_spark", 0, 1, -8);
		spark.AddComponent<intro_spark>().movieFrame = Look(spark, 14);
		var pan = Put("pan", -3, 0, -8);
		Look(pan);
		var p = pan.AddComponent<pan>();
		p.pos_A = Mark("pos_A", 1);
		p.Pos_B = Mark("Pos_B", 2);

		// The music, kept from level to level.
		var music = Put("Game music", 0, 5);
		Sound(music);
		music.AddComponent<game_sound>().NewMusic = Clip("music");
		var wind = Put("sound_wind", 0, 5);
		Sound(wind, false, 0);
		wind.AddComponent<game_sound1>().NewMusic = Clip("wind");

		// Beanie's way and the scarecrow.
		Zone("stop_beanie1", -3).AddComponent<stop_beanie1>();
		Zone("stairs_trigger_left", -13, 2).AddComponent<stairs_trigger_left>();
		var scare = Clickable("scarecrow", "scarecrow", 1, 0);
		var sc = scare.AddComponent<scarecrow>();
		sc.movieFrame = Look(scare, 10);
		Sound(scare);
		sc.right = Clip("scarecrow right");
		sc.lefts = Clip("scarecrow left");
		Zone("scare_trigger_1", 4).AddComponent<scare_trigger_1>();
		Zone("scare_trigger_2", 2).AddComponent<scare_trigger_2>();

		// The fish eye and the poster.
		var eye = Clickable("fish_eye", "fisheye", 8, 1);
		var fe = eye.AddComponent<fish_eye>();
		fe.movieFrame = Look(eye, 13);
		Sound(eye);
		fe.up = Clip("fish_eye up");
		fe.down = Clip("fish_eye down");
		// The steam prefabs carry only a Transform and a Renderer, since Prefab<Transform> adds no
		// script.
		Put("steam", 8, 2).AddComponent<steam>().oq = Prefab<Transform>("oq");
		Put("steam2", 8, 2).AddComponent<steam2>().steaming = Prefab<Transform>("steaming");
		var poster = Clickable("poster", "poster", 10, 1);
		Look(poster, 1, false);
		Sound(poster);
		poster.AddComponent<poster>();

		// The battery.
		var bulb = Clickable("light_bulb", "battery1", 13, -3);
		Look(bulb);
		bulb.AddComponent<light_bulb>();
		a.battery1 = bulb.transform;
		var battery = Put("battery", 13, -4.9f);
		battery.AddComponent<battery>().movieFrame = Look(battery, 11);
		var ss = Put("scarecrow_spark", 13, -1);
		ss.AddComponent<scarecrow_spark>().movieFrame = Look(ss, 8);
		Hidden<batter_thunder>("batter_thunder", 13, 0);
		Sounding<sound_firstbox>("sound_firstbox");

		// The machine.
		Zone("camera_trigger", 15).AddComponent<camera_trigger>();
		var machine = Clickable("light_machine_1", "machine", 18, -2, 1.5f, 2);
		Look(machine, 1, false, 0);
		Sound(machine);
		machine.AddComponent<light_machine_1>().anne = anne.transform;
		a.machine_1 = machine.transform;
		Hidden<light1_flash>("light1_flash", 18, 0);
		Hidden<flashy_machine>("flashy_machine", 18, 1);
		var light = Put("light_1", 18, 2);
		light.AddComponent<Light>();
		light.AddComponent<light_1>().the_circle = Prefab<circle_yellow>("circle_yellow");
		// Here the power machine is placed with Put, so it has no collider and cannot be clicked;
		// Scene3 makes it a Clickable tagged main_machine.
		var pm = Put("power_machine", -16, -3);
		Sound(pm);
		var pms = pm.AddComponent<power_machine>();
		pms.movieFrame = Look(pm, 22);
		pms.beanie = b.transform;
		Sounding<sound_sigh>("sound_sigh");
		Sounding<sound_sigh1>("sound_sigh1");
		Sounding<sound_hug>("sound_hug");

		// The way out.
		Zone("camera_trigger2", 21).AddComponent<camera_trigger2>();
		var arrow = Clickable("arrow", "arrow", 22, -1);
		arrow.AddComponent<arrow>().movieFrame = Look(arrow, 2, false);
		Zone("stairs_trigger_down", 24, 2).AddComponent<stairs_trigger_down>();
		Zone("exit", 26).AddComponent<exit>();
		Zone("offscreen_1", 28).AddComponent<offscreen_1>();

		Hidden<tips>("tips", 0, 2, -8);
	}

	static void Scene2()
	{
		var anne = Anne(-2, out var a);
		Common(anne);
		var b = Beanie(-5, anne, -9.4f, -10, -12, -20);
		a.Beanie = b.transform;
		a.waiting = Mark("waiting", 0);
		a.offscreen = Mark("offscreen", 16);
		a.climbpoint = Mark("climbpoint", 4);
		Zone("stop_beanie", -14).AddComponent<stop_beanie>();

		// The climb.
		var bulb = Clickable("light_bulb_3", "light", 3, -1);
		Look(bulb);
		bulb.AddComponent<light_bulb_3>();
		var spark = Put("spark", 3, 0);
		spark.AddComponent<spark>().movieFrame = Look(spark, 13);
		Sound(spark);
		var thunder = Put("thunder", 4, 3);
		thunder.AddComponent<thunder>().movieFrame = Look(thunder, 9);
		Sound(thunder);
		Sounding<sound_jump>("sound_jump");
		Sounding<sound_climbup>("sound_climbup");
		Sounding<sound_hug>("sound_hug");

		// The wires, the bunny head and the broken bulb.
		var wire = Clickable("loop_animation", "wire", -1, 2, 0.8f);
		wire.AddComponent<loop_animation>().movieFrame = Look(wire, 12);
		var wire3 = Clickable("loop_animation3", "wire", 0, 2, 0.8f);
		wire3.AddComponent<loop_animation3>().movieFrame = Look(wire3, 12);
		var wire1 = Clickable("loop_animation1", "wire2", 1, 2, 0.8f);
		wire1.AddComponent<loop_animation1>().movieFrame = Look(wire1, 12);
		var wire2 = Clickable("loop_animation2", "wire3", 2, 2, 0.8f);
		wire2.AddComponent<loop_animation2>().movieFrame = Look(wire2, 12);
		var bunny = Clickable("animation_bunny_head", "bunny_head", -3, 2);
		bunny.AddComponent<animation_bunny_head>().movieFrame = Look(bunny, 11);
		// The broken bulb is a trigger box of Beanie's own depth, 3.5 around z 0.25, built with
		// Box rather than Clickable and tagged broken_light.
		var broken = Box(Put("broken_light_bulb", 6, -3, 0.25f, "broken_light"), 1.5f, 3, 3.5f, true);
		Look(broken);
		broken.AddComponent<broken_light_bulb>();

		// The machine and the way out.
		var machine = Clickable("light_machine_2", "machine2", 8, -2, 1.5f, 2);
		// In this scene the machine starts shown with alpha 0, whereas Scene1's starts hidden.
		Look(machine, 1, true, 0);
		Sound(machine);
		machine.AddComponent<light_machine_2>().anne = anne.transform;
		a.machine_2 = machine.transform;
		Hidden<light2_flash2>("light2_flash2", 8, 0);
		var light = Put("light_2", 8, 2);
		light.AddComponent<Light>();
		light.AddComponent<light_2>().the_circle = Prefab<circle_yellow>("circle_yellow");
		Sounding<sound_puck>("sound_puck");
		Sounding<sound_sigh>("sound_sigh");
		Sounding<sound_sigh1>("sound_sigh1");
		var arrow = Clickable("arrow1", "arrow", 11, -1);
		arrow.AddComponent<arrow1>().movieFrame = Look(arrow, 2, false);
		Zone("exit1", 13).AddComponent<exit1>();
		Zone("offscreen_2", 15).AddComponent<offscreen_2>();
	}

	static void Scene3()
	{
		var anne = Anne(-2, out var a);
		Common(anne);
		var b = Beanie(-4, anne, -9.4f, -8, -6, -20);
		a.Beanie = b.transform;
		a.waiting = Mark("waiting", 0);
		a.offscreen = Mark("offscreen", 16);
		a.switchs = Mark("switchs", 3);
		a.switchs_2 = Mark("switchs_2", 6);
		Zone("exit1", 30).AddComponent<exit1>();
		Sounding<sound_hug>("sound_hug");

		// The main switch and what the pulls light.
		var sw = Clickable("trigger", "main_switch", 3, -2);
		Look(sw);
		sw.AddComponent<trigger>();
		var bar = Put("trigger_bar", 3, 0);
		bar.AddComponent<trigger_bar>().movieFrame = Look(bar, 2);
		Sound(bar);
		var ca = Put("ca", 3, 1);
		ca.AddComponent<ca>().movieFrame = Look(ca, 25);
		var pm = Clickable("power_machine", "main_machine", 0, -2, 1.5f, 2);
		Sound(pm);
		var pms = pm.AddComponent<power_machine>();
		pms.movieFrame = Look(pm, 22);
		pms.beanie = b.transform;
		pms.the_circle = Prefab<circle_reverse>("circle_reverse");
		a.main_machine = pm.transform;
		var pml = Put("power_machine_light", 0, 1);
		pml.AddComponent<power_machine_light>().movieFrame = Look(pml, 50, false);
		Hidden<power_box_flash>("power_box_flash", 1, 2);
		Hidden<power_box_flash1>("power_box_flash1", 2, 2);
		Sounding<sound_jumping>("sound_jumping");
		Sounding<sound_install>("sound_install");
		Sounding<sound_power>("sound_power");
		Hidden<cut_black>("cut_black", 0, 0, -9);

		// The scenery.
		var scroll = Put("scroll_offset", 0, 3);
		Look(scroll);
		scroll.AddComponent<scroll_offset>();
		Put("rotate_light", 4, 3).AddComponent<rotate_light>();
		Hidden<power_machine_on>("power_machine_on", 0, 2);
	}

	/// <summary>
	/// Ending builds no Anne and no Common, so it has no camera and no floor. Run therefore never
	/// moves the mouse here, and Point can find only the objects placed below.
	/// </summary>
	static void Ending()
	{
		var pan = Put("pan_up", 0, 0);
		pan.AddComponent<pan_up>().movieFrame = Look(pan, 20);
		var white = Put("fade_white", 0, 0, -2);
		Look(white, 1, true, 0);
		white.AddComponent<fade_white>();
		var hand = Put("hand_light", 0, 0);
		hand.AddComponent<hand_light>().movieFrame = Look(hand, 30, false);
		var light = Put("light_scene_2", 0, 0);
		light.AddComponent<light_scene_2>().movieFrame = Look(light, 40, false);
		var shine = Put("scarecorw_shine", 0, 0);
		shine.AddComponent<scarecorw_shine>().movieFrame = Look(shine, 40, false);
		Hidden<long_shot>("long_shot", 0, 0);
		var face = Put("anne_face", 0, 0);
		face.AddComponent<anne_face>().movieFrame = Look(face, 48, false);
		var black = Put("fade_black", 0, 0, -3);
		Look(black, 1, true, 0);
		black.AddComponent<fade_black>();
		// Sound returns the AudioSource, so .gameObject reaches the object the script is added to;
		// both sounds start playing at volume 0.
		Sound(Put("ambient_noise", 0, 5), true, 0).gameObject.AddComponent<ambient_noise>();
		Sound(Put("clock_sound", 0, 5), true, 0).gameObject.AddComponent<clock_sound>();
		Hidden<credit>("credit", 0, -1, -4);
		Hidden<credit1>("credit1", 0, -1, -4);
		Hidden<credit2>("credit2", 0, -1, -4);
	}
}

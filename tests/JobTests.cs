/*
 * Drives a Game through scripted input, one Fact per job. Each test builds a script of
 * newline-separated commands (point, click, wait, show), often after shared prefixes such as
 * Started, ToScene2 or ToScene3, and passes it to the Game constructor. It then reads what was
 * recorded. Shows(name) gives one string dictionary per sample of that object, read through keys
 * like tex, x, alpha, sound and the shown or hidden flag. Number reads a field as a number, Frames
 * and Range check which texture frames appeared, and Lines holds logged events such as scene
 * changes. Every(step, count, names) writes the sampling part of the script, so an index into
 * Shows maps back to a time.
 */
using System.Linq;
using Xunit;
using static Game;

// One test a job of the game, played through the example from its scene's start.
public class JobTests
{
	[Fact]
	public void Intro_plays_then_Anne_walks_to_her_start_and_a_click_walks_her()
	{
		// Samples every 0.04 s to 24 s (sample i is at (i + 1) * 0.04 s), then Anne every 0.02 s to 27 s.
		var g = new Game(Every(0.04, 600, "Intro", "hand", "last_shot", "title", "intro_spark", "sound_wind", "pan", "anne", "fade_out_black", "fade_light") + Every(0.02, 150, "anne") + "click 4 -3\nwait 3\nshow anne\n");
		var intro = g.Shows("Intro");
		// Index 147 is at 5.92 s and 151 at 6.08 s, so the texture moves from frame 0 to 1 near 6
		// s. Indices 297 and 301 bracket 12 s, where the intro hides and the hand and last shot
		// appear.
		Assert.Equal("Intro#0", intro[147]["tex"]);
		Assert.Equal("Intro#1", intro[151]["tex"]);
		Assert.True(intro[297].ContainsKey("shown"));
		Assert.Equal("Intro#2", intro[301]["tex"]);
		Assert.True(intro[301].ContainsKey("hidden"));
		Assert.True(g.Shows("hand")[297].ContainsKey("hidden"));
		Assert.True(g.Shows("hand")[301].ContainsKey("shown"));
		Assert.True(Range(g.Frames("hand"), 0, 18));
		Assert.True(g.Shows("last_shot")[297].ContainsKey("hidden") && g.Shows("last_shot")[301].ContainsKey("shown"));
		Assert.True(Range(g.Frames("intro_spark"), 1, 13));
		// Index 48 is 1.96 s and 150 is 6.04 s, which bound the stretch where the spark is
		// visible.
		Assert.True(g.Shows("intro_spark")[48].ContainsKey("shown") && g.Shows("intro_spark")[150].ContainsKey("hidden"));
		Assert.True(Number(g.Shows("fade_out_black")[50], "alpha") < 1);
		Assert.True(Number(g.Shows("fade_light")[250], "alpha") < 1);
		// Title index 310 is 12.44 s, 320 is 12.84 s, 500 is 20.04 s and 580 is 23.24 s: the title
		// is invisible, fades in, is fully shown, then fades out before the 24 s mark.
		var title = g.Shows("title").Select(s => Number(s, "alpha")).ToList();
		Assert.Equal(0, title[310]);
		Assert.True(title[320] > 0 && title[500] >= 1 && title[580] < 1);
		// sound_wind index 300 is 12.04 s, where the volume is still 0; at 500 (20.04 s) it has
		// reached 0.5.
		Assert.Equal(0, Number(g.Shows("sound_wind")[300], "vol"));
		Assert.Equal(0.5f, Number(g.Shows("sound_wind")[500], "vol"));
		var pan = g.Shows("pan").Select(s => Number(s, "x")).ToList();
		Assert.True(pan[0] < pan[200] && pan[200] < pan[400]);
		// anne is sampled in both Every blocks. Indices 0 to 599 run at 0.04 s and 600 to 749
		// continue at 0.02 s up to 27 s, so 250 is 10.04 s and 749 is the 27 s end.
		var anne = g.Shows("anne");
		Assert.Equal(6.92f, Number(anne[250], "x"));
		Assert.Equal(8.92f, Number(anne[749], "x"));
		// Indices 575 to 749 run from 23.04 s to 27 s. The frame number after the # in tex is
		// checked with Range against 76 and 90, and frame 91 must never appear.
		Assert.True(Range(anne.Skip(575).Take(175).Select(s => int.Parse(s["tex"].Split('#')[1])).ToHashSet(), 76, 90));
		Assert.DoesNotContain(anne.Skip(575).Take(175), s => s["tex"] == "anne#91");
		// The final sample follows the click at x 4 and a 3 s wait, so Anne has moved left from x
		// 8.92.
		Assert.True(Number(anne.Last(), "x") < 6);
	}

	[Fact]
	public void Walk_follows_clicks_with_cursor_camera_sound_and_stairs()
	{
		// The two cursor shows follow pointing at the bulb and at empty floor. The show camera
		// right after the first click becomes camera index 0, which puts every later camera index
		// one above the matching anne index.
		var g = new Game(Started + "point light_bulb\nwait 0.2\nshow cursor\npoint 11 -3\nwait 0.2\nshow cursor\n"
			+ "click 16 -3\nshow camera\n" + Every(0.04, 100, "anne", "anne_sound", "camera", "foreground")
			+ "click 25 -3\n" + Every(0.5, 12, "anne", "camera")
			+ "click 22 -3\n" + Every(0.5, 4, "anne")
			+ "click -9 -3\nwait 17\nshow anne\nclick -17 -3\nwait 5\nshow anne\nclick -9 -3\nwait 5\nshow anne\n"
			+ "click beanie\nshow circle_interface(Clone)\nwait 2.1\nshow circle_interface(Clone)\n");
		Assert.Equal("cursor#1", g.Shows("cursor")[0]["tex"]);
		Assert.Equal("cursor#0", g.Shows("cursor")[1]["tex"]);
		Assert.True(g.Shows("camera")[0]["sound"] == "playing");
		var anne = g.Shows("anne");
		var camera = g.Shows("camera");
		// anne[0] is the first of 100 samples at 0.04 s after the click at x 16. Anne has already
		// left x 8.92 and faces with scale -0.5.
		Assert.True(Number(anne[0], "x") > 8.92f);
		Assert.Equal(-0.5f, Number(anne[0], "scale"));
		Assert.True(Range(anne.Take(100).Select(s => int.Parse(s["tex"].Split('#')[1])).ToHashSet(), 0, 7));
		Assert.True(g.Shows("anne_sound")[5]["sound"] == "playing" && g.Shows("anne_sound")[99]["sound"] == "stopped");
		Assert.Equal(15.92f, Number(anne[99], "x"));
		// camera[1] pairs with anne[0] because of the extra camera sample, and camera[100] pairs
		// with anne[99].
		Assert.Equal(Number(anne[0], "x"), Number(camera[1], "x"));
		// At the 4 s mark the camera x is 14 and the foreground x is 28, while Anne stands at
		// 15.92.
		Assert.Equal(14, Number(camera[100], "x"));
		Assert.Equal(28, Number(g.Shows("foreground")[99], "x"));
		// anne[111] is the last 0.5 s sample after the click at x 25, 6 s in. The three-argument
		// Assert.Equal rounds both values to one decimal place, so any y near -2.4 passes.
		Assert.Equal(-2.4f, Number(anne[111], "y"), 1);
		Assert.Equal(Number(anne[111], "x"), Number(camera[112], "x"));
		// Indices 112 to 115 follow the click back at x 22. The scale flips to 0.5, and by 115 y
		// has dropped below its value at 111.
		Assert.Equal(0.5f, Number(anne[112], "scale"));
		Assert.True(Number(anne[115], "y") < Number(anne[111], "y"));
		// Only one of the two circle_interface(Clone) shows yields a sample; the other is logged
		// as an unknown object.
		Assert.Single(g.Shows("circle_interface(Clone)"));
		Assert.Contains("unknown object circle_interface(Clone)", g.Lines);
		// Samples 116 to 118 follow the walks to x -9, then -17, then back to -9. y at -17 is
		// higher than at -9, and returning to -9 gives the same height to one decimal place.
		Assert.True(Number(anne[117], "y") > Number(anne[116], "y"));
		Assert.Equal(Number(anne[116], "y"), Number(anne[118], "y"), 1);
	}

	[Fact]
	public void Battery_is_taken_and_drops()
	{
		// scarecrow_spark and batter_thunder are sampled for 1.6 s while the bulb is only pointed
		// at. The 150 later samples cover the 6 s after the click.
		var g = new Game(Started + "point light_bulb\n" + Every(0.04, 40, "scarecrow_spark", "batter_thunder")
			+ "click light_bulb\n" + Every(0.04, 150, "anne", "light_bulb", "battery", "sound_firstbox", "flashy_machine"));
		Assert.True(Range(g.Frames("scarecrow_spark"), 1, 7));
		Assert.Contains(g.Shows("batter_thunder"), s => s.ContainsKey("shown"));
		Assert.True(Range(g.Frames("anne"), 20, 33));
		// After the take, the bulb's last sample is hidden and its collider is off.
		Assert.True(g.Shows("light_bulb").Last().ContainsKey("hidden"));
		Assert.Equal("off", g.Shows("light_bulb").Last()["collider"]);
		Assert.True(Range(g.Frames("battery"), 8, 10));
		Assert.True(g.Shows("sound_firstbox").Last()["sound"] == "playing");
		Assert.Contains(g.Shows("flashy_machine"), s => s.ContainsKey("shown"));
	}

	[Fact]
	public void Machine1_lights_and_the_arrow_leads_to_scene2()
	{
		// wait 6 separates the bulb click from the machine click. The arrow is shown, pointed at
		// for 0.1 s and shown again, which gives arrow indices 0 and 1.
		var g = new Game(Every(0.2, 10, "power_machine") + Started + "click light_bulb\nwait 6\nclick light_machine_1\n"
			+ Every(0.04, 300, "anne", "light_machine_1", "light_1", "sound_sigh", "sound_sigh1", "power_machine", "circle_yellow(Clone)")
			+ "show arrow\npoint arrow\nwait 0.1\nshow arrow\nclick arrow\nwait 12\n");
		var anne = g.Frames("anne");
		Assert.True(Range(anne, 57, 74) && Range(anne, 236, 269));
		Assert.Equal(17.82f, Number(g.Shows("anne").Last(), "x"));
		var machine = g.Shows("light_machine_1").Last();
		Assert.True(machine.ContainsKey("shown") && Number(machine, "alpha") >= 1 && machine["sound"] == "playing");
		Assert.True(Number(g.Shows("light_1").Last(), "light") > 3.9f);
		Assert.NotEmpty(g.Shows("circle_yellow(Clone)"));
		Assert.True(g.Shows("sound_sigh").Last()["sound"] == "playing" && g.Shows("sound_sigh1").Last()["sound"] == "playing");
		// power_machine has 10 samples at 0.2 s before Started and 300 more later. Skip(5).Take(5)
		// therefore reads the samples from 1.2 to 2.0 s and expects the texture to change within
		// them.
		Assert.True(g.Shows("power_machine").Skip(5).Take(5).Select(s => s["tex"]).Distinct().Count() > 1);
		Assert.True(Range(g.Frames("power_machine"), 1, 21));
		Assert.True(g.Shows("arrow")[0].ContainsKey("shown"));
		Assert.Equal("arrow#1", g.Shows("arrow")[1]["tex"]);
		// Clicking the lit arrow and waiting 12 s logs the change to scene2.
		Assert.Contains("scene scene2", g.Lines);
	}

	[Fact]
	public void Companion_walks_wakes_the_scarecrow_nods_and_leaves()
	{
		// beanie is sampled 125 times at 0.04 s, up to 5 s. The scarecrow is shown after pointing
		// at it, after pointing at floor, and after each of two clicks. After the bulb click, 150
		// more beanie samples follow at indices 125 to 274.
		var g = new Game(Every(0.04, 125, "beanie", "beanie_sound") + "point scarecrow\nwait 1\nshow scarecrow\npoint 6 -3\nwait 1\nshow scarecrow\n"
			+ "wait 20\nclick 4 -3\nwait 4\nshow scarecrow\nclick 2 -3\nwait 2\nshow scarecrow\n"
			+ "click light_bulb\n" + Every(0.04, 150, "beanie"));
		var beanie = g.Shows("beanie");
		// Index 21 is 0.88 s and 124 is 5 s; between them Beanie moves from x -1 to -25.
		// beanie_sound is at volume 1 at 1.64 s and at 0 by the end.
		Assert.Equal(-1, Number(beanie[21], "x"));
		Assert.True(Range(beanie.Take(100).Select(s => int.Parse(s["tex"].Split('#')[1])).ToHashSet(), 28, 44));
		Assert.Equal(1, Number(g.Shows("beanie_sound")[40], "vol"));
		Assert.Equal(-25, Number(beanie[124], "x"));
		Assert.Equal(0, Number(g.Shows("beanie_sound")[124], "vol"));
		Assert.True(Range(beanie.Skip(90).Take(35).Select(s => int.Parse(s["tex"].Split('#')[1])).ToHashSet(), 13, 19));
		var scarecrow = g.Shows("scarecrow");
		// Scarecrow indices 0 to 3 are, in order: pointed at, pointed away, after the click at x
		// 4, and after the click at x 2.
		Assert.Equal("scarecrow#4", scarecrow[0]["tex"]);
		Assert.True(scarecrow[0]["sound"] == "playing");
		Assert.Equal("scarecrow#0", scarecrow[1]["tex"]);
		Assert.Equal("scarecrow#4", scarecrow[2]["tex"]);
		Assert.Equal("scarecrow#9", scarecrow[3]["tex"]);
		Assert.True(Range(beanie.Skip(125).Select(s => int.Parse(s["tex"].Split('#')[1])).ToHashSet(), 20, 27));
		Assert.Equal(-34, Number(beanie.Last(), "x"));
	}

	[Fact]
	public void Hug_walks_Anne_to_Beanie_then_clicks_walk_her_again()
	{
		// A 17 s wait after clicking Beanie precedes 120 samples at 0.04 s and then a click at x
		// -20. A precision of 0 rounds anne[0] x to a whole number, which must be -25.
		var g = new Game(Started + "click beanie\nwait 17\n" + Every(0.04, 120, "anne", "sound_hug") + "click -20 -3\nwait 2\nshow anne\n");
		var anne = g.Shows("anne");
		Assert.Equal(-25, Number(anne[0], "x"), 0);
		Assert.True(Range(g.Frames("anne"), 133, 165));
		Assert.Contains(g.Shows("sound_hug"), s => s["sound"] == "playing");
		Assert.True(Number(anne.Last(), "x") > -24);
	}

	[Fact]
	public void Climb_summons_Beanie_then_Anne_climbs_picks_and_comes_down()
	{
		// anne indices 0 to 149 cover the 6 s after the bulb click. Indices 150 to 599 cover the
		// 18 s after the floor click, which follows a further 16 s wait.
		var g = new Game(ToScene2 + "point light_bulb_3\n" + Every(0.04, 40, "spark") + "click light_bulb_3\n" + Every(0.04, 150, "anne", "sound_jump", "beanie")
			+ "wait 16\nclick floor\n" + Every(0.04, 450, "anne", "sound_climbup", "thunder") + "show light_machine_2\n");
		Assert.True(Range(g.Frames("spark"), 1, 12));
		Assert.True(g.Shows("spark").Last()["sound"] == "playing");
		var anne = g.Shows("anne");
		Assert.True(Range(anne.Take(150).Select(s => int.Parse(s["tex"].Split('#')[1])).ToHashSet(), 41, 55));
		Assert.Contains(anne.Take(150), s => s["tex"] == "anne#76" || s["tex"] == "anne#77");
		Assert.Contains(g.Shows("sound_jump"), s => s["sound"] == "playing");
		// Before the climb, Beanie ends at x -10.2 and Anne at x 4, rounded to a whole number.
		Assert.Equal(-10.2f, Number(g.Shows("beanie").Last(), "x"));
		Assert.Equal(4, Number(anne[149], "x"), 0);
		var climb = anne.Skip(150).ToList();
		Assert.True(Range(climb.Select(s => int.Parse(s["tex"].Split('#')[1])).ToHashSet(), 41, 44));
		Assert.True(Range(climb.Select(s => int.Parse(s["tex"].Split('#')[1])).ToHashSet(), 92, 131));
		Assert.Contains(climb, s => s["tex"] == "anne#177");
		// In the climb part, frames 45 to 75 never appear, while 41 to 44, 92 to 131 and 177 do.
		Assert.DoesNotContain(climb, s => int.Parse(s["tex"].Split('#')[1]) is >= 45 and <= 75);
		Assert.True(climb.Max(s => Number(s, "y")) >= 0.9f);
		Assert.Contains(g.Shows("sound_climbup"), s => s["sound"] == "playing");
		Assert.True(Range(g.Frames("thunder"), 1, 8) && g.Shows("thunder").Last()["sound"] == "playing");
		// y peaks at 0.9 or more and ends at -3.91.
		Assert.Equal(-3.91f, Number(climb.Last(), "y"));
	}

	[Fact]
	public void Machine2_lights_after_the_climb_and_the_arrow_leads_to_scene3()
	{
		// Climbed is cut after ToScene2.Length characters, so the pointer step at light_machine_2
		// goes in at that point and the rest of Climbed follows it.
		var g = new Game(ToScene2 + "point light_machine_2\nwait 0.2\nshow light2_flash2\n" + Climbed.Substring(ToScene2.Length) + "click light_machine_2\n"
			+ Every(0.04, 300, "anne", "light_machine_2", "light_2", "sound_puck", "circle_yellow(Clone)", "arrow1") + "click arrow1\nwait 6\n");
		Assert.True(g.Shows("light2_flash2")[0].ContainsKey("shown"));
		var anne = g.Frames("anne");
		Assert.True(Range(anne, 57, 74) && Range(anne, 236, 269));
		// Index 100 is 4.04 s after the machine click.
		Assert.Equal(7.92f, Number(g.Shows("anne")[100], "x"));
		Assert.True(g.Shows("sound_puck").Last()["sound"] == "playing");
		Assert.True(Number(g.Shows("light_machine_2").Last(), "alpha") >= 1);
		Assert.True(Number(g.Shows("light_2").Last(), "light") > 3.9f);
		Assert.NotEmpty(g.Shows("circle_yellow(Clone)"));
		Assert.True(g.Shows("arrow1").Last().ContainsKey("shown"));
		Assert.Contains("scene scene3", g.Lines);
	}

	[Fact]
	public void Power_is_switched_on_with_Beanie_and_cuts_to_the_ending()
	{
		// Three phases of 300, 150 and 250 samples at 0.04 s. Anne's indices 0 to 299 follow the
		// first trigger click, 300 to 449 follow the power_machine click, and 450 to 699 follow
		// the second trigger click.
		var g = new Game(ToScene3 + "click trigger\n" + Every(0.04, 300, "anne", "sound_jumping", "beanie", "trigger_bar", "ca", "power_machine_light")
			+ "click power_machine\n" + Every(0.04, 150, "anne", "sound_install", "circle_reverse(Clone)", "power_machine")
			+ "wait 2\nclick trigger\n" + Every(0.04, 250, "anne", "sound_power", "power_machine_light", "power_box_flash", "power_box_flash1") + "wait 8\n");
		var anne = g.Shows("anne");
		Assert.Equal(2.92f, Number(anne[100], "x"));
		Assert.True(Range(anne.Take(300).Select(s => int.Parse(s["tex"].Split('#')[1])).ToHashSet(), 41, 55));
		Assert.Contains(g.Shows("sound_jumping"), s => s["sound"] == "playing");
		Assert.Equal(-8.2f, Number(g.Shows("beanie").Last(), "x"));
		Assert.True(Range(g.Frames("beanie"), 28, 67));
		var bar = g.Shows("trigger_bar");
		// down is the first sample with the bar pressed. 72 samples (2.88 s) later it is still
		// pressed, and 76 samples (3.04 s) later it is released.
		int down = bar.FindIndex(s => s["tex"] == "trigger_bar#1");
		Assert.True(bar[down]["sound"] == "playing");
		Assert.Equal("trigger_bar#1", bar[down + 72]["tex"]);
		Assert.Equal("trigger_bar#0", bar[down + 76]["tex"]);
		Assert.True(Range(g.Frames("ca"), 1, 24));
		Assert.True(Range(g.Frames("power_machine_light"), 1, 20));
		Assert.True(Range(anne.Skip(300).Take(150).Select(s => int.Parse(s["tex"].Split('#')[1])).ToHashSet(), 57, 74));
		Assert.True(g.Shows("sound_install").Last()["sound"] == "playing");
		Assert.NotEmpty(g.Shows("circle_reverse(Clone)"));
		Assert.Equal("power_machine#0", g.Shows("power_machine").Last()["tex"]);
		Assert.True(Range(anne.Skip(450).Select(s => int.Parse(s["tex"].Split('#')[1])).ToHashSet(), 58, 74));
		Assert.Equal(5.92f, Number(anne.Last(), "x"));
		Assert.Contains(g.Shows("sound_power"), s => s["sound"] == "playing");
		Assert.Contains(g.Shows("power_machine_light"), s => s["tex"] == "power_machine_light#49");
		// Each character is one 0.04 s sample, with 1 for shown. power_box_flash must run 5 shown,
		// 5 hidden, then two short flashes, then stay hidden. power_box_flash1 must run a 12 or 13
		// sample flash, a short gap, one last short flash, then stay hidden.
		Assert.Matches("^0*1{5}0{5}1{2,3}0{2,3}1{2,3}0+$", string.Concat(g.Shows("power_box_flash").Select(s => s.ContainsKey("shown") ? '1' : '0')));
		Assert.Matches("^0*1{12,13}0{2,3}1{1,2}0+$", string.Concat(g.Shows("power_box_flash1").Select(s => s.ContainsKey("shown") ? '1' : '0')));
		Assert.Contains("scene Ending", g.Lines);
	}

	[Fact]
	public void Ending_plays_its_shots_and_credits_then_quits()
	{
		// Samples every 0.04 s: sample i is at (i + 1) * 0.04 s.
		var g = new Game(Every(0.04, 1850, "pan_up", "fade_white", "hand_light", "light_scene_2", "scarecorw_shine", "long_shot", "anne_face", "fade_black", "ambient_noise", "clock_sound", "credit", "credit1", "credit2"), "Ending");
		// The 1850 samples cover 74 s, and the log must end with quit.
		Assert.Equal("quit", g.Lines.Last());
		// credit2 is recorded in 1820 to 1826 of the 1850 samples.
		Assert.InRange(g.Shows("credit2").Count, 1820, 1826);
		var pan = g.Shows("pan_up");
		Assert.True(Range(g.Frames("pan_up"), 1, 19) && Number(pan[20], "y") < Number(pan[0], "y") && pan.Last().ContainsKey("hidden"));
		Assert.Contains(g.Shows("fade_white"), s => Number(s, "alpha") >= 1);
		Assert.True(Range(g.Frames("hand_light"), 1, 29) && Range(g.Frames("light_scene_2"), 1, 39) && Range(g.Frames("scarecorw_shine"), 1, 39) && Range(g.Frames("anne_face"), 1, 47));
		// FindIndex gives the first shown sample of each object. The shots must start in the order
		// hand_light, light_scene_2, scarecorw_shine, long_shot, anne_face.
		int hand = g.Shows("hand_light").FindIndex(s => s.ContainsKey("shown"));
		int light = g.Shows("light_scene_2").FindIndex(s => s.ContainsKey("shown"));
		int shine = g.Shows("scarecorw_shine").FindIndex(s => s.ContainsKey("shown"));
		int shot = g.Shows("long_shot").FindIndex(s => s.ContainsKey("shown"));
		int face = g.Shows("anne_face").FindIndex(s => s.ContainsKey("shown"));
		Assert.True(hand < light && light < shine && shine < shot && shot < face);
		Assert.True(g.Shows("long_shot").Last().ContainsKey("hidden"));
		// A sound's onset is its first sample with a volume above 0, and each onset must fall
		// between the shots named around it.
		int noise = g.Shows("ambient_noise").FindIndex(s => Number(s, "vol") > 0);
		int clock = g.Shows("clock_sound").FindIndex(s => Number(s, "vol") > 0);
		Assert.True(shine < noise && noise <= shot && shot < clock && clock <= face);
		Assert.True(Number(g.Shows("fade_black").Last(), "alpha") >= 1);
		foreach (var (credit, from, to) in new[] { ("credit", 45, 50), ("credit1", 52, 59), ("credit2", 60, 70) })
		{
			// Each shown sample index i is turned back into its time (i + 1) * 0.04 s. For credit,
			// the first shown time must lie between 45 and 45.05 s, which admits only the samples
			// at 45.00 and 45.04 s (indices 1124 and 1125).
			var shown = g.Shows(credit).Select((s, i) => (s, t: (i + 1) * 0.04)).Where(p => p.s.ContainsKey("shown")).Select(p => p.t).ToList();
			Assert.InRange(shown.Min(), from, from + 0.05);
			Assert.InRange(shown.Max(), to - 0.05, to);
		}
	}

	[Fact]
	public void Poster_flashes_when_pointed_at_then_rests()
	{
		// The first 110 samples follow pointing at the poster. poster[110] follows pointing at
		// floor plus 2 s, and poster[111] follows pointing back at the poster plus 0.1 s.
		var g = new Game("point poster\n" + Every(0.04, 110, "poster") + "point floor\nwait 2\npoint poster\nwait 0.1\nshow poster\nwait 0.6\nshow poster\n");
		var poster = g.Shows("poster");
		// Each character is a 0.04 s sample: 12 or 13 shown (about 0.5 s), a short gap, a shorter
		// flash, another gap, 74 to 76 shown (about 3 s), then hidden up to index 109.
		var runs = string.Concat(poster.Take(110).Select(s => s.ContainsKey("shown") ? '1' : '0'));
		Assert.Matches("^1{12,13}0{2,3}1{4,5}0{4,5}1{74,76}0+$", runs);
		Assert.True(poster[5]["sound"] == "playing" && poster[109]["sound"] == "stopped");
		Assert.True(poster[110].ContainsKey("hidden"));
		Assert.True(poster[111].ContainsKey("shown"));
	}

	[Fact]
	public void Fish_eye_blinks_and_steam_puffs()
	{
		var g = new Game("point fish_eye\n" + Every(0.04, 60, "fish_eye", "oq(Clone)", "steaming(Clone)"));
		// All 60 oq(Clone) samples are recorded, while steaming(Clone) appears in only 43 to 46 of
		// them.
		Assert.Equal(60, g.Shows("oq(Clone)").Count);
		Assert.InRange(g.Shows("steaming(Clone)").Count, 43, 46);
		Assert.True(Range(g.Frames("fish_eye"), 1, 12));
		Assert.True(g.Shows("fish_eye")[3]["sound"] == "playing");
	}

	[Fact]
	public void Wires_play_once_and_the_bunny_head_only_once()
	{
		// Each click is followed by 80 samples at 0.02 s. Over the three wire clicks,
		// loop_animation1 gets indices 0 to 159 and loop_animation2 gets 0 to 239. The bunny head
		// gets 40 samples at 0.04 s after each of its two clicks.
		var g = new Game(ToScene2 + "click loop_animation3\n" + Every(0.02, 80, "loop_animation", "loop_animation3", "loop_animation1", "loop_animation2")
			+ "click loop_animation1\n" + Every(0.02, 80, "loop_animation1", "loop_animation2") + "click loop_animation2\n" + Every(0.02, 80, "loop_animation2")
			+ "click animation_bunny_head\n" + Every(0.04, 40, "animation_bunny_head") + "click animation_bunny_head\n" + Every(0.04, 40, "animation_bunny_head"));
		foreach (var wire in new[] { "loop_animation", "loop_animation3", "loop_animation1", "loop_animation2" })
		{
			Assert.True(Range(g.Frames(wire), 0, 11));
			Assert.Equal(wire + "#0", g.Shows(wire).Last()["tex"]);
		}
		// A wire sampled before its own click stays at frame 0, as the first 80 loop_animation1
		// samples and the first 160 loop_animation2 samples show.
		Assert.Equal(new[] { 0 }, g.Shows("loop_animation1").Take(80).Select(s => int.Parse(s["tex"].Split('#')[1])).Distinct());
		Assert.Equal(new[] { 0 }, g.Shows("loop_animation2").Take(160).Select(s => int.Parse(s["tex"].Split('#')[1])).Distinct());
		var bunny = g.Shows("animation_bunny_head");
		Assert.True(Range(g.Frames("animation_bunny_head"), 0, 10));
		Assert.Equal(-4.1f, Number(bunny[39], "x"));
		Assert.Equal(-4.1f, Number(bunny.Last(), "x"));
		// After the second bunny click, every sample stays at frame 10 and x -4.1, so the head
		// does not play again.
		Assert.True(bunny.Skip(40).All(s => s["tex"] == "animation_bunny_head#10"));
	}

	[Fact]
	public void Broken_bulb_is_thrown_with_Anne_inside()
	{
		// Anne first walks to x 6. Then 40 samples at 0.05 s (2 s) follow the first bulb click,
		// and 40 at 0.02 s follow the second.
		var g = new Game(ToScene2 + "click 6 -3\nwait 4\nclick broken_light_bulb\n" + Every(0.05, 40, "broken_light_bulb", "anne") + "wait 2\nclick broken_light_bulb\n" + Every(0.02, 40, "anne"));
		Assert.True(g.Shows("broken_light_bulb").Last().ContainsKey("hidden"));
		// Frames 20 to 33 appear in at least 12 of the first 40 anne samples, and in none after
		// the second click.
		Assert.True(g.Shows("anne").Take(40).Count(s => int.Parse(s["tex"].Split('#')[1]) is >= 20 and <= 33) >= 12);
		Assert.DoesNotContain(g.Shows("anne").Skip(40), s => int.Parse(s["tex"].Split('#')[1]) is >= 20 and <= 33);
	}

	[Fact]
	public void Tips_show_at_30_seconds_until_a_click()
	{
		// The tips are shown at 29.9 s, 30.1 s and 33.1 s, then once right after a floor click:
		// hidden, shown, shown, hidden.
		var g = new Game("wait 29.9\nshow tips\nwait 0.2\nshow tips\nwait 3\nshow tips\nclick 8 -3\nshow tips\n");
		var tips = g.Shows("tips");
		Assert.True(tips[0].ContainsKey("hidden") && tips[1].ContainsKey("shown") && tips[2].ContainsKey("shown") && tips[3].ContainsKey("hidden"));
	}

	[Fact]
	public void Music_plays_through_the_levels_and_fades_into_the_ending_which_quits()
	{
		// Game music and sound_wind are shown once after reaching scene2, once after scene3, and
		// once 12 s after the final trigger click. The 80 s wait lets the ending run on.
		var g = new Game(ToScene2 + "show Game music\nshow sound_wind\n" + ToScene3.Substring(ToScene2.Length) + "show Game music\nshow sound_wind\n"
			+ "click trigger\nwait 10\nclick power_machine\nwait 8\nclick trigger\nwait 12\nshow Game music\nshow sound_wind\nwait 80\n");
		var music = g.Shows("Game music");
		var wind = g.Shows("sound_wind");
		Assert.True(music[0]["sound"] == "playing" && music[1]["sound"] == "playing" && Number(music[1], "vol") == 1);
		Assert.True(wind[0]["sound"] == "playing" && wind[1]["sound"] == "playing" && Number(wind[1], "vol") == 0.5f);
		// By the third sample, the music volume is below 0.1 and the wind below its 0.5 level.
		Assert.True(Number(music[2], "vol") < 0.1f && Number(wind[2], "vol") < 0.5f);
		// The scene lines must be exactly these four, in this order.
		Assert.Equal(new[] { "scene scene1", "scene scene2", "scene scene3", "scene Ending" }, g.Lines.Where(l => l.StartsWith("scene ")));
		Assert.Equal("quit", g.Lines.Last());
		Assert.DoesNotContain(g.Lines, l => l.StartsWith("exception"));
	}

	[Fact]
	public void Scenery_of_scene3_scrolls_turns_and_blinks()
	{
		// Eight samples at 0.5 s. Between the first two, the scroll offset grows by 0.25 and the
		// light angle by 1, compared to two decimal places.
		var g = new Game(ToScene3 + Every(0.5, 8, "scroll_offset", "rotate_light", "power_machine_on"));
		var scroll = g.Shows("scroll_offset").Select(s => Number(s, "offset")).ToList();
		var turn = g.Shows("rotate_light").Select(s => Number(s, "angle")).ToList();
		Assert.Equal(0.25f, scroll[1] - scroll[0], 2);
		Assert.Equal(1, turn[1] - turn[0], 2);
		var blink = string.Concat(g.Shows("power_machine_on").Select(s => s.ContainsKey("shown") ? '1' : '0'));
		// Each four-sample group (2 s) holds two adjacent shown samples, counting wraparound, and
		// two hidden ones.
		Assert.Matches("^(0011|0110|1100|1001)+$", blink);
	}
}

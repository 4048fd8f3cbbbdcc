/*
 * Each Fact clicks something before the state that allows it, then checks that nothing moves on.
 * Anne's position, shown or hidden flags, colliders, sound states and scene lines are read through
 * the same Shows, Number and Lines helpers as the job tests.
 */
using System.Linq;
using Xunit;
using static Game;

// The rules that the jobs rest on: what a click too early must not do.
public class MistakeTests
{
	[Fact]
	public void A_click_on_the_floor_during_the_intro_leaves_Anne_where_she_is()
	{
		var g = new Game("wait 15\nclick 2 -3\nwait 2\nshow anne\n");
		// 6.92 is where Anne stands after the intro, as the intro test also finds at 10 s.
		Assert.Equal(6.92f, Number(g.Shows("anne")[0], "x"));
	}

	[Fact]
	public void The_machine_before_the_battery_only_flashes_its_hint()
	{
		var g = new Game(Started + "click light_machine_1\n" + Every(0.1, 60, "light1_flash", "light_machine_1", "anne"));
		Assert.Contains(g.Shows("light1_flash"), s => s.ContainsKey("shown"));
		Assert.Equal(17.92f, Number(g.Shows("anne").Last(), "x"));
		// alpha is compared as the string 0.00, so it must be formatted with exactly two decimals.
		Assert.True(g.Shows("light_machine_1").All(s => s.ContainsKey("hidden") && s["alpha"] == "0.00" && s["collider"] == "on"));
	}

	[Fact]
	public void The_arrow_before_the_machine_is_lit_stays_hidden()
	{
		var g = new Game(Started + "click light_bulb\nwait 6\nclick arrow\nwait 8\nshow arrow\nshow anne\n");
		Assert.True(g.Shows("arrow")[0].ContainsKey("hidden"));
		// Anne still walks to x 21.92, but no scene change is logged.
		Assert.Equal(21.92f, Number(g.Shows("anne")[0], "x"));
		Assert.DoesNotContain("scene scene2", g.Lines);
	}

	[Fact]
	public void A_click_before_Beanie_stands_at_its_spot_starts_no_climb()
	{
		var g = new Game(ToScene2 + "click light_bulb_3\nwait 3\nclick floor\nwait 6\nshow anne\nshow sound_climbup\n");
		// Anne's y stays at -3.6, and the climb sound never starts.
		Assert.Equal(-3.6f, Number(g.Shows("anne")[0], "y"));
		Assert.True(g.Shows("sound_climbup")[0]["sound"] == "stopped");
	}

	[Fact]
	public void The_main_machine_before_Beanies_first_pull_starts_no_install()
	{
		var g = new Game(ToScene3 + "click power_machine\nwait 4\nshow anne\nshow power_machine\nshow sound_install\n");
		// Anne's x matches the machine's to one decimal place, so she reaches it, yet the collider
		// stays on and the install sound stays stopped.
		Assert.Equal(Number(g.Shows("power_machine")[0], "x"), Number(g.Shows("anne")[0], "x"), 1);
		Assert.Equal("on", g.Shows("power_machine")[0]["collider"]);
		Assert.True(g.Shows("sound_install")[0]["sound"] == "stopped");
	}

	[Fact]
	public void The_broken_bulb_with_nobody_inside_stays()
	{
		var g = new Game(ToScene2 + "click broken_light_bulb\nwait 0.5\nshow broken_light_bulb\n");
		Assert.True(g.Shows("broken_light_bulb")[0].ContainsKey("shown"));
	}
}

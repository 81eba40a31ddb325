// The level mechanics, the music and Kongregate, through the example's scenes.
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Checks the level mechanics scene by scene: buttons and doors, lifts, wind and updrafts,
/// teleporters, breaking tiles and crates, the intro sequence, the achievement triggers, the
/// cursor, the music and the Kongregate API object. put_ball moves the ball straight onto an object
/// and waits so that its trigger runs before any check. Several tests then move the ball to (0, 0,
/// 20), away from everything, to see what changes once contact ends.
/// </summary>
public class MechanicsJobs : Game
{

	static void put_ball(string name)
	{
		// Teleports the player ball to the named object's position; the 0.1 s wait lets the
		// trigger act before the caller's checks.
		find("player_ball").transform.position = at(name);
		play("wait 0.1");
	}

	/// <summary>
	/// Yaw in degrees as eulerAngles reports it, from 0 to 360, so the door reads 0 when closed and
	/// 180 when open.
	/// </summary>
	static float turned(string name) { return find(name).transform.eulerAngles.y; }

	[Fact]
	public void the_chapter_1_button_turns_its_barrier_bursts_its_particles_and_slides_its_switch()
	{
		open_level("1-02");
		// A second barrier made here, turning about y, is added to the trigger's array. This shows
		// that one button drives every barrier in the array, each about its own axis.
		button_ch01_barrier first = script<button_ch01_barrier>(), second = new GameObject("second_barrier").AddComponent<button_ch01_barrier>();
		second.rotation_axis = "y";
		script<button_ch01_trigger>().barrier = new[] { first, second };
		play("hold s 1.5");
		// Rolling back presses the button: the particles emit at once and have stopped half a
		// second later, on the emitter and in the screen dump alike.
		Assert.True(find("button_particles").GetComponent(typeof(ParticleEmitter)) is ParticleEmitter emitter && emitter.emit);
		Assert.Contains("particles button_particles: emitting\n", screen);
		play("wait 0.5");
		Assert.False(((ParticleEmitter)find("button_particles").GetComponent(typeof(ParticleEmitter))).emit);
		Assert.Contains("particles button_particles: stopped\n", screen);
		play("wait 5");
		// Five seconds on, each barrier stands at 180 on its own axis, the switch has slid past z
		// -10 and the cube has turned.
		Assert.Equal(180, find("barrier_ch01").transform.eulerAngles.x, 1);
		Assert.Equal(180, second.transform.eulerAngles.y, 1);
		Assert.True(at("button_switch").z < -10);
		Assert.NotEqual(0, find("rotating_cube").transform.eulerAngles.y);
		Assert.Contains("moved barrier_ch01 (5.0, 0.0, -5.0), rotation (180.0, 0.0, 0.0)\n", screen);
		Assert.Contains("moved rotating_cube (6.0, 0.0, -6.0)", screen);
	}

	[Fact]
	public void the_chapter_2_button_holds_its_door_open_while_the_ball_or_the_crate_stands_on_it()
	{
		open_level("1-05");
		find("crate").transform.position = at("button_ch02");
		play("wait 1");
		// The crate alone on button_ch02 opens door_ch02 to 180 and swaps the button top to
		// shader2.
		Assert.Equal(180, turned("door_ch02"), 1);
		Assert.Equal("shader2", material("button_ch02_top"));
		put_ball("button_ch02");
		find("player_ball").transform.position = new Vector3(0, 0, 20);
		play("wait 1");
		// The ball arriving and leaving while the crate stays keeps the door open; moving the
		// crate away as well closes it and restores shader1.
		Assert.Equal(180, turned("door_ch02"), 1);
		find("crate").transform.position = new Vector3(0, 0, -20);
		play("wait 1");
		Assert.Equal(0, turned("door_ch02"), 1);
		Assert.Equal("shader1", material("button_ch02_top"));
	}

	[Fact]
	public void a_pressure_button_opens_its_doors_for_its_delay_and_a_door_trigger_while_touched()
	{
		open_level("1-03");
		put_ball("pressure_button_2");
		play("wait 1");
		// Both doors of pressure_button_2 slide to x 12 and are back at 13 after 5 s more.
		Assert.Equal(12, at("pressure_door_2a").x, 1);
		Assert.Equal(12, at("pressure_door_2b").x, 1);
		play("wait 5");
		Assert.Equal(13, at("pressure_door_2a").x, 1);
		put_ball("pressure_button");
		find("player_ball").transform.position = new Vector3(0, 0, 20);
		play("wait 1");
		put_ball("pressure_button");
		play("wait 1");
		// One second after the second press on pressure_button its door is at x 9; 3.5 s later it
		// is back at 10.
		Assert.Equal(9, at("pressure_door").x, 1);
		play("wait 3.5");
		Assert.Equal(10, at("pressure_door").x, 1);
		put_ball("door_trigger");
		play("wait 1");
		// The door_trigger door is at 6 while the ball touches the trigger and back at 7 one
		// second after the ball leaves.
		Assert.Equal(6, at("sliding_door").x, 1);
		find("player_ball").transform.position = new Vector3(0, 0, 20);
		play("wait 1");
		Assert.Equal(7, at("sliding_door").x, 1);
		put_ball("door_trigger");
		find("player_ball").transform.position = new Vector3(0, 0, 20);
		play("wait 1");
		// Touching the trigger and leaving after 0.1 s also ends at 7, so the door stays open only
		// while the ball stays.
		Assert.Equal(7, at("sliding_door").x, 1);
	}

	[Fact]
	public void a_lift_trigger_sets_its_lift_going()
	{
		open_level("1-03");
		play("hold s 1.5", "wait 3.5");
		// Rolling back reaches the lift trigger, and 3.5 s later the lift has risen to y 4.
		Assert.Equal(4, at("lift").y, 1);
		Assert.Contains("moved lift (5.0, 4.0, -5.0), rotation (0.0, 0.0, 0.0)\n", screen);
	}

	[Fact]
	public void wind_pushes_an_updraft_lifts_and_a_teleporter_puts_the_ball_at_its_exit()
	{
		open_level("1-04");
		// The body is read once because put_ball moves the same ball. The wind push shows as
		// positive x and z velocity, the updraft as positive y velocity.
		Rigidbody body = find("player_ball").rigidbody;
		put_ball("wind");
		Assert.True(body.velocity.x > 0 && body.velocity.z > 0);
		put_ball("updraft");
		Assert.True(body.velocity.y > 0);
		find("player_ball").transform.position = at("teleporter");
		play("wait 0.02");
		// One 0.02 s wait inside the teleporter is enough for the ball to sit at the exit's z of
		// -10.
		Assert.Equal(-10, at("player_ball").z, 1);
	}

	[Fact]
	public void a_floor_tile_breaks_under_the_ball_and_a_crate_respawns_leaving_remains()
	{
		open_level("1-05");
		play("hold s 1.5");
		// Rolling back over the tile destroys it, and the screen dump lists one floor_tile as
		// gone.
		Assert.Null(find("floor_tile"));
		Assert.Contains("gone 1 floor_tile\n", screen);
		find("crate").transform.position = new Vector3(20, 0, 0);
		// The crate moved to x 20 and killed through its static flag returns to x 6. It leaves
		// remains, plays the plain sound_effect, and the remains are gone within 3.5 s.
		moveable_crate.alive = 0;
		play("wait 0.1");
		Assert.Equal(6, at("crate").x, 1);
		Assert.NotNull(find("crate_remains(Clone)"));
		Assert.Equal("sound_effect", Engine.sounds.Last());
		play("wait 3.5");
		Assert.Null(find("crate_remains(Clone)"));
	}

	[Fact]
	public void the_first_level_shows_its_texts_light_shadow_title_and_terrain()
	{
		menu();
		play("click New Game");
		// New Game builds 100 terrain cubes. The template's y scale is 1 and no clone keeps it, so
		// each clone is rescaled; the title text has not appeared yet.
		Assert.Equal(100, Engine.live.Count(g => g.name == "terrain_cube(Clone)"));
		Assert.Equal(1, script<background_terrain_creator>().the_object.transform.localScale.y);
		Assert.DoesNotContain(Engine.live, g => g.name == "terrain_cube(Clone)" && g.transform.localScale.y == 1);
		Assert.Contains("appeared 100 terrain_cube(Clone)\n", screen);
		Assert.DoesNotContain("appeared 1 title_text", screen);
		play("click Continue", "hold s 1.5");
		Assert.Contains("text hint_text: roll on to the exit", screen);
		Assert.True(find("intro_light").transform.light.intensity > 0);
		Assert.True(((Projector)find("intro_shadow").GetComponent(typeof(Projector))).fieldOfView < 110);
		// During the intro the light has brightened from the 0.0 logged earlier, and the shadow
		// projector has narrowed below 110 from a field of view logged as starting with 9.
		Assert.Contains("light intro_light: intensity 0.0", screen);
		Assert.Contains("projector intro_shadow: field of view 9", screen);
		Assert.DoesNotContain("player_ball", screen.Substring(screen.IndexOf("text intro_text")));
		play("wait 3");
		// Three seconds on, the intro text has risen above 0; seven seconds later it is gone.
		Assert.True(at("intro_text").y > 0);
		play("wait 7");
		Assert.Null(find("intro_text"));
		Assert.NotNull(find("title_text_broken(Clone)"));
		Assert.False(find("title_text").renderer.enabled);
		// The broken title clone replaces the title text, which stays but is hidden, and the light
		// settles at 0.5.
		Assert.Equal(0.5f, find("intro_light").transform.light.intensity, 2);
		Assert.Contains("appeared 1 title_text_broken(Clone)\ngone 1 intro_text\n", screen);
		Assert.Contains("hidden title_text\n", screen);
	}

	[Fact]
	public void the_drop_and_long_jump_triggers_unlock_their_achievements()
	{
		open_level("1-09");
		play("hold s 1.5");
		Assert.Equal(1, saved("pref_achievement_03"));
		// The 1-09 drop saves achievement 03 and raises the shared achievement_unlocked flag;
		// reaching 2-14 through the pause menu then saves 04.
		Assert.True(main_menu_gui.achievement_unlocked);
		play("click pause_texture", "click Main Menu", "wait 2", "click Select Level", "click 2-14", "click Play Level", "wait 0.5", "hold s 1.5");
		Assert.Equal(1, saved("pref_achievement_04"));
	}

	[Fact]
	public void the_mouse_cursor_hides_and_escape_quits_where_it_is_used()
	{
		menu();
		save("pref_last_level", "level_credits");
		play("click Continue");
		// Continuing into the credits hides the cursor that the base constructor turned on.
		Assert.False(Screen.showCursor);
		Assert.Contains("cursor hidden\n", screen);
		play("hold escape 0.02");
		// Escape there quits at once, whereas escape on the main menu first loads the quit scene.
		Assert.True(Engine.quit);
	}

	[Fact]
	public void the_music_plays_a_song_then_the_next_mutes_on_m_and_follows_the_ball_as_the_only_source()
	{
		menu();
		Assert.Contains("song_0" + sound_source.song_number, Engine.sounds);
		int song = sound_source.song_number;
		play("wait 60");
		// After 60 s the song advances by song % 8 + 1, so songs run from 1 to 8 and wrap; for
		// example 3 goes to 4 and 8 to 1.
		Assert.Equal(song % 8 + 1, sound_source.song_number);
		play("hold m 0.1");
		// m mutes the music and sets its volume to 0; m again after half a second turns it back
		// on.
		Assert.False(sound_source.music_on);
		Assert.Equal(0, find("music").transform.audio.volume);
		Assert.Contains("audio music: volume 0.00\n", screen);
		play("wait 0.5", "hold m 0.5");
		Assert.True(sound_source.music_on);
		play("click New Game", "click Continue", "hold d 1", "wait 3");
		// In a level the music object follows the ball's x.
		Assert.Equal(at("player_ball").x, at("music").x, 1);
		play("click pause_texture", "click Main Menu", "wait 2");
		// After the round trip back to the main menu, exactly one sound_source and one
		// sound_source_manager exist.
		Assert.Single(Object.FindObjectsOfType(typeof(sound_source)));
		Assert.Single(Object.FindObjectsOfType(typeof(sound_source_manager)));
	}

	[Fact]
	public void the_kongregate_api_object_is_created_once_per_run()
	{
		menu();
		play("click New Game", "click Continue", "click pause_texture", "click Main Menu", "wait 1");
		// After a level and a return to the menu the API is active, with exactly one KongregateAPI
		// object.
		Assert.True(kongregateAPI_controller.api_active);
		Assert.Single(Object.FindObjectsOfType(typeof(KongregateAPI)));
	}
}

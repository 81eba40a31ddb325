// The menus, played through the example's main menu as a person would.
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Drives the menus as a player would, with click, hold, tilt and wait lines. Each test checks
/// main_menu_gui.state, the loaded scene index, the screen dump and the stored preferences.
/// Preferences are written before the menu reads them; save() flushes the PreviewLabs store so that
/// the game sees them. touch() acts out a finger on the 3D menu, which acts only when the touch
/// ends.
/// </summary>
public class MenuJobs : Game
{
	[Fact]
	public void first_launch_shows_the_intro_then_the_menu_with_the_fresh_stats_saved()
	{
		// Started without menu(), so the first second of the intro can be seen: state 1 and no New
		// Game button.
		Play.start();
		play("wait 1");
		Assert.Equal(1, main_menu_gui.state);
		Assert.False(shows("button", "New Game"));
		play("wait 8");
		// After 9 s the intro has given way to state 0, and the button is still drawn on the next
		// frame.
		Assert.Equal(0, main_menu_gui.state);
		Assert.True(shows("button", "New Game"));
		Engine.frame();
		Assert.True(shows("button", "New Game"));
		// Malformed lines return text starting with "say: " in place of "": a unit on the wait, a
		// duration that is not a number, a tilt that is not a number.
		Assert.StartsWith("say: ", Play.line("wait 1s"));
		Assert.StartsWith("say: ", Play.line("hold d x"));
		Assert.StartsWith("say: ", Play.line("tilt 0 y"));
		// The prefs file holds tab-separated type, key and value lines. The first launch opens
		// 1-01 and 2-01, leaves level_102b closed and makes the ball red.
		string file = File.ReadAllText(System.Environment.GetEnvironmentVariable("UNSTOPPABALL_PREFS"));
		Assert.Contains("int\tlevel_101\t1", file);
		Assert.Contains("int\tlevel_202\t1", file);
		Assert.Contains("int\tlevel_102b\t0", file);
		Assert.Contains("string\tball_color\tred", file);
		Assert.Contains("seen display_ball color_red mesh_iso", screen);
	}

	[Fact]
	public void new_game_shows_the_tutorial_then_waits_for_the_device_held_level()
	{
		menu();
		play("click New Game");
		Assert.Equal(1, Application.loadedLevel);
		// New Game loads scene 1 and shows the tutorial in state 15.
		Assert.Equal(15, main_menu_gui.state);
		Assert.True(shows("texture", "tutorial_texture"));
		play("tilt 0.5 0", "click Continue", "wait 1");
		// With the device tilted 0.5, Continue leads to state 14 with time stopped.
		Assert.Equal(14, main_menu_gui.state);
		Assert.Equal(0, Time.timeScale);
		play("tilt 0.05 -0.05");
		// Only a tilt near level, 0.05 and -0.05, moves the game on to state 11 with time running.
		Assert.Equal(11, main_menu_gui.state);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void continue_is_a_box_until_level_101_was_played_then_loads_the_last_level()
	{
		save("first_time_setup", 1);
		save("level_101", 0);
		menu();
		// Saved before the menu starts, so the menu reads level_101 as 0 and draws Continue as a
		// box, not a button.
		Assert.True(shows("box", "Continue"));
		Assert.False(shows("button", "Continue"));
		save("level_101", 1);
		save("pref_last_level", "level_104");
		// The opened level_101 is seen within 0.1 s, and Continue then loads the saved last level,
		// level_104.
		play("wait 0.1", "click Continue");
		Assert.Equal("level_104", Engine.levels[Application.loadedLevel].Key);
	}

	[Fact]
	public void select_level_offers_open_levels_and_plays_the_chosen_one()
	{
		menu();
		save("level_203", 1);
		save("level_203_progress", 2);
		play("click Select Level");
		Assert.True(shows("button", "1-01"));
		// 1-02 is still closed, so it is drawn as a box.
		Assert.True(shows("box", "1-02"));
		play("click 2-02");
		// Opening level_203 with progress 2 makes button 2-02 available; it shows its name, its
		// view texture and star_textures_2.
		Assert.True(shows("box", "2-02 momentum"));
		Assert.True(shows("texture", "level_view_15"));
		Assert.True(shows("texture", "star_textures_2"));
		play("click Play Level");
		// Play Level loads 2-02 as scene 16.
		Assert.Equal(16, Application.loadedLevel);
	}

	[Fact]
	public void achievements_show_the_trophies_and_stats_and_reset_them_on_yes()
	{
		menu();
		save("pref_achievement_01", 1);
		save("pref_player_deaths", 7);
		save("pref_player_level_aced", 2);
		play("click Achievements");
		Assert.True(shows("button", "achievement_view_0"));
		Assert.True(shows("button", "lock_texture"));
		// The saved stats fill the boxes: 7 destructions and 2 of 30 levels perfect; an
		// achievement not held is drawn as a lock button.
		Assert.True(shows("box", "Destructions: \n7"));
		Assert.True(shows("box", "Perfect level: \n2/30"));
		play("click achievement_view_0", "wait 0.1");
		Assert.True(shows("box", "Chapter 1 completed"));
		play("click 500 20", "wait 0.1");
		// The click at screen point 500, 20 brings up the 1-09 drop description, which belongs to
		// achievement 03 in MechanicsJobs.
		Assert.True(shows("box", "Make the drop in level 1-09"));
		play("click Reset statistics");
		Assert.Contains("button \"No. Go back.\" (395,543,170,80)\n", screen);
		play("click No. Go back.");
		// Reset asks first; No returns to the achievements view in state 8.
		Assert.Equal(8, main_menu_gui.state);
		play("click Reset statistics", "click Yes", "wait 2");
		Assert.Equal(0, saved("pref_player_deaths"));
		Assert.Equal(0, saved("pref_achievement_01"));
		// Yes clears the stats and the achievements, and after 2 s the game is back at scene 0 in
		// state 0.
		Assert.Equal(0, Application.loadedLevel);
		Assert.Equal(0, main_menu_gui.state);
	}

	[Fact]
	public void customize_saves_the_colour_and_core_that_the_ball_and_its_parts_wear()
	{
		menu();
		play("click Customize", "click Gold", "click Cube");
		// The choices show on the display ball at once; they are read from the prefs after Back.
		Assert.Contains("seen display_ball color_gold mesh_cube", screen);
		play("click Back");
		Assert.Equal("gold", PreviewLabs.PlayerPrefs.GetString("ball_color"));
		Assert.Equal("cube", PreviewLabs.PlayerPrefs.GetString("ball_core"));
		play("click New Game", "click Continue");
		// The saved colour reaches the fragment cores of the next level, the ball and its gold
		// trail (the red trail stays off), the pointer, the end ring and the cube remains.
		Assert.Equal("color_gold", material("fragment_1_core"));
		play("hold d 10");
		Assert.Contains("seen player_ball color_gold mesh_cube", screen);
		Assert.True(find("player_ball_trail_gold").renderer.enabled);
		Assert.False(find("player_ball_trail_red").renderer.enabled);
		Assert.Equal("color_gold", material("pointer"));
		Assert.Equal("color_gold", material("level_end_ring(Clone)"));
		player_ball.alive = 0;
		play("wait 0.1");
		Assert.Equal("color_gold", material("player_ball_remains_cube(Clone)"));
	}

	[Fact]
	public void about_shows_the_two_credit_pages_each_back_to_the_menu()
	{
		menu();
		play("click About");
		Assert.True(shows("box", "Created by"));
		play("click 1/2");
		// Button 1/2 turns to the testers page; Back from either page returns to state 0.
		Assert.True(shows("box", "Tested by"));
		play("click Back");
		Assert.Equal(0, main_menu_gui.state);
		play("click About", "click 1/2", "click 2/2", "click Back");
		Assert.Equal(0, main_menu_gui.state);
	}

	[Fact]
	public void the_note_button_mutes_and_the_next_song_button_plays_the_next_song()
	{
		menu();
		play("click note_on_texture");
		Assert.False(sound_source.music_on);
		// The note texture toggles music_on and swaps to its off picture.
		Assert.True(shows("texture", "note_off_texture"));
		play("click note_off_texture");
		Assert.True(sound_source.music_on);
		int song = sound_source.song_number;
		play("click next_song_texture");
		// The next song button takes the same song % 8 + 1 step as the 60 s timer and starts that
		// song at once.
		Assert.Equal(song % 8 + 1, sound_source.song_number);
		Assert.Equal("song_0" + sound_source.song_number, Engine.sounds.Last());
	}

	[Fact]
	public void the_hud_counts_stars_and_fragments_and_the_pause_menu_does_what_it_says()
	{
		level_101();
		play("hold d 1.5", "wait 0.1");
		Assert.True(shows("texture", "single_fragment_texture_0"));
		Assert.True(shows("texture", "zero_fragment_texture"));
		Assert.True(shows("texture", "star_textures_0"));
		play("click pause_texture");
		// The pause menu is state 4 with time stopped; Continue returns to 11 and the menu key
		// pauses again.
		Assert.Equal(4, main_menu_gui.state);
		Assert.Equal(0, Time.timeScale);
		play("click Continue");
		Assert.Equal(11, main_menu_gui.state);
		play("hold menu 0.02");
		Assert.Equal(4, main_menu_gui.state);
		play("click Select Level");
		// From the pause menu, Select Level is state 6 and Achievements state 5; Back leads from
		// each to the pause menu.
		Assert.Equal(6, main_menu_gui.state);
		play("click Back", "click Achievements");
		Assert.Equal(5, main_menu_gui.state);
		play("click Back", "click Continue");
		// A pause broadcast from the platform while playing also opens the pause menu.
		Engine.broadcast("OnApplicationPause");
		play("wait 0.02");
		Assert.Equal(4, main_menu_gui.state);
		GameObject ball = find("player_ball");
		play("click Restart Level");
		// Restart destroys the ball and reloads scene 1.
		Assert.False(ball);
		Assert.Equal(1, Application.loadedLevel);
		play("click pause_texture", "click Main Menu");
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void a_finished_level_offers_main_menu_replay_and_next_level_with_the_achievement_banner()
	{
		level_101();
		play("hold d 7");
		// Finishing 1-01 gives state 12 with the banner, because that run unlocks
		// pref_achievement_05; Next Level loads scene 2.
		Assert.Equal(12, main_menu_gui.state);
		Assert.True(shows("box", "Achievement unlocked!"));
		Assert.True(shows("button", "Replay Level"));
		Assert.True(shows("button", "Main Menu"));
		play("click Next Level");
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void the_credits_level_shows_the_stats_after_ten_seconds()
	{
		menu();
		save("pref_last_level", "level_credits");
		save("pref_player_deaths", 4);
		play("click Continue", "wait 5");
		// The credits are scene 31 in state 13, and the Main Menu button is not there after 5 s.
		Assert.Equal(31, Application.loadedLevel);
		Assert.Equal(13, main_menu_gui.state);
		Assert.False(shows("button", "Main Menu"));
		play("wait 6");
		// Between 5 and 11 s the stats appear with the four saved deaths, together with a Main
		// Menu button that returns to scene 0.
		Assert.True(shows("box", "You were destroyed \n4 times"));
		play("click Main Menu");
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void escape_loads_level_quit_and_the_game_ends()
	{
		menu();
		play("hold escape 0.02");
		// Escape on the main menu loads scene 32 first, and the quit follows a second later.
		Assert.Equal(32, Application.loadedLevel);
		Assert.False(Engine.quit);
		play("wait 1");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void the_3d_menu_turns_to_its_boards_and_loads_open_levels_only()
	{
		menu();
		// The camera starts at yaw 90, and menu_31 lies outside the view, so clicking it is
		// refused with a message.
		Assert.Equal(90, find("Main Camera").transform.eulerAngles.y, 1);
		Assert.Equal("menu_31 is not in view", Play.line("click menu_31"));
		play("click menu_3", "wait 1");
		Assert.Equal(90, find("Main Camera").transform.eulerAngles.y, 1);
		play("click menu_4", "wait 1");
		// menu_4 tilts the camera to a pitch of 63; menu_401 shows the secrets board and menu_666
		// brings 1-01 on menu_31 into view.
		Assert.Equal(63, find("Main Camera").transform.eulerAngles.x, 1);
		play("click menu_401", "wait 1");
		Assert.Contains("text menu_413: secrets found 0/30", screen);
		play("click menu_666", "wait 1");
		Assert.Contains("text menu_31: 1-01", screen);
		play("click menu_3", "wait 1");
		// menu_3 now turns the camera to yaw 345, facing menu_32, the item for level_102b.
		Assert.Equal(345, find("Main Camera").transform.eulerAngles.y, 1);
		Assert.Equal("shader1", material("menu_32"));
		UnityEngine.PlayerPrefs.SetInt("level_102b", 0);
		touch("menu_32");
		// With level_102b closed a full touch leaves the menu loaded; once it is open the same
		// touch loads that level.
		Assert.Equal(0, Application.loadedLevel);
		UnityEngine.PlayerPrefs.SetInt("level_102b", 1);
		touch("menu_32");
		Assert.Equal("level_102b", Engine.levels[Application.loadedLevel].Key);
	}

	// a finger held on the object does nothing; lifted, it acts
	static void touch(string name)
	{
		// The object's world position is turned into screen space through the main camera and
		// becomes the finger's position.
		Vector3 point = Camera.main.world_to_screen(at(name));
		Input.touches.Add(new Touch { position = new Vector2(point.x, point.y) });
		play("wait 1");
		Assert.Equal(0, Application.loadedLevel);
		// After a second of holding has loaded nothing, the touch is replaced by an Ended one for
		// exactly one frame and then cleared.
		Input.touches[0] = new Touch { position = new Vector2(point.x, point.y), phase = TouchPhase.Ended };
		Engine.frame();
		Input.touches.Clear();
		play("wait 1");
	}
}

// Playing the levels, through the example's scenes.
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Plays level 1-01 and the 2-01 scene through play() script lines, then checks ball positions,
/// renderer state, saved preferences and the static counters of level_changer. The base constructor
/// restores every static field and starts a new preferences file, so counters such as death_counter
/// begin each test from their initial values. Input arrives either as "hold" lines or as keys added
/// straight to Input.keys. A key added this way stays down across the following wait, which lets
/// the arrows be read while it is pressed, and the list is cleared before the next hold.
/// </summary>
public class LevelJobs : Game
{
	/// <summary>
	/// Reads whether the navigation arrow with this index is drawn; find returns the last live
	/// object of that name.
	/// </summary>
	static bool lit(int arrow) { return find("nav_arrow_" + arrow).renderer.enabled; }

	[Fact]
	public void the_direction_keys_roll_the_ball_and_light_the_arrow_of_the_pressed_direction()
	{
		level_101();
		play("hold d 0.5");
		// Holding d moves the ball along both x and z, so a single key rolls it diagonally in
		// world space.
		Assert.True(at("player_ball").x > 0.1f && at("player_ball").z > 0.1f);
		Assert.False(lit(2));
		Input.keys.Add("d");
		play("wait 0.1");
		// While d is held, arrow 2 lights and arrow 0 stays dark.
		Assert.True(lit(2));
		Assert.False(lit(0));
		Input.keys.Clear();
		play("hold up 3");
		// Three seconds of up take the ball from where d left it to negative x and past z 1.
		Assert.True(at("player_ball").x < 0 && at("player_ball").z > 1);
		Input.keys.Add("up");
		Input.keys.Add("right");
		play("wait 0.1");
		// Up and right together light arrow 1 and switch arrow 2 off, so a combined press has an
		// arrow of its own.
		Assert.True(lit(1));
		Assert.False(lit(2));
		Input.keys.Clear();
	}

	[Fact]
	public void a_kill_leaves_remains_counts_the_death_and_puts_the_ball_back_at_its_respawn_point()
	{
		level_101();
		play("hold d 1");
		// Setting the static alive flag to 0 kills the ball with no hazard involved. The next
		// frame hides it, spawns the iso remains, adds one death both to the counter and to the
		// saved pref_player_deaths, and plays sound_effect_0.
		player_ball.alive = 0;
		play("wait 0.1");
		Assert.False(find("player_ball").renderer.enabled);
		Assert.NotNull(find("player_ball_remains_iso(Clone)"));
		Assert.Equal(1, level_changer.death_counter);
		Assert.Equal(1, saved("pref_player_deaths"));
		Assert.Contains("sound_effect_0", Engine.sounds.Last());
		play("wait 2");
		Assert.True(find("player_ball").renderer.enabled);
		// Two seconds later the ball is visible again at about x 0, z 0, even though it had rolled
		// right for a second.
		Assert.Equal(0, at("player_ball").x, 1);
		Assert.Equal(0, at("player_ball").z, 1);
	}

	[Fact]
	public void pickups_count_once_and_the_secret_is_saved_and_counted()
	{
		level_101();
		play("hold w 1.5", "wait 0.5");
		// Rolling forward for 1.5 s reaches the secret. Half a second later the text, the
		// per-level and total secret prefs, score_secret and the hidden secret_blob projector all
		// show it.
		Assert.Contains("text secret_text: secret found!", screen);
		Assert.Equal(1, UnityEngine.PlayerPrefs.GetInt("level_101_secret"));
		Assert.Equal(1, UnityEngine.PlayerPrefs.GetInt("pref_player_secrets"));
		Assert.Equal("yes", level_changer.score_secret);
		Assert.False(((Projector)find("secret_blob").GetComponent(typeof(Projector))).enabled);
		play("hold s 1.5", "wait 1", "hold a 1.5");
		// Rolling back, pausing and then rolling left reaches the single mini fragment, which is
		// counted in actual_bonus_score.
		Assert.Equal(1, level_changer.actual_bonus_score);
		Assert.Contains("text point_display_bonus: 1", screen);
		play("hold d 4");
		Assert.Contains("text point_display: 2/2", screen);
		Assert.False(((Projector)find("fragment_1_blob").GetComponent(typeof(Projector))).enabled);
		Transform ball = find("player_ball").transform;
		// The ball is placed 5 units off the already taken fragment_2 and then onto it, so it
		// enters that trigger again. actual_score stays 2 afterwards, so a pickup counts only
		// once.
		ball.position = at("fragment_2") + new Vector3(5, 0, 0);
		play("wait 0.1");
		ball.position = at("fragment_2");
		play("wait 0.1", "hold d 2");
		Assert.Equal(2, level_changer.actual_score);
		Assert.Equal(3, level_changer.star_score);
		Assert.DoesNotContain("point_display_death", screen);
		// The death line is absent at zero deaths; a death_counter set directly to 6 shows within
		// one 0.1 s wait.
		level_changer.death_counter = 6;
		play("wait 0.1");
		Assert.Contains("text point_display_death: 6", screen);
	}

	[Fact]
	public void finishing_a_level_saves_the_progress_and_r_restarts_and_escape_returns_to_the_menu()
	{
		level_101();
		play("hold d 1.5");
		Assert.Null(find("level_end_ring(Clone)"));
		// After 1.5 s of rolling right there is no end ring and no pointer; after 3 s the pointer
		// shows, and after 9 s the level is finished.
		Assert.False(find("pointer").renderer.enabled);
		play("hold d 1.5");
		Assert.True(find("pointer").renderer.enabled);
		play("hold d 6");
		Assert.NotNull(find("level_end_ring(Clone)"));
		Assert.True(level_changer.level_complete);
		// Finishing 1-01 opens level_102b, records it as the last level, saves 3 as the progress
		// and 1 as the aced flag, and unlocks pref_achievement_05.
		Assert.Equal(1, saved("level_102b"));
		Assert.Equal("level_102b", PreviewLabs.PlayerPrefs.GetString("pref_last_level"));
		Assert.Equal(3, saved("level_101_progress"));
		Assert.Equal(1, saved("level_101_aced"));
		Assert.Equal(1, saved("pref_achievement_05"));
		GameObject ball = find("player_ball");
		play("wait 2", "hold r 0.02");
		// The ball is kept so the restart's destruction can be seen: a destroyed Unity object
		// compares as false.
		Assert.False(ball);
		// r reloads scene 1, which is 1-01; escape loads scene 0 and saves
		// pref_main_menu_load_external.
		Assert.Equal(1, Application.loadedLevel);
		play("wait 3", "hold escape 0.02");
		Assert.Equal(0, Application.loadedLevel);
		Assert.Equal(1, saved("pref_main_menu_load_external"));
	}

	[Fact]
	public void the_score_display_grades_the_level_saves_and_reports_it_and_offers_the_next_level()
	{
		level_101();
		play("hold w 1.5", "hold s 1.5", "wait 1", "hold d 7");
		// The secret, the mini fragment and both fragments in one run give completion 100, grade
		// A+ and the trophy.
		Assert.Equal(100, level_changer_score_display.completion);
		Assert.True(shows("box", "icon_grade_a_plus"));
		Assert.True(shows("box", "icon_trophy"));
		// The score display writes to UnityEngine.PlayerPrefs, where level_101_progress is the
		// percentage 100. The PreviewLabs store read by saved() holds 3 under the same key in the
		// test above.
		Assert.Equal(100, UnityEngine.PlayerPrefs.GetInt("level_101_progress"));
		Assert.Equal(3, UnityEngine.PlayerPrefs.GetInt("pref_player_progress"));
		// A total progress of 3 gives horriball, the lowest rank checked in RuleTests.
		Assert.Equal("horriball", UnityEngine.PlayerPrefs.GetString("pref_player_rank"));
		Assert.Contains("kongregate.stats.submit(level_aced, 1)", Engine.external_calls);
		Assert.Contains("kongregate.stats.submit(progress, 3)", Engine.external_calls);
		Assert.Contains("fragments found: 1/2 secret found: yes", screen);
		Assert.Contains("text score_display_02: level complete! 100%", screen);
		// Only requires some lowercase text on that line, whatever its wording.
		Assert.Matches("text score_display_03: [a-z]", screen);
		play("click icon_next_level", "wait 0.1");
		// The loaded scene index is mapped back to its name through Engine.levels.
		Assert.Equal("level_102b", Engine.levels[Application.loadedLevel].Key);
	}

	[Fact]
	public void the_final_display_shows_the_final_stats_and_returns_to_the_menu()
	{
		menu();
		UnityEngine.PlayerPrefs.SetInt("pref_player_secrets", 4);
		UnityEngine.PlayerPrefs.SetString("pref_player_rank", "ballista");
		save("pref_last_level", "level_credits");
		// With level_credits saved as the last level, Continue opens the final display, which
		// reads the secret count out of 30 and the rank from UnityEngine.PlayerPrefs.
		play("click Continue", "wait 0.1");
		Assert.Contains("secrets found: 4/30", screen);
		Assert.Contains("rank: ballista", screen);
		play("click icon_complete_game");
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void the_shadow_ball_rolls_mirrored_in_its_mirrored_colour_and_the_kill_zone_kills_both()
	{
		// open_level unlocks every level first; button 2-01 loads level_202, where the shadow ball
		// wears green with a star mesh.
		open_level("2-01");
		Assert.Equal("level_202", Engine.levels[Application.loadedLevel].Key);
		Assert.Contains("seen shadow_ball color_green mesh_star", screen);
		play("wait 1", "hold w 4");
		// Rolling forward kills both balls, so two deaths are counted; the shadow ball hides and
		// its remains lie unrotated.
		Assert.Equal(2, level_changer.death_counter);
		Assert.False(find("shadow_ball").renderer.enabled);
		Assert.Equal(new Vector3(), script<player_ball_shadow>().player_ball_remains.transform.localEulerAngles);
		GameObject ball = find("player_ball");
		play("wait 2");
		Assert.False(ball);
		// Two seconds later the ball object is gone while the scene is still level_202, so this
		// kill reloads the level instead of respawning.
		Assert.Equal("level_202", Engine.levels[Application.loadedLevel].Key);
		play("wait 1", "hold d 1.5", "wait 0.5");
		Assert.True(at("shadow_ball").x < -1 && at("shadow_ball").z < -31);
		// Rolling right carries the shadow ball mirrored to negative x and past z -31, where it
		// takes its pickup.
		Assert.True(script<pickup_shadow>().activated);
		Assert.Equal(2, level_changer.actual_score);
		player_ball_double.alive = 0;
		play("wait 0.1");
		player_ball_double.alive = 0;
		play("wait 0.1");
		// The two kills 0.1 s apart leave the counter at 1 even though two deaths were counted
		// before the reload, so the reload reset it and only one of these kills counted.
		Assert.Equal(1, level_changer.death_counter);
		Assert.NotNull(find("double_ball_remains_iso(Clone)"));
		Assert.Equal(new Vector3(), script<player_ball_double>().player_ball_remains.transform.localEulerAngles);
	}

	[Fact]
	public void only_the_shadow_ball_takes_a_shadow_pickup()
	{
		open_level("2-01");
		// The player ball set straight onto the shadow pickup adds no score; the previous test
		// shows the shadow ball taking it.
		find("player_ball").transform.position = at("shadow_pickup");
		play("wait 0.1");
		Assert.Equal(0, level_changer.actual_score);
	}
}

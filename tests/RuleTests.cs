// The rules that the jobs rest on: the completion score, the ranks, the aced, star and trophy thresholds,
// locked and open levels, the sections of menu_item.assign_values, and what a level load keeps.
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Calls score display and level_changer methods directly with chosen preferences and statics to
/// pin down the thresholds that the play-through tests rely on. The score display's total progress
/// is the mean of the 30 level percentages. level_changer's total is a plain sum of stars, and it
/// holds its achievements in the PreviewLabs store.
/// </summary>
public class RuleTests : Game
{
	/// <summary>
	/// Build scenes 1 to 30, the regular levels; scene 0 is the main menu and 31 and 32 fall
	/// outside.
	/// </summary>
	static readonly string[] levels = Scenes.build.Skip(1).Take(30).ToArray();

	static level_changer_score_display score_display(string level)
	{
		// Starts the game, then puts a bare score display on a new object set to the given level
		// without loading that level.
		Play.start();
		level_changer_score_display display = new GameObject("display").AddComponent<level_changer_score_display>();
		display.current_level = level;
		return display;
	}

	[Theory]
	[InlineData(45, 0, 4, 4, "yes", 100)]
	[InlineData(45, 0, 3, 4, "no", 85)]
	[InlineData(56, 1, 2, 4, "no", 55)]
	[InlineData(90, 5, 1, 4, "no", 30)]
	[InlineData(91, 6, 0, 4, "no", 0)]
	[InlineData(91, 6, 0, 0, "yes", 60)]
	public void the_completion_adds_the_time_deaths_fragments_and_secret_points(float time, int deaths, int found, int all, string secret, int completion)
	{
		level_changer_score_display display = score_display("level_101");
		level_changer.display_time = time;
		level_changer.death_counter = deaths;
		level_changer.actual_bonus_score = found;
		point_display_bonus.all_mini_fragments = all;
		level_changer.score_secret = secret;
		// Traced over the rows: 45 s, no deaths, 4 of 4 fragments and the secret give 100, and one
		// fragment fewer gives 85. At 91 s with 6 deaths, 0 of 4 gives 0 while 0 of 0 with the
		// secret gives 60. From 90 upward the level is saved as aced.
		display.set_level_data();
		display.score_calculation();
		Assert.Equal(completion, level_changer_score_display.completion);
		Assert.Equal(completion >= 90 ? 1 : 0, UnityEngine.PlayerPrefs.GetInt("level_101_aced"));
	}

	[Theory]
	[InlineData(100, "shakes-sphere")]
	[InlineData(90, "metal sphere solid")]
	[InlineData(75, "ballista")]
	[InlineData(50, "incrediball")]
	[InlineData(10, "dependaball")]
	[InlineData(3, "horriball")]
	public void the_rank_follows_the_progress_over_all_levels(int progress, string rank)
	{
		level_changer_score_display display = score_display("none");
		foreach (string level in levels) UnityEngine.PlayerPrefs.SetInt(level + "_progress", progress);
		// Every level has the same progress, so the mean equals it, for example 30 × 75 / 30 = 75;
		// with only level_101 at 100, the mean gives the 3 seen in LevelJobs.
		display.level_progress_achievement();
		Assert.Equal(progress, UnityEngine.PlayerPrefs.GetInt("pref_player_progress"));
		Assert.Equal(rank, UnityEngine.PlayerPrefs.GetString("pref_player_rank"));
		// rank_up is raised from 10 upward and is not raised again by a second call at the same
		// rank.
		Assert.Equal(progress >= 10, level_changer_score_display.rank_up);
		level_changer_score_display.rank_up = false;
		display.level_progress_achievement();
		Assert.False(level_changer_score_display.rank_up);
	}

	[Theory]
	[InlineData(10, true)]
	[InlineData(11, false)]
	public void the_score_display_gives_the_ten_aced_trophy_at_exactly_ten(int aced, bool trophy)
	{
		level_changer_score_display display = score_display(levels[0]);
		foreach (string level in levels.Take(aced)) UnityEngine.PlayerPrefs.SetInt(level + "_aced", 1);
		UnityEngine.PlayerPrefs.SetInt("pref_achievement_05", 1);
		// With achievement 05 already held, the display's check sets 06 only at exactly ten aced
		// levels, and the trophy flag follows it.
		display.level_aced_achievement();
		Assert.Equal(aced, UnityEngine.PlayerPrefs.GetInt("pref_player_level_aced"));
		Assert.Equal(trophy ? 1 : 0, UnityEngine.PlayerPrefs.GetInt("pref_achievement_06"));
		Assert.Equal(trophy, level_changer_score_display.trophy_unlocked);
	}

	[Theory]
	[InlineData(1, "pref_achievement_05")]
	[InlineData(8, "pref_achievement_06")]
	[InlineData(15, "pref_achievement_07")]
	[InlineData(23, "pref_achievement_08")]
	[InlineData(30, "pref_achievement_09")]
	public void the_aced_levels_unlock_their_achievement(int aced, string achievement)
	{
		level_101();
		foreach (string level in levels.Take(aced)) PreviewLabs.PlayerPrefs.SetInt(level + "_aced", 1);
		// level_changer counts the aced levels: 1, 8, 15, 23 and 30 of them unlock 05 to 09 in
		// turn, and raise the shared banner flag.
		script<level_changer>().level_aced_achievement();
		Assert.Equal(aced, saved("pref_player_level_aced"));
		Assert.Equal(1, saved(achievement));
		Assert.True(main_menu_gui.achievement_unlocked);
	}

	[Fact]
	public void all_stars_of_a_chapter_and_eleven_trophies_unlock_their_achievements()
	{
		level_101();
		level_changer changer = script<level_changer>();
		foreach (string level in levels) PreviewLabs.PlayerPrefs.SetInt(level + "_progress", 3);
		PreviewLabs.PlayerPrefs.SetInt("level_216_progress", 2);
		// 29 levels at 3 stars and level_216 at 2 give a sum of 89; 10 unlocks while 11 stays
		// locked until level_216 reaches 3.
		changer.level_progress_achievement();
		Assert.Equal(1, saved("pref_achievement_10"));
		Assert.Equal(0, saved("pref_achievement_11"));
		Assert.Equal(89, saved("pref_player_progress"));
		PreviewLabs.PlayerPrefs.SetInt("level_216_progress", 3);
		for (int i = 1; i <= 9; i++) PreviewLabs.PlayerPrefs.SetInt("pref_achievement_0" + i, 1);
		changer.level_progress_achievement();
		Assert.Equal(1, saved("pref_achievement_11"));
		// With achievements 01 to 11 all held, trophy_count is 11 and achievement 12 unlocks.
		Assert.Equal(11, saved("trophy_count"));
		Assert.Equal(1, saved("pref_achievement_12"));
		main_menu_gui.achievement_unlocked = false;
		changer.level_progress_achievement();
		// A further call with nothing new leaves the banner flag down.
		Assert.False(main_menu_gui.achievement_unlocked);
	}

	[Fact]
	public void a_level_is_a_button_only_once_opened()
	{
		menu();
		play("click Select Level");
		// A fresh game offers only 1-01 and 2-01 as buttons; once unlock_level has run, all 30 are
		// buttons within 0.1 s.
		Assert.Equal(new[] { "1-01", "2-01" }, Engine.screen().Where(d => d.kind == "button" && d.text.Contains("-")).Select(d => d.text));
		script<main_menu_gui>().unlock_level();
		play("wait 0.1");
		Assert.Equal(30, Engine.screen().Count(d => d.kind == "button" && d.text.Contains("-")));
	}

	[Fact]
	public void each_commented_section_of_assign_values_is_its_own_chain()
	{
		menu();
		UnityEngine.PlayerPrefs.SetInt("level_101", 1);
		UnityEngine.PlayerPrefs.SetInt("level_101_progress", 80);
		UnityEngine.PlayerPrefs.SetInt("level_202", 1);
		UnityEngine.PlayerPrefs.SetInt("pref_achievement_01", 1);
		// Values written straight to UnityEngine.PlayerPrefs take effect once each menu_item
		// reassigns them.
		foreach (menu_item item in Object.FindObjectsOfType(typeof(menu_item))) item.assign_values();
		play("wait 0.1");
		Assert.Contains("text menu_31: 1-01", screen);
		Assert.Equal("illumination \n80%", script_of("menu_31").show_text_mouseover);
		// level_102b is still closed, so menu_32 is deactivated and shows "?"; held achievement 01
		// names its medal while 02 shows "?".
		Assert.Equal("shader3_deactivated", material("menu_32"));
		Assert.Contains("text menu_32: ?", screen);
		Assert.Contains("text menu_41: endurance medal", screen);
		Assert.Contains("text menu_42: ?", screen);
		Assert.Contains("text menu_7: chapter 2", screen);
		Assert.Contains("text menu_2: continue last level", screen);
		Assert.Contains("text menu_3: select level", screen);
		Assert.Contains("text menu_59: piano sonata no. 14 ludwig v. beethoven", screen);
	}

	/// <summary>
	/// The named object's menu_item, read for its mouseover text.
	/// </summary>
	static menu_item script_of(string name) { return (menu_item)find(name).GetComponent(typeof(menu_item)); }

	[Fact]
	public void a_level_load_keeps_what_is_kept_and_the_next_level_clears_the_scores()
	{
		level_101();
		Assert.NotNull(find("main_menu_gui"));
		Assert.NotNull(find("music"));
		Assert.NotNull(find("KongregateAPI(Clone)"));
		// After 1-01 loads, the GUI, the music and the API clone remain, while the menu's items
		// and camera are gone.
		Assert.Null(find("menu_1"));
		Assert.Null(find("Main Camera"));
		play("hold d 7");
		Assert.Equal(2, level_changer.actual_score);
		play("click Next Level");
		// The finished level's score of 2 holds until Next Level sets both the fragment and star
		// scores to 0.
		Assert.Equal(0, level_changer.actual_score);
		Assert.Equal(0, level_changer.star_score);
	}

	[Fact]
	public void wind_pushes_no_finish_tagged_body()
	{
		level_101();
		GameObject crate = new GameObject("crate");
		crate.tag = "Finish";
		Rigidbody body = crate.AddComponent<Rigidbody>();
		wind blow = new GameObject("wind").AddComponent<wind>();
		// The wind is built bare and OnTriggerStay is called by hand; a Finish-tagged body keeps
		// velocity 0.
		blow.OnTriggerStay(crate.AddComponent<Collider>());
		Assert.Equal(0, body.velocity.x);
		crate.tag = "Player";
		blow.OnTriggerStay((Collider)crate.GetComponent(typeof(Collider)));
		// The same body retagged Player is pushed along positive x.
		Assert.True(body.velocity.x > 0);
	}
}

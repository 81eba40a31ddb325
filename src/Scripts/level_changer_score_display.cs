/*
 * Shows the end-of-level score screen. Once activated, it grades the finished run from
 * level_changer's time, death, fragment and secret values. It draws grade, trophy and rank-up
 * icons with next, quit and replay buttons, and writes the run's stats into the attached GUIText.
 * Start loads the time thresholds for current_level and, after a 0.1 second wait, clears the
 * static completion, trophy_unlocked and rank_up values. The first OnGUI pass while activated runs
 * score_calculation, which sums completion, calls level_aced_achievement on a score of 90 or more,
 * and always calls level_progress_achievement. Those two methods keep per-level and overall
 * records in PlayerPrefs, submit stats through Application.ExternalCall and set the static flags
 * OnGUI reads for the trophy and rank-up icons.
 */
using System;
using UnityEngine;
using System.Collections;

/// <summary>
/// OnGUI writes guiText's offset, font size, colour and text, so the GameObject needs a GUIText
/// component alongside this script.
/// </summary>
public class level_changer_score_display : MonoBehaviour {
	
	/// <summary>
	/// While this is false, OnGUI draws nothing and no scoring happens. Nothing in this class sets
	/// it.
	/// </summary>
	public bool activated;
	/// <summary>
	/// Selects the thresholds in set_level_data and the PlayerPrefs keys for aced and progress
	/// records. The replay button also loads it as a scene name, so it must match the scene's name.
	/// </summary>
	public string current_level	=	"level_101";	
	/// <summary>
	/// The four grade icons map to the completion bands checked in OnGUI: 90 and up, 80 to 89, 50
	/// to 79, and everything lower.
	/// </summary>
	public Texture2D icon_grade_a_plus;
	public Texture2D icon_grade_a;
	public Texture2D icon_grade_b;
	public Texture2D icon_grade_c;
	public Texture2D icon_next_level;
	public Texture2D icon_trophy;
	public Texture2D icon_quit;
	public Texture2D icon_replay;
	public Texture2D icon_rank_up;
	/// <summary>
	/// Run score out of 100, built up by score_calculation. Being static, it is shared by every
	/// instance and outlives scene loads, which is why Start sets it back to 0.
	/// </summary>
	[System.NonSerialized()]
	static public int completion;
	// completion calculation
	private bool calculation_complete;
	// level data
	private float time_a_plus		= 40;
	/// <summary>
	/// set_level_data overwrites time_a and time_b from time_a_plus, so these initial values only
	/// hold before Start runs.
	/// </summary>
	private float time_a			= 30;
	private float time_b			= 20;
	/// <summary>
	/// Left at 0 and set to 0 for every level in set_level_data, so only a run with no deaths earns
	/// the top deaths bonus.
	/// </summary>
	private int deaths_a_plus;
	private int deaths_a			= 1;
	/// <summary>
	/// set_level_data adds 3 to this instead of assigning it, so after one call it is 5, and each
	/// further call raises it by 3 more.
	/// </summary>
	private int deaths_b			= 2;
	// score display
	private int show_score;
	/// <summary>
	/// Set by level_aced_achievement when an aced-count milestone is first reached. OnGUI draws the
	/// trophy icon while it is true.
	/// </summary>
	[System.NonSerialized]
	static public bool trophy_unlocked;
	/// <summary>
	/// Set by level_progress_achievement when overall progress crosses into a new ten-point band.
	/// OnGUI draws the rank-up icon while it is true.
	/// </summary>
	[System.NonSerialized]
	static public bool rank_up;
	/// <summary>
	/// Picks black or white for the stats text material each OnGUI pass.
	/// </summary>
	public bool use_black_color;
	/// <summary>
	/// Rounded average of the 30 per-level progress records, capped at 100.
	/// level_progress_achievement stores it as pref_player_progress.
	/// </summary>
	public float total_progress_combined;
	
	/// <summary>
	/// Thresholds are set at once, and the statics are cleared after a 0.1 second wait. Static
	/// fields survive scene loads such as the replay button's reload, so without this reset a new
	/// run's points would be added to the previous run's completion.
	/// </summary>
	public IEnumerator Start() {

        set_level_data();
		yield return new WaitForSeconds(0.1f);
		completion = 0;
		trophy_unlocked = false;
		rank_up = false;
	}

	/// <summary>
	/// Unity may call this several times per frame. Layout, text and buttons are rebuilt on every
	/// call, while score_calculation's flag lets scoring happen only once per instance.
	/// </summary>
	public void OnGUI(){
		
		if(activated == true){
			
			// All positions are designed for a 1440x900 screen and scaled by integer arithmetic.
			// At 1440x900 this offset is (-540, 230); at 1920x1080 the x part is 1920 * -540 /
			// 1440 = -720.
			guiText.pixelOffset = new Vector2(Screen.width * -540 / 1440, Screen.height * 230 / 900);	
			
			// Keeps the text at 42 points on a 900-pixel-high screen. At 1080 high it is 42 * 1080
			// / 900 = 50 after integer division.
			guiText.fontSize = 42 * Screen.height / 900;
			
			// Setting the material colour each pass lets use_black_color take effect while the
			// screen is showing.
			if(use_black_color == true){
			
				guiText.material.color = Color.black;
				
			}else{
			
				guiText.material.color = Color.white;
				
				}

			
			// Must run before the grade icon is chosen, because the first call fills completion.
			// The icon chain below reads it: 90+ gives A plus, 80+ A, 50+ B, else C. When
			// trophy_unlocked is also set, the rank-up icon moves to the left slot so it doesn't
			// overlap the trophy. The next-level button only sets level_changer.change_level.
			score_calculation();			
			
			// display grade icons depending on completion
			
			if(completion >= 90)
				
				GUI.Box(new Rect(Screen.width * 880 / 1440, Screen.height * 100 / 900, Screen.width * 320 / 1440, Screen.height * 295 / 900), icon_grade_a_plus);
				
				else if(completion >= 80)
				
				GUI.Box(new Rect(Screen.width * 880 / 1440, Screen.height * 100 / 900, Screen.width * 320 / 1440, Screen.height * 295 / 900), icon_grade_a);
				
				else if(completion >= 50)
				
				GUI.Box(new Rect(Screen.width * 880 / 1440, Screen.height * 100 / 900, Screen.width * 320 / 1440, Screen.height * 295 / 900), icon_grade_b);
				
				else if(completion >= 0)
				
				GUI.Box(new Rect(Screen.width * 880 / 1440, Screen.height *100 / 900, Screen.width * 320 / 1440, Screen.height * 295 / 900), icon_grade_c);
				
			// display trophy unlocked icon
			
			if(trophy_unlocked == true)
				
				GUI.Box(new Rect(Screen.width * 1210 / 1440, Screen.height * 100 / 900, Screen.width * 150 / 1440, Screen.height * 295 / 900), icon_trophy);
				

			// display rank up icon
			
			if(rank_up == true)
			
				if(trophy_unlocked == true)
				
					GUI.Box(new Rect(Screen.width * 80 / 1440, Screen.height * 100 / 900, Screen.width * 150 / 1440, Screen.height * 295 / 900), icon_rank_up);
				
				else if(trophy_unlocked == false)
				
					GUI.Box(new Rect(Screen.width * 1210 / 1440, Screen.height * 100 / 900, Screen.width * 150 / 1440, Screen.height * 295 / 900), icon_rank_up);
					
			// next level button
			
			if(GUI.Button(new Rect(Screen.width * 880 / 1440, Screen.height * 405 / 900, Screen.width * 320 / 1440, Screen.height * 295 / 900), icon_next_level))
				
				level_changer.change_level = true;
							
			// quit button
			
			if(GUI.Button(new Rect(Screen.width * 240 / 1440, Screen.height * 100 / 900, Screen.width * 150 / 1440, Screen.height * 295 / 900), icon_quit)){
				
				// Stores the persistent flag pref_main_menu_load_external as 1 before the scene
				// change. Nothing in this class reads it back.
				PlayerPrefs.SetInt("pref_main_menu_load_external", 1);
				
				// Loading a new scene destroys this object, so nothing after this in the same pass
				// matters beyond the current frame.
				Application.LoadLevel("main_menu");
				
			}	
		
			// Reloads the same scene by name. The reloaded scene's fresh instance has
			// calculation_complete false and scores the new run again.
			if(GUI.Button(new Rect(Screen.width * 240 / 1440, Screen.height * 405 / 900, Screen.width * 150 / 1440, Screen.height * 295 / 900), icon_replay))
				
				Application.LoadLevel(current_level);
			
			// score display
			GUI.Box(new Rect(Screen.width * 400 / 1440, Screen.height * 100 / 900, Screen.width * 470 / 1440, Screen.height * 600 / 900), "");
			
			// completion progress bar
			GUI.Box(new Rect(Screen.width * 240 / 1440, Screen.height * 710 / 900, Screen.width * 960 / 1440, Screen.height * 100 / 900), "");
			
			// Starting from a single newline resets the text each pass, so the appends below
			// always show the latest level_changer values rather than piling up.
			guiText.text = "\n";
			
			guiText.text += "                           " + "time: " + level_changer.display_time.ToString() + " seconds \n\n"; 
			
			guiText.text += "                           " + "deaths: " + level_changer.death_counter.ToString() + "\n\n";
			
			// Shows found/total. The total is the same all_mini_fragments divisor that
			// score_calculation uses for the fragment bonus.
			guiText.text += "                           " + "fragments found: " + level_changer.actual_bonus_score.ToString() + "/" + point_display_bonus.all_mini_fragments.ToString() + "\n\n";
			
			// score_secret is shown exactly as stored. score_calculation grants its 25 points only
			// when it equals "yes".
			guiText.text += "                           " + "secret found: " + level_changer.score_secret + "\n\n";
			
			// Only the label is written here, followed by blank lines.
			guiText.text += "                           " + "final score: " + "\n\n\n\n\n";
		
		}
	
	}
	
	/// <summary>
	/// Sets time_a_plus for the named level, then derives the other thresholds from it. An
	/// unmatched name keeps the initial time_a_plus of 40. For level_104, time_a_plus is 70, so
	/// time_a is 87.5 and time_b is 140.
	/// </summary>
	public void set_level_data(){
		
		// At most one branch matches. Every branch sets deaths_a_plus to 0, so the levels differ
		// only in their time limit.
		if(current_level == "level_101"){
	
			time_a_plus		= 45;
			deaths_a_plus	= 0;
					
		
		}else if(current_level == "level_102b"){
			
			time_a_plus		= 30;
			deaths_a_plus	= 0;
		}else if(current_level == "level_111"){
	
			time_a_plus		= 50;
			deaths_a_plus	= 0;
		
		}else if(current_level == "level_104"){
			
			time_a_plus		= 70;
			deaths_a_plus	= 0;
	
		}else if(current_level == "level_106"){
			
			time_a_plus		= 25;
			deaths_a_plus	= 0;
	
		}else if(current_level == "level_107"){
			
			time_a_plus		= 20;
			deaths_a_plus	= 0;
	
		}else if(current_level == "level_108"){
			
			time_a_plus		= 45;
			deaths_a_plus	= 0;
	
		}else if(current_level == "level_107b"){
			
			time_a_plus		= 55;
			deaths_a_plus	= 0;
		
		}else if(current_level == "level_109"){
			
			time_a_plus		= 120;
			deaths_a_plus	= 0;
	
		}else if(current_level == "level_113"){
			
			time_a_plus		= 85;
			deaths_a_plus	= 0;

		}else if(current_level == "level_110"){

			time_a_plus		= 135;
			deaths_a_plus	= 0;
					
		
		}else if(current_level == "level_114"){
			
			time_a_plus		= 50;
			deaths_a_plus	= 0;
		}else if(current_level == "level_115"){
	
			time_a_plus		= 45;
			deaths_a_plus	= 0;
		
		}else if(current_level == "level_112"){
			
			time_a_plus		= 35;
			deaths_a_plus	= 0;
	
		}else if(current_level == "level_202"){	
			
			time_a_plus		= 60;
			deaths_a_plus	= 0;

		}else if(current_level == "level_203"){	
			
			time_a_plus		= 20;
			deaths_a_plus	= 0;			
			
		}else if(current_level == "level_201"){	
			
			time_a_plus		= 35;
			deaths_a_plus	= 0;
			
		}else if(current_level == "level_205"){	
			
			time_a_plus		= 25;
			deaths_a_plus	= 0;
			
		}else if(current_level == "level_204"){	
			
			time_a_plus		= 60;
			deaths_a_plus	= 0;
			
		}else if(current_level == "level_206"){	
			
			time_a_plus		= 60;
			deaths_a_plus	= 0;
			
		}else if(current_level == "level_208"){	
			
			time_a_plus		= 35;
			deaths_a_plus	= 0;
			
		}else if(current_level == "level_210"){	
			
			time_a_plus		= 40;
			deaths_a_plus	= 0;
			
		}else if(current_level == "level_207"){	
			
			time_a_plus		= 25;
			deaths_a_plus	= 0;
			
		}else if(current_level == "level_209"){	
			
			time_a_plus		= 25;
			deaths_a_plus	= 0;
			
		}else if(current_level == "level_212"){	
			
			time_a_plus		= 70;
			deaths_a_plus	= 0;
			
		}else if(current_level == "level_215"){	
			
			time_a_plus		= 50;
			deaths_a_plus	= 0;
			
		}else if(current_level == "level_211"){	
			
			time_a_plus		= 80;
			deaths_a_plus	= 0;
						
		}else if(current_level == "level_214"){	
			
			time_a_plus		= 90;
			deaths_a_plus	= 0;
			
		}else if(current_level == "level_213"){	
			
			time_a_plus		= 65;
			deaths_a_plus	= 0;
			
		}else if(current_level == "level_216"){	
			
			time_a_plus		= 20;
			deaths_a_plus	= 0;
			
		}

		// A run earns the middle time bonus up to 25% over the top limit, and the lowest bonus up
		// to double it. With 40, that gives 50 and 80.
		time_a				= time_a_plus * 1.25f;
		time_b				= time_a_plus * 2;
		// One death is still allowed for the middle deaths bonus.
		deaths_a			= deaths_a_plus + 1;
		// Adds to the current value, giving 5 from the initial 2 after a single call.
		deaths_b			+= 3;
		
	}
	
	/// <summary>
	/// Adds four parts to completion. Time gives 35, 25 or 15 against time_a_plus, time_a or
	/// time_b. Deaths give 35, 20 or 10 against the three death limits. Fragments give up to 35,
	/// and a secret found gives 25. Worse results in time, deaths or fragments add 0. The raw
	/// maximum is 130, clamped to 100. Example: time within time_a_plus 35, one death 20, 3 of 4
	/// fragments 15, secret 25 makes 95, an A plus.
	/// </summary>
	public void score_calculation(){
		
		// OnGUI calls this on every pass. This flag keeps the points from being added more than
		// once per run.
		if(calculation_complete == false){
			
			// calculate time
			
			if(level_changer.display_time <= time_a_plus)
			
			completion += 35;
		
			else if(level_changer.display_time <= time_a)
			
			completion += 25;
			
			else if(level_changer.display_time <= time_b)
			
			completion += 15;
		
	
			// calculate deaths
		
			if(level_changer.death_counter <= deaths_a_plus)
			
			completion += 35;
		
			else if(level_changer.death_counter <= deaths_a)
			
			completion += 20;
		
			else if(level_changer.death_counter <= deaths_b)
		
			completion += 10;
		
			
			// calculate fragments	
			
			if(point_display_bonus.all_mini_fragments != 0){
				
				// Percentage of fragments found. Only exactly 100 earns 35, then 75+ gives 15, 50+
				// gives 10 and 25+ gives 5; below 25 adds nothing, and 3 of 4 gives 75, so 15.
				// When the level has no fragments, the else branch grants the full 35 and avoids
				// dividing by zero.
				if(level_changer.actual_bonus_score * 100 / point_display_bonus.all_mini_fragments == 100)
		
					completion += 35;
		
					else if(level_changer.actual_bonus_score * 100 / point_display_bonus.all_mini_fragments >= 75)
			
						completion += 15;
			
						else if(level_changer.actual_bonus_score * 100 / point_display_bonus.all_mini_fragments >= 50)
			
							completion += 10;
			
							else if(level_changer.actual_bonus_score * 100 / point_display_bonus.all_mini_fragments >= 25)
			
							completion += 5;
						
			
			}else
				
				completion += 35;
		
			
			// caclculate score secret
		
			if(level_changer.score_secret == "yes")
			
				completion += 25;
				
			
			
			// calculate final score
			
			if(completion >= 90)
				
				level_aced_achievement();
			
			// The aced check above reads the sum before clamping, so a raw 130 still counts. After
			// this clamp, the stored progress never exceeds 100.
			if(completion >= 100)
		
				completion = 100;
				
			// Runs after the clamp, so the per-level record and overall average use the capped
			// score.
			level_progress_achievement();
				
			// Set last, so the whole calculation, including the PlayerPrefs writes and stat
			// submissions, happens once per instance.
			calculation_complete = true;
				
		
		}
		

	}
	
	/// <summary>
	/// Marks current_level as aced in PlayerPrefs, then recounts aced levels across all 30 keys. It
	/// submits the count and checks milestone trophies at 1, 10, 20 and 30.
	/// </summary>
	public void level_aced_achievement(){
		
		// Only the matching level's key is set to 1. Aceing a level again writes the same 1, so
		// the count doesn't grow.
		if(current_level == "level_101")
		
			PlayerPrefs.SetInt("level_101_aced", 1);
		
			else if(current_level == "level_102b")
		
			PlayerPrefs.SetInt("level_102b_aced", 1);
			
			else if(current_level == "level_111")
		
			PlayerPrefs.SetInt("level_111_aced", 1);
		
			else if(current_level == "level_104")
		
			PlayerPrefs.SetInt("level_104_aced", 1);
			
			else if(current_level == "level_106")
		
			PlayerPrefs.SetInt("level_106_aced", 1);
			
			else if(current_level == "level_107")
		
			PlayerPrefs.SetInt("level_107_aced", 1);
			
			else if(current_level == "level_108")
		
			PlayerPrefs.SetInt("level_108_aced", 1);
			
			else if(current_level == "level_107b")
		
			PlayerPrefs.SetInt("level_107b_aced", 1);
			
			else if(current_level == "level_109")
		
			PlayerPrefs.SetInt("level_109_aced", 1);
			
			else if(current_level == "level_113")
		
			PlayerPrefs.SetInt("level_113_aced", 1);
			
			else if(current_level == "level_110")
		
			PlayerPrefs.SetInt("level_110_aced", 1);
			
			else if(current_level == "level_114")
		
			PlayerPrefs.SetInt("level_114_aced", 1);
			
			else if(current_level == "level_115")
		
			PlayerPrefs.SetInt("level_115_aced", 1);
			
			else if(current_level == "level_112")
		
			PlayerPrefs.SetInt("level_112_aced", 1);
			
			// Starts a separate if chain for the 200-series names. It is checked even after a
			// 100-series match, but it cannot match the same name.
			if(current_level == "level_202")
		
			PlayerPrefs.SetInt("level_202_aced", 1);
		
			else if(current_level == "level_203")
		
			PlayerPrefs.SetInt("level_203_aced", 1);
			
			else if(current_level == "level_201")
		
			PlayerPrefs.SetInt("level_201_aced", 1);
		
			else if(current_level == "level_205")
		
			PlayerPrefs.SetInt("level_205_aced", 1);
			
			else if(current_level == "level_204")
		
			PlayerPrefs.SetInt("level_204_aced", 1);
			
			else if(current_level == "level_206")
		
			PlayerPrefs.SetInt("level_206_aced", 1);
			
			else if(current_level == "level_208")
		
			PlayerPrefs.SetInt("level_208_aced", 1);
			
			else if(current_level == "level_210")
		
			PlayerPrefs.SetInt("level_210_aced", 1);
			
			else if(current_level == "level_207")
		
			PlayerPrefs.SetInt("level_207_aced", 1);
			
			else if(current_level == "level_209")
		
			PlayerPrefs.SetInt("level_209_aced", 1);
			
			else if(current_level == "level_212")
		
			PlayerPrefs.SetInt("level_212_aced", 1);
			
			else if(current_level == "level_215")
		
			PlayerPrefs.SetInt("level_215_aced", 1);
			
			else if(current_level == "level_211")
		
			PlayerPrefs.SetInt("level_211_aced", 1);
			
			else if(current_level == "level_214")
		
			PlayerPrefs.SetInt("level_214_aced", 1);
			
			else if(current_level == "level_213")
		
			PlayerPrefs.SetInt("level_213_aced", 1);
			
			else if(current_level == "level_216")
		
			PlayerPrefs.SetInt("level_216_aced", 1);
			
		
		// Sums 30 flags. PlayerPrefs.GetInt returns 0 for a key never set, so the count runs from
		// 0 to 30.
		int aced_count = PlayerPrefs.GetInt("level_101_aced") +
		
			PlayerPrefs.GetInt("level_102b_aced") +
		
			PlayerPrefs.GetInt("level_111_aced") +
		
			PlayerPrefs.GetInt("level_104_aced") +
		
			PlayerPrefs.GetInt("level_106_aced") +
		
			PlayerPrefs.GetInt("level_107_aced") +
		
			PlayerPrefs.GetInt("level_108_aced") +
		
			PlayerPrefs.GetInt("level_107b_aced") +
		
			PlayerPrefs.GetInt("level_109_aced") +
		
			PlayerPrefs.GetInt("level_113_aced") +
		
			PlayerPrefs.GetInt("level_110_aced") +
		
			PlayerPrefs.GetInt("level_114_aced") +
			
			PlayerPrefs.GetInt("level_115_aced") +
			
			PlayerPrefs.GetInt("level_112_aced") +
			
			PlayerPrefs.GetInt("level_202_aced") +
		
			PlayerPrefs.GetInt("level_203_aced") +
		
			PlayerPrefs.GetInt("level_201_aced") +
		
			PlayerPrefs.GetInt("level_205_aced") +
		
			PlayerPrefs.GetInt("level_204_aced") +
		
			PlayerPrefs.GetInt("level_206_aced") +
		
			PlayerPrefs.GetInt("level_208_aced") +
		
			PlayerPrefs.GetInt("level_210_aced") +
		
			PlayerPrefs.GetInt("level_207_aced") +
		
			PlayerPrefs.GetInt("level_209_aced") +
		
			PlayerPrefs.GetInt("level_212_aced") +
		
			PlayerPrefs.GetInt("level_215_aced") +
			
			PlayerPrefs.GetInt("level_211_aced") +
			
			PlayerPrefs.GetInt("level_214_aced") +
			
			PlayerPrefs.GetInt("level_213_aced") +
			
			PlayerPrefs.GetInt("level_216_aced");
			
		
			
		// Saves the recount, so it reflects every level aced so far, not just this run.
		PlayerPrefs.SetInt("pref_player_level_aced", aced_count);
		
		// Passes the stat name and count to the hosting page's kongregate.stats.submit function.
		Application.ExternalCall ("kongregate.stats.submit", "level_aced", aced_count);
		
		
		// Milestones use equality. Each call can raise the count by at most one, so each value is
		// met when first reached, and the achievement flag blocks repeats.
		if(aced_count == 30)
		
			if(PlayerPrefs.GetInt("pref_achievement_08") == 0){
					
				// Setting the flag first means a later visit at the same count neither unlocks the
				// trophy again nor resubmits.
				PlayerPrefs.SetInt("pref_achievement_08", 1);
				
				// OnGUI reads this static to draw the trophy icon on this score screen.
				trophy_unlocked = true;

				Application.ExternalCall ("kongregate.stats.submit", "aced_all_level", 1);
					
			}
			
		if(aced_count == 20)
		
			if(PlayerPrefs.GetInt("pref_achievement_07") == 0){
					
				PlayerPrefs.SetInt("pref_achievement_07", 1);
				
				trophy_unlocked = true;
				
				Application.ExternalCall ("kongregate.stats.submit", "aced_20_level", 1);
					
			}
			
		if(aced_count == 10)
		
			if(PlayerPrefs.GetInt("pref_achievement_06") == 0){
					
				PlayerPrefs.SetInt("pref_achievement_06", 1);
				
				trophy_unlocked = true;
					
				Application.ExternalCall ("kongregate.stats.submit", "aced_10_level", 1);
				
			}
			
		// Uses >= rather than ==, so a player who already has aced levels but no flag still gets
		// this first-ace trophy once.
		if(aced_count >= 1)
		
			if(PlayerPrefs.GetInt("pref_achievement_05") == 0){
					
				PlayerPrefs.SetInt("pref_achievement_05", 1);
				
				trophy_unlocked = true;
					
				Application.ExternalCall ("kongregate.stats.submit", "aced_01_level", 1);
				
			}
		
	}

	/// <summary>
	/// Keeps the best completion per level, then averages all 30 records into overall progress. It
	/// detects a rank-up by tens, stores and submits a rank name, and recounts trophies.
	/// </summary>
	public void level_progress_achievement(){
		
		if(current_level == "level_101"){
		
			// Keeps the higher score. On the first visit GetInt returns 0, so any completion is
			// stored, and a tie rewrites the same value.
			if(PlayerPrefs.GetInt("level_101_progress") <= completion)
		
				PlayerPrefs.SetInt("level_101_progress", completion);
				
		}else if(current_level == "level_102b"){
					
			if(PlayerPrefs.GetInt("level_102b_progress") <= completion)
		
				PlayerPrefs.SetInt("level_102b_progress", completion);
				
		}else if(current_level == "level_111"){
		
			if(PlayerPrefs.GetInt("level_111_progress") <= completion)
		
				PlayerPrefs.SetInt("level_111_progress", completion);
				
		}else if(current_level == "level_104"){
		
			if(PlayerPrefs.GetInt("level_104_progress") <= completion)
		
				PlayerPrefs.SetInt("level_104_progress", completion);
				
		}else if(current_level == "level_106"){
		
			if(PlayerPrefs.GetInt("level_106_progress") <= completion)
		
				PlayerPrefs.SetInt("level_106_progress", completion);
				
		}else if(current_level == "level_107"){
		
			if(PlayerPrefs.GetInt("level_107_progress") <= completion)
		
				PlayerPrefs.SetInt("level_107_progress", completion);
				
		}else if(current_level == "level_108"){
		
			if(PlayerPrefs.GetInt("level_108_progress") <= completion)
		
				PlayerPrefs.SetInt("level_108_progress", completion);
				
		}else if(current_level == "level_107b"){
		
			if(PlayerPrefs.GetInt("level_107b_progress") <= completion)
		
				PlayerPrefs.SetInt("level_107b_progress", completion);
				
		}else if(current_level == "level_109"){
		
			if(PlayerPrefs.GetInt("level_109_progress") <= completion)
		
				PlayerPrefs.SetInt("level_109_progress", completion);
				
		}else if(current_level == "level_113"){
		
			if(PlayerPrefs.GetInt("level_113_progress") <= completion)
		
				PlayerPrefs.SetInt("level_113_progress", completion);
				
		}else if(current_level == "level_110"){
		
			if(PlayerPrefs.GetInt("level_110_progress") <= completion)
		
				PlayerPrefs.SetInt("level_110_progress", completion);
				
		}else if(current_level == "level_114"){
		
			if(PlayerPrefs.GetInt("level_114_progress") <= completion)
		
				PlayerPrefs.SetInt("level_114_progress", completion);
				
		}else if(current_level == "level_115"){
		
			if(PlayerPrefs.GetInt("level_115_progress") <= completion)
					
				PlayerPrefs.SetInt("level_115_progress", completion);
			
		}else if(current_level == "level_112"){
		
			if(PlayerPrefs.GetInt("level_112_progress") <= completion)
					
				PlayerPrefs.SetInt("level_112_progress", completion);	
			
		}else if(current_level == "level_202"){
		
			if(PlayerPrefs.GetInt("level_202_progress") <= completion)
		
				PlayerPrefs.SetInt("level_202_progress", completion);
				
		}else if(current_level == "level_203"){
					
			if(PlayerPrefs.GetInt("level_203_progress") <= completion)
		
				PlayerPrefs.SetInt("level_203_progress", completion);
				
		}else if(current_level == "level_201"){
		
			if(PlayerPrefs.GetInt("level_201_progress") <= completion)
		
				PlayerPrefs.SetInt("level_201_progress", completion);
				
		}else if(current_level == "level_205"){
		
			if(PlayerPrefs.GetInt("level_205_progress") <= completion)
		
				PlayerPrefs.SetInt("level_205_progress", completion);
				
		}else if(current_level == "level_204"){
		
			if(PlayerPrefs.GetInt("level_204_progress") <= completion)
		
				PlayerPrefs.SetInt("level_204_progress", completion);
				
		}else if(current_level == "level_206"){
		
			if(PlayerPrefs.GetInt("level_206_progress") <= completion)
		
				PlayerPrefs.SetInt("level_206_progress", completion);
				
		}else if(current_level == "level_208"){
		
			if(PlayerPrefs.GetInt("level_208_progress") <= completion)
		
				PlayerPrefs.SetInt("level_208_progress", completion);
				
		}else if(current_level == "level_210"){
		
			if(PlayerPrefs.GetInt("level_210_progress") <= completion)
		
				PlayerPrefs.SetInt("level_210_progress", completion);
				
		}else if(current_level == "level_207"){
		
			if(PlayerPrefs.GetInt("level_207_progress") <= completion)
		
				PlayerPrefs.SetInt("level_207_progress", completion);
				
		}else if(current_level == "level_209"){
		
			if(PlayerPrefs.GetInt("level_209_progress") <= completion)
		
				PlayerPrefs.SetInt("level_209_progress", completion);
				
		}else if(current_level == "level_212"){
		
			if(PlayerPrefs.GetInt("level_212_progress") <= completion)
		
				PlayerPrefs.SetInt("level_212_progress", completion);
				
		}else if(current_level == "level_215"){
		
			if(PlayerPrefs.GetInt("level_215_progress") <= completion)
		
				PlayerPrefs.SetInt("level_215_progress", completion);
				
		}else if(current_level == "level_211"){
		
			if(PlayerPrefs.GetInt("level_211_progress") <= completion)
		
				PlayerPrefs.SetInt("level_211_progress", completion);
				
		}else if(current_level == "level_214"){
		
			if(PlayerPrefs.GetInt("level_214_progress") <= completion)
		
				PlayerPrefs.SetInt("level_214_progress", completion);
				
		}else if(current_level == "level_213"){
		
			if(PlayerPrefs.GetInt("level_213_progress") <= completion)
		
				PlayerPrefs.SetInt("level_213_progress", completion);
				
		}else if(current_level == "level_216"){
					
			if(PlayerPrefs.GetInt("level_216_progress") <= completion)
					
				PlayerPrefs.SetInt("level_216_progress", completion);	
			
		}
			
			
		// Levels never played read as 0, so the sum runs from 0 to 3000.
		total_progress_combined = PlayerPrefs.GetInt("level_101_progress") + 
			PlayerPrefs.GetInt("level_102b_progress") +
			PlayerPrefs.GetInt("level_111_progress") +
			PlayerPrefs.GetInt("level_104_progress") +
			PlayerPrefs.GetInt("level_106_progress") +
			PlayerPrefs.GetInt("level_107_progress") +
			PlayerPrefs.GetInt("level_108_progress") +
			PlayerPrefs.GetInt("level_107b_progress") +
			PlayerPrefs.GetInt("level_109_progress") +
			PlayerPrefs.GetInt("level_113_progress") +
			PlayerPrefs.GetInt("level_110_progress") +
			PlayerPrefs.GetInt("level_114_progress") +
			PlayerPrefs.GetInt("level_115_progress") +
			PlayerPrefs.GetInt("level_112_progress") +
			
			PlayerPrefs.GetInt("level_202_progress") +
			PlayerPrefs.GetInt("level_203_progress") +
			PlayerPrefs.GetInt("level_201_progress") +
			PlayerPrefs.GetInt("level_205_progress") +
			PlayerPrefs.GetInt("level_204_progress") +
			PlayerPrefs.GetInt("level_206_progress") +
			PlayerPrefs.GetInt("level_208_progress") +
			PlayerPrefs.GetInt("level_210_progress") +
			PlayerPrefs.GetInt("level_207_progress") +
			PlayerPrefs.GetInt("level_209_progress") +
			PlayerPrefs.GetInt("level_212_progress") +
			PlayerPrefs.GetInt("level_215_progress") +
			PlayerPrefs.GetInt("level_211_progress") +
			PlayerPrefs.GetInt("level_214_progress") +
			PlayerPrefs.GetInt("level_213_progress") +
			PlayerPrefs.GetInt("level_216_progress");
			
		
		// Averages over all 30 levels, not just the ones played. Mathf.Round sends a .5 to the
		// even number, so 1545 / 30 = 51.5 becomes 52.
		total_progress_combined = Mathf.Round(total_progress_combined / 30);
			
		// Caps the value at 100 even if stored records were changed to exceed it.
		if(total_progress_combined >= 100)
			
			total_progress_combined = 100;
				
			
			
		// Must be read before the new value is written, or the rank-up check below would compare
		// the new progress with itself.
		int old_progress = PlayerPrefs.GetInt("pref_player_progress");
		PlayerPrefs.SetInt("pref_player_progress", (int)total_progress_combined);
			
		// Submits the float average as the progress stat.
		Application.ExternalCall ("kongregate.stats.submit", "progress", total_progress_combined);
		
		
		// player rank
		
		if(PlayerPrefs.GetInt("pref_player_progress") / 10 > old_progress / 10){
			
				
			// A rank-up means the tens digit rose. Going from 38 to 41 compares 3 with 4 and sets
			// the flag, while 41 to 49 does not.
			rank_up = true;
		
		}
		
			
			
		// Each ten-point band stores a rank name and submits a matching rank stat. Only exactly
		// 100 reaches the top band.
		if(PlayerPrefs.GetInt("pref_player_progress") == 100){		
			
			
			PlayerPrefs.SetString("pref_player_rank", "shakes-sphere");
			
			Application.ExternalCall ("kongregate.stats.submit", "rank_10", 1);			
			
				
		}else if(PlayerPrefs.GetInt("pref_player_progress") >= 90){
				
				
			PlayerPrefs.SetString("pref_player_rank", "metal sphere solid");
			
			Application.ExternalCall ("kongregate.stats.submit", "rank_09", 1);		
			
		
		}else if(PlayerPrefs.GetInt("pref_player_progress") >= 80){
				
				
			PlayerPrefs.SetString("pref_player_rank", "canni-ball");
	
			Application.ExternalCall ("kongregate.stats.submit", "rank_08", 1);			
		
		
		}else if(PlayerPrefs.GetInt("pref_player_progress") >= 70){
				
				
			PlayerPrefs.SetString("pref_player_rank", "ballista");
	
			Application.ExternalCall ("kongregate.stats.submit", "rank_07", 1);			
		
		
		}else if(PlayerPrefs.GetInt("pref_player_progress") >= 60){
						
			PlayerPrefs.SetString("pref_player_rank", "unstoppaball");
	
			Application.ExternalCall ("kongregate.stats.submit", "rank_06", 1);			
		
		}else if(PlayerPrefs.GetInt("pref_player_progress") >= 50){
						
			PlayerPrefs.SetString("pref_player_rank", "incrediball");
			
			Application.ExternalCall ("kongregate.stats.submit", "rank_05", 1);			
		
		}else if(PlayerPrefs.GetInt("pref_player_progress") >= 40){	
		
			PlayerPrefs.SetString("pref_player_rank", "unbreakaball");
			
			Application.ExternalCall ("kongregate.stats.submit", "rank_04", 1);			
		
		}else if(PlayerPrefs.GetInt("pref_player_progress") >= 30){
		
			PlayerPrefs.SetString("pref_player_rank", "invisiball");
			
			Application.ExternalCall ("kongregate.stats.submit", "rank_03", 1);			
		
		}else if(PlayerPrefs.GetInt("pref_player_progress") >= 20){
		
			PlayerPrefs.SetString("pref_player_rank", "responsiball");
			
			Application.ExternalCall ("kongregate.stats.submit", "rank_02", 1);			
		
		}else if(PlayerPrefs.GetInt("pref_player_progress") >= 10){
		
			PlayerPrefs.SetString("pref_player_rank", "dependaball");
			
			Application.ExternalCall ("kongregate.stats.submit", "rank_01", 1);			
		
		}else if(PlayerPrefs.GetInt("pref_player_progress") >= 0){
		
			// Below 10, a rank name is stored but no rank stat is submitted.
			PlayerPrefs.SetString("pref_player_rank", "horriball");			
		
		}

		// Counts the eight achievement flags. Each is 0 or 1 when set by the code shown, so the
		// count is 0 to 8.
		PlayerPrefs.SetInt("trophy_count", PlayerPrefs.GetInt("pref_achievement_01")
					+ PlayerPrefs.GetInt("pref_achievement_02") 
					+ PlayerPrefs.GetInt("pref_achievement_03")
					+ PlayerPrefs.GetInt("pref_achievement_04")
					+ PlayerPrefs.GetInt("pref_achievement_05")
					+ PlayerPrefs.GetInt("pref_achievement_06")
					+ PlayerPrefs.GetInt("pref_achievement_07")
					+ PlayerPrefs.GetInt("pref_achievement_08"));
		
		// Reads the value back from PlayerPrefs to submit the count just stored.
		Application.ExternalCall ("kongregate.stats.submit", "trophy_count", PlayerPrefs.GetInt("trophy_count"));
		
		
	}
	
	
}

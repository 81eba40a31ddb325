/*
 * Runs one level's exit point. At scene start it marks the level as played and counts the fragment
 * children to set the points needed. After short coroutine waits it resets the shared static
 * score, star and death counters. Each frame it spawns a one-time ring effect once enough points
 * are collected, handles the Escape and R keys, and loads the next level whenever the static
 * change_level flag is true. When the player touches the trigger with every point collected,
 * change_level_prep freezes the timer, shows the score displays and saves progress. It then runs
 * the achievement methods, which rebuild totals by summing per-level keys in the PreviewLabs
 * PlayerPrefs store and flush it.
 */
using UnityEngine;
using System.Collections;

public class level_changer : MonoBehaviour {
	public string current_level = "level_101"; //Name of current level
	public string next_level = "base_level_2"; //Name of level to load
	public float time_delay = 2; //Wait time before scene changes
	public GameObject particle_effect;
	public Transform finish_effect;
	public GameObject text_3d;
	/// <summary>
	/// Static, so it is shared by every script that reads level_changer.final_score and keeps its
	/// value across scene loads until Start overwrites it.
	/// </summary>
	public static int final_score; //Player has to collect all points of the level in order to complete it
	public Transform fragments;
	/// <summary>
	/// Compared against final_score in Update and change_level_prep; reset to 0 in Start after its
	/// first wait and again in change_level_exe.
	/// </summary>
	public static int actual_score; //Current collected points
	public static int actual_bonus_score; //Current collected bonus points
	/// <summary>
	/// Three or more marks the level as aced, and the value itself is what
	/// level_progress_achievement stores as this level's progress.
	/// </summary>
	public static int star_score; //Amount of collected stars
	public static int death_counter; //Counter for player deaths
	/// <summary>
	/// Polled every Update and checked once more at the end of change_level_prep; change_level_exe
	/// clears it before loading so the load is requested only once.
	/// </summary>
	public static bool change_level; //Determines if level changer execution is necessary 
	/// <summary>
	/// Played once on completion through this object's audio component, and only when
	/// sound_source.music_on is true.
	/// </summary>
	public AudioClip sound_effect;

	/// <summary>
	/// Seconds accumulated in FixedUpdate while the level is incomplete; not static, so each new
	/// instance starts from 0.
	/// </summary>
	private float time_count;
	public static float display_time; //Elapsed level time shown to the player
	public static bool level_complete; //Level complete
	/// <summary>
	/// Reset to "no" in Start; nothing else in this class reads it.
	/// </summary>
	public static string score_secret = "no";
	
	public GameObject level_end_ring_effect;
	private bool particle_ring_activated; //Makes sure, that ring particle effect is only instantiated once
	/// <summary>
	/// Starts false, so Update cannot spawn the ring until Start has waited 0.1 seconds and cleared
	/// the static scores left over from the previous scene.
	/// </summary>
	private bool particle_ring_reload_delay; //Removes unused particle rings before new spawn
		
	/// <summary>
	/// Runs as a coroutine in three timed stages: totals at once, the counter reset after 0.1
	/// seconds, and the release of the restart lock about 2.1 seconds after the scene begins.
	/// </summary>
	IEnumerator Start () {
		PreviewLabs.PlayerPrefs.SetInt (current_level, 1); //Mark as played

		PreviewLabs.PlayerPrefs.Flush();

		// Each child of fragments counts as one point; with 25 children the player must reach
		// actual_score 25 before the exit accepts them.
		final_score = fragments.transform.childCount; //Determine total amount points of the level
		point_display.all_fragments = final_score; //Totals shown by the point displays
		point_display_old.all_fragments = final_score;
		// Counts only the pickup_mini_fragment objects that are active when the scene starts.
		point_display_bonus.all_mini_fragments = FindObjectsOfType(typeof(pickup_mini_fragment)).Length;
		
		yield return new WaitForSeconds (0.1f);

		// Statics keep their old values across scene loads, so these resets are what start the
		// level from zero; they run after the totals above are already set.
		actual_score = 0; //Reset actual level progress
		level_complete = false; //Level not complete
		// Setting this true is what first allows Update to consider spawning the ring.
		particle_ring_reload_delay = true; //Removes unused particle rings before new spawn
		particle_ring_activated = false; //Make sure, that ring particle effect is only instantiated once
		score_secret = "no";
		death_counter = 0; //Reset death counter
		
		//level unload
		actual_score = 0;
		actual_bonus_score = 0;
		star_score = 0;
		
		yield return new WaitForSeconds (2);
		
		// Clearing this flag re-enables the R restart key in Update; pressing R sets it to 1, so
		// restarts stay blocked until the reloaded scene reaches this point again.
		PreviewLabs.PlayerPrefs.SetInt("pref_current_level_load_external", 0);
		PreviewLabs.PlayerPrefs.Flush();
	}
	
	void Update () {
		
		// With final_score 25 the ring spawns on the first frame actual_score reaches 25;
		// particle_ring_activated then stays true for the rest of the scene, so no second ring
		// appears.
		if (actual_score >= final_score && particle_ring_activated == false && particle_ring_reload_delay) //Make sure, that ring particle effect is only instantiated once
		{
			particle_ring_activated = true;
			Instantiate(level_end_ring_effect, transform.position, Quaternion.identity);
		}
		
		// Runs the load on any frame the static flag is true, including after change_level_prep
		// returned without loading.
		if (change_level) change_level_exe ();

		if (Input.GetKey(KeyCode.Escape)) //Back to main menu
		{
			// Sets the main menu load flag and flushes it before the scene switch.
			PreviewLabs.PlayerPrefs.SetInt("pref_main_menu_load_external", 1);
			PreviewLabs.PlayerPrefs.Flush();
			
			Application.LoadLevel("main_menu");
		}
		
		// GetKey is true on every frame the key is held, so the load flag check is what stops
		// repeated restarts while R stays pressed.
		if (Input.GetKey(KeyCode.R) && PreviewLabs.PlayerPrefs.GetInt("pref_current_level_load_external") == 0) //Restart level
		{
			PreviewLabs.PlayerPrefs.SetInt("pref_current_level_load_external", 1);
			PreviewLabs.PlayerPrefs.Flush();
			
			Application.LoadLevel(current_level);
		}
	}

	void FixedUpdate ()
	{
		// Inside FixedUpdate, Time.deltaTime gives the fixed step, so the timer counts physics
		// steps in seconds and stops once level_complete turns true.
		if (level_complete == false) //Level progress
			time_count += Time.deltaTime;
		
		// Rounds to whole seconds and adds half a second: 12.4 elapsed seconds show as 12.5, and
		// 12.6 show as 13.5.
		display_time=(Mathf.Round(time_count))+0.5f;
	}
	
	void OnTriggerEnter (Collider other) {
		// Needs a trigger collider on this object; only objects tagged Player start the exit
		// check.
		if(other.CompareTag("Player")) //Determine if the player object collided with the level exit
			change_level_prep();
	}
	
	/// <summary>
	/// Does nothing until all points are collected, so touching the exit early leaves the level
	/// running. On success the order is display state, sound, saved progress, achievements, then
	/// the optional load.
	/// </summary>
	public virtual void change_level_prep () {//Checks if the player has cleared the level
		if(actual_score >= final_score)
		{
			// Stops the FixedUpdate timer, which freezes display_time at its current value.
			level_complete = true; //Level complete
			// FindObjectsOfType returns only active objects, so a display that is inactive at this
			// moment is not switched on.
			foreach (level_changer_score_display display in FindObjectsOfType(typeof(level_changer_score_display))) display.activated = true; //Show the score displays
			foreach (level_changer_score_display_02 display in FindObjectsOfType(typeof(level_changer_score_display_02))) display.activated = true;
			foreach (level_changer_score_display_03 display in FindObjectsOfType(typeof(level_changer_score_display_03))) display.activated = true;
			// State 12 of the menu GUI is the level complete screen.
			main_menu_gui.state = 12; //Show level complete screen
			player_ball.level_compl = 1; //Player flying out of the level animation origin
			player_ball_double.level_compl = 1;
			player_ball_shadow.level_compl = 1;
			
			if(sound_source.music_on)
				audio.PlayOneShot(sound_effect);
			
			//Unload and progress information
			PreviewLabs.PlayerPrefs.SetString("pref_last_level", next_level);
			// Marks the next level as played and saves it before any load is requested.
			PreviewLabs.PlayerPrefs.SetInt(next_level, 1); //Mark as played
			PreviewLabs.PlayerPrefs.Flush();
			
			//Achievement information
			level_complete_achievement();
			// Runs before the aced check, so the best star count for this level is stored whether
			// or not the level is aced.
			level_progress_achievement();
			
			// Three or more stars count as aced; a clear with 2 stars stores progress only.
			if(star_score>=3) //Record if level is cleared with 3 stars
				level_aced_achievement();
			
			// Loads at once only if change_level is already true; otherwise Update loads on the
			// first frame the flag becomes true.
			if (change_level) change_level_exe (); //Score level + achievements, load next level
		}
	}
	
	public virtual void change_level_exe () { //Load next level
		// Cleared before loading so that Update does not request the load again on later frames.
		change_level = false;
		Application.LoadLevel(next_level);
		
		//level unload
		actual_score = 0;
		// The static counters are zeroed here because statics survive the scene change;
		// actual_bonus_score is only reset in Start.
		star_score = 0;
	}
	
	public virtual void level_complete_achievement () {
		// Only these two level names grant a chapter achievement; any other name skips both
		// branches but still flushes.
		if(current_level == "level_112") {
			PreviewLabs.PlayerPrefs.SetInt("pref_achievement_01", 1);
			
			// Application.ExternalCall invokes the named function in the hosting web page, passing
			// the stat name and the value 1.
			Application.ExternalCall("kongregate.stats.submit", "chapter_01", 1); //Submit to Kongregate
			main_menu_gui.achievement_unlocked = true; //Show achievement unlocked message
		}
		
		else if(current_level == "level_216") {
			PreviewLabs.PlayerPrefs.SetInt("pref_achievement_02", 1);
			
			Application.ExternalCall("kongregate.stats.submit", "chapter_02", 1);
			main_menu_gui.achievement_unlocked = true;
		}
		
		PreviewLabs.PlayerPrefs.Flush();
	}
	
	/// <summary>
	/// Sets the aced flag for current_level, recounts all aced flags and unlocks at most one tier
	/// of the aced achievements per call.
	/// </summary>
	public virtual void level_aced_achievement () {
		//chapter 1
		if(current_level == "level_101")
			PreviewLabs.PlayerPrefs.SetInt("level_101_aced", 1);
		
		else if(current_level == "level_102b")
			PreviewLabs.PlayerPrefs.SetInt("level_102b_aced", 1);
		
		else if(current_level == "level_111")
			PreviewLabs.PlayerPrefs.SetInt("level_111_aced", 1);
		
		else if(current_level == "level_104")
			PreviewLabs.PlayerPrefs.SetInt("level_104_aced", 1);
		
		else if(current_level == "level_106")
			PreviewLabs.PlayerPrefs.SetInt("level_106_aced", 1);
		
		else if(current_level == "level_107")
			PreviewLabs.PlayerPrefs.SetInt("level_107_aced", 1);
		
		else if(current_level == "level_108")
			PreviewLabs.PlayerPrefs.SetInt("level_108_aced", 1);
		
		else if(current_level == "level_107b")
			PreviewLabs.PlayerPrefs.SetInt("level_107b_aced", 1);
		
		else if(current_level == "level_109")
			PreviewLabs.PlayerPrefs.SetInt("level_109_aced", 1);
		
		else if(current_level == "level_113")
			PreviewLabs.PlayerPrefs.SetInt("level_113_aced", 1);
		
		else if(current_level == "level_110")
			PreviewLabs.PlayerPrefs.SetInt("level_110_aced", 1);
		
		else if(current_level == "level_114")
			PreviewLabs.PlayerPrefs.SetInt("level_114_aced", 1);
		
		else if(current_level == "level_115")
			PreviewLabs.PlayerPrefs.SetInt("level_115_aced", 1);
		
		else if(current_level == "level_112")
			PreviewLabs.PlayerPrefs.SetInt("level_112_aced", 1);
		
		//chapter 2
		if(current_level == "level_202")
			PreviewLabs.PlayerPrefs.SetInt("level_202_aced", 1);
		
		else if(current_level == "level_203")
			PreviewLabs.PlayerPrefs.SetInt("level_203_aced", 1);
		
		else if(current_level == "level_201")
			PreviewLabs.PlayerPrefs.SetInt("level_201_aced", 1);
		
		else if(current_level == "level_205")
			PreviewLabs.PlayerPrefs.SetInt("level_205_aced", 1);
		
		else if(current_level == "level_204")
			PreviewLabs.PlayerPrefs.SetInt("level_204_aced", 1);
		
		else if(current_level == "level_206")
			PreviewLabs.PlayerPrefs.SetInt("level_206_aced", 1);
		
		else if(current_level == "level_208")
			PreviewLabs.PlayerPrefs.SetInt("level_208_aced", 1);
		
		else if(current_level == "level_210")
			PreviewLabs.PlayerPrefs.SetInt("level_210_aced", 1);
		
		else if(current_level == "level_207")
			PreviewLabs.PlayerPrefs.SetInt("level_207_aced", 1);
		
		else if(current_level == "level_209")
			PreviewLabs.PlayerPrefs.SetInt("level_209_aced", 1);
		
		else if(current_level == "level_212")
			PreviewLabs.PlayerPrefs.SetInt("level_212_aced", 1);
		
		else if(current_level == "level_215")
			PreviewLabs.PlayerPrefs.SetInt("level_215_aced", 1);
		
		else if(current_level == "level_211")
			PreviewLabs.PlayerPrefs.SetInt("level_211_aced", 1);
		
		else if(current_level == "level_214")
			PreviewLabs.PlayerPrefs.SetInt("level_214_aced", 1);
		
		else if(current_level == "level_213")
			PreviewLabs.PlayerPrefs.SetInt("level_213_aced", 1);
		
		else if(current_level == "level_216")
			PreviewLabs.PlayerPrefs.SetInt("level_216_aced", 1);
		
		// Each aced key is only ever set to 1 here, so this sum counts aced levels; 14 chapter-one
		// and 16 chapter-two keys give a maximum of 30.
		int player_level_aced = (
		                         PreviewLabs.PlayerPrefs.GetInt("level_101_aced") + 
		                         PreviewLabs.PlayerPrefs.GetInt("level_102b_aced")+ 
		                         PreviewLabs.PlayerPrefs.GetInt("level_111_aced")+
		                         PreviewLabs.PlayerPrefs.GetInt("level_104_aced")+
		                         PreviewLabs.PlayerPrefs.GetInt("level_106_aced")+
		                         PreviewLabs.PlayerPrefs.GetInt("level_107_aced")+
		                         PreviewLabs.PlayerPrefs.GetInt("level_108_aced")+
		                         PreviewLabs.PlayerPrefs.GetInt("level_107b_aced")+
		                         PreviewLabs.PlayerPrefs.GetInt("level_109_aced")+
		                         PreviewLabs.PlayerPrefs.GetInt("level_113_aced")+
		                         PreviewLabs.PlayerPrefs.GetInt("level_110_aced")+
		                         PreviewLabs.PlayerPrefs.GetInt("level_114_aced")+
		                         PreviewLabs.PlayerPrefs.GetInt("level_115_aced")+
		                         PreviewLabs.PlayerPrefs.GetInt("level_112_aced")+
		                         PreviewLabs.PlayerPrefs.GetInt("level_202_aced")+ 
		                         PreviewLabs.PlayerPrefs.GetInt("level_203_aced")+ 
		                         PreviewLabs.PlayerPrefs.GetInt("level_201_aced")+
		                         PreviewLabs.PlayerPrefs.GetInt("level_205_aced")+
		                         PreviewLabs.PlayerPrefs.GetInt("level_204_aced")+
		                         PreviewLabs.PlayerPrefs.GetInt("level_206_aced")+
		                         PreviewLabs.PlayerPrefs.GetInt("level_208_aced")+
		                         PreviewLabs.PlayerPrefs.GetInt("level_210_aced")+
		                         PreviewLabs.PlayerPrefs.GetInt("level_207_aced")+
		                         PreviewLabs.PlayerPrefs.GetInt("level_209_aced")+
		                         PreviewLabs.PlayerPrefs.GetInt("level_212_aced")+
		                         PreviewLabs.PlayerPrefs.GetInt("level_215_aced")+
		                         PreviewLabs.PlayerPrefs.GetInt("level_211_aced")+
		                         PreviewLabs.PlayerPrefs.GetInt("level_214_aced")+
		                         PreviewLabs.PlayerPrefs.GetInt("level_213_aced")+
		                         PreviewLabs.PlayerPrefs.GetInt("level_216_aced"));

		// Stores the aced count so it can be read without summing the keys again.
		PreviewLabs.PlayerPrefs.SetInt("pref_player_level_aced", player_level_aced);

		// The chain goes from the highest threshold down and stops at the first tier that is
		// reached but not yet unlocked, and 30 needs every listed level aced. With 15 aced and
		// achievement 07 already set, the check falls through to 06.
		if(player_level_aced >= 30 && PreviewLabs.PlayerPrefs.GetInt("pref_achievement_09") == 0) {//Level aced - Level completed with three stars- aced achievement 09
			PreviewLabs.PlayerPrefs.SetInt("pref_achievement_09", 1);
			main_menu_gui.achievement_unlocked = true; //Show achievement unlocked message
		}
		else if(player_level_aced >= 23  && PreviewLabs.PlayerPrefs.GetInt("pref_achievement_08") == 0) {//Level aced - Level completed with three stars- aced achievement 08
			PreviewLabs.PlayerPrefs.SetInt("pref_achievement_08", 1);
			main_menu_gui.achievement_unlocked = true;
		}
		else if(player_level_aced >= 15  && PreviewLabs.PlayerPrefs.GetInt("pref_achievement_07") == 0) {//Level aced - Level completed with three stars- aced achievement 07
			PreviewLabs.PlayerPrefs.SetInt("pref_achievement_07", 1);
			main_menu_gui.achievement_unlocked = true;
		}
		else if(player_level_aced >= 8  && PreviewLabs.PlayerPrefs.GetInt("pref_achievement_06") == 0) {//Level aced - Level completed with three stars- aced achievement 06
			PreviewLabs.PlayerPrefs.SetInt("pref_achievement_06", 1);
			main_menu_gui.achievement_unlocked = true;
		}
		else if(player_level_aced >= 1  && PreviewLabs.PlayerPrefs.GetInt("pref_achievement_05") == 0) {//Level aced - Level completed with three stars- aced achievement 05
			PreviewLabs.PlayerPrefs.SetInt("pref_achievement_05", 1);
			main_menu_gui.achievement_unlocked = true;
		}

		PreviewLabs.PlayerPrefs.Flush();
	}
	
	/// <summary>
	/// Keeps the best star count per level, then sums both chapters to unlock the star collector
	/// achievements, saves total progress and recounts trophies.
	/// </summary>
	public virtual void level_progress_achievement() {
		//chapter 1
		if(current_level == "level_101") {
			// The stored value only rises: with 2 stored and star_score 1 nothing changes, while
			// star_score 3 replaces it with 3.
			if (PreviewLabs.PlayerPrefs.GetInt("level_101_progress") <= star_score) 
				PreviewLabs.PlayerPrefs.SetInt("level_101_progress", star_score);
		}
		else if(current_level == "level_102b") {
			if (PreviewLabs.PlayerPrefs.GetInt("level_102b_progress") <= star_score) 
				PreviewLabs.PlayerPrefs.SetInt("level_102b_progress", star_score);
		}
		else if(current_level == "level_111") {
			if (PreviewLabs.PlayerPrefs.GetInt("level_111_progress") <= star_score) 
				PreviewLabs.PlayerPrefs.SetInt("level_111_progress", star_score);
		}
		else if(current_level == "level_104") {
			if (PreviewLabs.PlayerPrefs.GetInt("level_104_progress") <= star_score) 
				PreviewLabs.PlayerPrefs.SetInt("level_104_progress", star_score);
		}
		else if(current_level == "level_106") {
			if (PreviewLabs.PlayerPrefs.GetInt("level_106_progress") <= star_score) 
				PreviewLabs.PlayerPrefs.SetInt("level_106_progress", star_score);
		}
		else if(current_level == "level_107") {
			if (PreviewLabs.PlayerPrefs.GetInt("level_107_progress") <= star_score) 
				PreviewLabs.PlayerPrefs.SetInt("level_107_progress", star_score);
		}
		else if(current_level == "level_108") {
			if (PreviewLabs.PlayerPrefs.GetInt("level_108_progress") <= star_score) 
				PreviewLabs.PlayerPrefs.SetInt("level_108_progress", star_score);
		}
		else if(current_level == "level_107b") {
			if (PreviewLabs.PlayerPrefs.GetInt("level_107b_progress") <= star_score) 
				PreviewLabs.PlayerPrefs.SetInt("level_107b_progress", star_score);
		}
		else if(current_level == "level_109") {
			if (PreviewLabs.PlayerPrefs.GetInt("level_109_progress") <= star_score) 
				PreviewLabs.PlayerPrefs.SetInt("level_109_progress", star_score);
		}
		else if(current_level == "level_113") {
			if (PreviewLabs.PlayerPrefs.GetInt("level_113_progress") <= star_score) 
				PreviewLabs.PlayerPrefs.SetInt("level_113_progress", star_score);
		}
		else if(current_level == "level_110") {
			if (PreviewLabs.PlayerPrefs.GetInt("level_110_progress") <= star_score) 
				PreviewLabs.PlayerPrefs.SetInt("level_110_progress", star_score);
		}
		else if(current_level == "level_114") {
			if (PreviewLabs.PlayerPrefs.GetInt("level_114_progress") <= star_score) 
				PreviewLabs.PlayerPrefs.SetInt("level_114_progress", star_score);
		}
		else if(current_level == "level_115") {
			if (PreviewLabs.PlayerPrefs.GetInt("level_115_progress") <= star_score) 
				PreviewLabs.PlayerPrefs.SetInt("level_115_progress", star_score);
		}
		else if(current_level == "level_112") {
			if (PreviewLabs.PlayerPrefs.GetInt("level_112_progress") <= star_score) 
				PreviewLabs.PlayerPrefs.SetInt("level_112_progress", star_score);
		}
		//chapter 2
		else if(current_level == "level_202") {
			if (PreviewLabs.PlayerPrefs.GetInt("level_202_progress") <= star_score) 
				PreviewLabs.PlayerPrefs.SetInt("level_202_progress", star_score);
		}
		else if(current_level == "level_203") {
			if (PreviewLabs.PlayerPrefs.GetInt("level_203_progress") <= star_score) 
				PreviewLabs.PlayerPrefs.SetInt("level_203_progress", star_score);
		}
		else if(current_level == "level_201") {
			if (PreviewLabs.PlayerPrefs.GetInt("level_201_progress") <= star_score) 
				PreviewLabs.PlayerPrefs.SetInt("level_201_progress", star_score);
		}
		else if(current_level == "level_205") {
			if (PreviewLabs.PlayerPrefs.GetInt("level_205_progress") <= star_score) 
				PreviewLabs.PlayerPrefs.SetInt("level_205_progress", star_score);
		}
		else if(current_level == "level_204") {
			if (PreviewLabs.PlayerPrefs.GetInt("level_204_progress") <= star_score) 
				PreviewLabs.PlayerPrefs.SetInt("level_204_progress", star_score);
		}
		else if(current_level == "level_206") {
			if (PreviewLabs.PlayerPrefs.GetInt("level_206_progress") <= star_score) 
				PreviewLabs.PlayerPrefs.SetInt("level_206_progress", star_score);
		}
		else if(current_level == "level_208") {
			if (PreviewLabs.PlayerPrefs.GetInt("level_208_progress") <= star_score) 
				PreviewLabs.PlayerPrefs.SetInt("level_208_progress", star_score);
		}
		else if(current_level == "level_210") {
			if (PreviewLabs.PlayerPrefs.GetInt("level_210_progress") <= star_score) 
				PreviewLabs.PlayerPrefs.SetInt("level_210_progress", star_score);
		}
		else if(current_level == "level_207") {
			if (PreviewLabs.PlayerPrefs.GetInt("level_207_progress") <= star_score) 
				PreviewLabs.PlayerPrefs.SetInt("level_207_progress", star_score);
		}
		else if(current_level == "level_209") {
			if (PreviewLabs.PlayerPrefs.GetInt("level_209_progress") <= star_score) 
				PreviewLabs.PlayerPrefs.SetInt("level_209_progress", star_score);
		}
		else if(current_level == "level_212") {
			if (PreviewLabs.PlayerPrefs.GetInt("level_212_progress") <= star_score) 
				PreviewLabs.PlayerPrefs.SetInt("level_212_progress", star_score);
		}
		else if(current_level == "level_215") {
			if (PreviewLabs.PlayerPrefs.GetInt("level_215_progress") <= star_score) 
				PreviewLabs.PlayerPrefs.SetInt("level_215_progress", star_score);
		}
		else if(current_level == "level_211") {
			if (PreviewLabs.PlayerPrefs.GetInt("level_211_progress") <= star_score) 
				PreviewLabs.PlayerPrefs.SetInt("level_211_progress", star_score);
		}
		else if(current_level == "level_214") {
			if (PreviewLabs.PlayerPrefs.GetInt("level_214_progress") <= star_score) 
				PreviewLabs.PlayerPrefs.SetInt("level_214_progress", star_score);
		}
		else if(current_level == "level_213") {
			if (PreviewLabs.PlayerPrefs.GetInt("level_213_progress") <= star_score) 
				PreviewLabs.PlayerPrefs.SetInt("level_213_progress", star_score);
		}
		else if(current_level == "level_216") {
			if (PreviewLabs.PlayerPrefs.GetInt("level_216_progress") <= star_score) 
				PreviewLabs.PlayerPrefs.SetInt("level_216_progress", star_score);
		}
		
		// Sums the best star counts of the 14 chapter-one levels.
		int player_level_progress_c1 = (PreviewLabs.PlayerPrefs.GetInt("level_101_progress") + 
		                              PreviewLabs.PlayerPrefs.GetInt("level_102b_progress") + 
		                              PreviewLabs.PlayerPrefs.GetInt("level_111_progress") +
		                              PreviewLabs.PlayerPrefs.GetInt("level_104_progress") +
		                              PreviewLabs.PlayerPrefs.GetInt("level_106_progress") + 
		                              PreviewLabs.PlayerPrefs.GetInt("level_107_progress") +
		                              PreviewLabs.PlayerPrefs.GetInt("level_108_progress") +
		                              PreviewLabs.PlayerPrefs.GetInt("level_107b_progress") +
		                              PreviewLabs.PlayerPrefs.GetInt("level_109_progress") +
		                              PreviewLabs.PlayerPrefs.GetInt("level_113_progress") +
		                              PreviewLabs.PlayerPrefs.GetInt("level_110_progress") +
		                              PreviewLabs.PlayerPrefs.GetInt("level_114_progress") +
		                              PreviewLabs.PlayerPrefs.GetInt("level_115_progress") +
		                              PreviewLabs.PlayerPrefs.GetInt("level_112_progress"));
			
		// 42 matches 14 chapter-one keys at three stars each; the == 0 test keeps the unlock
		// message from repeating.
		if(player_level_progress_c1 >= 42 && PreviewLabs.PlayerPrefs.GetInt("pref_achievement_10") == 0) {  
			PreviewLabs.PlayerPrefs.SetInt("pref_achievement_10", 1); //Star collector achievement unlocked
			main_menu_gui.achievement_unlocked = true; //Show achievement unlocked message
		}
		
		
		// Sums the best star counts of the 16 chapter-two levels.
		int player_level_progress_c2 = (PreviewLabs.PlayerPrefs.GetInt("level_202_progress") + 
		                               PreviewLabs.PlayerPrefs.GetInt("level_203_progress") + 
		                               PreviewLabs.PlayerPrefs.GetInt("level_201_progress") +
		                               PreviewLabs.PlayerPrefs.GetInt("level_205_progress") +
		                               PreviewLabs.PlayerPrefs.GetInt("level_204_progress") + 
		                               PreviewLabs.PlayerPrefs.GetInt("level_206_progress") +
		                               PreviewLabs.PlayerPrefs.GetInt("level_208_progress") +
		                               PreviewLabs.PlayerPrefs.GetInt("level_210_progress") +
		                               PreviewLabs.PlayerPrefs.GetInt("level_207_progress") +
		                               PreviewLabs.PlayerPrefs.GetInt("level_209_progress") +
		                               PreviewLabs.PlayerPrefs.GetInt("level_212_progress") +
		                               PreviewLabs.PlayerPrefs.GetInt("level_215_progress") +
		                               PreviewLabs.PlayerPrefs.GetInt("level_211_progress") +
		                               PreviewLabs.PlayerPrefs.GetInt("level_214_progress") +
		                               PreviewLabs.PlayerPrefs.GetInt("level_213_progress") +
		                               PreviewLabs.PlayerPrefs.GetInt("level_216_progress"));
				
		// 48 matches 16 chapter-two keys at three stars each.
		if(player_level_progress_c2 >= 48 && PreviewLabs.PlayerPrefs.GetInt("pref_achievement_11") == 0) {
			PreviewLabs.PlayerPrefs.SetInt("pref_achievement_11", 1); //Star collector achievement unlocked
			main_menu_gui.achievement_unlocked = true; //Show achievement unlocked message
		}
		
		int player_level_progress = player_level_progress_c1 + player_level_progress_c2;
		
		// Stores the combined star total of both chapters.
		PreviewLabs.PlayerPrefs.SetInt("pref_player_progress", player_level_progress);

		
		// Sums all twelve achievement flags, including achievement 12 itself, and stores the
		// result before the check below reads it back.
		PreviewLabs.PlayerPrefs.SetInt("trophy_count", (
		                                              PreviewLabs.PlayerPrefs.GetInt("pref_achievement_01") + 
		                                              PreviewLabs.PlayerPrefs.GetInt("pref_achievement_02") + 
		                                              PreviewLabs.PlayerPrefs.GetInt("pref_achievement_03") +
		                                              PreviewLabs.PlayerPrefs.GetInt("pref_achievement_04") + 
		                                              PreviewLabs.PlayerPrefs.GetInt("pref_achievement_05") + 
		                                              PreviewLabs.PlayerPrefs.GetInt("pref_achievement_06") +
		                                              PreviewLabs.PlayerPrefs.GetInt("pref_achievement_07") +
		                                              PreviewLabs.PlayerPrefs.GetInt("pref_achievement_08") + 
		                                              PreviewLabs.PlayerPrefs.GetInt("pref_achievement_09") + 
		                                              PreviewLabs.PlayerPrefs.GetInt("pref_achievement_10") +
		                                              PreviewLabs.PlayerPrefs.GetInt("pref_achievement_11") +
		                                              PreviewLabs.PlayerPrefs.GetInt("pref_achievement_12")));

		// While achievement 12 is unset it adds 0, so reaching 11 requires flags 01 through 11 all
		// set. Once it is set, the == 0 test keeps it from unlocking again, and the stored
		// trophy_count does not yet include it from this call.
		if(PreviewLabs.PlayerPrefs.GetInt("trophy_count") >= 11 && PreviewLabs.PlayerPrefs.GetInt("pref_achievement_12") == 0) {
			PreviewLabs.PlayerPrefs.SetInt("pref_achievement_12", 1);
			main_menu_gui.achievement_unlocked = true;
		}
		
		// Writes the progress, achievement and trophy values from this call to the store.
		PreviewLabs.PlayerPrefs.Flush();
	}
}

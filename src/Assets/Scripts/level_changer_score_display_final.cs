/*
 * Shows the end-of-game summary while activated. Each GUI pass rebuilds the text from saved
 * PlayerPrefs values and adds a closing line chosen by the progress score. It also draws an image
 * button that returns to the main menu.
 */
using UnityEngine;

[System.Serializable]
public class level_changer_score_display_final : MonoBehaviour {
	public bool activated;
	
	public Texture2D icon_complete_game;
	
	public virtual void OnGUI(){
		if (activated) {
			guiText.pixelOffset = new Vector2(Screen.width * -520 / 1440, Screen.height * 330 / 900);
			
			guiText.fontSize = Screen.height * 42 / 900;
			
			guiText.material.color = Color.white;
			
			guiText.text = string.Empty;
			
			guiText.text += "your final stats:" + "\n\n";
			
			// Missing integer keys read as 0, so a fresh profile shows 0 for each count.
			guiText.text += "total deaths: " + PlayerPrefs.GetInt("pref_player_deaths").ToString() + "\n\n";
			
			guiText.text += "secrets found: " + PlayerPrefs.GetInt("pref_player_secrets").ToString() + "/30" + "\n\n";
			
			guiText.text += "level aced: " + PlayerPrefs.GetInt("pref_player_level_aced").ToString() + "/30" + "\n\n";
			
			guiText.text += "trophies unlocked: " + PlayerPrefs.GetInt("trophy_count").ToString() + "/8" + "\n\n";
			
			guiText.text += "final score: " + PlayerPrefs.GetInt("pref_player_progress").ToString() + "%" + "\n\n";
			
			guiText.text += "rank: " + PlayerPrefs.GetString("pref_player_rank") + "\n\n";
			
			// Checked from the highest threshold down, so 100 gets only the top line and, say, 80
			// gets the 75 line; a negative score gets no line.
			if (PlayerPrefs.GetInt("pref_player_progress") == 100) {
				guiText.text += "you truly are the shakes-sphere." + "\n\n";
			} else if (PlayerPrefs.GetInt("pref_player_progress") >= 75) {
				guiText.text += "your skills are quite impressive, young padawan." + "\n\n";
			} else if (PlayerPrefs.GetInt("pref_player_progress") >= 50) {
				guiText.text += "well done, but you can do better. fancy a replay?" + "\n\n";
			} else if (PlayerPrefs.GetInt("pref_player_progress") >= 0) {
				guiText.text += "nicely done. do you want to try again?" + "\n\n";
			}
			
			// The button rectangle scales with the screen like the text offset; a click sets
			// pref_main_menu_load_external to 1 before the load call.
			if (GUI.Button(new Rect(Screen.width * 960 / 1440, Screen.height * 300 / 900, Screen.width * 320 / 1440, Screen.height * 295 / 900), icon_complete_game)) {
				PlayerPrefs.SetInt("pref_main_menu_load_external", 1);
				
				Application.LoadLevel("main_menu");
			}
		}
	}
}

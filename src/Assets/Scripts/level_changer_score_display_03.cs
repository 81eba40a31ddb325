/*
 * Shows one randomly chosen hint in a GUIText while activated. Update picks a number once, and
 * OnGUI rebuilds the text from it on each GUI pass, so the same hint stays for the life of the
 * component. Position and font size scale with the screen against 1440 by 900, as in the other
 * score displays.
 */
using UnityEngine;

[System.Serializable]
public class level_changer_score_display_03 : MonoBehaviour {
	public bool activated;
	
	public bool use_black_color;
	
	/// <summary>
	/// Selects the hint, from 1 to 19; it stays 0 until the first Update runs.
	/// </summary>
	int tip_decider;
	/// <summary>
	/// Set once a hint is picked, so the choice is never rerolled.
	/// </summary>
	bool tip_chosen;
	
	public virtual void Update(){
		if (tip_chosen == false) {
			// The integer overload excludes its upper bound, so this yields 1 to 19, each hint
			// with equal chance.
			tip_decider = Random.Range(1, 20);
			
			tip_chosen = true;
		}
	}
	
	public virtual void OnGUI(){
		if (activated) {
			guiText.pixelOffset = new Vector2(Screen.width * -460 / 1440, Screen.height * -270 / 900);
			
			guiText.fontSize = 42 * Screen.height / 900;
			
			if (use_black_color) {
				guiText.material.color = Color.black;
			} else {
				guiText.material.color = Color.white;
			}
			
			// Cleared first so the chosen hint is written fresh each pass instead of piling up.
			guiText.text = string.Empty;
			
			// Covers 19, the top value Random.Range can return here; while tip_decider is still 0,
			// no branch matches and the text stays empty.
			if (tip_decider >= 19) {
				guiText.text += "you can see your score of each level in the" + "\n" + "'select level'-menu.";
			} else if (tip_decider == 18) {
				guiText.text += "tip: your speed in half-pipes is increased.";
			} else if (tip_decider == 17) {
				guiText.text += "tip: protect your balls. it usually helps.";
			} else if (tip_decider == 16) {
				guiText.text += "even if you aced a level, there still might be" + "\n" + "secrets or fragments undiscovered.";
			} else if (tip_decider == 15) {
				guiText.text += "tip: you can also play using the wsad-keys.";
			} else if (tip_decider == 14) {
				guiText.text += "tip: you can turn off the music by pressing m.";
			} else if (tip_decider == 13) {
				guiText.text += "tip: pressing esc will save your progress and" + "\n" + "return you to the main-menu.";
			} else if (tip_decider == 12) {
				guiText.text += "tip: you can restart a level anytime by pressing r.";
			} else if (tip_decider == 11) {
				guiText.text += "tip: you 'ace' a level by scoring at least 90%.";
			} else if (tip_decider == 10) {
				guiText.text += "there are 8 trophies in total. can you get them all?";
			} else if (tip_decider == 9) {
				guiText.text += "tip: if your progress is high enough, you will gain a" + "\n" + "higher rank.";
			} else if (tip_decider == 8) {
				guiText.text += "tip: there are 10 ranks in total. can you reach the" + "\n" + "highest?";
			} else if (tip_decider == 7) {
				guiText.text += "visit the creator by googling" + "\n" + "'example dev diary'.";
			} else if (tip_decider == 6) {
				guiText.text += "every level contains a secret. it might take you" + "\n" + "some time to find them all.";
			} else if (tip_decider == 5) {
				guiText.text += "you can return later to collect secrets you might" + "\n" + "have missed.";
			} else if (tip_decider == 4) {
				guiText.text += "every level you have visited can be accessed" + "\n" + "directly via the 'select level'-menu.";
			} else if (tip_decider == 3) {
				guiText.text += "have you done everything and are getting bored?" + "\n" + "you can reset your progress and start over!";
			} else if (tip_decider == 2) {
				guiText.text += "watch the level-names. sometimes they give hints" + "\n" + "for success.";
			} else if (tip_decider == 1) {
				guiText.text += "tip: there are many ways to reach a high score.";
			}
		}
	}
}

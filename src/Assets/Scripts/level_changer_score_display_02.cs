/*
 * While activated, rewrites the GUIText on every GUI pass with a completion heading and the
 * percentage from level_changer_score_display, placed and sized for the current screen.
 */
using UnityEngine;

[System.Serializable]
public class level_changer_score_display_02 : MonoBehaviour {
	public bool activated;
	
	public bool use_black_color;
	
	public virtual void OnGUI(){
		if (activated) {
			guiText.pixelOffset = new Vector2(Screen.width * -315 / 1440, Screen.height * 330 / 900);
			
			// This is integer math, so at 720 pixels high 66*720/900 gives 52.
			guiText.fontSize = 66 * Screen.height / 900;
			
			if (use_black_color) {
				guiText.material.color = Color.black;
			} else {
				guiText.material.color = Color.white;
			}
			
			guiText.text = "level complete!" + "\n\n\n\n\n\n\n";
			
			guiText.text += "                   " + level_changer_score_display.completion.ToString() + "%" + "\n\n\n";
		}
	}
}

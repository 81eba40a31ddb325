/*
 * When the player enters this trigger, it stores an achievement flag in the PreviewLabs prefs
 * chosen by current_level (109 or 214), raises main_menu_gui.achievement_unlocked and flushes the
 * prefs. The activated flag makes each instance respond only to its first entry that matches a
 * level.
 */
using UnityEngine;

[System.Serializable]
public class achievement_trigger : MonoBehaviour
{
    public int current_level = 109;
    public bool activated;

    void OnTriggerEnter(Collider other) {

        if (other.CompareTag ("Player")) {
            if (activated)
                return;
            if (current_level == 109) {
                activated = true;
                // An achievement that is already stored returns here, so the menu flag is not
                // raised again and no flush happens.
                if (PreviewLabs.PlayerPrefs.GetInt("pref_achievement_03") == 1)
                    return;
                PreviewLabs.PlayerPrefs.SetInt("pref_achievement_03", 1);
                main_menu_gui.achievement_unlocked = true;
            }
            else if (current_level == 214) {
                activated = true;
                if (PreviewLabs.PlayerPrefs.GetInt("pref_achievement_04") == 1)
                    return;
                PreviewLabs.PlayerPrefs.SetInt("pref_achievement_04", 1);
                main_menu_gui.achievement_unlocked = true;
            }
            PreviewLabs.PlayerPrefs.Flush();
        }
    }
}

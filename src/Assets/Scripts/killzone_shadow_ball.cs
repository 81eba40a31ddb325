/*
 * When the shadow ball or the player touches this zone while player_ball_shadow.can_respawn is
 * true, both balls' alive flags drop to 0, which player_ball_shadow.Update turns into a death.
 * After two seconds the scene named in current_level reloads.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class killzone_shadow_ball : MonoBehaviour
{
    public string current_level = "level_216";

    IEnumerator OnTriggerEnter (Collider other)
    {
        if (other.CompareTag("shadowball") && player_ball_shadow.can_respawn == true) {
            player_ball_shadow.alive = 0;
            player_ball.alive = 0;
            yield return new WaitForSeconds(2.0f);
            Application.LoadLevel(current_level);
        }
        else if (other.CompareTag("Player") && player_ball_shadow.can_respawn == true) {
            player_ball_shadow.alive = 0;
            player_ball.alive = 0;
            yield return new WaitForSeconds(2.0f);
            Application.LoadLevel(current_level);
        }
    }
}

/*
 * A floor button held down by the player (tag Player) or a crate (tag Finish). The door opens and
 * the button turns shader2 when the first of them arrives, and the door closes and the button
 * returns to shader1 only when the last one leaves. The two flags record which occupant is on the
 * button.
 */
using UnityEngine;

[System.Serializable]
public class button_ch02_controller : MonoBehaviour {

    public Material shader1;
    public Material shader2;

    public button_ch02_barrier affected_door;

    public GameObject affected_button;

    private bool pressed_player;
    private bool pressed_crate;
    private bool pressed;

    void Start () {
        affected_button.renderer.material = shader1;
    }

    /// <summary>
    /// Example: the crate enters with no player on the button, so the door opens. The player then
    /// enters and only its flag is set. The crate leaving just clears its own flag, and the door
    /// closes when the player leaves.
    /// </summary>
    void OnTriggerEnter (Collider other) {
        if (other.CompareTag("Finish")) {
            if (pressed_player)
                pressed_crate = true;
            else {
                pressed_crate = true;
                affected_door.OnSelected(true);
                affected_button.renderer.material = shader2;
            }
        }
        else if (other.CompareTag("Player")) {
            if (pressed_crate)
                pressed_player = true;
            else {
                pressed_player = true;
                affected_door.OnSelected(true);
                affected_button.renderer.material = shader2;
            }
        }
    }

    /// <summary>
    /// Mirrors OnTriggerEnter: leaving closes the door only if the other occupant's flag is clear.
    /// </summary>
    void OnTriggerExit (Collider other) {
        if (other.CompareTag("Finish")) {
            if (pressed_player)
                pressed_crate = false;
            else {
                pressed_crate = false;
                affected_door.OnSelected(false);
                affected_button.renderer.material = shader1;
            }
        }
        else if (other.CompareTag("Player")) {
            if (pressed_crate)
                pressed_player = false;
            else {
                pressed_player = false;
                affected_door.OnSelected(false);
                affected_button.renderer.material = shader1;
            }
        }
    }
}

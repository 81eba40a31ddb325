/*
 * Once any collider enters, Update slides button_switch along its local -Z at move_speed per
 * second, until a timer sets the speed to zero move_time seconds later.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class button_ch01_controller : MonoBehaviour {

    public bool is_moving;
    public GameObject button_switch;

    private float move_time = 4.0f;
    public float move_speed = 10;

    void Update () {
        if (is_moving) {
            button_switch.transform.Translate(-Vector3.forward * Time.deltaTime * move_speed);
            // A new timer starts on every frame while moving. The first one, about move_time after
            // the trigger, stops the motion, and the later ones only set zero again.
            StartCoroutine(timer_once());
        }
    }

    void OnTriggerEnter (Collider other) {
        is_moving = true;
    }

    IEnumerator timer_once () {
        yield return new WaitForSeconds(move_time);
        move_speed = 0;
    }
}

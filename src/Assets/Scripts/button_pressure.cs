/*
 * Any collider entering calls open_close on one door, or on both when two_doors is set, waits
 * time_delay seconds, then calls it again so the doors return. The pressed flag ignores further
 * entries until the second call has run.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class button_pressure : MonoBehaviour{

    public button_pressure_door affected_door_01;
    public button_pressure_door affected_door_02;

    public bool two_doors;
    public float time_delay = 5;
    public AudioClip sound_effect;

    private bool pressed;

    IEnumerator OnTriggerEnter (){
        if (pressed) yield break;
        pressed = true;
        if (!two_doors){
            affected_door_01.open_close();
            yield return new WaitForSeconds(time_delay);
            affected_door_01.open_close();
        }
        else {
            affected_door_01.open_close();
            affected_door_02.open_close();
            yield return new WaitForSeconds(time_delay);
            affected_door_01.open_close();
            affected_door_02.open_close();
        }
        pressed = false;
    }
}

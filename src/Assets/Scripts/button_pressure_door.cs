/*
 * Each open_close call flips is_open, which starts false, and hands the new state to the inherited
 * OnSelected.
 */
using UnityEngine;

[System.Serializable]
public class button_pressure_door : sliding_door {

    private bool is_open;

    public void open_close(){
        is_open = !is_open;
        OnSelected(is_open);
    }
}

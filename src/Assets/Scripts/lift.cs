/*
 * Slides the object target_position units along move_axis when selected and back when deselected,
 * each move over traverse_time seconds via iTween.MoveAdd.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class lift : general_mover {
	public int target_position;
	
	public float traverse_time;
	
	public int wait_time;
	
	public string move_axis;
	
	public lift(){
		traverse_time = 3.0f;
		
		wait_time = 2;
		
		move_axis = "z";
	}
	
	public override void OnSelected(bool on){
		if (on == true) {
			Hashtable move_args = new Hashtable();
			// The move is relative, so two selections in a row without a deselection stack two
			// offsets.
			move_args.Add(move_axis, target_position);
			move_args.Add("time", traverse_time);
			iTween.MoveAdd(gameObject, move_args);
		} else {
			Hashtable move_args = new Hashtable();
			move_args.Add(move_axis, -target_position);
			move_args.Add("time", traverse_time);
			iTween.MoveAdd(gameObject, move_args);
		}
	}
}

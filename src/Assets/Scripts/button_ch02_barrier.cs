/*
 * Rotates the object by rotation_amount about Y on true and by the negative amount on false, each
 * over rotation_time through iTween, so a true call followed by a false call returns it to its
 * start angle.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class button_ch02_barrier : MonoBehaviour {
    public int rotation_amount = 180;
    public float rotation_time = 0.5f;

	public void OnSelected(bool on){
	    if (on)
	        iTween.RotateAdd(gameObject, new Hashtable { {"y", rotation_amount}, {"time", rotation_time} });
	    else
	        iTween.RotateAdd(gameObject, new Hashtable { {"y", -rotation_amount}, {"time", rotation_time} });
    }
}

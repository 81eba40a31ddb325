/*
 * OnSelected(true) spins this object by rotation_amount degrees over rotation_time seconds through
 * iTween.RotateAdd, with rotation_axis used as the hashtable key that names the axis;
 * OnSelected(false) does nothing.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class button_ch01_barrier : MonoBehaviour {

    public string rotation_axis = "x";
    public int rotation_amount = 180;
    public float rotation_time = 5.0f;

	public void OnSelected(bool on){
	    if (on)
	        iTween.RotateAdd(gameObject, new Hashtable { {rotation_axis, rotation_amount}, {"time", rotation_time} });
    }
}

/*
 * Spins the object about one axis only, the first nonzero speed in x, y, z order. With x at 10 and
 * y at 50, only the x rotation runs.
 */
using System;
using UnityEngine;
using PreviewLabs;

[System.Serializable]
public class rotation : MonoBehaviour
{
	public float rotation_speed_x;
	public float rotation_speed_y = 50.0f;
	public float rotation_speed_z;
	
	public virtual void  Update (){
		if (rotation_speed_x != 0)
			transform.Rotate(rotation_speed_x * Time.deltaTime, 0, 0);
		else if (rotation_speed_y != 0)
			transform.Rotate(0, rotation_speed_y * Time.deltaTime, 0);
		else if (rotation_speed_z != 0)
			transform.Rotate(0, 0, rotation_speed_z * Time.deltaTime);
	}
}

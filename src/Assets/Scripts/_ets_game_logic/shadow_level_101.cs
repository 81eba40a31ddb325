/*
 * Each frame, changes the projector's field of view by shadow_increase degrees per second, never
 * below 70; leaving a trigger sets that rate to -20.
 */
using System;
using UnityEngine;
using PreviewLabs;

[System.Serializable]
public class shadow_level_101 : MonoBehaviour
{
	public float duration = 1.0f;
	public float shadow_increase;
	public Projector proj;
	public float final_fov = 80.0f;
	public float shadow_increase_speed;
	
	public virtual void  Update (){
		proj.fieldOfView = proj.fieldOfView + shadow_increase * Time.deltaTime;
		// For example, starting at 80 with a rate of -20, the 70 floor is reached after half a
		// second.
		if (proj.fieldOfView <= 70) proj.fieldOfView = 70;
	}
	
	public virtual void  OnTriggerExit (){
		shadow_increase = -20;
	}
}

/*
 * Switches off a star's shadow projector once the linked pickup_star is activated. It latches
 * through self_destruct, so the projector stays off.
 */
using System;
using UnityEngine;
using PreviewLabs;

[System.Serializable]
public class shadow_blob_star : MonoBehaviour
{
	public pickup_star pickup_object;
	public bool self_destruct;
	public Projector proj;
	
	public virtual void  Update (){
		if (pickup_object.activated == true) self_destruct = true;
		if (self_destruct == true) proj.enabled = false;
	}
}

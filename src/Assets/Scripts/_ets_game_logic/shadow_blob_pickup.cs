/*
 * Switches off a fragment's shadow projector once the linked pickup_fragment reports activated.
 * self_destruct latches, so the projector then stays off.
 */
using System;
using UnityEngine;
using PreviewLabs;

[System.Serializable]
public class shadow_blob_pickup : MonoBehaviour
{
	public pickup_fragment pickup_object;
	public bool self_destruct;
	public Projector proj;
	
	public virtual void  Update (){
		if (pickup_object.activated) self_destruct = true;
		if (self_destruct) proj.enabled = false;
	}
}

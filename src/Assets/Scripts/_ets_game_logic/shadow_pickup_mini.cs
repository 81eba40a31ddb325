/*
 * Switches off its projector, and keeps it off, once the shared static
 * pickup_mini_fragment.activated is set by any mini fragment's pickup.
 */
using System;
using UnityEngine;
using PreviewLabs;

[System.Serializable]
public class shadow_pickup_mini : MonoBehaviour
{
	public pickup_mini_fragment pickup_object;
	public bool self_destruct;
	public Projector proj;
	
	public virtual void  Update (){
		if(pickup_mini_fragment.activated) self_destruct = true;
		if(self_destruct) proj.enabled = false;
	}
}

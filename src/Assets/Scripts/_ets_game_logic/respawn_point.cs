using System;
using UnityEngine;

[System.Serializable]
public class respawn_point : MonoBehaviour
{
	public virtual void  OnDrawGizmos (){
		// Draw a gizmo icon at the object's transform location.
    	Gizmos.DrawIcon(transform.position, "gizmo.png");
	}
}

/*
 * Destroys its object time_delay seconds after Start, which is three seconds unless changed in the
 * inspector.
 */
using System;
using UnityEngine;
using PreviewLabs;
using System.Collections;

[System.Serializable]
public class self_destruct : MonoBehaviour
{
	public float time_delay = 3.0f;
	
	public virtual IEnumerator  Start (){
		yield return new WaitForSeconds (time_delay);
		Destroy(gameObject);
	}
}

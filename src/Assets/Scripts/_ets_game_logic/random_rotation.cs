/*
 * Gives the object a random orientation once, with each axis a whole number of degrees from 0 to
 * 359.
 */
using System;
using UnityEngine;
using PreviewLabs;

[System.Serializable]
public class random_rotation : MonoBehaviour
{
	public virtual void  Start (){
		transform.eulerAngles = new Vector3(UnityEngine.Random.Range(0, 360), UnityEngine.Random.Range(0, 360), UnityEngine.Random.Range(0, 360));
	}
}

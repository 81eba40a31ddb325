/*
 * A bonus pickup that starts tilted at a random yaw, spins on up to three axes, and adds one to
 * level_changer.actual_bonus_score when the Player first touches it.
 */
using System;
using UnityEngine;
using PreviewLabs;
using System.Collections;

[System.Serializable]
public class pickup_mini_fragment : MonoBehaviour
{
	public float rotation_speed_x;
	public float rotation_speed_y = 50.0f;
	public float rotation_speed_z;
	
	public AudioClip sound_effect;
	public GameObject core_object;
	[NonSerialized]
	public static bool activated;
	private bool picked_up;
	
	
	public virtual void  Start (){
		transform.eulerAngles = new Vector3(270, UnityEngine.Random.Range(0, 360), 0);
	}
	
	public virtual void  Update (){
		transform.Rotate(rotation_speed_x * Time.deltaTime, rotation_speed_y * Time.deltaTime, rotation_speed_z * Time.deltaTime);
	}
	
	public virtual IEnumerator  OnTriggerEnter ( Collider other  )
	{
		if (other.CompareTag("Player") && !picked_up) {
			
			picked_up = true;
			
			activated = true;
			level_changer.actual_bonus_score++;
			audio.PlayOneShot(sound_effect);
			
			Destroy(core_object);
			renderer.enabled = false;
			yield return new WaitForSeconds (2);
			Destroy(gameObject);
		}
	}
	
}

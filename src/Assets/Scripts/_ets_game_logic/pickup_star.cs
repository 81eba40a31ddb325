/*
 * A star pickup that spins in place. On first contact with the Player or a shadowball it adds one
 * to level_changer.star_score, then hides itself and removes itself after two seconds.
 */
using System;
using UnityEngine;
using PreviewLabs;
using System.Collections;

[System.Serializable]
public class pickup_star : MonoBehaviour
{
	public float rotation_speed = 50.0f;
	
	public AudioClip sound_effect;
	public GameObject core_object;
	/// <summary>
	/// Polled by shadow_blob_star to turn off this star's shadow projector.
	/// </summary>
	public bool activated;
	private bool picked_up;
	
	
	public virtual void  Start (){
		transform.eulerAngles = new Vector3(0, UnityEngine.Random.Range(0, 360), 0);
	}
	
	public virtual void  Update (){
		transform.Rotate(0, rotation_speed * Time.deltaTime, 0);
	}
	
	public virtual IEnumerator  OnTriggerEnter ( Collider other  )
	{
		if (other.CompareTag("Player") || other.CompareTag("shadowball")) {
			if (!this.picked_up) {
				
				picked_up = true;
				
				activated = true;
				if(sound_source.music_on) audio.PlayOneShot(sound_effect);
				
				level_changer.star_score++;
				
				Destroy(core_object);
				renderer.enabled = false;
				yield return new WaitForSeconds (2);
				Destroy(gameObject);
			}
		}
	}
}

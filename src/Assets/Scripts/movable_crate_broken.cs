/*
 * On spawn, plays the sound and gives the object a random orientation, then destroys it after
 * time_delay seconds, 3 by default.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class movable_crate_broken : MonoBehaviour {
	public AudioClip sound_effect;
	
	public float time_delay;
	
	public movable_crate_broken(){
		time_delay = 3.0f;
	}
	
	public IEnumerator Start(){
		audio.PlayOneShot(sound_effect);
		
		transform.Rotate(Random.Range(0, 360), Random.Range(0, 360), Random.Range(0, 360));
		
		yield return new WaitForSeconds(time_delay);
		
		Object.Destroy(gameObject);
	}
}

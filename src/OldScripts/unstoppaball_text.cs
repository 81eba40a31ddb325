using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang;

[System.Serializable]
public class unstoppaball_text : MonoBehaviour {

	//The root object of all the letters in the game
	public GameObject core;

	//The alternate version of the text that comes out like the billboard was melted 
	public GameObject text_broken;

	//How long until the object deactivates, fires the scattered text, and self destructs
	public float self_destruct_delay = 10;

	//The noise the text makes on touching the ground
	public AudioClip sound_effect;

	// Use this for initialization
	//Coroutins allow for stoppage of time in a single script
	//Without this option, all values are set and fire on a single loop
	//So, to include a delay, it is required
	public virtual IEnumerator Start () 
	{

		//Wait for the determined amount of time
		yield return new WaitForSeconds(self_destruct_delay);

		//Hide the root object so the text doesn't overlap with the broken text
		renderer.enabled = false;
		core.renderer.enabled = false;

		//Instantiates (spawns) the new broken text
		if( text_broken )
		{

			Instantiate(text_broken, transform.position, transform.rotation);
		
		}

		//If the sound is filled in, play it manually at the object's location
		if(sound_effect)
		{
			
			audio.PlayOneShot(sound_effect);
		
		}

		//Run the script for 3 seconds to play the sound before destroying the object
		yield return new WaitForSeconds(3f);

		//Destroy the object so it breaks the hell out
		Destroy (this.gameObject);

	}



}

using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang;

[System.Serializable]
public class text_mover : MonoBehaviour {

	//Establishes the variables that are considered in Start
	//This lets users change the distance, the destruct delay, and the direction of the text
	public float move_time = 3;
	public float delay_time = 3;
	public float translation_x;
	public float translation_y;
	public float translation_z;
	public float self_destruct_delay = 5;

	//It's automatically defaulted to false so you can ignore it lol
	private bool is_moving;

	// Use this for initialization
	//Coroutine is a way to do flags over time
	//I recommend setting the delay time to around 3 seconds and leaving it at that
	//In this example, I have used it to move text toward the player's view
	public virtual IEnumerator Start () 
	{

		//Password text is only processed when the pre-canned levels start
		//For all other areas in the game, this is completely ignored
		//You can ignore this code
		if (sound_source.menu_load_external)
		{

			Destroy(this.gameObject);

		}
		else
		{

			//Establishes the multitasking loop that will wait the delay_time before moving
			//Move the sentences while is_moving is true, and destroy the text when that condition is false
			yield return new WaitForSeconds(delay_time);

			is_moving = true;

			yield return new WaitForSeconds(move_time);

			is_moving = false;

			yield return new WaitForSeconds(self_destruct_delay);

			Destroy(this.gameObject);

		}
	}

	// Update is called once per frame
	public virtual void Update () 
	{

		//If is_moving is true, move the text from its original vector space by an arbitrary amount
		if(is_moving == true)
		{

			transform.Translate(translation_x * Time.deltaTime, translation_y * Time.deltaTime, translation_z * Time.deltaTime);
		
		}

	}

}

/*
 * A collectible fragment that spins about its vertical axis, takes its core colour from the saved
 * ball_color setting, and adds one to level_changer.actual_score when the Player first touches it.
 * Its public activated flag is what shadow_blob_pickup polls to switch off this fragment's shadow
 * projector.
 */
using System;
using UnityEngine;
using PreviewLabs;
using System.Collections;

[System.Serializable]
public class pickup_fragment : MonoBehaviour
{
	public float rotation_speed = 50.0f;
	
	public AudioClip sound_effect;
	public GameObject core_object;
	public bool activated;
	private bool picked_up;
	public string ball_color = "red";
	
	public Material color_red;
	public Material color_gold;
	public Material color_green;
	public Material color_cyan;
	public Material color_violet;
	public Material color_silver;
	
	
	public virtual void  Start (){
		transform.eulerAngles = new Vector3(0, UnityEngine.Random.Range(0, 360), 0);
		
		ball_color = PreviewLabs.PlayerPrefs.GetString("ball_color");
		
		// A ball_color that is empty or unrecognised matches no branch, so the core keeps the
		// material it was given in the editor.
		if(ball_color == "red") 		core_object.renderer.material = color_red;
		else if(ball_color == "gold")	core_object.renderer.material = color_gold;
		else if(ball_color == "green")	core_object.renderer.material = color_green;
		else if(ball_color == "cyan")	core_object.renderer.material = color_cyan;
		else if(ball_color == "violet") core_object.renderer.material = color_violet;
		else if(ball_color == "silver") core_object.renderer.material = color_silver;
	}
	
	public virtual void  Update (){
		transform.Rotate(0, rotation_speed * Time.deltaTime, 0);
	}
	
	public virtual IEnumerator  OnTriggerEnter ( Collider other  )
	{
		// picked_up stops a second trigger entry from scoring again during the two seconds before
		// the object is destroyed.
		if (other.CompareTag("Player") && !picked_up) {
			picked_up = true;
			
			activated = true;
			if(sound_source.music_on) audio.PlayOneShot(sound_effect);
			
			level_changer.actual_score++;
			Destroy(core_object);
			renderer.enabled = false;
			yield return new WaitForSeconds (2);
			Destroy(gameObject);
		}
	}
	
}

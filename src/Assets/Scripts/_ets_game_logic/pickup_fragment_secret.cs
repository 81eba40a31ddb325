/*
 * A secret pickup that spins like the fragments. When the Player or a shadowball touches it, it
 * shows "secret found!" on its 3D text, marks level_changer.score_secret and records a per-level
 * achievement flag. The flags live in UnityEngine.PlayerPrefs, a separate store from the
 * PreviewLabs.PlayerPrefs that the other pickups read. On every pickup, activate_achievement
 * rebuilds the pref_player_secrets total from these flags.
 */
using System;
using UnityEngine;
using PreviewLabs;
using System.Collections;

[System.Serializable]
public class pickup_fragment_secret : MonoBehaviour
{
	public float rotation_speed = 50.0f;
	
	public AudioClip sound_effect;
	public GameObject core_object;
	public GameObject text_3d;
	[NonSerialized]
	public static bool activated;
	private bool picked_up;
	
	// For achievement determination
	public string current_level = "level_101";
	
	
	public virtual void  Start (){
		// The 3D text starts empty and is filled in only by OnTriggerEnter.
		transform.eulerAngles = new Vector3(0, UnityEngine.Random.Range(0, 360), 0);
		(text_3d.GetComponent(typeof(TextMesh)) as TextMesh).text = "";
	}
	
	public virtual void  Update (){
		transform.Rotate(0, rotation_speed * Time.deltaTime, 0);
	}
	
	public virtual IEnumerator  OnTriggerEnter ( Collider other  )
	{
		if (other.CompareTag("Player") || other.CompareTag("shadowball")) {
			// picked_up stops a second contact, from either tag, from repeating the sound and the
			// achievement write during the two-second delay before destruction.
			if (!this.picked_up) {
				picked_up = true;
				activated = true;
				audio.PlayOneShot(sound_effect);
				activate_achievement();
				level_changer.score_secret = "yes";
				(text_3d.GetComponent(typeof(TextMesh)) as TextMesh).text = "secret found!";
				Destroy(core_object);
				renderer.enabled = false;
				yield return new WaitForSeconds (2);
				Destroy(gameObject);
			}
		}
	}
	
	/// <summary>
	/// Sets a flag of 1 under "&lt;current_level&gt;_secret" for the fourteen level names listed
	/// here. Any other current_level writes no flag, but the total is still recomputed. A flag that
	/// is already 1 stays 1, so collecting the same level's secret again does not raise the count.
	/// The total adds thirty flags, the fourteen above and sixteen level_2xx ones, and each counts
	/// as 0 when it is missing. For example, with only the level_101 and level_205 flags saved,
	/// pref_player_secrets becomes 2.
	/// </summary>
	public virtual void  activate_achievement (){
		if (current_level == "level_101") {
			UnityEngine.PlayerPrefs.SetInt("level_101_secret", 1);
		} else if (current_level == "level_102b") {
			UnityEngine.PlayerPrefs.SetInt("level_102b_secret", 1);
		} else if (current_level == "level_111") {
			UnityEngine.PlayerPrefs.SetInt("level_111_secret", 1);
		} else if (current_level == "level_104") {
			UnityEngine.PlayerPrefs.SetInt("level_104_secret", 1);
		} else if (current_level == "level_106") {
			UnityEngine.PlayerPrefs.SetInt("level_106_secret", 1);
		} else if (current_level == "level_107") {
			UnityEngine.PlayerPrefs.SetInt("level_107_secret", 1);
		} else if (current_level == "level_108") {
			UnityEngine.PlayerPrefs.SetInt("level_108_secret", 1);
		} else if (current_level == "level_107b") {
			UnityEngine.PlayerPrefs.SetInt("level_107b_secret", 1);
		} else if (current_level == "level_109") {
			UnityEngine.PlayerPrefs.SetInt("level_109_secret", 1);
		} else if (current_level == "level_113") {
			UnityEngine.PlayerPrefs.SetInt("level_113_secret", 1);
		} else if (current_level == "level_110") {
			UnityEngine.PlayerPrefs.SetInt("level_110_secret", 1);
		} else if (current_level == "level_114") {
			UnityEngine.PlayerPrefs.SetInt("level_114_secret", 1);
		} else if (current_level == "level_115") {
			UnityEngine.PlayerPrefs.SetInt("level_115_secret", 1);
		} else if (current_level == "level_112") {
			UnityEngine.PlayerPrefs.SetInt("level_112_secret", 1);
		}
		
		// Secrets found: the sum of the level secret flags
		UnityEngine.PlayerPrefs.SetInt("pref_player_secrets", UnityEngine.PlayerPrefs.GetInt("level_101_secret") +
			UnityEngine.PlayerPrefs.GetInt("level_102b_secret") +
			UnityEngine.PlayerPrefs.GetInt("level_111_secret") +
			UnityEngine.PlayerPrefs.GetInt("level_104_secret") +
			UnityEngine.PlayerPrefs.GetInt("level_106_secret") +
			UnityEngine.PlayerPrefs.GetInt("level_107_secret") +
			UnityEngine.PlayerPrefs.GetInt("level_108_secret") +
			UnityEngine.PlayerPrefs.GetInt("level_107b_secret") +
			UnityEngine.PlayerPrefs.GetInt("level_109_secret") +
			UnityEngine.PlayerPrefs.GetInt("level_113_secret") +
			UnityEngine.PlayerPrefs.GetInt("level_110_secret") +
			UnityEngine.PlayerPrefs.GetInt("level_114_secret") +
			UnityEngine.PlayerPrefs.GetInt("level_115_secret") +
			UnityEngine.PlayerPrefs.GetInt("level_112_secret") +
			UnityEngine.PlayerPrefs.GetInt("level_202_secret") +
			UnityEngine.PlayerPrefs.GetInt("level_203_secret") +
			UnityEngine.PlayerPrefs.GetInt("level_201_secret") +
			UnityEngine.PlayerPrefs.GetInt("level_205_secret") +
			UnityEngine.PlayerPrefs.GetInt("level_204_secret") +
			UnityEngine.PlayerPrefs.GetInt("level_206_secret") +
			UnityEngine.PlayerPrefs.GetInt("level_208_secret") +
			UnityEngine.PlayerPrefs.GetInt("level_210_secret") +
			UnityEngine.PlayerPrefs.GetInt("level_207_secret") +
			UnityEngine.PlayerPrefs.GetInt("level_209_secret") +
			UnityEngine.PlayerPrefs.GetInt("level_212_secret") +
			UnityEngine.PlayerPrefs.GetInt("level_215_secret") +
			UnityEngine.PlayerPrefs.GetInt("level_211_secret") +
			UnityEngine.PlayerPrefs.GetInt("level_214_secret") +
			UnityEngine.PlayerPrefs.GetInt("level_213_secret") +
			UnityEngine.PlayerPrefs.GetInt("level_216_secret"));
	}
	
}

/*
 * Drives the player's ball. Start applies the saved colour, trail and core mesh, Update turns
 * input into force and publishes the ball position, and two coroutines handle death and level
 * completion. Other scripts talk to it through static fields. Setting alive to 0 asks for a
 * respawn, setting level_compl to 1 stops the ball, and respawn_point_changer fills the respawn
 * coordinates. dead is 1 while the ball is out of play, which shadow_blob_player uses to hide the
 * shadow.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using PreviewLabs;
using System.Collections;

[System.Serializable]
public class player_ball : MonoBehaviour
{
	public int speed = 225;
	public float respawn_delay = 2.0f;
	public GameObject player_ball_remains;
	public GameObject player_ball_remains_iso;
	public GameObject player_ball_remains_pyramid;
	public GameObject player_ball_remains_cube;
	public GameObject player_ball_remains_cross;
	public GameObject player_ball_remains_star;
	public GameObject player_ball_remains_sphere;
	public AudioClip sound_effect_01;
	public AudioClip sound_effect_02;
	public AudioClip sound_effect_03;
	public MeshFilter ball_core;
	public GameObject ball_trail_red;
	public GameObject ball_trail_gold;
	public GameObject ball_trail_green;
	public GameObject ball_trail_cyan;
	public GameObject ball_trail_violet;
	public GameObject ball_trail_silver;
	
	[NonSerialized]
	public static object respawn_coordinates_x;
	[NonSerialized]
	public static object respawn_coordinates_y;
	[NonSerialized]
	public static object respawn_coordinates_z;
	[NonSerialized]
	public static int level_compl;
	[NonSerialized]
	public static int dead;
	[NonSerialized]
	public static float ball_position_x;
	[NonSerialized]
	public static float ball_position_y;
	[NonSerialized]
	public static float ball_position_z;
	[NonSerialized]
	public static int alive = 1;
	[NonSerialized]
	public static bool can_respawn = true;
	[NonSerialized]
	public static string ball_color = "red";
	[NonSerialized]
	public static string ball_core_mesh = "iso";
	
	public Material color_red;
	public Material color_gold;
	public Material color_green;
	public Material color_cyan;
	public Material color_violet;
	public Material color_silver;
	
	public Mesh mesh_iso;
	public Mesh mesh_pyramid;
	public Mesh mesh_cube;
	public Mesh mesh_cross;
	public Mesh mesh_star;
	public Mesh mesh_sphere;
	
	[NonSerialized]
	public static bool level_iphone_prompt;
	
	
	public virtual IEnumerator  Start (){
		// All six trails start hidden so that only the one matching the saved colour is shown. An
		// unknown colour leaves every trail off and keeps the editor material on the core.
		ball_trail_red.renderer.enabled = false;
		ball_trail_gold.renderer.enabled = false;
		ball_trail_green.renderer.enabled = false;
		ball_trail_cyan.renderer.enabled = false;
		ball_trail_violet.renderer.enabled = false;
		ball_trail_silver.renderer.enabled = false;
		
		ball_color = PreviewLabs.PlayerPrefs.GetString("ball_color");
		
		if(ball_color == "red") 		{ ball_core.renderer.material = color_red; 		ball_trail_red.renderer.enabled = true; }
		else if(ball_color == "gold")	{ ball_core.renderer.material = color_gold; 	ball_trail_gold.renderer.enabled = true; }
		else if(ball_color == "green")	{ ball_core.renderer.material = color_green; 	ball_trail_green.renderer.enabled = true; }
		else if(ball_color == "cyan")	{ ball_core.renderer.material = color_cyan; 	ball_trail_cyan.renderer.enabled = true; }
		else if(ball_color == "violet") { ball_core.renderer.material = color_violet; 	ball_trail_violet.renderer.enabled = true; }
		else if(ball_color == "silver") { ball_core.renderer.material = color_silver; 	ball_trail_silver.renderer.enabled = true; }
		
		// The core name also picks the remains prefab spawned on death. An unmatched name keeps
		// the editor mesh and the remains assigned in the editor.
		ball_core_mesh = PreviewLabs.PlayerPrefs.GetString("ball_core");
		
		if(ball_core_mesh == "iso") 				{ ball_core.mesh = mesh_iso; 		player_ball_remains = player_ball_remains_iso; }
		else if(ball_core_mesh == "pyramid") 		{ ball_core.mesh = mesh_pyramid;	player_ball_remains = player_ball_remains_pyramid; }
		else if(ball_core_mesh == "cube") 			{ ball_core.mesh = mesh_cube;		player_ball_remains = player_ball_remains_cube; }
		else if(ball_core_mesh == "cross") 			{ ball_core.mesh = mesh_cross;		player_ball_remains = player_ball_remains_cross; }
		else if(ball_core_mesh == "star") 			{ ball_core.mesh = mesh_star;		player_ball_remains = player_ball_remains_star; }
		else if(ball_core_mesh == "sphere") 		{ ball_core.mesh = mesh_sphere;		player_ball_remains = player_ball_remains_sphere; }
		
		// Static fields keep their values across scene loads, so after 0.2 seconds Start resets
		// them to the live state.
		yield return new WaitForSeconds(0.2f);
		can_respawn = true;
		alive = 1;
		dead = 0;
	}
	
	public virtual void  Update (){
		// Both axes push diagonally in world space. With the axis at 1, speed 225 and a 0.02 s
		// frame, vertical input adds (-4.5, 0, 4.5) and horizontal input adds (4.5, 0, 4.5).
		var vert = Input.GetAxis("Vertical") * speed;
		vert *= Time.deltaTime;
		rigidbody.AddForce(-vert, 0, vert);
		
		var horiz = Input.GetAxis("Horizontal") * speed;
		horiz *= Time.deltaTime;
		rigidbody.AddForce(horiz, 0, horiz);
		
		ball_position_x = transform.position.x;
		ball_position_y = transform.position.y;
		ball_position_z = transform.position.z;
		
		// alive goes back to 1 at once, and can_respawn stays false until respawn finishes, so
		// repeated death signals start only one respawn.
		if (alive == 0) {
			alive = 1;
			
			// manage respawning
			if (can_respawn) {
				can_respawn = false;
				StartCoroutine(respawn());
			}
		}
		
		// level_complete sets level_compl to 0 before its first yield, and that part runs inside
		// this call, so the coroutine starts once per request.
		if(level_compl == 1) StartCoroutine(level_complete());
	}
	
	public virtual IEnumerator  respawn (){
		dead = 1;
		can_respawn = false;
		level_changer.death_counter++;
		PreviewLabs.PlayerPrefs.SetInt("pref_player_deaths", PreviewLabs.PlayerPrefs.GetInt("pref_player_deaths") + 1);
		
		rigidbody.freezeRotation = true;
		renderer.enabled = false;
		ball_core.renderer.enabled = false;
		speed = 0;
		rigidbody.mass = 20;
		rigidbody.drag = 2;
		rigidbody.isKinematic = true;
		if(player_ball_remains) Instantiate(player_ball_remains, transform.position, transform.rotation);
		if(main_menu_gui.vibration_on) Handheld.Vibrate();
		if (sound_source.music_on) {
			// Range with int arguments excludes the upper bound, so this picks 0, 1 or 2, and each
			// value maps to one of the three clips.
			int sound_effect = UnityEngine.Random.Range(0, 3);
			if (sound_effect >= 2)
				audio.PlayOneShot(sound_effect_01);
			else if (sound_effect == 1)
				audio.PlayOneShot(sound_effect_02);
			else if (sound_effect == 0)
				audio.PlayOneShot(sound_effect_03);
		}
		yield return new WaitForSeconds (respawn_delay);
		// After respawn_delay the ball moves to the coordinates last stored by
		// respawn_point_changer and gets its physics back. The fixed speed 225 and mass 1.25
		// written here replace any inspector values.
		main_menu_gui.state = 14;
		transform.position = new Vector3((RuntimeServices.UnboxSingle(respawn_coordinates_x)), (RuntimeServices.UnboxSingle(respawn_coordinates_y)), (RuntimeServices.UnboxSingle(respawn_coordinates_z)));
		level_iphone_prompt = true;
		rigidbody.freezeRotation = false;
		renderer.enabled = true;
		ball_core.renderer.enabled = true;
		speed = 225;
		rigidbody.mass = 1.25f;
		rigidbody.drag = 0;
		rigidbody.isKinematic = false;
		can_respawn = true;
		dead = 0;
	}
	
	public virtual IEnumerator  level_complete (){
		// Setting dead and zeroing speed cancels input force. The raised mass and drag slow the
		// ball for one second before it is frozen as kinematic.
		dead = 1;
		speed = 0;
		rigidbody.mass = 45;
		rigidbody.drag = 2.5f;
		level_compl = 0;
		yield return new WaitForSeconds (1);
		rigidbody.isKinematic = true;
	}
}

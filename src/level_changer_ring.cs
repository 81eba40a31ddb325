/*
 * Spins a ring every frame and, once at start, picks its material from the saved ball color, using
 * a paired opposite color when it is the shadow player's ring.
 */
using UnityEngine;

public class level_changer_ring : MonoBehaviour {
	public float rotation_speed = 50;
	public string ball_color = "red";
	public bool shadow_ring;
	public Material color_red;
	public Material color_gold;
	public Material color_green;
	public Material color_cyan;
	public Material color_violet;
	public Material color_silver;

	// Use this for initialization
	void Start () {
		// Tipping 90 degrees on x lays the ring flat, and the random z angle gives each ring its
		// own starting angle; Update keeps spinning about that same local z axis.
		transform.Rotate (90,0,Random.Range(0,360));
		// Overwrites the inspector value; a stored name matching none of the six leaves the
		// renderer's existing material.
		ball_color = PreviewLabs.PlayerPrefs.GetString("ball_color");
		
		if(shadow_ring==false) {
			if(ball_color == "red")
				renderer.material = color_red;
			else if(ball_color == "gold")
				renderer.material = color_gold;
			else if(ball_color == "green")
				renderer.material = color_green;
			else if(ball_color == "cyan")
				renderer.material = color_cyan;
			else if(ball_color == "violet")
				renderer.material = color_violet;
			else if(ball_color == "silver")
				renderer.material = color_silver;
		}
		
		else { //For shadow player
			// Colors swap in pairs (red-green, gold-silver, cyan-violet), so for each of the six
			// names the shadow ring differs from the player's.
			if(ball_color == "red")
				renderer.material = color_green;
			else if(ball_color == "gold")
				renderer.material = color_silver;
			else if(ball_color == "green")
				renderer.material = color_red;
			else if(ball_color == "cyan")
				renderer.material = color_violet;
			else if(ball_color == "violet")
				renderer.material = color_cyan;
			else if(ball_color == "silver")
				renderer.material = color_gold;
		}
	}
	
	// Update is called once per frame
	void Update () {
		// Scaled by frame time, so the default 50 turns the ring 50 degrees per second at any
		// frame rate.
		transform.Rotate (0,0,rotation_speed * Time.deltaTime);
	}
}

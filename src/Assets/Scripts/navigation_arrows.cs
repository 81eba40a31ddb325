/*
 * Shows one of eight direction arrows for the held movement keys while player_ball.dead is 0.
 * Start hides every arrow. Update then shows at most one arrow each frame and hides the rest. The
 * arrows are indexed clockwise from up: 0 up, 1 up-right, 2 right, 3 down-right, 4 down, 5
 * down-left, 6 left and 7 up-left.
 */
using UnityEngine;

[System.Serializable]
public class navigation_arrows : MonoBehaviour {
	/// <summary>
	/// Needs at least eight entries, each with a renderer, because Update indexes 0 through 7
	/// directly.
	/// </summary>
	public Transform[] nav_arrow;
	
	/// <summary>
	/// The _1 keys form the primary set and are checked before the _2 set; each name is passed to
	/// Input.GetKey as a key name.
	/// </summary>
	public string button_up_1;
	
	public string button_up_2;
	
	public string button_right_1;
	
	public string button_right_2;
	
	public string button_down_1;
	
	public string button_down_2;
	
	public string button_left_1;
	
	public string button_left_2;
	
	/// <summary>
	/// Defaults map the primary set to w, a, s and d and the secondary set to the arrow-key names;
	/// values set in the inspector replace them.
	/// </summary>
	public navigation_arrows(){
		button_up_1 = "w";
		
		button_up_2 = "up";
		
		button_right_1 = "d";
		
		button_right_2 = "right";
		
		button_down_1 = "s";
		
		button_down_2 = "down";
		
		button_left_1 = "a";
		
		button_left_2 = "left";
	}
	
	public virtual void Start(){
		// Starts every arrow hidden, so none shows before the first key press.
		foreach (Transform arrow in nav_arrow) {
			arrow.renderer.enabled = false;
		}
	}
	
	public virtual void Update(){
		// When player_ball.dead is nonzero, nothing here runs and the arrows stay as they were
		// after the last update.
		if (player_ball.dead == 0) {
			// Diagonal pairs are tested before single keys, so holding w and d shows arrow 1
			// instead of arrow 0 or 2. Holding three keys such as w, d and s still matches only
			// this first pair.
			if (Input.GetKey(button_up_1) && Input.GetKey(button_right_1)) {
				// Each branch turns one arrow on and the other seven off, so at most one arrow is
				// visible at a time.
				nav_arrow[1].renderer.enabled = true;
				
				nav_arrow[0].renderer.enabled = false;
				
				nav_arrow[2].renderer.enabled = false;
				
				nav_arrow[3].renderer.enabled = false;
				
				nav_arrow[4].renderer.enabled = false;
				
				nav_arrow[5].renderer.enabled = false;
				
				nav_arrow[6].renderer.enabled = false;
				
				nav_arrow[7].renderer.enabled = false;
			} else if (Input.GetKey(button_right_1) && Input.GetKey(button_down_1)) {
				nav_arrow[3].renderer.enabled = true;
				
				nav_arrow[1].renderer.enabled = false;
				
				nav_arrow[2].renderer.enabled = false;
				
				nav_arrow[0].renderer.enabled = false;
				
				nav_arrow[4].renderer.enabled = false;
				
				nav_arrow[5].renderer.enabled = false;
				
				nav_arrow[6].renderer.enabled = false;
				
				nav_arrow[7].renderer.enabled = false;
			} else if (Input.GetKey(button_down_1) && Input.GetKey(button_left_1)) {
				nav_arrow[5].renderer.enabled = true;
				
				nav_arrow[4].renderer.enabled = false;
				
				nav_arrow[6].renderer.enabled = false;
				
				nav_arrow[0].renderer.enabled = false;
				
				nav_arrow[1].renderer.enabled = false;
				
				nav_arrow[2].renderer.enabled = false;
				
				nav_arrow[3].renderer.enabled = false;
				
				nav_arrow[7].renderer.enabled = false;
			} else if (Input.GetKey(button_left_1) && Input.GetKey(button_up_1)) {
				nav_arrow[7].renderer.enabled = true;
				
				nav_arrow[6].renderer.enabled = false;
				
				nav_arrow[0].renderer.enabled = false;
				
				nav_arrow[1].renderer.enabled = false;
				
				nav_arrow[2].renderer.enabled = false;
				
				nav_arrow[3].renderer.enabled = false;
				
				nav_arrow[4].renderer.enabled = false;
				
				nav_arrow[5].renderer.enabled = false;
			} else if (Input.GetKey(button_right_1)) {
				nav_arrow[2].renderer.enabled = true;
				
				nav_arrow[0].renderer.enabled = false;
				
				nav_arrow[1].renderer.enabled = false;
				
				nav_arrow[3].renderer.enabled = false;
				
				nav_arrow[4].renderer.enabled = false;
				
				nav_arrow[5].renderer.enabled = false;
				
				nav_arrow[6].renderer.enabled = false;
				
				nav_arrow[7].renderer.enabled = false;
			} else if (Input.GetKey(button_up_1)) {
				nav_arrow[0].renderer.enabled = true;
				
				nav_arrow[1].renderer.enabled = false;
				
				nav_arrow[2].renderer.enabled = false;
				
				nav_arrow[3].renderer.enabled = false;
				
				nav_arrow[4].renderer.enabled = false;
				
				nav_arrow[5].renderer.enabled = false;
				
				nav_arrow[6].renderer.enabled = false;
				
				nav_arrow[7].renderer.enabled = false;
			} else if (Input.GetKey(button_down_1)) {
				nav_arrow[4].renderer.enabled = true;
				
				nav_arrow[0].renderer.enabled = false;
				
				nav_arrow[1].renderer.enabled = false;
				
				nav_arrow[2].renderer.enabled = false;
				
				nav_arrow[3].renderer.enabled = false;
				
				nav_arrow[5].renderer.enabled = false;
				
				nav_arrow[6].renderer.enabled = false;
				
				nav_arrow[7].renderer.enabled = false;
			} else if (Input.GetKey(button_left_1)) {
				nav_arrow[6].renderer.enabled = true;
				
				nav_arrow[0].renderer.enabled = false;
				
				nav_arrow[1].renderer.enabled = false;
				
				nav_arrow[2].renderer.enabled = false;
				
				nav_arrow[3].renderer.enabled = false;
				
				nav_arrow[4].renderer.enabled = false;
				
				nav_arrow[5].renderer.enabled = false;
				
				nav_arrow[7].renderer.enabled = false;
			} else if (Input.GetKey(button_up_2) && Input.GetKey(button_right_2)) {
				nav_arrow[1].renderer.enabled = true;
				
				nav_arrow[0].renderer.enabled = false;
				
				nav_arrow[2].renderer.enabled = false;
				
				nav_arrow[3].renderer.enabled = false;
				
				nav_arrow[4].renderer.enabled = false;
				
				nav_arrow[5].renderer.enabled = false;
				
				nav_arrow[6].renderer.enabled = false;
				
				nav_arrow[7].renderer.enabled = false;
			} else if (Input.GetKey(button_right_2) && Input.GetKey(button_down_2)) {
				nav_arrow[3].renderer.enabled = true;
				
				nav_arrow[1].renderer.enabled = false;
				
				nav_arrow[2].renderer.enabled = false;
				
				nav_arrow[0].renderer.enabled = false;
				
				nav_arrow[4].renderer.enabled = false;
				
				nav_arrow[5].renderer.enabled = false;
				
				nav_arrow[6].renderer.enabled = false;
				
				nav_arrow[7].renderer.enabled = false;
			} else if (Input.GetKey(button_down_2) && Input.GetKey(button_left_2)) {
				nav_arrow[5].renderer.enabled = true;
				
				nav_arrow[4].renderer.enabled = false;
				
				nav_arrow[6].renderer.enabled = false;
				
				nav_arrow[0].renderer.enabled = false;
				
				nav_arrow[1].renderer.enabled = false;
				
				nav_arrow[2].renderer.enabled = false;
				
				nav_arrow[3].renderer.enabled = false;
				
				nav_arrow[7].renderer.enabled = false;
			} else if (Input.GetKey(button_left_2) && Input.GetKey(button_up_2)) {
				nav_arrow[7].renderer.enabled = true;
				
				nav_arrow[6].renderer.enabled = false;
				
				nav_arrow[0].renderer.enabled = false;
				
				nav_arrow[1].renderer.enabled = false;
				
				nav_arrow[2].renderer.enabled = false;
				
				nav_arrow[3].renderer.enabled = false;
				
				nav_arrow[4].renderer.enabled = false;
				
				nav_arrow[5].renderer.enabled = false;
			} else if (Input.GetKey(button_right_2)) {
				nav_arrow[2].renderer.enabled = true;
				
				nav_arrow[0].renderer.enabled = false;
				
				nav_arrow[1].renderer.enabled = false;
				
				nav_arrow[3].renderer.enabled = false;
				
				nav_arrow[4].renderer.enabled = false;
				
				nav_arrow[5].renderer.enabled = false;
				
				nav_arrow[6].renderer.enabled = false;
				
				nav_arrow[7].renderer.enabled = false;
			} else if (Input.GetKey(button_up_2)) {
				nav_arrow[0].renderer.enabled = true;
				
				nav_arrow[1].renderer.enabled = false;
				
				nav_arrow[2].renderer.enabled = false;
				
				nav_arrow[3].renderer.enabled = false;
				
				nav_arrow[4].renderer.enabled = false;
				
				nav_arrow[5].renderer.enabled = false;
				
				nav_arrow[6].renderer.enabled = false;
				
				nav_arrow[7].renderer.enabled = false;
			} else if (Input.GetKey(button_down_2)) {
				nav_arrow[4].renderer.enabled = true;
				
				nav_arrow[0].renderer.enabled = false;
				
				nav_arrow[1].renderer.enabled = false;
				
				nav_arrow[2].renderer.enabled = false;
				
				nav_arrow[3].renderer.enabled = false;
				
				nav_arrow[5].renderer.enabled = false;
				
				nav_arrow[6].renderer.enabled = false;
				
				nav_arrow[7].renderer.enabled = false;
			} else if (Input.GetKey(button_left_2)) {
				nav_arrow[6].renderer.enabled = true;
				
				nav_arrow[0].renderer.enabled = false;
				
				nav_arrow[1].renderer.enabled = false;
				
				nav_arrow[2].renderer.enabled = false;
				
				nav_arrow[3].renderer.enabled = false;
				
				nav_arrow[4].renderer.enabled = false;
				
				nav_arrow[5].renderer.enabled = false;
				
				nav_arrow[7].renderer.enabled = false;
			} else {
				nav_arrow[0].renderer.enabled = false;
				
				nav_arrow[1].renderer.enabled = false;
				
				nav_arrow[2].renderer.enabled = false;
				
				nav_arrow[3].renderer.enabled = false;
				
				nav_arrow[4].renderer.enabled = false;
				
				nav_arrow[5].renderer.enabled = false;
				
				nav_arrow[6].renderer.enabled = false;
				
				nav_arrow[7].renderer.enabled = false;
			}
		}
	}
}

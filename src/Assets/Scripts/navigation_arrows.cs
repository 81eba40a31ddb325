using UnityEngine;

[System.Serializable]
public class navigation_arrows : MonoBehaviour {
	public Transform[] nav_arrow;
	
	public string button_up_1;
	
	public string button_up_2;
	
	public string button_right_1;
	
	public string button_right_2;
	
	public string button_down_1;
	
	public string button_down_2;
	
	public string button_left_1;
	
	public string button_left_2;
	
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
		foreach (Transform ua in nav_arrow) {
			Renderer arrow_renderer = ua.renderer;
			arrow_renderer.enabled = false;
		}
	}
	
	public virtual void Update(){
		if (player_ball.dead == 0) {
			Renderer arrow_renderer;
			
			if (Input.GetKey(button_up_1) && Input.GetKey(button_right_1)) {
				arrow_renderer = nav_arrow[1].renderer;
				arrow_renderer.enabled = true;
				
				arrow_renderer = nav_arrow[0].renderer;
				arrow_renderer.enabled = false;
				
				arrow_renderer = nav_arrow[2].renderer;
				arrow_renderer.enabled = false;
				
				arrow_renderer = nav_arrow[3].renderer;
				arrow_renderer.enabled = false;
				
				arrow_renderer = nav_arrow[4].renderer;
				arrow_renderer.enabled = false;
				
				arrow_renderer = nav_arrow[5].renderer;
				arrow_renderer.enabled = false;
				
				arrow_renderer = nav_arrow[6].renderer;
				arrow_renderer.enabled = false;
				
				arrow_renderer = nav_arrow[7].renderer;
				arrow_renderer.enabled = false;
			} else if (Input.GetKey(button_right_1) && Input.GetKey(button_down_1)) {
				arrow_renderer = nav_arrow[3].renderer;
				arrow_renderer.enabled = true;
				
				arrow_renderer = nav_arrow[1].renderer;
				arrow_renderer.enabled = false;
				
				arrow_renderer = nav_arrow[2].renderer;
				arrow_renderer.enabled = false;
				
				arrow_renderer = nav_arrow[0].renderer;
				arrow_renderer.enabled = false;
				
				arrow_renderer = nav_arrow[4].renderer;
				arrow_renderer.enabled = false;
				
				arrow_renderer = nav_arrow[5].renderer;
				arrow_renderer.enabled = false;
				
				arrow_renderer = nav_arrow[6].renderer;
				arrow_renderer.enabled = false;
				
				arrow_renderer = nav_arrow[7].renderer;
				arrow_renderer.enabled = false;
			} else if (Input.GetKey(button_down_1) && Input.GetKey(button_left_1)) {
				arrow_renderer = nav_arrow[5].renderer;
				arrow_renderer.enabled = true;
				
				arrow_renderer = nav_arrow[4].renderer;
				arrow_renderer.enabled = false;
				
				arrow_renderer = nav_arrow[6].renderer;
				arrow_renderer.enabled = false;
				
				arrow_renderer = nav_arrow[0].renderer;
				arrow_renderer.enabled = false;
				
				arrow_renderer = nav_arrow[1].renderer;
				arrow_renderer.enabled = false;
				
				arrow_renderer = nav_arrow[2].renderer;
				arrow_renderer.enabled = false;
				
				arrow_renderer = nav_arrow[3].renderer;
				arrow_renderer.enabled = false;
				
				arrow_renderer = nav_arrow[7].renderer;
				arrow_renderer.enabled = false;
			} else if (Input.GetKey(button_left_1) && Input.GetKey(button_up_1)) {
				arrow_renderer = nav_arrow[7].renderer;
				arrow_renderer.enabled = true;
				
				arrow_renderer = nav_arrow[6].renderer;
				arrow_renderer.enabled = false;
				
				arrow_renderer = nav_arrow[0].renderer;
				arrow_renderer.enabled = false;
				
				arrow_renderer = nav_arrow[1].renderer;
				arrow_renderer.enabled = false;
				
				arrow_renderer = nav_arrow[2].renderer;
				arrow_renderer.enabled = false;
				
				arrow_renderer = nav_arrow[3].renderer;
				arrow_renderer.enabled = false;
				
				arrow_renderer = nav_arrow[4].renderer;
				arrow_renderer.enabled = false;
				
				arrow_renderer = nav_arrow[5].renderer;
				arrow_renderer.enabled = false;
			} else if (Input.GetKey(button_right_1)) {
				arrow_renderer = nav_arrow[2].renderer;
				arrow_renderer.enabled = true;
				
				arrow_renderer = nav_arrow[0].renderer;
				arrow_renderer.enabled = false;
				
				arrow_renderer = nav_arrow[1].renderer;
				arrow_renderer.enabled = false;
				
				arrow_renderer = nav_arrow[3].renderer;
				arrow_renderer.enabled = false;
				
				arrow_renderer = nav_arrow[4].renderer;
				arrow_renderer.enabled = false;
				
				arrow_renderer = nav_arrow[5].renderer;
				arrow_renderer.enabled = false;
				
				arrow_renderer = nav_arrow[6].renderer;
				arrow_renderer.enabled = false;
				
				arrow_renderer = nav_arrow[7].renderer;
				arrow_renderer.enabled = false;
			} else if (Input.GetKey(button_up_1)) {
				arrow_renderer = nav_arrow[0].renderer;
				arrow_renderer.enabled = true;
				
				arrow_renderer = nav_arrow[1].renderer;
				arrow_renderer.enabled = false;
				
				arrow_renderer = nav_arrow[2].renderer;
				arrow_renderer.enabled = false;
				
				arrow_renderer = nav_arrow[3].renderer;
				arrow_renderer.enabled = false;
				
				arrow_renderer = nav_arrow[4].renderer;
				arrow_renderer.enabled = false;
				
				arrow_renderer = nav_arrow[5].renderer;
				arrow_renderer.enabled = false;
				
				arrow_renderer = nav_arrow[6].renderer;
				arrow_renderer.enabled = false;
				
				arrow_renderer = nav_arrow[7].renderer;
				arrow_renderer.enabled = false;
			} else if (Input.GetKey(button_down_1)) {
				arrow_renderer = nav_arrow[4].renderer;
				arrow_renderer.enabled = true;
				
				arrow_renderer = nav_arrow[0].renderer;
				arrow_renderer.enabled = false;
				
				arrow_renderer = nav_arrow[1].renderer;
				arrow_renderer.enabled = false;
				
				arrow_renderer = nav_arrow[2].renderer;
				arrow_renderer.enabled = false;
				
				arrow_renderer = nav_arrow[3].renderer;
				arrow_renderer.enabled = false;
				
				arrow_renderer = nav_arrow[5].renderer;
				arrow_renderer.enabled = false;
				
				arrow_renderer = nav_arrow[6].renderer;
				arrow_renderer.enabled = false;
				
				arrow_renderer = nav_arrow[7].renderer;
				arrow_renderer.enabled = false;
			} else if (Input.GetKey(button_left_1)) {
				arrow_renderer = nav_arrow[6].renderer;
				arrow_renderer.enabled = true;
				
				arrow_renderer = nav_arrow[0].renderer;
				arrow_renderer.enabled = false;
				
				arrow_renderer = nav_arrow[1].renderer;
				arrow_renderer.enabled = false;
				
				arrow_renderer = nav_arrow[2].renderer;
				arrow_renderer.enabled = false;
				
				arrow_renderer = nav_arrow[3].renderer;
				arrow_renderer.enabled = false;
				
				arrow_renderer = nav_arrow[4].renderer;
				arrow_renderer.enabled = false;
				
				arrow_renderer = nav_arrow[5].renderer;
				arrow_renderer.enabled = false;
				
				arrow_renderer = nav_arrow[7].renderer;
				arrow_renderer.enabled = false;
			} else if (Input.GetKey(button_up_2) && Input.GetKey(button_right_2)) {
				arrow_renderer = nav_arrow[1].renderer;
				arrow_renderer.enabled = true;
				
				arrow_renderer = nav_arrow[0].renderer;
				arrow_renderer.enabled = false;
				
				arrow_renderer = nav_arrow[2].renderer;
				arrow_renderer.enabled = false;
				
				arrow_renderer = nav_arrow[3].renderer;
				arrow_renderer.enabled = false;
				
				arrow_renderer = nav_arrow[4].renderer;
				arrow_renderer.enabled = false;
				
				arrow_renderer = nav_arrow[5].renderer;
				arrow_renderer.enabled = false;
				
				arrow_renderer = nav_arrow[6].renderer;
				arrow_renderer.enabled = false;
				
				arrow_renderer = nav_arrow[7].renderer;
				arrow_renderer.enabled = false;
			} else if (Input.GetKey(button_right_2) && Input.GetKey(button_down_2)) {
				arrow_renderer = nav_arrow[3].renderer;
				arrow_renderer.enabled = true;
				
				arrow_renderer = nav_arrow[1].renderer;
				arrow_renderer.enabled = false;
				
				arrow_renderer = nav_arrow[2].renderer;
				arrow_renderer.enabled = false;
				
				arrow_renderer = nav_arrow[0].renderer;
				arrow_renderer.enabled = false;
				
				arrow_renderer = nav_arrow[4].renderer;
				arrow_renderer.enabled = false;
				
				arrow_renderer = nav_arrow[5].renderer;
				arrow_renderer.enabled = false;
				
				arrow_renderer = nav_arrow[6].renderer;
				arrow_renderer.enabled = false;
				
				arrow_renderer = nav_arrow[7].renderer;
				arrow_renderer.enabled = false;
			} else if (Input.GetKey(button_down_2) && Input.GetKey(button_left_2)) {
				arrow_renderer = nav_arrow[5].renderer;
				arrow_renderer.enabled = true;
				
				arrow_renderer = nav_arrow[4].renderer;
				arrow_renderer.enabled = false;
				
				arrow_renderer = nav_arrow[6].renderer;
				arrow_renderer.enabled = false;
				
				arrow_renderer = nav_arrow[0].renderer;
				arrow_renderer.enabled = false;
				
				arrow_renderer = nav_arrow[1].renderer;
				arrow_renderer.enabled = false;
				
				arrow_renderer = nav_arrow[2].renderer;
				arrow_renderer.enabled = false;
				
				arrow_renderer = nav_arrow[3].renderer;
				arrow_renderer.enabled = false;
				
				arrow_renderer = nav_arrow[7].renderer;
				arrow_renderer.enabled = false;
			} else if (Input.GetKey(button_left_2) && Input.GetKey(button_up_2)) {
				arrow_renderer = nav_arrow[7].renderer;
				arrow_renderer.enabled = true;
				
				arrow_renderer = nav_arrow[6].renderer;
				arrow_renderer.enabled = false;
				
				arrow_renderer = nav_arrow[0].renderer;
				arrow_renderer.enabled = false;
				
				arrow_renderer = nav_arrow[1].renderer;
				arrow_renderer.enabled = false;
				
				arrow_renderer = nav_arrow[2].renderer;
				arrow_renderer.enabled = false;
				
				arrow_renderer = nav_arrow[3].renderer;
				arrow_renderer.enabled = false;
				
				arrow_renderer = nav_arrow[4].renderer;
				arrow_renderer.enabled = false;
				
				arrow_renderer = nav_arrow[5].renderer;
				arrow_renderer.enabled = false;
			} else if (Input.GetKey(button_right_2)) {
				arrow_renderer = nav_arrow[2].renderer;
				arrow_renderer.enabled = true;
				
				arrow_renderer = nav_arrow[0].renderer;
				arrow_renderer.enabled = false;
				
				arrow_renderer = nav_arrow[1].renderer;
				arrow_renderer.enabled = false;
				
				arrow_renderer = nav_arrow[3].renderer;
				arrow_renderer.enabled = false;
				
				arrow_renderer = nav_arrow[4].renderer;
				arrow_renderer.enabled = false;
				
				arrow_renderer = nav_arrow[5].renderer;
				arrow_renderer.enabled = false;
				
				arrow_renderer = nav_arrow[6].renderer;
				arrow_renderer.enabled = false;
				
				arrow_renderer = nav_arrow[7].renderer;
				arrow_renderer.enabled = false;
			} else if (Input.GetKey(button_up_2)) {
				arrow_renderer = nav_arrow[0].renderer;
				arrow_renderer.enabled = true;
				
				arrow_renderer = nav_arrow[1].renderer;
				arrow_renderer.enabled = false;
				
				arrow_renderer = nav_arrow[2].renderer;
				arrow_renderer.enabled = false;
				
				arrow_renderer = nav_arrow[3].renderer;
				arrow_renderer.enabled = false;
				
				arrow_renderer = nav_arrow[4].renderer;
				arrow_renderer.enabled = false;
				
				arrow_renderer = nav_arrow[5].renderer;
				arrow_renderer.enabled = false;
				
				arrow_renderer = nav_arrow[6].renderer;
				arrow_renderer.enabled = false;
				
				arrow_renderer = nav_arrow[7].renderer;
				arrow_renderer.enabled = false;
			} else if (Input.GetKey(button_down_2)) {
				arrow_renderer = nav_arrow[4].renderer;
				arrow_renderer.enabled = true;
				
				arrow_renderer = nav_arrow[0].renderer;
				arrow_renderer.enabled = false;
				
				arrow_renderer = nav_arrow[1].renderer;
				arrow_renderer.enabled = false;
				
				arrow_renderer = nav_arrow[2].renderer;
				arrow_renderer.enabled = false;
				
				arrow_renderer = nav_arrow[3].renderer;
				arrow_renderer.enabled = false;
				
				arrow_renderer = nav_arrow[5].renderer;
				arrow_renderer.enabled = false;
				
				arrow_renderer = nav_arrow[6].renderer;
				arrow_renderer.enabled = false;
				
				arrow_renderer = nav_arrow[7].renderer;
				arrow_renderer.enabled = false;
			} else if (Input.GetKey(button_left_2)) {
				arrow_renderer = nav_arrow[6].renderer;
				arrow_renderer.enabled = true;
				
				arrow_renderer = nav_arrow[0].renderer;
				arrow_renderer.enabled = false;
				
				arrow_renderer = nav_arrow[1].renderer;
				arrow_renderer.enabled = false;
				
				arrow_renderer = nav_arrow[2].renderer;
				arrow_renderer.enabled = false;
				
				arrow_renderer = nav_arrow[3].renderer;
				arrow_renderer.enabled = false;
				
				arrow_renderer = nav_arrow[4].renderer;
				arrow_renderer.enabled = false;
				
				arrow_renderer = nav_arrow[5].renderer;
				arrow_renderer.enabled = false;
				
				arrow_renderer = nav_arrow[7].renderer;
				arrow_renderer.enabled = false;
			} else {
				arrow_renderer = nav_arrow[0].renderer;
				arrow_renderer.enabled = false;
				
				arrow_renderer = nav_arrow[1].renderer;
				arrow_renderer.enabled = false;
				
				arrow_renderer = nav_arrow[2].renderer;
				arrow_renderer.enabled = false;
				
				arrow_renderer = nav_arrow[3].renderer;
				arrow_renderer.enabled = false;
				
				arrow_renderer = nav_arrow[4].renderer;
				arrow_renderer.enabled = false;
				
				arrow_renderer = nav_arrow[5].renderer;
				arrow_renderer.enabled = false;
				
				arrow_renderer = nav_arrow[6].renderer;
				arrow_renderer.enabled = false;
				
				arrow_renderer = nav_arrow[7].renderer;
				arrow_renderer.enabled = false;
			}
		}
	}
}

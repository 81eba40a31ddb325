/*
 * An arrow that points at final_target while main_menu_gui.state is 11. In that state it and its
 * shell are shown only once level_changer.actual_score has reached final_score, and in any other
 * state both stay hidden. Start colours the arrow from the saved ball_color and hides both parts
 * again after 0.1 and 0.9 seconds.
 */
using System;
using UnityEngine;
using PreviewLabs;
using System.Collections;

[System.Serializable]
public class pointer_to_level_changer : MonoBehaviour
{
	public Transform final_target;
	public GameObject shell;
	public string ball_color = "red";
	
	public Material color_red;
	public Material color_gold;
	public Material color_green;
	public Material color_cyan;
	public Material color_violet;
	public Material color_silver;
	
	
	public virtual IEnumerator  Start (){
		ball_color = PreviewLabs.PlayerPrefs.GetString("ball_color");
		
		if(ball_color == "red") 		renderer.material = color_red;
		else if(ball_color == "gold")	renderer.material = color_gold;
		else if(ball_color == "green")	renderer.material = color_green;
		else if(ball_color == "cyan")	renderer.material = color_cyan;
		else if(ball_color == "violet") renderer.material = color_violet;
		else if(ball_color == "silver") renderer.material = color_silver;
		renderer.enabled = false;
		shell.renderer.enabled = false;
		yield return new WaitForSeconds (0.1f);
		renderer.enabled = false;
		shell.renderer.enabled = false;
		yield return new WaitForSeconds (0.8f);
		renderer.enabled = false;
		shell.renderer.enabled = false;
	}
	
	public virtual void  Update (){
		if(main_menu_gui.state != 11) {
			renderer.enabled = false;
			shell.renderer.enabled = false;
		} else {
			// With final_score 5, the arrow appears when the fifth fragment is scored and stays
			// visible for any higher score.
			if(level_changer.actual_score >= level_changer.final_score) {
				renderer.enabled = true;
				shell.renderer.enabled = true;
			} else {
				renderer.enabled = false;
				shell.renderer.enabled = false;
			}
			transform.LookAt(final_target);
		}
	}
}

/*
 * Every frame, shows actual_bonus_score in this object's TextMesh, two lines down and twelve
 * spaces in, or three spaces while player_ball.dead is nonzero.
 */
using System;
using UnityEngine;
using PreviewLabs;

[System.Serializable]
public class point_display_bonus : MonoBehaviour
{
	[NonSerialized]
	public static int all_mini_fragments;
	public bool delayed_activation;
	
	
	public virtual void  Update (){
		if (!delayed_activation) {
			if (player_ball.dead == 0)
				(GetComponent(typeof(TextMesh)) as TextMesh).text = "\n\n" + "            " + level_changer.actual_bonus_score.ToString();
			else
				(GetComponent(typeof(TextMesh)) as TextMesh).text = "   ";
		} else if (level_changer.actual_bonus_score >= 1) {
			if (player_ball.dead == 0)
				(GetComponent(typeof(TextMesh)) as TextMesh).text = "\n\n" + "            " + level_changer.actual_bonus_score.ToString();
			else
				(GetComponent(typeof(TextMesh)) as TextMesh).text = "   ";
		}
	}
}

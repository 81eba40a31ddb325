/*
 * Hides the ball's shadow projector while player_ball.dead is 1, which covers a respawn and the
 * time after level completion.
 */
using System;
using UnityEngine;
using PreviewLabs;

[System.Serializable]
public class shadow_blob_player : MonoBehaviour
{
	public Projector shadow_projector;
	
	public virtual void  Update (){
		if(player_ball.dead == 1) 	shadow_projector.enabled = false;
		else 						shadow_projector.enabled = true;
	}
}

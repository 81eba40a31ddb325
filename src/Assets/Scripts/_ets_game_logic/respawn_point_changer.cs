/*
 * A trigger that stores its respawn_point position in player_ball's static respawn coordinates
 * when the Player enters. The last trigger entered decides where the next respawn happens.
 */
using System;
using UnityEngine;
using PreviewLabs;

[System.Serializable]
public class respawn_point_changer : MonoBehaviour
{
	public GameObject respawn_point;
	
	public virtual void  OnTriggerEnter ( Collider other  ){
		if (other.CompareTag("Player")) {
			player_ball.respawn_coordinates_x = respawn_point.transform.position.x;
			player_ball.respawn_coordinates_y = respawn_point.transform.position.y;
			player_ball.respawn_coordinates_z = respawn_point.transform.position.z;
		}
	}
	
}

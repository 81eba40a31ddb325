/*
 * Respawns the crate when the shared static alive flag drops to 0. It leaves crate_remains at the
 * old pose, moves to respawn_point and resets the flag.
 */
using UnityEngine;

[System.Serializable]
public class moveable_crate : MonoBehaviour {
	[System.NonSerialized]
	public static int alive = 1;
	
	public GameObject crate_remains;
	
	public GameObject respawn_point;
	
	public virtual void Update(){
		if (alive == 0) {
			respawn();
		}
	}
	
	public virtual void respawn(){
		if (crate_remains) {
			Object.Instantiate(crate_remains, transform.position, transform.rotation);
		}
		
		transform.position = respawn_point.transform.position;
		
		alive = 1;
	}
}

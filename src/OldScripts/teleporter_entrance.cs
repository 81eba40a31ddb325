using UnityEngine;
using Boo.Lang;

[System.Serializable]
public class teleporter_entrance : MonoBehaviour {

	/// <summary>
	/// The position is copied once on entry, so a later move of the exit has no effect.
	/// </summary>
	public GameObject teleporter_exit;
	public GameObject player_ball;

	// OnTriggerEnter is called when the Collider other enters the trigger.
	public virtual void OnTriggerEnter(Collider other)
	{

		//On enter, set the ball's position to an eact opsition where the exit is located
		//In practice, you can make many teleport entrances and ALOT of teleporter exits
		//As long as you remember to add a new rule for an exit
		this.player_ball.transform.position = teleporter_exit.transform.position;
		
	}

}

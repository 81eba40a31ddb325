using UnityEngine;
using Boo.Lang;

[System.Serializable]
public class trigger_sliding_door : MonoBehaviour {

	//Allows for multiple doors to fire with one trigger, or allows for only 1 door to have 1 trigger
	public bool multiple = true;

	//Allows for a use made door to be created and called outside with the trigger class
	//Even allows for multiple doors to be made with multiple triggers (black/white lock system made on Valentine's Day)
	public sliding_door[] door;

	// OnTriggerEnter is called when the Collider other enters the trigger.
	//Opens the first door whenever something enters the trigger
	public virtual void OnTriggerEnter(Collider other)
	{

		door[0].OnSelected(true);

	} 

	// OnTriggerExit is called when the Collider other has stopped touching the trigger.
	//Wthout this function being called, the door will stay open until the trigger is destroyed
	//If multiple=true, the door re-closes once the player moves off the trigger
	public virtual void OnTriggerExit(Collider other)
	{

		if(multiple)
		{

			door[0].OnSelected(false);

		}
	}

}

using UnityEngine;
using Boo.Lang;

[System.Serializable]
public class trigger_lift : MonoBehaviour {

	//We can store multiple objects using an array, even those we didn't create with Boo
	//Drag and drop the object onto the Lift array variable within trigger_lift on the lift
	//You can also select multiple objects and do this all at once lol
	public general_mover[] lift;

	// OnTriggerEnter is called when the Collider other enters the trigger.
	//The lift flag would be accessible at lift[0].is_activated
	public virtual void OnTriggerEnter(Collider other)
	{

		//Enable the lift with a single switch
		//However, you could totally use a trigger or an external such as a moving ball
		lift[0].is_activated = true;

	}

}

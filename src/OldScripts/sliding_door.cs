using UnityEngine;
using Boo.Lang;

[System.Serializable]
public class sliding_door : MonoBehaviour {

	//The door's closed position, the one it opens from and returns to
	private float closed_x;

	public virtual void Start()
	{
		// Stored once so both moves target fixed positions; repeated presses won't drift the door.
		closed_x = transform.position.x;
	}

	// OnSelected is called by trigger_sliding_door when it is activated
	// This makes the object's properties available to be changed externally
	public virtual void OnSelected(bool on)
	{

		//If the switch is pressed, move the object to the left by 1 meter
		if(on)
		{

			// The target is absolute, so pressing again while open won't move it further.
			iTween.MoveTo(gameObject, new Hash { { "x", closed_x - 1 }, { "time", 0.5f } });

		}

		//If the switch is coded as off, move the object back into place
		else
		{

			iTween.MoveTo(gameObject, new Hash { { "x", closed_x }, { "time", 0.5f } });

		}
	}

}

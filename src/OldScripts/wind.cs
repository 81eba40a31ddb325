using UnityEngine;
using Boo.Lang;

[System.Serializable]
public class wind : MonoBehaviour {

	public float wind_strength_z;
	public float wind_strength_x;

	//Sets the wind values to 100 by default
	public wind()
	{

		wind_strength_z = 100;
		wind_strength_x = 100;

	}

	// OnTriggerStay is called once per frame for every Collider other 
	// that is touching the trigger.
	//Based on the amount of time the two colliders are inside, continuely add a fixed amount of force
	//On a rigidbody object, force acts like acceleration
	public virtual void OnTriggerStay(Collider other)
	{

		//Ignores the finish portal, otherwise the level becomes nearly impossible to get out of
		if(!other.CompareTag("Finish"))
		{
	
			other.gameObject.rigidbody.AddForce(wind_strength_x * Time.deltaTime, 0, wind_strength_z * Time.deltaTime);
		
		}

	}

}

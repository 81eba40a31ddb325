using UnityEngine;
using Boo.Lang;

[System.Serializable]
public class upward_force : MonoBehaviour {

	public float wind_strength;

	//Default the wind value to 100
	public upward_force()
	{

		wind_strength = 100;
	}

	// OnTriggerStay is called once per frame for every Collider other 
	// that is touching the trigger.
	//Based on the amount of time the two colliders are inside, continuely add a fixed amount of force
	//On a rigidbody object, force acts like acceleration
	public virtual void OnTriggerStay(Collider other)
	{

		other.gameObject.rigidbody.AddForce(Vector3.up *Time.deltaTime * wind_strength);

	}

}

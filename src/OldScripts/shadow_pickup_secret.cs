using UnityEngine;
using Boo.Lang;

[System.Serializable]
public class shadow_pickup_secret : MonoBehaviour {

	public pickup_fragment_secret pickup_object;
	public bool self_destruct;
	public Projector proj;

	// Update is called once per frame
	public virtual void Update () 
	{

		//Self destruct operates on two factors: if the orb has been picked up, or if the object destroys itself

		if(pickup_fragment_secret.activated) self_destruct = true;

		//Destroys the orb by simply removing the projector
		if(self_destruct)
		{

			proj.enabled = false;

		}
		
	}
}

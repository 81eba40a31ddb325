using UnityEngine;
using Boo.Lang;

[System.Serializable]
public class terrain_cube_normal : MonoBehaviour {

	// Only used for the pre-canned level editor
	public virtual void Start()
	{

		transform.eulerAngles = new Vector3(0, Random.Range(0,90), 0);

	}

	// OnTriggerEnter is called when the Collider other enters the trigger.
	public virtual void OnTriggerEnter(Collider other)
	{

		//Destroy the floor tile under the player ball only
		if(other.CompareTag("Player"))
		{

			Destroy(this.gameObject);

		}

	}

}

using UnityEngine;

[System.Serializable]
public class general_mover : MonoBehaviour {

	//Set by a trigger such as trigger_lift; the mover makes its move once for each activation
	public bool is_activated;

	// Update is called once per frame
	public virtual void Update()
	{

		if(is_activated)
		{

			is_activated = false;

			OnSelected(true);

		}

	}

	//The move itself, made by the mover (see lift)
	public virtual void OnSelected(bool on)
	{
	}

}

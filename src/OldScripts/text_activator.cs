using UnityEngine;
using Boo.Lang;

[System.Serializable]
public class text_activator : MonoBehaviour {

	public bool is_activated;
	public string text_display = "text";

	// Update is called once per frame
	public virtual void Update () 
	{

		//Sets the text of a TextMesh component to text_display on activation
		if(is_activated == true)
		{

			((TextMesh)GetComponent(typeof(TextMesh))).text = text_display;

		}

	}

	// OnTriggerEnter is called when the Collider other enters the trigger.
	public virtual void OnTriggerEnter(Collider other)
	{

		is_activated = true;

	}

}

using UnityEngine;
using Boo.Lang;

[System.Serializable]
public class sound_source_manager : MonoBehaviour {

	public static bool sound_active;

	// Awake is called as the object is instantiated
	public virtual void Awake()
	{
		//keep this object alive for the entire level loaded
		DontDestroyOnLoad(this.transform.gameObject);
	}

	// Use this for initialization
	public virtual void Start () 
	{
		//If a sound source exists already, destroy this one
		//This makes it so that you'll always have the most recent sound source
		//and will not crash the game
		if(sound_active)
		{

			Destroy(this.gameObject);

		}
		
	}

}

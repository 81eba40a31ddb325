using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang;

[System.Serializable]
public class sound_source : MonoBehaviour {

	/// <summary>
	/// Seconds waited after the initial 0.1 s, so the default starts music about 2.1 s in.
	/// </summary>
	public float delay = 2;
	public static bool menu_load_external;
	public static bool music_on = true;
	public  AudioClip audio_01;
	public  AudioClip audio_02;
	public  AudioClip audio_03;
	public  AudioClip audio_04;
	public  AudioClip audio_05;
	public  AudioClip audio_06;
	public  AudioClip audio_07;
	public  AudioClip audio_08;
	/// <summary>
	/// Shared by all instances; holds 1 to 8 once a song is chosen, 0 before.
	/// </summary>
	public static  int song_number;
	public AudioSource the_audiosource;
	public static bool new_song;

	public bool activated;
	private bool recently_switched_sound_modes = false;

	// Awake is called as the object is instantiated
	public virtual void Awake()
	{
		//keep this object alive for the entire level loaded
		DontDestroyOnLoad(this.transform.gameObject);
	}

	// Monobehaviour IEnumerator constructor
	public virtual IEnumerator Start () 
	{
		//disable the looping property so we can shuffle songs
		audio.loop = false;

		//If a sound source exists already, destroy this one
		//This makes it so that you'll always have the most recent sound source
		//and will not crash the game
		if(sound_source_manager.sound_active)
		{
			// Destruction takes effect at the end of the frame, and the coroutine stops with the
			// object.
			Destroy(this.gameObject);
		}

		//Run the wait timer to allow song to play properly
		yield return new WaitForSeconds(.1f);

		//Set the bool to tell the script manager there's another source
		sound_source_manager.sound_active = true;

		//Wait the desired amount of time to allow the song to start up
		yield return new WaitForSeconds(delay);

		//Allow the object to start being active
		activated = true;

		//start a random song on start
		random_song();

		//Play the first sound when the game starts
		audio.Play();
	}

	// Update is called once per frame
	public virtual void Update () 
	{
		//Add the object's position outside of object rotation
		transform.position = new Vector3(player_ball.ball_position_x, player_ball.ball_position_y, player_ball.ball_position_z);

		//If the m key is pressed, call switch_music_off to turn down the volume
		if(Input.GetKeyDown(KeyCode.M))
		{

			// A new coroutine is started on each press; its own flag drops presses within 0.35 s.
			StartCoroutine(switch_music_off());

		}

		//If the world set the bool to allow sound, play at full volume
		//Bool set in Entrance_Designer
		if(music_on)
		{

			audio.volume = 1f;
		
		}

		//If the music is set to off, lower the volume of the song
		else
		{

			// Muting only zeroes the volume, so the clip keeps playing silently.
			audio.volume = 0;

		}

		//Plays the song in the queue once a request has been given
		//Requests can be sent in any script by setting sound_source.new_song to true
		if(new_song)
		{

			// Cleared first so one request advances exactly one song.
			new_song = false;

			next_song();
			
			audio.Play();
		
		}

		//Checks the audio source to see if the song has finished
		//The music_on bool determines if the song was stopped for any reason
		if(!audio.isPlaying && music_on == true)
		{

			// This also runs every frame before activation, because nothing is playing yet;
			// next_song_auto returns until then.
			next_song_auto();

		}

	}

	//next_song_auto is a helper function that only plays the next song if activated is true
	//Currently, activated is set to true after a delay once the game officially starts.
	//This function is called at the end of a song
	public virtual void next_song_auto()
	{

		//If the song has not been activated, return and try again later
		if(activated == false)
		{

			return;

		}

		//Else, select the next song to play next and play it
		next_song();

		audio.Play();

	}

	//Helper function called when the 'm' key is pressed to switch on/off the music
	public virtual IEnumerator switch_music_off()
	{

		//If we recently switched modes, return to prevent multiple switches,
		//and wait for the next execution of this code to run
		if(recently_switched_sound_modes)
		{

			yield break;

		}

		//Else, store that we've switched the music on/off
		//And flip the music
		recently_switched_sound_modes = true;

		// Static, so the mute state is shared and read each frame by Update.
		music_on = !music_on;

		//Wait for the delay amount to prevent multiple switches in rapid succession
		yield return new WaitForSeconds(.35f);

		//Then tell the game that it's safe to turn the music back on
		recently_switched_sound_modes = false;

	}

	//Helper function to randomize the start of the game
	public virtual void random_song()
	{

		//Generate a number between one and eight
		song_number = Random.Range(1,9);

		//Pass the local number to the audio source number
		if(song_number == 8)
		{ 
		
			audio.clip = audio_08; return;
		
		}
		if(song_number == 7)
		{ 
		
			audio.clip = audio_07; return;
		
		}
		if(song_number == 6)
		{

			audio.clip = audio_06; return;
		
		}
		if(song_number == 5)
		{
			
			audio.clip = audio_05; return;
		
		}
		if(song_number == 4)
		{
			
			audio.clip = audio_04; return;
		
		}
		if(song_number == 3)
		{
			
			audio.clip = audio_03; return;
		
		}
		if(song_number == 2)
		{
			
			audio.clip = audio_02; return;
		
		}
		else
		{ 
		
			// Range's int maximum is exclusive, so 1 to 8 is drawn and this branch covers 1.
			audio.clip = audio_01;
		
		}

	}

	//Helper function to iterate through the playlist
	public virtual void next_song()
	{

		//If at the end of playlist, start at the first song again
		//Otherwise, iterate one song by one
		if(song_number == 8)
		{ 
		
			// Wraps the playlist: 8 goes to 1, while 5 becomes 6.
			song_number = 1; 
		
		}
		else
		{ 
		
			song_number += 1;
		
		}
		//Assign the current song number the according audio source
		if(song_number == 8)
		{ 
		
			audio.clip = audio_08; return;
		
		}
		if(song_number == 7)
		{ 
		
			audio.clip = audio_07; return;
		
		}
		if(song_number == 6)
		{

			audio.clip = audio_06; return;
		
		}
		if(song_number == 5)
		{
			
			audio.clip = audio_05; return;
		
		}
		if(song_number == 4)
		{
			
			audio.clip = audio_04; return;
		
		}
		if(song_number == 3)
		{
			
			audio.clip = audio_03; return;
		
		}
		if(song_number == 2)
		{
			
			audio.clip = audio_02; return;
		
		}
		// A request before random_song runs starts from 0 and lands here as song 1.
		if(song_number == 1)
		{ 
		
			audio.clip = audio_01;
		
		}

	}

}

/*
 * Mirror twin of the player ball. The same input is applied with negated speed, so it moves the
 * opposite way, and Start picks the swapped colour and core shape from the saved prefs. Deaths and
 * finishes are requested through its own static alive and level_compl, which are separate from
 * player_ball_double's. One second after Start it re-arms can_respawn and alive.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class player_ball_shadow : MonoBehaviour
{
    public float speed = 225;
    
    static public int alive = 1;
    
    /// <summary>
    /// Checked by killzone_shadow_ball before it kills both balls; cleared by die.
    /// </summary>
    static public bool can_respawn = true;

    static public int level_compl;
    
    static public string ball_color = "red";
    
    public Material color_red;
    public Material color_gold;
    public Material color_green;
    public Material color_cyan;
    public Material color_violet;
    public Material color_silver;
    
    static public string ball_core_mesh = "iso";

    public Mesh mesh_iso;
    public Mesh mesh_pyramid;
    public Mesh mesh_cube;
    public Mesh mesh_cross;
    public Mesh mesh_star;
    public Mesh mesh_sphere;

    public MeshFilter ball_core;

    public GameObject player_ball_remains;
    
    public GameObject player_ball_remains_iso;
    public GameObject player_ball_remains_pyramid;
    public GameObject player_ball_remains_cube;
    public GameObject player_ball_remains_cross;
    public GameObject player_ball_remains_star;
    public GameObject player_ball_remains_sphere;

    public AudioClip sound_effect_01;
    public AudioClip sound_effect_02;
    public AudioClip sound_effect_03;

    public GameObject ball_trail_red;
    public GameObject ball_trail_gold;
    public GameObject ball_trail_green;
    public GameObject ball_trail_cyan;
    public GameObject ball_trail_violet;
    public GameObject ball_trail_silver;

    IEnumerator Start () {
        ball_trail_red.renderer.enabled = false;
        ball_trail_gold.renderer.enabled = false;
        ball_trail_green.renderer.enabled = false;
        ball_trail_cyan.renderer.enabled = false;
        ball_trail_violet.renderer.enabled = false;
        ball_trail_silver.renderer.enabled = false;
        
        ball_color = PreviewLabs.PlayerPrefs.GetString("ball_color");
        
        // Colour swap: green→red, silver→gold, red→green, violet→cyan, cyan→violet, gold→silver,
        // the same pairing ball_remains_controller uses for shadow remains.
        if (ball_color == "green") {
            ball_core.renderer.material = color_red;
            ball_trail_red.renderer.enabled = true;
        }
        else if (ball_color == "silver") {
            ball_core.renderer.material = color_gold;
            ball_trail_gold.renderer.enabled = true;
        }
        else if (ball_color == "red") {
            ball_core.renderer.material = color_green;
            ball_trail_green.renderer.enabled = true;
        }
        else if (ball_color == "violet") {
            ball_core.renderer.material = color_cyan;
            ball_trail_cyan.renderer.enabled = true;
        }
        else if (ball_color == "cyan") {
            ball_core.renderer.material = color_violet;
            ball_trail_violet.renderer.enabled = true;
        }
        else if (ball_color == "gold") {
            ball_core.renderer.material = color_silver;
            ball_trail_silver.renderer.enabled = true;
        }

        // Shape swap: star→iso, cube→pyramid, pyramid→cube, sphere→cross, iso→star, cross→sphere,
        // and the remains prefab follows the chosen mesh.
        ball_core_mesh = PreviewLabs.PlayerPrefs.GetString("ball_core");
        if (ball_core_mesh == "star") {
            ball_core.mesh = mesh_iso;
            player_ball_remains = player_ball_remains_iso;
        }
        else if (ball_core_mesh == "cube") {
            ball_core.mesh = mesh_pyramid;
            player_ball_remains = player_ball_remains_pyramid;
        }
        else if (ball_core_mesh == "pyramid") {
            ball_core.mesh = mesh_cube;
            player_ball_remains = player_ball_remains_cube;
        }
        else if (ball_core_mesh == "sphere") {
            ball_core.mesh = mesh_cross;
            player_ball_remains = player_ball_remains_cross;
        }
        else if (ball_core_mesh == "iso") {
            ball_core.mesh = mesh_star;
            player_ball_remains = player_ball_remains_star;
        }
        else if (ball_core_mesh == "cross") {
            ball_core.mesh = mesh_sphere;
            player_ball_remains = player_ball_remains_sphere;
        }           
        // Death requests made before this wait ends are dropped while can_respawn is still false
        // from an earlier death.
        yield return new WaitForSeconds(1.0f);
        can_respawn = true;
        alive = 1;
    }

    void Update () {
        // Negating speed flips both axes. With v = 1, speed 225 and dt 0.02 the force is -4.5,
        // giving AddForce(4.5, 0, -4.5), the reverse of player_ball_double.
        float vertical_force = Input.GetAxis("Vertical") * -speed;
        vertical_force *= Time.deltaTime;
        rigidbody.AddForce(-vertical_force, 0, vertical_force);
        float horizontal_force = Input.GetAxis("Horizontal") * -speed;
        horizontal_force *= Time.deltaTime;
        rigidbody.AddForce(horizontal_force, 0, horizontal_force);
        if (alive == 0) {
            // The request is consumed even when can_respawn is false.
            alive = 1;
            if (can_respawn == true) {
                can_respawn = false;
                die();
            }
        }
        // Called directly rather than as a coroutine, so the ball stops at once.
        if (level_compl == 1)
            level_complete();
    }

    /// <summary>
    /// Increments the same level_changer and PlayerPrefs death counters as player_ball_double.die,
    /// then hides and freezes the ball and spawns rotated remains.
    /// </summary>
    public void die () {
        can_respawn = false;
        level_changer.death_counter += 1;
        PlayerPrefs.SetInt("pref_player_deaths", PlayerPrefs.GetInt("pref_player_deaths") + 1);
        rigidbody.freezeRotation = true;
        renderer.enabled = false;
        ball_core.renderer.enabled = false;
        speed = 0;
        rigidbody.mass = 20;
        rigidbody.drag = 2;
        rigidbody.isKinematic = true;
        GameObject remains = (GameObject)Instantiate(player_ball_remains, transform.position, transform.rotation);
        remains.transform.localEulerAngles = new Vector3(Random.Range(0, 360), Random.Range(0, 360), Random.Range(0, 360));
        // A value of 0, 1 or 2 chooses clip 03, 02 or 01, and only while music is on.
        int random_sound = Random.Range(0, 3);
        if (sound_source.music_on == true)
			if (random_sound == 2) 
	            audio.PlayOneShot(sound_effect_01);
	        else if (random_sound == 1) 
	            audio.PlayOneShot(sound_effect_02);
	        else 
	            audio.PlayOneShot(sound_effect_03);
    }

    /// <summary>
    /// Unlike player_ball_double, it turns kinematic immediately, with mass 30.
    /// </summary>
    public void level_complete () {
        speed = 0;
        rigidbody.mass = 30;
        rigidbody.drag = 2.5f;
        level_compl = 0;
        rigidbody.isKinematic = true;
    }
}

/*
 * A spinning collectible for the shadow ball. Start gives it a random yaw and a core material,
 * Update turns it at rotation_speed degrees per second, and the first shadowball contact scores a
 * point, removes the core, hides the shell and destroys the object two seconds later.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class pickup_shadow : MonoBehaviour

{
    public float rotation_speed = 50.0f;

    public AudioClip sound_effect;

    public GameObject core_object;
    
    public  bool activated;
    
    private bool picked_up;
    
    public string ball_color = "red";
    
    public Material color_red;
    public Material color_gold;
    public Material color_green;
    public Material color_cyan;
    public Material color_violet;
    public Material color_silver;
    
    void Start () {
        transform.eulerAngles = new Vector3(0, Random.Range(0, 360), 0);
        
        // Colour pairing: red gives green, gold gives silver and green gives red, while cyan,
        // violet and silver keep their own colour.
        if (ball_color == "red")
            core_object.renderer.material = color_green;
        else if (ball_color == "gold")
            core_object.renderer.material = color_silver;
        else if (ball_color == "green")
            core_object.renderer.material = color_red;
        else if (ball_color == "cyan")
            core_object.renderer.material = color_cyan;
        else if (ball_color == "violet")
            core_object.renderer.material = color_violet;
        else if (ball_color == "silver")
            core_object.renderer.material = color_silver;
    }

    void Update () {
        transform.Rotate(0, rotation_speed * Time.deltaTime, 0);

    }

    IEnumerator OnTriggerEnter (Collider other)
    {
        if (other.CompareTag("shadowball") && !this.picked_up) {
            // Set before the wait, so a second contact during the two seconds scores nothing.
            picked_up = true;
            activated = true;
            if (sound_source.music_on == true)
				audio.PlayOneShot(sound_effect);
            level_changer.actual_score += 1;
            Destroy(core_object);
            renderer.enabled = false;
            // The delay keeps this object's AudioSource alive while the one-shot clip plays.
            yield return new WaitForSeconds(2.0f);
            Destroy(this.gameObject);
        }
    }
}

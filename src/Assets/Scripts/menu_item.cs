/*
 * Drives one clickable 3D menu button whose role is chosen by the integer button_id. Start sets
 * the default text and material, writes a full set of default PlayerPrefs on first launch, can
 * keep the button hidden for a short delay, and calls assign_values to read saved unlock,
 * achievement, progress and statistic values. assign_values uses those values to pick a greyed
 * material, the text to show, the hover text and the font size. A mouse release over the collider
 * (OnMouseOver) or a finished touch that raycasts onto this object (FixedUpdate) starts
 * button_action. button_action turns the id into a camera move through the static
 * camera_menu.camera_target and OnSelected, a scene load, quitting, or a rewrite of saved
 * progress. All instances share state only through PlayerPrefs keys and that static camera target;
 * Update copies display_text into the TextMesh every frame once text_activated is set.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class menu_item : MonoBehaviour
{
    /// <summary>
    /// Camera controller used for every transition. button_action and quit_game first write the
    /// static camera_menu.camera_target and then call OnSelected on this instance. Its
    /// rotation_time is how long the coroutines wait before a scene load or quit, so it must be
    /// assigned for any button that reaches those branches.
    /// </summary>
    public camera_menu the_camera;
    /// <summary>
    /// Normal material, applied at the start of Start. assign_values may then replace it with
    /// shader3_deactivated. Nothing shown here switches back to it later.
    /// </summary>
    public Material shader1;
    public Material shader2;
    /// <summary>
    /// Greyed material. It is applied when the PlayerPrefs flag tied to this button's level, path
    /// or achievement reads 0. A missing key also reads 0 through GetInt's default.
    /// </summary>
    public Material shader3_deactivated;
    /// <summary>
    /// Second object whose renderer is hidden and shown together with this button's own renderer
    /// during delayed activation. It is only touched when delayed_activation is true.
    /// </summary>
    public GameObject shell;
    public AudioClip sound_clip;
    /// <summary>
    /// Selects every behaviour in this class. 1–7 and 99 are navigation, 31–39 and 310–330 are
    /// level buttons, 41–48 are achievements, 411–414 are statistics, 51–59 get a smaller font, 8
    /// shows the rank, and 401, 402 and 666 change views or saved data. Ids such as 310 or 411 are
    /// plain integers compared literally, not sub-numbers of 31 or 41.
    /// </summary>
    public int button_id = 1;
    /// <summary>
    /// Target of all visible text. Update overwrites it with display_text every frame once
    /// text_activated is true, so writes made to it directly are lost on the next frame.
    /// </summary>
    public TextMesh text_object;
    /// <summary>
    /// Starting value of display_text. It is also the text placed back into the TextMesh when a
    /// delayed button appears. assign_values only replaces display_text; it never restores this
    /// value.
    /// </summary>
    public string show_text_standard = "test";
    /// <summary>
    /// Replaces display_text once the matching flag reads exactly 1. For ids 41–48 assign_values
    /// overwrites the inspector value with a fixed achievement title before the chain that shows
    /// it.
    /// </summary>
    public string show_text_extended = "description";
    /// <summary>
    /// Hover text. assign_values rewrites it with a fixed achievement description, or with a level
    /// name and percentage once that level's progress value is non-zero. Otherwise the inspector
    /// value stays.
    /// </summary>
    public string show_text_mouseover = "mouseover";
    /// <summary>
    /// The string Update pushes to the TextMesh. It starts empty and is filled in Start and then by
    /// assign_values.
    /// </summary>
    private string display_text = string.Empty;
    private bool button_activated;
    /// <summary>
    /// Gate for Update. It stays false while a delayed button waits hidden, so the cleared TextMesh
    /// is not refilled before the button reappears.
    /// </summary>
    private bool text_activated;
    /// <summary>
    /// When true, Start hides the button, its shell and its text for a set wait before showing
    /// them.
    /// </summary>
    public bool delayed_activation;
    /// <summary>
    /// Filled by the touch raycast. It is then compared with this object's transform so only the
    /// touched button reacts.
    /// </summary>
    private RaycastHit hit;
    /// <summary>
    /// Layer filter for the touch raycast. Only colliders on layers included in this mask can be
    /// hit, so a button on another layer will not respond to touch even though mouse input still
    /// works through OnMouseOver.
    /// </summary>
    private LayerMask layerMask = 260;
    
    /// <summary>
    /// Unity runs an IEnumerator Start as a coroutine. The waits below therefore delay only this
    /// button's reveal; they do not block the frame or other objects.
    /// </summary>
    public virtual IEnumerator Start()
    {
        // Defaults are set before assign_values runs so that its branches can override them. Ids
        // with no matching branch keep show_text_standard and shader1.
        display_text = show_text_standard;
        renderer.material = shader1;
        // First pass reads PlayerPrefs as they stand. On a first launch the keys do not exist yet
        // and GetInt returns 0, so level buttons come out greyed, the same result reset_stats will
        // store just after.
        assign_values();
        // GetInt gives 0 for a missing key, so the branch runs exactly when first_time_setup was
        // never written or was set to another value. The flag is written before reset_stats, so
        // the defaults are seeded once per stored profile even when many buttons start in the same
        // frame.
        if(PlayerPrefs.GetInt("first_time_setup") != 1){
        	PlayerPrefs.SetInt("first_time_setup", 1);
        	reset_stats();
    	}
        // Delayed buttons disappear completely until the wait ends. Their renderer, the shell's
        // renderer and the text are all cleared, and text_activated stays false so Update cannot
        // refill the text meanwhile.
        if(delayed_activation == true){
        	renderer.enabled = false;
        	shell.renderer.enabled = false;
        	text_object.text = string.Empty;
        	// The wait is 0.75 s when pref_main_menu_load_external reads 1 and 7.5 s for any other
        	// value, including a missing key.
        	if(PlayerPrefs.GetInt("pref_main_menu_load_external") == 1)
        		yield return new WaitForSeconds (0.75f);
        	else 
        		yield return new WaitForSeconds (7.5f);
        	// Reveal runs in the order shown. The text is set to show_text_standard and then
        	// text_activated lets Update replace it with display_text from the next frame on.
        	renderer.enabled = true;
        	shell.renderer.enabled = true;
        	text_object.text = show_text_standard;
        	text_activated = true;
        }else{
        	// Non-delayed buttons start syncing text at once.
        	text_activated = true;
        }
        // Second pass after any delay and after a possible first-launch reset. It picks up values
        // that changed in the meantime, for example the defaults reset_stats just wrote.
        assign_values();
    }
    
    /// <summary>
    /// Unity calls OnMouseOver every frame the pointer is over this collider. GetMouseButtonUp(0)
    /// is true only in the frame the left button is released, so one release over the button starts
    /// one button_action.
    /// </summary>
    public virtual void OnMouseOver (){
        if(Input.GetMouseButtonUp(0)){
            StartCoroutine(button_action());
        }
    }
    
    /// <summary>
    /// Runs every frame, so a new display_text value shows on the next frame without any further
    /// call.
    /// </summary>
    public virtual void Update (){
        if(text_activated == true){
                text_object.text = display_text;
        }
        
    }
    
    /// <summary>
    /// Touch path for devices without a mouse pointer. Only the first touch is read, and a press
    /// counts only in its Ended phase.
    /// </summary>
    public virtual void FixedUpdate (){

        if( Input.touchCount > 0 ){
            Touch touch  = Input.GetTouch(0);
            Ray ray = Camera.main.ScreenPointToRay(touch.position);
            // The ray runs at most 50 units from the main camera through the touch point and is
            // filtered by layerMask. The transform check stops a touch that lands on a different
            // button from triggering this one.
            if(touch.phase == TouchPhase.Ended && Physics.Raycast(ray, out hit, 50, layerMask) && hit.transform == transform){
                    StartCoroutine(button_action());
            }
        }
    }
    
    /// <summary>
    /// Shared exit sequence. It sends the camera to target 6, waits rotation_time so the camera
    /// move can play, then quits. In the Unity editor Application.Quit has no effect, so only the
    /// log line appears there.
    /// </summary>
    public virtual IEnumerator quit_game (){
        camera_menu.camera_target = 6;
        the_camera.OnSelected(true);
        yield return new WaitForSeconds (the_camera.rotation_time);
        Debug.Log("Exit Application");
        Application.Quit();
    }
    
    /// <summary>
    /// Five separate if-chains run one after another on the same id, and a later chain can
    /// overwrite display_text set by an earlier one. In order they choose the greyed material,
    /// reveal level titles, set achievement labels, set progress hover text, reveal achievements,
    /// and then handle statistics, font size and fixed labels. Example: id 315 with level_202 = 1
    /// and level_202_progress = 40 keeps shader1, shows show_text_extended, and gets hover text
    /// "existence \n40%".
    /// </summary>
    public virtual void assign_values (){
    
        // bluish paths
        if(button_id == 31){
            // Each level button is tied to one saved flag, and the flag name is the same string
            // its button_action branch loads as a scene. Only a value of exactly 0 greys it.
            if(PlayerPrefs.GetInt("level_101") == 0)
                renderer.material = shader3_deactivated;
        }else if(button_id == 32){
            if(PlayerPrefs.GetInt("level_102b") == 0)
                renderer.material = shader3_deactivated;
        }else if(button_id == 33){
            if(PlayerPrefs.GetInt("level_111") == 0)
                renderer.material = shader3_deactivated;
        }else if(button_id == 34){
            if(PlayerPrefs.GetInt("level_104") == 0)
                renderer.material = shader3_deactivated;
        }else if(button_id == 35){
            if(PlayerPrefs.GetInt("level_106") == 0)
                renderer.material = shader3_deactivated;
        }else if(button_id == 36){
            if(PlayerPrefs.GetInt("level_107") == 0)
                renderer.material = shader3_deactivated;
        }else if(button_id == 37){
            if(PlayerPrefs.GetInt("level_108") == 0)
                renderer.material = shader3_deactivated;
        }else if(button_id == 38){
            if(PlayerPrefs.GetInt("level_107b") == 0)
                renderer.material = shader3_deactivated;
        }else if(button_id == 39){
            if(PlayerPrefs.GetInt("level_109") == 0)
                renderer.material = shader3_deactivated;
        }else if(button_id == 310){
            if(PlayerPrefs.GetInt("level_113") == 0)
                renderer.material = shader3_deactivated;
        }else if(button_id == 311){
            if(PlayerPrefs.GetInt("level_110") == 0)
                renderer.material = shader3_deactivated;
        }else if(button_id == 312){
            if(PlayerPrefs.GetInt("level_114") == 0)
                renderer.material = shader3_deactivated;
        }else if(button_id == 313){
            if(PlayerPrefs.GetInt("level_115") == 0)
                renderer.material = shader3_deactivated;
        }else if(button_id == 314){
            if(PlayerPrefs.GetInt("level_112") == 0)
                renderer.material = shader3_deactivated;
        
        //grayish paths
        }else if(button_id == 315){
            if(PlayerPrefs.GetInt("level_202") == 0)
                renderer.material = shader3_deactivated;
        }else if(button_id == 316){
            if(PlayerPrefs.GetInt("level_203") == 0)
                renderer.material = shader3_deactivated;
        }else if(button_id == 317){
            if(PlayerPrefs.GetInt("level_201") == 0)
                renderer.material = shader3_deactivated;
        }else if(button_id == 318){
            if(PlayerPrefs.GetInt("level_205") == 0)
                renderer.material = shader3_deactivated;
        }else if(button_id == 319){
            if(PlayerPrefs.GetInt("level_204") == 0)
                renderer.material = shader3_deactivated;
        }else if(button_id == 320){
            if(PlayerPrefs.GetInt("level_206") == 0)
                renderer.material = shader3_deactivated;
        }else if(button_id == 321){
            if(PlayerPrefs.GetInt("level_208") == 0)
                renderer.material = shader3_deactivated;
        }else if(button_id == 322){
            if(PlayerPrefs.GetInt("level_210") == 0)
                renderer.material = shader3_deactivated;
        }else if(button_id == 323){
            if(PlayerPrefs.GetInt("level_207") == 0)
                renderer.material = shader3_deactivated;
        }else if(button_id == 324){
            if(PlayerPrefs.GetInt("level_209") == 0)
                renderer.material = shader3_deactivated;
        }else if(button_id == 325){
            if(PlayerPrefs.GetInt("level_212") == 0)
                renderer.material = shader3_deactivated;
        }else if(button_id == 326){
            if(PlayerPrefs.GetInt("level_215") == 0)
                renderer.material = shader3_deactivated;
        }else if(button_id == 327){
            if(PlayerPrefs.GetInt("level_211") == 0)
                renderer.material = shader3_deactivated;
        }else if(button_id == 328){
            if(PlayerPrefs.GetInt("level_214") == 0)
                renderer.material = shader3_deactivated;
        }else if(button_id == 329){
            if(PlayerPrefs.GetInt("level_213") == 0)
                renderer.material = shader3_deactivated;
        }else if(button_id == 330){
            if(PlayerPrefs.GetInt("level_216") == 0)
                renderer.material = shader3_deactivated;

        //continue
        }else if(button_id == 2){
            // Continue is greyed until level_101 reads non-zero. button_action opens it only when
            // level_101 is exactly 1.
            if(PlayerPrefs.GetInt("level_101") == 0)
                renderer.material = shader3_deactivated;
        //select
        }else if(button_id == 3){
            // Select-level uses the same level_101 flag as continue, for both the greyed look and
            // the camera move.
            if(PlayerPrefs.GetInt("level_101") == 0)
                renderer.material = shader3_deactivated;
        //gray
        }else if(button_id == 7){
            // Button 7 is greyed while level_202 reads 0, and it only moves the camera when that
            // flag is 1.
            if(PlayerPrefs.GetInt("level_202") == 0)
                renderer.material = shader3_deactivated;

        //achievements not yet earned
        }else if(button_id == 41){
            // Achievement buttons are greyed until their flag is non-zero. Their titles come from
            // the third chain and are shown by the fourth.
            if(PlayerPrefs.GetInt("pref_achievement_01") == 0)
                renderer.material = shader3_deactivated;
        }else if(button_id == 42){
            if(PlayerPrefs.GetInt("pref_achievement_02") == 0)
                renderer.material = shader3_deactivated;
        }else if(button_id == 43){
            if(PlayerPrefs.GetInt("pref_achievement_03") == 0)
                renderer.material = shader3_deactivated;
        }else if(button_id == 44){
            if(PlayerPrefs.GetInt("pref_achievement_04") == 0)
                renderer.material = shader3_deactivated;
        }else if(button_id == 45){
            if(PlayerPrefs.GetInt("pref_achievement_05") == 0)
                renderer.material = shader3_deactivated;
        }else if(button_id == 46){
            if(PlayerPrefs.GetInt("pref_achievement_06") == 0)
                renderer.material = shader3_deactivated;
        }else if(button_id == 47){
            if(PlayerPrefs.GetInt("pref_achievement_07") == 0)
                renderer.material = shader3_deactivated;
        }else if(button_id == 48){
            if(PlayerPrefs.GetInt("pref_achievement_08") == 0)
                renderer.material = shader3_deactivated;


        }
        //show number only after revealing the level
        if(button_id == 31){
            // The title is revealed only when the flag is exactly 1. A flag with another non-zero
            // value, such as 2, is neither greyed nor revealed and keeps show_text_standard.
            if(PlayerPrefs.GetInt("level_101") == 1)
                display_text = show_text_extended;
        }else if(button_id == 32){
            if(PlayerPrefs.GetInt("level_102b") == 1)
                display_text = show_text_extended;
        }else if(button_id == 33){
            if(PlayerPrefs.GetInt("level_111") == 1)
                display_text = show_text_extended;
        }else if(button_id == 34){
            if(PlayerPrefs.GetInt("level_104") == 1)
                display_text = show_text_extended;
        }else if(button_id == 35){
            if(PlayerPrefs.GetInt("level_106") == 1)
                display_text = show_text_extended;
        }else if(button_id == 36){
            if(PlayerPrefs.GetInt("level_107") == 1)
                display_text = show_text_extended;
        }else if(button_id == 37){
            if(PlayerPrefs.GetInt("level_108") == 1)
                display_text = show_text_extended;
        }else if(button_id == 38){
            if(PlayerPrefs.GetInt("level_107b") == 1)
                display_text = show_text_extended;
        }else if(button_id == 39){
            if(PlayerPrefs.GetInt("level_109") == 1)
                display_text = show_text_extended;
        }else if(button_id == 310){
            if(PlayerPrefs.GetInt("level_113") == 1)
                display_text = show_text_extended;
        }else if(button_id == 311){
            if(PlayerPrefs.GetInt("level_110") == 1)
                display_text = show_text_extended;
        }else if(button_id == 312){
            if(PlayerPrefs.GetInt("level_114") == 1)
                display_text = show_text_extended;
        }else if(button_id == 313){
            if(PlayerPrefs.GetInt("level_115") == 1)
                display_text = show_text_extended;
        }else if(button_id == 314){
            if(PlayerPrefs.GetInt("level_112") == 1)
                display_text = show_text_extended;

        }else if(button_id == 315){
            if(PlayerPrefs.GetInt("level_202") == 1)
                display_text = show_text_extended;
        }else if(button_id == 316){
            if(PlayerPrefs.GetInt("level_203") == 1)
                display_text = show_text_extended;
        }else if(button_id == 317){
            if(PlayerPrefs.GetInt("level_201") == 1)
                display_text = show_text_extended;
        }else if(button_id == 318){
            if(PlayerPrefs.GetInt("level_205") == 1)
                display_text = show_text_extended;
        }else if(button_id == 319){
            if(PlayerPrefs.GetInt("level_204") == 1)
                display_text = show_text_extended;
        }else if(button_id == 320){
            if(PlayerPrefs.GetInt("level_206") == 1)
                display_text = show_text_extended;
        }else if(button_id == 321){
            if(PlayerPrefs.GetInt("level_208") == 1)
                display_text = show_text_extended;
        }else if(button_id == 322){
            if(PlayerPrefs.GetInt("level_210") == 1)
                display_text = show_text_extended;
        }else if(button_id == 323){
            if(PlayerPrefs.GetInt("level_207") == 1)
                display_text = show_text_extended;
        }else if(button_id == 324){
            if(PlayerPrefs.GetInt("level_209") == 1)
                display_text = show_text_extended;
        }else if(button_id == 325){
            if(PlayerPrefs.GetInt("level_212") == 1)
                display_text = show_text_extended;
        }else if(button_id == 326){
            if(PlayerPrefs.GetInt("level_215") == 1)
                display_text = show_text_extended;
        }else if(button_id == 327){
            if(PlayerPrefs.GetInt("level_211") == 1)
                display_text = show_text_extended;
        }else if(button_id == 328){
            if(PlayerPrefs.GetInt("level_214") == 1)
                display_text = show_text_extended;
        }else if(button_id == 329){
            if(PlayerPrefs.GetInt("level_213") == 1)
                display_text = show_text_extended;
        }else if(button_id == 330){
            if(PlayerPrefs.GetInt("level_216") == 1)
                display_text = show_text_extended;
        
        
        
        // gray selector
        }else if(button_id == 7){
            // Button 7 reveals its extended text from the same level_202 flag that unlocks it. It
            // sits in this chain after the level ids, so no other branch here applies to it.
            if(PlayerPrefs.GetInt("level_202") == 1)
                display_text = show_text_extended;
        
        
        
        }
        //achievement text
        if(button_id == 41){
            // Fixed achievement titles and descriptions replace any inspector values. They are set
            // before the achievement display chain further down, so those lines copy these strings
            // rather than the inspector ones.
            show_text_extended = "endurance \n medal";
            show_text_mouseover = "completed \n chapter 1";
        }else if(button_id == 42){
            show_text_extended = "trophy of \n persistence";
            show_text_mouseover = "completed \n chapter 2";
        }else if(button_id == 43){
            show_text_extended = "curiosity \n award";
            show_text_mouseover = "all secrets chapter 1";
        }else if(button_id == 44){
            show_text_extended = "medal of \n perseverance";
            show_text_mouseover = "all secrets chapter 2";
        }else if(button_id == 45){
            show_text_extended = " 'pure luck' \n trophy";
            show_text_mouseover = "aced 1 level";
        }else if(button_id == 46){
            show_text_extended = "ace \n 3rd class";
            show_text_mouseover = "aced 33% of all level";
        }else if(button_id == 47){
            show_text_extended = "ace \n 2nd class";
            show_text_mouseover = "aced 66% of all level";
        }else if(button_id == 48){
            show_text_extended = "ace of \n aces";
            show_text_mouseover = "aced all level";
            
            
            
        }
        //percentage each level
        if(button_id == 31){
            // Progress hover text is built only when the saved percentage is non-zero; otherwise
            // the inspector hover text stays. Example: level_101_progress = 75 gives "illumination
            // \n75%".
            if(PlayerPrefs.GetInt("level_101_progress") != 0)
                    show_text_mouseover = "illumination \n" + PlayerPrefs.GetInt("level_101_progress").ToString() + "%";
        }else if(button_id == 32){
            if(PlayerPrefs.GetInt("level_102b_progress") != 0)
                    show_text_mouseover = "rotation \n" + PlayerPrefs.GetInt("level_102b_progress").ToString() + "%";
        }else if(button_id == 33){
            if(PlayerPrefs.GetInt("level_111_progress") != 0)
                    show_text_mouseover = "apprehension \n" + PlayerPrefs.GetInt("level_111_progress").ToString() + "%";
        }else if(button_id == 34){
            if(PlayerPrefs.GetInt("level_104_progress") != 0)
                    show_text_mouseover = "patience \n" + PlayerPrefs.GetInt("level_104_progress").ToString() + "%";
        }else if(button_id == 35){
            if(PlayerPrefs.GetInt("level_106_progress") != 0)
                    show_text_mouseover = "elevation \n" + PlayerPrefs.GetInt("level_106_progress").ToString() + "%";
        }else if(button_id == 36){
            if(PlayerPrefs.GetInt("level_107_progress") != 0)
                    show_text_mouseover = "circulation \n" + PlayerPrefs.GetInt("level_107_progress").ToString() + "%";
        }else if(button_id == 37){
            if(PlayerPrefs.GetInt("level_108_progress") != 0)
                    show_text_mouseover = "confrontation \n" + PlayerPrefs.GetInt("level_108_progress").ToString() + "%";
        }else if(button_id == 38){
            if(PlayerPrefs.GetInt("level_107b_progress") != 0)
                    show_text_mouseover = "precision \n" + PlayerPrefs.GetInt("level_107b_progress").ToString() + "%";
        }else if(button_id == 39){
            if(PlayerPrefs.GetInt("level_109_progress") != 0)
                    show_text_mouseover = "reversal \n" + PlayerPrefs.GetInt("level_109_progress").ToString() + "%";
        }else if(button_id == 310){
            if(PlayerPrefs.GetInt("level_113_progress") != 0)
                    show_text_mouseover = "collisions \n" + PlayerPrefs.GetInt("level_113_progress").ToString() + "%";
        }else if(button_id == 311){
            if(PlayerPrefs.GetInt("level_110_progress") != 0)
                    show_text_mouseover = "experience \n" + PlayerPrefs.GetInt("level_110_progress").ToString() + "%";
        }else if(button_id == 312){
            if(PlayerPrefs.GetInt("level_114_progress") != 0)
                    show_text_mouseover = "vertigo \n" + PlayerPrefs.GetInt("level_114_progress").ToString() + "%";
        }else if(button_id == 313){
            if(PlayerPrefs.GetInt("level_115_progress") != 0)
                    show_text_mouseover = "evasion \n" + PlayerPrefs.GetInt("level_115_progress").ToString() + "%";
        }else if(button_id == 314){
            if(PlayerPrefs.GetInt("level_112_progress") != 0)
                    show_text_mouseover = "duality \n" + PlayerPrefs.GetInt("level_112_progress").ToString() + "%";
        
        
        }else if(button_id == 315){
            if(PlayerPrefs.GetInt("level_202_progress") != 0)
                    show_text_mouseover = "existence \n" + PlayerPrefs.GetInt("level_202_progress").ToString() + "%";
        }else if(button_id == 316){
            if(PlayerPrefs.GetInt("level_203_progress") != 0)
                    show_text_mouseover = "adherence \n" + PlayerPrefs.GetInt("level_203_progress").ToString() + "%";
        }else if(button_id == 317){
            if(PlayerPrefs.GetInt("level_201_progress") != 0)
                    show_text_mouseover = "momentum \n" + PlayerPrefs.GetInt("level_201_progress").ToString() + "%";
        }else if(button_id == 318){
            if(PlayerPrefs.GetInt("level_205_progress") != 0)
                    show_text_mouseover = "verticality \n" + PlayerPrefs.GetInt("level_205_progress").ToString() + "%";
        }else if(button_id == 319){
            if(PlayerPrefs.GetInt("level_204_progress") != 0)
                    show_text_mouseover = "timing \n" + PlayerPrefs.GetInt("level_204_progress").ToString() + "%";
        }else if(button_id == 320){
            if(PlayerPrefs.GetInt("level_206_progress") != 0)
                    show_text_mouseover = "angularity \n" + PlayerPrefs.GetInt("level_206_progress").ToString() + "%";
        }else if(button_id == 321){
            if(PlayerPrefs.GetInt("level_208_progress") != 0)
                    show_text_mouseover = "gravity \n" + PlayerPrefs.GetInt("level_208_progress").ToString() + "%";
        }else if(button_id == 322){
            if(PlayerPrefs.GetInt("level_210_progress") != 0)
                    show_text_mouseover = "ambivalence \n" + PlayerPrefs.GetInt("level_210_progress").ToString() + "%";
        }else if(button_id == 323){
            if(PlayerPrefs.GetInt("level_207_progress") != 0)
                    show_text_mouseover = "acceleration \n" + PlayerPrefs.GetInt("level_207_progress").ToString() + "%";
        }else if(button_id == 324){
            if(PlayerPrefs.GetInt("level_209_progress") != 0)
                    show_text_mouseover = "endurance \n" + PlayerPrefs.GetInt("level_209_progress").ToString() + "%";
        }else if(button_id == 325){
            if(PlayerPrefs.GetInt("level_212_progress") != 0)
                    show_text_mouseover = "creativity \n" + PlayerPrefs.GetInt("level_212_progress").ToString() + "%";
        }else if(button_id == 326){
            if(PlayerPrefs.GetInt("level_215_progress") != 0)
                    show_text_mouseover = "exposure \n" + PlayerPrefs.GetInt("level_215_progress").ToString() + "%";
        }else if(button_id == 327){
            if(PlayerPrefs.GetInt("level_211_progress") != 0)
                    show_text_mouseover = "redundancy \n" + PlayerPrefs.GetInt("level_211_progress").ToString() + "%";
        }else if(button_id == 328){
            if(PlayerPrefs.GetInt("level_214_progress") != 0)
                    show_text_mouseover = "constraints \n" + PlayerPrefs.GetInt("level_214_progress").ToString() + "%";
        }else if(button_id == 329){
            if(PlayerPrefs.GetInt("level_213_progress") != 0)
                    show_text_mouseover = "constraints \n" + PlayerPrefs.GetInt("level_213_progress").ToString() + "%";
        }else if(button_id == 330){
            if(PlayerPrefs.GetInt("level_216_progress") != 0)
                    show_text_mouseover = "speed >>> \n" + PlayerPrefs.GetInt("level_216_progress").ToString() + "%";
        
        
        
        
        }
        //achievements display
        if(button_id == 41){
            // Runs after the titles above are set, so an earned achievement (flag exactly 1) shows
            // the fixed title, for example "endurance \n medal" for id 41.
            if(PlayerPrefs.GetInt("pref_achievement_01") == 1)
                display_text = show_text_extended;
        }else if(button_id == 42){
            if(PlayerPrefs.GetInt("pref_achievement_02") == 1)
                display_text = show_text_extended;
        }else if(button_id == 43){
            if(PlayerPrefs.GetInt("pref_achievement_03") == 1)
                display_text = show_text_extended;
        }else if(button_id == 44){
            if(PlayerPrefs.GetInt("pref_achievement_04") == 1)
                display_text = show_text_extended;
        }else if(button_id == 45){
            if(PlayerPrefs.GetInt("pref_achievement_05") == 1)
                display_text = show_text_extended;
        }else if(button_id == 46){
            if(PlayerPrefs.GetInt("pref_achievement_06") == 1)
                display_text = show_text_extended;
        }else if(button_id == 47){
            if(PlayerPrefs.GetInt("pref_achievement_07") == 1)
                display_text = show_text_extended;
        }else if(button_id == 48){
            if(PlayerPrefs.GetInt("pref_achievement_08") == 1)
                display_text = show_text_extended;
        
        
        
        }
        //statistics on the board    
        if(button_id == 411){
            // Statistic boards are written every time without any unlock check. Example:
            // pref_player_deaths = 12 gives "deaths\n12".
            display_text = "deaths" + "\n" + PlayerPrefs.GetInt("pref_player_deaths").ToString();
        }else if(button_id == 412){
            display_text = "progress" + "\n" + PlayerPrefs.GetInt("pref_player_progress").ToString() + "%";
        }else if(button_id == 413){
            // The denominator is the fixed text "/30". It matches the 30 level entries reset_stats
            // clears under each of its _secret and _aced groups.
            display_text = "secrets found" + "\n" + PlayerPrefs.GetInt("pref_player_secrets").ToString() + "/30";
        }else if(button_id == 414){
            display_text = "level aced" + "\n" + PlayerPrefs.GetInt("pref_player_level_aced").ToString() + "/30";

        }else if(button_id == 51){
            // Ids 51–59 get font size 29 and nothing else in this chain. Id 59 is also matched by
            // the next, separate chain, which sets its text as well.
            text_object.fontSize = 29;
        }else if(button_id == 52){
            text_object.fontSize = 29;
        }else if(button_id == 53){
            text_object.fontSize = 29;
        }else if(button_id == 54){
            text_object.fontSize = 29;
        }else if(button_id == 55){
            text_object.fontSize = 29;
        }else if(button_id == 56){
            text_object.fontSize = 29;
        }else if(button_id == 57){
            text_object.fontSize = 29;
        }else if(button_id == 58){
            text_object.fontSize = 29;
        }else if(button_id == 59){
            text_object.fontSize = 29;

        }
        // Last chain, so for these ids its fixed text is final. Buttons 2 and 3 always show their
        // labels even while greyed by the first chain.
        if(button_id == 8){
            // Shows the saved rank string under a fixed heading. reset_stats writes a default
            // rank, so after first launch the key exists.
            display_text = "your rank:" + "\n" +PlayerPrefs.GetString("pref_player_rank");

        }else if(button_id == 2){
            display_text = "continue" + "\n" + "last level";
        }else if(button_id == 3){
            display_text = "select" + "\n" + "level";
            

        }else if(button_id == 59){
            display_text = "piano sonata no. 14 " + "\n" + "ludwig v. beethoven";
        }
    }
    
    /// <summary>
    /// Dispatch on button_id. Navigation ids store a target in the static camera_menu.camera_target
    /// and then call OnSelected, so the field must be written before the call. Level ids first
    /// check their unlock flag, send the camera to target 6, wait rotation_time and load the scene
    /// whose name equals the flag key. A locked level, or an id with no branch, does nothing.
    /// </summary>
    public virtual IEnumerator button_action (){
        // Button 1 loads level_101 with no flag check. It is the only level load that ignores
        // unlock state.
        if(button_id == 1){
            camera_menu.camera_target = 6;
            the_camera.OnSelected(true);
            yield return new WaitForSeconds (the_camera.rotation_time);
            Application.LoadLevel("level_101");
        
        }else if(button_id == 2){
            // Continue works only once level_101 is exactly 1. It loads straight away with no
            // camera move or wait.
            if(PlayerPrefs.GetInt("level_101") == 1)
                load_last_level();
        
        }else if(button_id == 3){
            // Select-level moves the camera to target 3 only when level_101 is exactly 1, which
            // keeps it in line with the greyed look set in assign_values.
            if((PlayerPrefs.GetInt("level_101") == 1)){
                camera_menu.camera_target = 3;
                the_camera.OnSelected(true);
            }
        }else if(button_id == 4){
            // Targets 4 and 5 need no unlock and are reached at once.
            camera_menu.camera_target = 4;
            the_camera.OnSelected(true);
        }else if(button_id == 5){
            camera_menu.camera_target = 5;
            the_camera.OnSelected(true);
        }else if(button_id == 6){
            // The exit sequence runs as its own coroutine, so this call does not wait for it and
            // button_action finishes immediately.
            StartCoroutine(quit_game());
        // jump GREY (selector)
        }else if(button_id == 7){
            // Target 7 is reachable only once level_202 is exactly 1, the same flag assign_values
            // uses for this button's look and text.
            if((PlayerPrefs.GetInt("level_202") == 1)){
                camera_menu.camera_target = 7;
                the_camera.OnSelected(true);
            }
        }else if(button_id == 99){
            // The only branch that calls OnSelected(false), after setting target 0.
            camera_menu.camera_target = 0;
            the_camera.OnSelected(false);
        }else if(button_id == 31){
            // Template for every level button: check the flag, camera to target 6, wait
            // rotation_time, then load. To add a level, the flag key, scene name and the matching
            // assign_values, reset_stats and unlock_level entries all have to use the same string.
            if((PlayerPrefs.GetInt("level_101") == 1)){
                camera_menu.camera_target = 6;
                the_camera.OnSelected(true);
                yield return new WaitForSeconds (the_camera.rotation_time);
                Application.LoadLevel("level_101");
            }
        }else if(button_id == 32){
            if((PlayerPrefs.GetInt("level_102b") == 1)){
                camera_menu.camera_target = 6;
                the_camera.OnSelected(true);
                yield return new WaitForSeconds (the_camera.rotation_time);
                Application.LoadLevel("level_102b");
            }
        }else if(button_id == 33){
            if((PlayerPrefs.GetInt("level_111") == 1)){
                camera_menu.camera_target = 6;
                the_camera.OnSelected(true);
                yield return new WaitForSeconds (the_camera.rotation_time);
                Application.LoadLevel("level_111");
            }
        }else if(button_id == 34){
            if((PlayerPrefs.GetInt("level_104") == 1)){
                camera_menu.camera_target = 6;
                the_camera.OnSelected(true);
                yield return new WaitForSeconds (the_camera.rotation_time);
                Application.LoadLevel("level_104");
            }
        }else if(button_id == 35){
            if((PlayerPrefs.GetInt("level_106") == 1)){
                camera_menu.camera_target = 6;
                the_camera.OnSelected(true);
                yield return new WaitForSeconds (the_camera.rotation_time);
                Application.LoadLevel("level_106");
            }
        }else if(button_id == 36){
            if((PlayerPrefs.GetInt("level_107") == 1)){
                camera_menu.camera_target = 6;
                the_camera.OnSelected(true);
                yield return new WaitForSeconds (the_camera.rotation_time);
                Application.LoadLevel("level_107");
            }
        }else if(button_id == 37){
            if((PlayerPrefs.GetInt("level_108") == 1)){
                camera_menu.camera_target = 6;
                the_camera.OnSelected(true);
                yield return new WaitForSeconds (the_camera.rotation_time);
                Application.LoadLevel("level_108");
            }
        }else if(button_id == 38){
            if((PlayerPrefs.GetInt("level_107b") == 1)){
                camera_menu.camera_target = 6;
                the_camera.OnSelected(true);
                yield return new WaitForSeconds (the_camera.rotation_time);
                Application.LoadLevel("level_107b");
            }
        }else if(button_id == 39){
            if((PlayerPrefs.GetInt("level_109") == 1)){
                camera_menu.camera_target = 6;
                the_camera.OnSelected(true);
                yield return new WaitForSeconds (the_camera.rotation_time);
                Application.LoadLevel("level_109");
            }
        }else if(button_id == 310){
            if((PlayerPrefs.GetInt("level_113") == 1)){
                camera_menu.camera_target = 6;
                the_camera.OnSelected(true);
                yield return new WaitForSeconds (the_camera.rotation_time);
                Application.LoadLevel("level_113");
            }
        }else if(button_id == 311){
            if((PlayerPrefs.GetInt("level_110") == 1)){
                camera_menu.camera_target = 6;
                the_camera.OnSelected(true);
                yield return new WaitForSeconds (the_camera.rotation_time);
                Application.LoadLevel("level_110");
            }
        }else if(button_id == 312){
            if((PlayerPrefs.GetInt("level_114") == 1)){
                camera_menu.camera_target = 6;
                the_camera.OnSelected(true);
                yield return new WaitForSeconds (the_camera.rotation_time);
                Application.LoadLevel("level_114");
            }
        }else if(button_id == 313){
            if((PlayerPrefs.GetInt("level_115") == 1)){
                camera_menu.camera_target = 6;
                the_camera.OnSelected(true);
                yield return new WaitForSeconds (the_camera.rotation_time);
                Application.LoadLevel("level_115");
            }
        }else if(button_id == 314){
            if((PlayerPrefs.GetInt("level_112") == 1)){
                camera_menu.camera_target = 6;
                the_camera.OnSelected(true);
                yield return new WaitForSeconds (the_camera.rotation_time);
                Application.LoadLevel("level_112");
            }
        
        }else if(button_id == 315){
            if((PlayerPrefs.GetInt("level_202") == 1)){
                camera_menu.camera_target = 6;
                the_camera.OnSelected(true);
                yield return new WaitForSeconds (the_camera.rotation_time);
                Application.LoadLevel("level_202");
            }
        }else if(button_id == 316){
            if((PlayerPrefs.GetInt("level_203") == 1)){
                camera_menu.camera_target = 6;
                the_camera.OnSelected(true);
                yield return new WaitForSeconds (the_camera.rotation_time);
                Application.LoadLevel("level_203");
            }
        }else if(button_id == 317){
            if((PlayerPrefs.GetInt("level_201") == 1)){
                camera_menu.camera_target = 6;
                the_camera.OnSelected(true);
                yield return new WaitForSeconds (the_camera.rotation_time);
                Application.LoadLevel("level_201");
            }
        }else if(button_id == 318){
            if((PlayerPrefs.GetInt("level_205") == 1)){
                camera_menu.camera_target = 6;
                the_camera.OnSelected(true);
                yield return new WaitForSeconds (the_camera.rotation_time);
                Application.LoadLevel("level_205");
            }
        }else if(button_id == 319){
            if((PlayerPrefs.GetInt("level_204") == 1)){
                camera_menu.camera_target = 6;
                the_camera.OnSelected(true);
                yield return new WaitForSeconds (the_camera.rotation_time);
                Application.LoadLevel("level_204");
            }
        }else if(button_id == 320){
            if((PlayerPrefs.GetInt("level_206") == 1)){
                camera_menu.camera_target = 6;
                the_camera.OnSelected(true);
                yield return new WaitForSeconds (the_camera.rotation_time);
                Application.LoadLevel("level_206");
            }
        }else if(button_id == 321){
            if((PlayerPrefs.GetInt("level_208") == 1)){
                camera_menu.camera_target = 6;
                the_camera.OnSelected(true);
                yield return new WaitForSeconds (the_camera.rotation_time);
                Application.LoadLevel("level_208");
            }
        }else if(button_id == 322){
            if((PlayerPrefs.GetInt("level_210") == 1)){
                camera_menu.camera_target = 6;
                the_camera.OnSelected(true);
                yield return new WaitForSeconds (the_camera.rotation_time);
                Application.LoadLevel("level_210");
            }
        }else if(button_id == 323){
            if((PlayerPrefs.GetInt("level_207") == 1)){
                camera_menu.camera_target = 6;
                the_camera.OnSelected(true);
                yield return new WaitForSeconds (the_camera.rotation_time);
                Application.LoadLevel("level_207");
            }
        }else if(button_id == 324){
            if((PlayerPrefs.GetInt("level_209") == 1)){
                camera_menu.camera_target = 6;
                the_camera.OnSelected(true);
                yield return new WaitForSeconds (the_camera.rotation_time);
                Application.LoadLevel("level_209");
            }
        }else if(button_id == 325){
            if((PlayerPrefs.GetInt("level_212") == 1)){
                camera_menu.camera_target = 6;
                the_camera.OnSelected(true);
                yield return new WaitForSeconds (the_camera.rotation_time);
                Application.LoadLevel("level_212");
            }
        }else if(button_id == 326){
            if((PlayerPrefs.GetInt("level_215") == 1)){
                camera_menu.camera_target = 6;
                the_camera.OnSelected(true);
                yield return new WaitForSeconds (the_camera.rotation_time);
                Application.LoadLevel("level_215");
            }
        }else if(button_id == 327){
            if((PlayerPrefs.GetInt("level_211") == 1)){
                camera_menu.camera_target = 6;
                the_camera.OnSelected(true);
                yield return new WaitForSeconds (the_camera.rotation_time);
                Application.LoadLevel("level_211");
            }
        }else if(button_id == 328){
            if((PlayerPrefs.GetInt("level_214") == 1)){
                camera_menu.camera_target = 6;
                the_camera.OnSelected(true);
                yield return new WaitForSeconds (the_camera.rotation_time);
                Application.LoadLevel("level_214");
            }
        }else if(button_id == 329){
            if((PlayerPrefs.GetInt("level_213") == 1)){
                camera_menu.camera_target = 6;
                the_camera.OnSelected(true);
                yield return new WaitForSeconds (the_camera.rotation_time);
                Application.LoadLevel("level_213");
            }
        }else if(button_id == 330){
            if((PlayerPrefs.GetInt("level_216") == 1)){
                camera_menu.camera_target = 6;
                the_camera.OnSelected(true);
                yield return new WaitForSeconds (the_camera.rotation_time);
                Application.LoadLevel("level_216");
            }
        
        }else if(button_id == 401){
            // Target 8 has no unlock check.
            camera_menu.camera_target = 8;
            the_camera.OnSelected(true);
        }else if(button_id == 402){
            // Clears all saved progress and then reloads main_menu, so every button runs Start and
            // assign_values again against the cleared values. first_time_setup is not touched, so
            // the first-launch reset does not run again.
            reset_stats();
            Application.LoadLevel("main_menu");
        }else if(button_id == 666){
            // Marks every level flag as 1 and reloads the menu so the buttons redraw unlocked.
            // Secrets, aces, progress and achievements are left as they are.
            unlock_level();
            Application.LoadLevel("main_menu");
            
        }
    }
    
    /// <summary>
    /// Loads the scene named by pref_last_level, except that the stored value "level_credits" is
    /// sent to level_216 instead. reset_stats sets this key to level_101.
    /// </summary>
    public virtual void load_last_level (){
            if(PlayerPrefs.GetString("pref_last_level") == "level_credits")
                Application.LoadLevel("level_216");
            else
                Application.LoadLevel(PlayerPrefs.GetString("pref_last_level"));
    }
    
    /// <summary>
    /// Writes the starting profile. It sets the last level, clears eight achievements and four
    /// player statistics, sets a default rank and trophy_count, then zeroes the unlock, _secret,
    /// _aced and _progress keys for the same 30 levels. It is called from Start on first launch and
    /// from button 402.
    /// </summary>
    public virtual void reset_stats (){
            // After a reset, continue would load level_101.
            PlayerPrefs.SetString("pref_last_level", "level_101");

            
            PlayerPrefs.SetInt("pref_achievement_01", 0);
            PlayerPrefs.SetInt("pref_achievement_02", 0);
            PlayerPrefs.SetInt("pref_achievement_03", 0);
            PlayerPrefs.SetInt("pref_achievement_04", 0);
            PlayerPrefs.SetInt("pref_achievement_05", 0);
            PlayerPrefs.SetInt("pref_achievement_06", 0);
            PlayerPrefs.SetInt("pref_achievement_07", 0);
            PlayerPrefs.SetInt("pref_achievement_08", 0);
            
            PlayerPrefs.SetInt("pref_player_deaths", 0);
            PlayerPrefs.SetInt("pref_player_progress", 0);
            PlayerPrefs.SetInt("pref_player_secrets", 0);
            PlayerPrefs.SetInt("pref_player_level_aced", 0);
            // Default rank shown by button 8.
            PlayerPrefs.SetString("pref_player_rank", "horriball");

            // trophy_count is written here but not read anywhere in this class.
            PlayerPrefs.SetInt("trophy_count", 0);
            
            // level_101 is locked as well. Continue, select-level and the first level button
            // therefore stay greyed and inactive until level_101 reads 1 again; button 1 can still
            // load it.
            PlayerPrefs.SetInt("level_101", 0);
            PlayerPrefs.SetInt("level_102b", 0);
            PlayerPrefs.SetInt("level_111", 0);
            PlayerPrefs.SetInt("level_104", 0);
            PlayerPrefs.SetInt("level_106", 0);
            PlayerPrefs.SetInt("level_107", 0);
            PlayerPrefs.SetInt("level_108", 0);
            PlayerPrefs.SetInt("level_107b", 0);
            PlayerPrefs.SetInt("level_109", 0);
        
            PlayerPrefs.SetInt("level_113", 0);
            PlayerPrefs.SetInt("level_110", 0);
            PlayerPrefs.SetInt("level_114", 0);
            PlayerPrefs.SetInt("level_115", 0);
            PlayerPrefs.SetInt("level_112", 0);
        
            PlayerPrefs.SetInt("level_202", 0);
            PlayerPrefs.SetInt("level_203", 0);
            PlayerPrefs.SetInt("level_201", 0);
            PlayerPrefs.SetInt("level_205", 0);
            PlayerPrefs.SetInt("level_204", 0);
            PlayerPrefs.SetInt("level_206", 0);
            PlayerPrefs.SetInt("level_208", 0);
            PlayerPrefs.SetInt("level_210", 0);
            
            PlayerPrefs.SetInt("level_207", 0);
            PlayerPrefs.SetInt("level_209", 0);
            PlayerPrefs.SetInt("level_212", 0);
            PlayerPrefs.SetInt("level_215", 0);
            PlayerPrefs.SetInt("level_211", 0);
            PlayerPrefs.SetInt("level_214", 0);
            PlayerPrefs.SetInt("level_213", 0);
            PlayerPrefs.SetInt("level_216", 0);
            
            // Zeroing these clears per-level secret records. These keys are only written here,
            // never read in this class.
            PlayerPrefs.SetInt("level_101_secret", 0);
            PlayerPrefs.SetInt("level_102b_secret", 0);
            PlayerPrefs.SetInt("level_111_secret", 0);
            PlayerPrefs.SetInt("level_104_secret", 0);
            PlayerPrefs.SetInt("level_106_secret", 0);
            PlayerPrefs.SetInt("level_107_secret", 0);
            PlayerPrefs.SetInt("level_108_secret", 0);
            PlayerPrefs.SetInt("level_107b_secret", 0);
            PlayerPrefs.SetInt("level_109_secret", 0);
        
            PlayerPrefs.SetInt("level_113_secret", 0);
            PlayerPrefs.SetInt("level_110_secret", 0);
            PlayerPrefs.SetInt("level_114_secret", 0);
            PlayerPrefs.SetInt("level_115_secret", 0);
            PlayerPrefs.SetInt("level_112_secret", 0);
        
            PlayerPrefs.SetInt("level_202_secret", 0);
            PlayerPrefs.SetInt("level_203_secret", 0);
            PlayerPrefs.SetInt("level_201_secret", 0);
            PlayerPrefs.SetInt("level_205_secret", 0);
            PlayerPrefs.SetInt("level_204_secret", 0);
            PlayerPrefs.SetInt("level_206_secret", 0);
            PlayerPrefs.SetInt("level_208_secret", 0);
            PlayerPrefs.SetInt("level_210_secret", 0);
            
            PlayerPrefs.SetInt("level_207_secret", 0);
            PlayerPrefs.SetInt("level_209_secret", 0);
            PlayerPrefs.SetInt("level_212_secret", 0);
            PlayerPrefs.SetInt("level_215_secret", 0);
            PlayerPrefs.SetInt("level_211_secret", 0);
            PlayerPrefs.SetInt("level_214_secret", 0);
            PlayerPrefs.SetInt("level_213_secret", 0);
            PlayerPrefs.SetInt("level_216_secret", 0);
            
            
            // Per-level ace records are reset the same way, using the same 30 level names.
            PlayerPrefs.SetInt("level_101_aced", 0);
            PlayerPrefs.SetInt("level_102b_aced", 0);
            PlayerPrefs.SetInt("level_111_aced", 0);
            PlayerPrefs.SetInt("level_104_aced", 0);
            PlayerPrefs.SetInt("level_106_aced", 0);
            PlayerPrefs.SetInt("level_107_aced", 0);
            PlayerPrefs.SetInt("level_108_aced", 0);
            PlayerPrefs.SetInt("level_107b_aced", 0);
            PlayerPrefs.SetInt("level_109_aced", 0);
        
            PlayerPrefs.SetInt("level_113_aced", 0);
            PlayerPrefs.SetInt("level_110_aced", 0);
            PlayerPrefs.SetInt("level_114_aced", 0);
            PlayerPrefs.SetInt("level_115_aced", 0);
            PlayerPrefs.SetInt("level_112_aced", 0);
        
            PlayerPrefs.SetInt("level_202_aced", 0);
            PlayerPrefs.SetInt("level_203_aced", 0);
            PlayerPrefs.SetInt("level_201_aced", 0);
            PlayerPrefs.SetInt("level_205_aced", 0);
            PlayerPrefs.SetInt("level_204_aced", 0);
            PlayerPrefs.SetInt("level_206_aced", 0);
            PlayerPrefs.SetInt("level_208_aced", 0);
            PlayerPrefs.SetInt("level_210_aced", 0);
            
            PlayerPrefs.SetInt("level_207_aced", 0);
            PlayerPrefs.SetInt("level_209_aced", 0);
            PlayerPrefs.SetInt("level_212_aced", 0);
            PlayerPrefs.SetInt("level_215_aced", 0);
            PlayerPrefs.SetInt("level_211_aced", 0);
            PlayerPrefs.SetInt("level_214_aced", 0);
            PlayerPrefs.SetInt("level_213_aced", 0);
            PlayerPrefs.SetInt("level_216_aced", 0);
            
            // With progress at 0, assign_values leaves each level's hover text at its inspector
            // value instead of building a percentage.
            PlayerPrefs.SetInt("level_101_progress", 0);
            PlayerPrefs.SetInt("level_102b_progress", 0);
            PlayerPrefs.SetInt("level_111_progress", 0);
            PlayerPrefs.SetInt("level_104_progress", 0);
            PlayerPrefs.SetInt("level_106_progress", 0);
            PlayerPrefs.SetInt("level_107_progress", 0);
            PlayerPrefs.SetInt("level_108_progress", 0);
            PlayerPrefs.SetInt("level_107b_progress", 0);
            PlayerPrefs.SetInt("level_109_progress", 0);
            
            PlayerPrefs.SetInt("level_113_progress", 0);
            PlayerPrefs.SetInt("level_110_progress", 0);
            PlayerPrefs.SetInt("level_114_progress", 0);
            PlayerPrefs.SetInt("level_115_progress", 0);
            PlayerPrefs.SetInt("level_112_progress", 0);
            
            PlayerPrefs.SetInt("level_202_progress", 0);
            PlayerPrefs.SetInt("level_203_progress", 0);
            PlayerPrefs.SetInt("level_201_progress", 0);
            PlayerPrefs.SetInt("level_205_progress", 0);
            PlayerPrefs.SetInt("level_204_progress", 0);
            PlayerPrefs.SetInt("level_206_progress", 0);
            PlayerPrefs.SetInt("level_208_progress", 0);
            PlayerPrefs.SetInt("level_210_progress", 0);
            
            PlayerPrefs.SetInt("level_207_progress", 0);
            PlayerPrefs.SetInt("level_209_progress", 0);
            PlayerPrefs.SetInt("level_212_progress", 0);
            PlayerPrefs.SetInt("level_215_progress", 0);
            PlayerPrefs.SetInt("level_211_progress", 0);
            PlayerPrefs.SetInt("level_214_progress", 0);
            PlayerPrefs.SetInt("level_213_progress", 0);
            PlayerPrefs.SetInt("level_216_progress", 0);
    }
        
    /// <summary>
    /// Sets exactly the 30 unlock flags that reset_stats zeroes to 1. After this every level
    /// button, continue, select-level and button 7 pass their checks.
    /// </summary>
    public virtual void unlock_level (){
            PlayerPrefs.SetInt("level_101", 1);
            PlayerPrefs.SetInt("level_102b", 1);
            PlayerPrefs.SetInt("level_111", 1);
            PlayerPrefs.SetInt("level_104", 1);
            PlayerPrefs.SetInt("level_106", 1);
            PlayerPrefs.SetInt("level_107", 1);
            PlayerPrefs.SetInt("level_108", 1);
            PlayerPrefs.SetInt("level_107b", 1);
            PlayerPrefs.SetInt("level_109", 1);
        
            PlayerPrefs.SetInt("level_113", 1);
            PlayerPrefs.SetInt("level_110", 1);
            PlayerPrefs.SetInt("level_114", 1);
            PlayerPrefs.SetInt("level_115", 1);
            PlayerPrefs.SetInt("level_112", 1);
        
            PlayerPrefs.SetInt("level_202", 1);
            PlayerPrefs.SetInt("level_203", 1);
            PlayerPrefs.SetInt("level_201", 1);
            PlayerPrefs.SetInt("level_205", 1);
            PlayerPrefs.SetInt("level_204", 1);
            PlayerPrefs.SetInt("level_206", 1);
            PlayerPrefs.SetInt("level_208", 1);
            PlayerPrefs.SetInt("level_210", 1);
            
            PlayerPrefs.SetInt("level_207", 1);
            PlayerPrefs.SetInt("level_209", 1);
            PlayerPrefs.SetInt("level_212", 1);
            PlayerPrefs.SetInt("level_215", 1);
            PlayerPrefs.SetInt("level_211", 1);
            PlayerPrefs.SetInt("level_214", 1);
            PlayerPrefs.SetInt("level_213", 1);
            PlayerPrefs.SetInt("level_216", 1);
    }
}

/*
 * Runs the game's whole on-screen interface as one persistent component. A static state number,
 * changed by buttons, decides which screen OnGUI draws on each call. Update spins the menu's
 * display ball, watches keys, and in state 14 waits for the device to be held level. Progress,
 * unlocks, achievements and the chosen ball look are kept in PlayerPrefs and read back on each
 * draw, so every screen shows the saved values directly. Scene changes go through
 * Application.LoadLevel with a state set right after, scoring is shared through static fields of
 * level_changer, player_ball and sound_source, and every rectangle passes through rect_adapt,
 * which needs resolution_setup to have run first.
 */
using UnityEngine;

using System.Collections;
using PlayerPrefs = PreviewLabs.PlayerPrefs;

[System.Serializable]
public class main_menu_gui : MonoBehaviour
 {
/// <summary>
/// Seconds that main_menu_setup waits before bouncing the ball in, used only when
/// sound_source_manager.sound_active is false; reset_external_load lowers it to 0.5.
/// </summary>
public  float  start_delay  =  7.0f;
public  bool  activated;
public  GUISkin  my_skin;

[System.NonSerialized]
public static int state;//0=main_menu 2=about 4=in_game_menu 7=select_level 8=achievements 15=tutorial 10=reset_stats 11=in_game 12=level_complete 13=game_complete 14=new level setup
[System.NonSerialized]
public static bool achievement_unlocked = false;
/// <summary>
/// One of red, gold, green, cyan, violet or silver. It picks both the core material and the filled
/// fragment icon in display_in_game, and display_customize writes it to PlayerPrefs only when its
/// Back button is pressed.
/// </summary>
public  string  ball_color  =  "red";
/// <summary>
/// One of iso, pyramid, cube, cross, star or sphere, chosen in display_customize and stored under
/// the ball_core key.
/// </summary>
public  string  ball_core  =  "iso";
public  float  display_sphere_rotation_speed  =  20.0f;
/// <summary>
/// Holds the mesh and renderer of the menu ball's core; main_menu_setup and display_customize swap
/// its mesh and material to show the current choice.
/// </summary>
public  MeshFilter  ball_core_display;
/// <summary>
/// Rotated by Update in the menu states and bounced in by move_display_sphere; when the reference
/// is null, Update looks it up by the ball_shell tag.
/// </summary>
public  GameObject  ball_with_shell;
public  Camera  the_camera;
public  GameObject  ball_core_prefab;
public  GameObject  ball_shell_prefab;
public  Material  color_red;
public  Material  color_gold;
public  Material  color_green;
public  Material  color_cyan;
public  Material  color_violet;
public  Material  color_silver;
public  Mesh  mesh_iso;
public  Mesh  mesh_pyramid;
public  Mesh  mesh_cube;
public  Mesh  mesh_cross;
public  Mesh  mesh_star;
public  Mesh  mesh_sphere;
public  GUIStyle  custom_gui_style;
public  GUIStyle  small_button_style;
public  GUIStyle  invisible_style;
public  GUIStyle  small_text_style;
public  GUIStyle  pic_button_style;
public  Texture  loading_screen;
public  Texture  note_on_texture;
public  Texture  note_off_texture;
public  Texture  next_song_texture;
public  Texture  pause_texture;
public  Texture  play_texture;
public  Texture  zero_fragment_texture;
/// <summary>
/// Filled fragment icon for the current colour; it stays null until display_in_game finds a colour
/// among the six branches.
/// </summary>
private  Texture  one_fragment_texture  =  null;
public  Texture  lock_texture;
public  Texture  level_iphone_texture;
public  Texture  achievement_texture;
public  Texture  tutorial_texture;
public  AudioClip  audio_click;
/// <summary>
/// Level preview pictures indexed by chosen_screen_pic, which select_level_buttons sets from 0 to
/// 29 in display order.
/// </summary>
public  Texture[]  level_view;
/// <summary>
/// Unlocked achievement pictures; achievement_buttons reads indices 0 to 11, one per
/// pref_achievement_NN key.
/// </summary>
public  Texture[]  achievement_view;
/// <summary>
/// Star rating pictures indexed by a star count, from level_changer.star_score in play or from a
/// level's _progress key in the picker, so the array needs an entry for every count those can hold.
/// </summary>
public  Texture[]  star_textures;
/// <summary>
/// One fragment icon per colour, in the order red, gold, green, cyan, violet, silver;
/// display_in_game relies on that order.
/// </summary>
public  Texture[]  single_fragment_texture;
/// <summary>
/// Code whose text achievement_buttons shows: 0 to 11 describe an unlocked achievement, 13 to 24
/// give the hint for the locked one (unlocked code plus 13), and 12 shows nothing.
/// </summary>
private  int  chosen_achievement  =  12;
/// <summary>
/// Shown for one frame only: achievement_buttons draws it, then replaces it with an empty string
/// because chosen_achievement starts at 12.
/// </summary>
private  string  achievement_text  =  "Click buttons to learn about achievements";
/// <summary>
/// Display name set by select_level_buttons and compared character for character in load_level, so
/// renaming a level means changing both methods.
/// </summary>
private  string  chosen_level  =  "";
/// <summary>
/// Index into level_view; it stays at 0 until a level is picked, so the picker first shows the
/// preview for 1-01.
/// </summary>
private  int  chosen_screen_pic;
/// <summary>
/// Stars read from the picked level's _progress key; it indexes star_textures in the picker
/// screens.
/// </summary>
private  int  level_stars;
private  bool  game_paused  =  false;
/// <summary>
/// Turned true by game_complete_setup ten seconds after the game-complete screen starts; until then
/// display_game_complete draws nothing.
/// </summary>
private  bool  credits_ready  =  false;

[System.NonSerialized]
public static bool intro_skipped = false;
/// <summary>
/// Display name that check_current_level derives from the build index of the loaded scene.
/// </summary>
private  string  current_level  =  "";
/// <summary>
/// resolution_setup reads indices 0, 1, 2, 3 and 5, so the array needs at least six fonts.
/// </summary>
public  Font[]  fonts;
[System.NonSerialized]
public  static  bool vibration_on = true;
private  bool  iphone5  =  false;
/// <summary>
/// Debounce flag for mute_sound: while it is true, further toggles are ignored.
/// </summary>
private  bool  recently_switched_sound_modes  =  false;
/// <summary>
/// Local copy of sound_source.music_on. It chooses the note icon, and each toggle writes both
/// values together so they stay equal.
/// </summary>
private  bool  music_on  =  true;
/// <summary>
/// Tilt tolerance for level_iphone: play resumes only when the accelerometer's x and y both lie
/// between -0.1 and 0.1.
/// </summary>
private  float  acc_level  =  0.1f;
/// <summary>
/// Width divided by height, set by resolution_setup; for example 960x640 gives 1.5.
/// </summary>
private  float  screenDimensions  =  1.0f;
/// <summary>
/// Aspect bucket chosen in resolution_setup from screenDimensions, read by rect_adapt.
/// </summary>
private  float  screenType;
/// <summary>
/// Rebuilt on every in-game draw with one entry per fragment in the level.
/// </summary>
private  Texture[]  score_textures;
/// <summary>
/// Set by resolution_setup: 0 in the editor, 1 on Android, 2 on iPhone, and otherwise left at 10.
/// </summary>
private  int  platform  =  10;

public  void  Awake()
{
// Keeps this object alive across scene loads, so the same instance draws the menu, the HUD and the
// pause screens. load_menu and reset_stats destroy it on the way back to main_menu, because
// otherwise it would survive that load as well.
DontDestroyOnLoad(gameObject);
// -1 leaves the frame rate at the platform default; resolution_setup sets it again on Android and
// iPhone.
Application.targetFrameRate  =  -1;
}

/// <summary>
/// Start is a coroutine so it can wait before copying the sound setting, while the menu setup runs
/// alongside it.
/// </summary>
public  IEnumerator  Start()
{
// main_menu_setup runs at once up to its first yield, and resolution_setup comes before that
// yield, so screenType is set before the first OnGUI call uses rect_adapt.
StartCoroutine(main_menu_setup());
yield  return  new  WaitForSeconds(0.15f);
// The copy happens only after the 0.15 s wait; until then music_on keeps its default of true, so
// the note icon can show on briefly.
music_on  =  sound_source.music_on;
achievement_unlocked  =  false;
}

/// <summary>
/// Prepares the main menu. It hides the buttons with state 1, writes default progress on a first
/// run, adapts to the screen, restores the saved ball look, then bounces the ball in and finally
/// opens state 0.
/// </summary>
public  IEnumerator  main_menu_setup()
{
state  =  1;
Screen.sleepTimeout  =  60;
// Any stored value other than 1 counts as a first run. The flag is written and flushed first, then
// prepare_stats writes every default key.
if  (  PlayerPrefs.GetInt("first_time_setup")  !=  1  )
{
PlayerPrefs.SetInt(  "first_time_setup",  1  );
PlayerPrefs.Flush();
prepare_stats();
}
// This must run before any GUI is drawn, because rect_adapt divides by sizes chosen from
// screenType.
resolution_setup();
// A colour name that matches none of the six branches leaves the core's current material as it is.
ball_color  =  PlayerPrefs.GetString("ball_color");
if(  ball_color  ==  "red"  )
{
ball_core_display.renderer.material  =  color_red;
}
else  if(  ball_color  ==  "gold"  )
{
ball_core_display.renderer.material  =  color_gold;
}
else  if(  ball_color  ==  "green"  )
{
ball_core_display.renderer.material  =  color_green;
}
else  if(  ball_color  ==  "cyan"  )
{
ball_core_display.renderer.material  =  color_cyan;
}
else  if(  ball_color  ==  "violet"  )
{
ball_core_display.renderer.material  =  color_violet;
}
else  if(  ball_color  ==  "silver"  )
{
ball_core_display.renderer.material  =  color_silver;
}
// As with the colour, a core name outside the six known ones leaves the mesh as it is.
ball_core  =  PlayerPrefs.GetString("ball_core");
if(  ball_core  ==  "iso"  )
{
ball_core_display.mesh  =  mesh_iso;
}
else  if(  ball_core  ==  "pyramid"  )
{
ball_core_display.mesh  =  mesh_pyramid;
}
else  if(  ball_core  ==  "cube"  )
{
ball_core_display.mesh  =  mesh_cube;
}
else  if(  ball_core  ==  "cross"  )
{
ball_core_display.mesh  =  mesh_cross;
}
else  if(  ball_core  ==  "star"  )
{
ball_core_display.mesh  =  mesh_star;
}
else  if(  ball_core  ==  "sphere"  )
{
ball_core_display.mesh  =  mesh_sphere;
}
// The long wait applies only when sound_source_manager.sound_active is false; otherwise the ball
// starts moving at once.
if(  sound_source_manager.sound_active  ==  false  )
{
yield  return  new  WaitForSeconds(start_delay);
}
// The tween lasts 1 s, and the 1.25 s wait lets it settle before state 0 brings up the buttons.
move_display_sphere();
yield  return  new  WaitForSeconds(1.25f);
state  =  0;
}

/// <summary>
/// Runs every frame whatever the state. It handles the hardware keys, spins or levels depending on
/// state, and watches the shared flags set by sound_source and by scene loads.
/// </summary>
public  void  Update()
{
// GetKey stays true while the key is held, so pause_game runs on each such frame. This does no
// harm because it only writes the same values again.
if  (  Input.GetKey(KeyCode.Menu) && state == 11 )
{
pause_game();
}
// Escape quits from any state, including mid-level.
if (Input.GetKey("escape"))
{
quit();
}
// These are the menu screens, where the display ball is visible. At 20 degrees per second it turns
// about 0.33 degrees per frame at 60 fps.
if  (  state == 0 || state == 8 || state == 9 || state == 10 || state == 7 || state == 2 || state == 1 || state == 3  )
{
// When the ball is missing, for example after a scene load, it is looked up by tag. If none is
// found the field stays null and the search runs again the next frame.
if  (  ball_with_shell  ==  null  )
{
ball_with_shell  =  GameObject.FindWithTag("ball_shell");
}
else
{
ball_with_shell.transform.Rotate(  0  ,  0  ,  display_sphere_rotation_speed  *  Time.deltaTime  );
}
}
else if (  state == 14  )
{
level_iphone();
}
// While the flag stays true, one reset_external_load starts each frame. Each one sets start_delay
// to 0.5 and clears the flag after 1.5 s.
if  (  sound_source.menu_load_external  )
{
StartCoroutine(  reset_external_load()  );
}
// Arriving in build index 31 forces the game-complete screen, even if a load set a different state
// just before.
if  (  Application.loadedLevel  ==  31  )
{
state  =  13;
}
}

/// <summary>
/// Hands control to the level_quit scene; OnLevelWasLoaded then exits the application when index 32
/// arrives.
/// </summary>
public  void  quit()
{
// 17 has no case in OnGUI, so no buttons are drawn during the quit load.
state  =  17;
Application.LoadLevel("level_quit");
}

/// <summary>
/// Runs after each scene load. Only build index 32 does anything: there it restores time and closes
/// the application half a second later.
/// </summary>
public  IEnumerator  OnLevelWasLoaded  (  int  level  )
{
if  (  level  ==  32  )
{
// WaitForSeconds counts scaled time. After quitting from the pause menu timeScale would still be
// 0, and the wait below would never end without this line.
Time.timeScale  =  1;
yield  return  new  WaitForSeconds(0.5f);
Application.Quit();
}
}

/// <summary>
/// Draws exactly one screen per GUI event, chosen by the static state.
/// </summary>
public  void  OnGUI()
{
// The skin is applied inside OnGUI on each call, since that is where GUI.skin takes effect for the
// controls drawn after it.
if(my_skin)
GUI.skin  =  my_skin;
switch (state)
{
case 0:
display_main_menu();
break;
case 1:
break;
case 2:
display_about();
break;
case 3:
display_about_02();
break;
case 4:
display_in_game_menu();
break;
case 5:
display_in_game_achievements();
break;
case 6:
display_in_game_select_level();
break;
case 7:
display_select_level();
break;
case 8:
display_achievements();
break;
case 9:
display_customize();
break;
case 10:
display_reset_stats();
break;
case 11:
display_in_game();
break;
case 12:
display_level_complete();
break;
case 13:
display_game_complete();
break;
case 14:
display_new_level_setup();
break;
case 15:
display_tutorial_01();
break;
case 16:
break;
}
}

/// <summary>
/// Main menu screen. While a scene is loading it shows the loading picture in place of the buttons,
/// so no second load can be started from them.
/// </summary>
public  void  display_main_menu()
{
if  (  Application.isLoadingLevel  )
{
loading_display();
}
else
{
// The left-hand column is laid out on the 960x640 design grid with a 106-unit pitch: 13, 119, 225,
// 331, 437, 543.
if(  GUI.Button (  rect_adapt  (  10  ,  13  ,  170  ,   80  )  ,  "New Game"  )  )
{
new_game();
play_click();
}
// With level_101 at 0, Continue is drawn as a Box, which cannot be clicked. prepare_stats and
// reset_stats both set that key to 1.
if(  PlayerPrefs.GetInt("level_101")  ==  0  )
{
GUI.Box (  rect_adapt  (  10  ,   119  ,  170  ,   80  )  ,  "Continue"  );
}
else  if(  GUI.Button (  rect_adapt  (  10  ,  119  ,  170  ,   80  )  ,  "Continue"  )  )
{
load_last_level();
play_click();
}
if(  GUI.Button (  rect_adapt  (  10  ,   225  ,  170  ,   80  )  ,  "Select Level"  )  )
{
state  =  7;
play_click();
}
if(  GUI.Button (  rect_adapt  (  10  ,   331  ,  170  ,   80  )  ,  "Achievements"  )  )
{
state  =  8;
play_click();
}
if(  GUI.Button (  rect_adapt  (  10  ,   437  ,  170  ,   80  )  ,  "Customize"  )  )
{
state  =  9;
play_click();
}
if(  GUI.Button (  rect_adapt  (  10  ,   543  ,  170  ,   80  )  ,  "About"  )  )
{
state  =  2;
play_click();
}
// An invisible 150x120 button lies under the 100x100 icon drawn at 847,410. The icon is only a
// picture, so the click goes to the larger button behind it.
if  (  GUI.Button(  rect_adapt(  810 , 400,  150,  120  ),  ""  ,  invisible_style)  )
{
next_song();
play_click();
}
GUI.DrawTexture(  rect_adapt(  847 , 410,  100,  100 ) ,  next_song_texture  );
sound_button();
}
}

/// <summary>
/// First credits page: six text boxes, a Back button to the main menu, and a 1/2 button that opens
/// page 2 (state 3).
/// </summary>
public  void  display_about()
{
GUI.Box(  rect_adapt(  210  ,  13  ,  540  ,   80  )  ,  "Created by"  );
GUI.Box(  rect_adapt(  210  ,   119  ,  540  ,   80  )  ,  "Erik Sommer \n of Blue Heron Games"  );
GUI.Box(  rect_adapt(  210  ,   225  ,  265  ,   80  )  ,  "Fantasy and Fugue \n 'Little' Fugue \n by J.S. Bach" , small_text_style );
GUI.Box(  rect_adapt(  485  ,   225  ,  265  ,   80  )  ,  "Piano Quartet No. 3 \n Hungarian Dances No. 5 \n by Johann Brahms"  , small_text_style );
GUI.Box(  rect_adapt(  210  ,   331  ,  265  ,   80  )  ,  "Prelude Op. 28, No. 15 \n Étude Op. 10, No. 3 \n by Frédéric Chopin" , small_text_style );
GUI.Box(  rect_adapt(  485  ,   331  ,  265  ,   80  )  ,  "Piano Sonata No. 14 \n Bagatelle No. 25 \n by Ludwig v. Beethoven", small_text_style  );
GUI.Box(  rect_adapt(  210  ,   437  ,  540  ,   80  )  ,  "Comfortaa Font \n by Henrik Dalberg"  );
if(  GUI.Button (  rect_adapt  (  395  ,  543  ,   170  ,   80  )  ,  "Back"  )  )
{
state 	= 	0;
play_click();
}
if  (  GUI.Button(  rect_adapt(  870, 543,  80,  80  ),  "1/2"  )  )
{
state  =  3;
play_click();
}
}

/// <summary>
/// Second credits page: seven name boxes, Back to the main menu, and a 2/2 button that returns to
/// page 1 (state 2).
/// </summary>
public  void  display_about_02()
{
GUI.Box(  rect_adapt(  210  ,  13  ,  540  ,   80  )  ,  "Tested by"  );
GUI.Box(  rect_adapt(  345  ,   119  ,  270  ,   80  )  ,  "Lena Hartwig"  );
GUI.Box(  rect_adapt(  210,  225,  265,  80  )  ,  "Paul Kestner"  );
GUI.Box(  rect_adapt(  485  ,   225  ,  265  ,   80  )  ,  "Jonas Wilke"  );
GUI.Box(  rect_adapt(  210,  331,  265,  80  )  ,  "Felix Marten"  );
GUI.Box(  rect_adapt(  485  ,   331  ,  265  ,   80  )  ,  "Simon Rauch"  );
GUI.Box(  rect_adapt(  210  ,   437  ,  265  ,   80  )  ,  "Lukas Brenner"  );
GUI.Box(  rect_adapt(  485  ,   437  ,  265  ,   80  )  ,  "Clara Vogt"  );
if(  GUI.Button (  rect_adapt  (  395  ,  543  ,  170  ,   80  )  ,  "Back"  )  )
{
state  =  0;
play_click();
}
if  (  GUI.Button(  rect_adapt(  870  ,   543  ,  80  ,   80  )  ,  "2/2"  )  )
{
state  =  2;
play_click();
}
}

/// <summary>
/// Pause menu, drawn while pause_game has timeScale at 0. Continue and the play icon both go
/// through continue_game, so play only restarts once level_iphone sees the device held level.
/// </summary>
public  void  display_in_game_menu()
{
if(  GUI.Button (  rect_adapt  (  10  ,  63  ,   170  ,   80  )  ,  "Continue"  )  )
{
continue_game();
play_click();
}
if(  GUI.Button (  rect_adapt  (  10  ,   169  ,  170  ,   80  )  ,  "Restart Level"  )  )
{
replay_level();
play_click();
}
if(  GUI.Button (  rect_adapt  (  10  ,   275  ,  170  ,   80  )  ,  "Select Level"  )  )
{
// State 6 is the level picker reached from the pause menu; its Back button returns here to state
// 4.
state  =  6;
play_click();
}
if(  GUI.Button (  rect_adapt  (  10  ,   381  ,  170  ,   80  )  ,  "Achievements"  )  )
{
state  =  5;
play_click();
}
if(  GUI.Button (  rect_adapt  (  10  ,   487  ,  170  ,   80  )  ,  "Main Menu"  )  )
{
// load_menu resets the level_changer counters when leaving from state 4, then destroys this
// object.
load_menu();
play_click();
}
if  (  GUI.Button(  rect_adapt(  810 ,  0,  150,  150  ),  ""  ,  invisible_style)  )
{
continue_game();
play_click();
}
GUI.DrawTexture(  rect_adapt(  847  ,  13,  100,  100  ) ,  play_texture  );
if  (  GUI.Button(  rect_adapt(  810 ,  400,  150,  120  ),  ""  ,  invisible_style)  )
{
next_song();
play_click();
}
GUI.DrawTexture(  rect_adapt(  847 , 410,  100,  100 ) ,  next_song_texture  );
sound_button();
// If player_ball asks for the level prompt while paused, level_iphone is polled here as well, and
// holding the device level then leads straight back to play in state 11.
if  (  player_ball.level_iphone_prompt  )
{
level_iphone();
}
}

/// <summary>
/// Achievements as seen from the pause menu. Back returns to state 4 and resets the code to 12, so
/// the description starts blank the next time.
/// </summary>
public  void  display_in_game_achievements()
{
if  (  GUI.Button(  rect_adapt(  395 ,  543,  170,  80  ),  "Back"  )  )
{
state = 4;
chosen_achievement  =  12;
play_click();
}
achievement_buttons();
}

/// <summary>
/// Same layout as display_select_level, but Back returns to the pause menu. Play Level goes to
/// state 14 with time still frozen, and level_iphone restores it once the device is level.
/// </summary>
public  void  display_in_game_select_level()
{
if(  GUI.Button (  rect_adapt  ( 300,  543,  170,  80 ),  "Back"  )  )
{
state = 4;
play_click();
}
if  (  GUI.Button(  rect_adapt(  490 , 543 ,  170,  80  ),  "Play Level"  )  )
{
load_level();
play_click();
}
// Stays empty until a level button is pressed; the preview and stars below then show index 0 and
// star count 0.
GUI.Box(  rect_adapt(  210 ,225,  260,  80  )  ,  chosen_level  );
GUI.Box(  rect_adapt(  297,  331,  366 , 188  )  ,  ""  );
GUI.DrawTexture(  rect_adapt(  302,  336,  356, 178  )  ,  level_view[  chosen_screen_pic  ],  ScaleMode.StretchToFill);
GUI.Box(  rect_adapt(  490,  225,  260,  80  )  ,  ""  );
GUI.DrawTexture(  rect_adapt(  495,  230,  250,  70  )  ,  star_textures[  level_stars  ]  ,  ScaleMode.StretchToFill);
select_level_buttons();
}

/// <summary>
/// Level picker from the main menu. Pick a level with select_level_buttons, see its preview and
/// saved stars, then start it with load_level.
/// </summary>
public  void  display_select_level()
{
if(  GUI.Button (  rect_adapt  ( 300,  543,  170,  80   ),  "Back"  )  )
{
state 	= 	0;
play_click();
}
if(  GUI.Button (  rect_adapt  ( 490,  543,  170,  80   ),  "Play Level"  )  )
{
load_level();
play_click();
}
GUI.Box(  rect_adapt(  210  ,225,  260,  80  )  ,  chosen_level  );
GUI.Box(  rect_adapt(  297,  331,  366 , 188  )  ,  ""  );
GUI.DrawTexture(  rect_adapt(  302,  336,  356, 178  )  ,  level_view[  chosen_screen_pic  ],  ScaleMode.StretchToFill);
GUI.Box(  rect_adapt(  490,  225,  260,  80  )  ,  ""  );
GUI.DrawTexture(  rect_adapt(  495,  230,  250,  70  )  ,  star_textures[  level_stars  ]  ,  ScaleMode.StretchToFill);
select_level_buttons();
}

/// <summary>
/// Achievements from the main menu, with a Reset statistics button that opens the confirmation
/// screen (state 10).
/// </summary>
public  void  display_achievements()
{
if  (  GUI.Button(  rect_adapt(  395 ,  543,  170,  80  ),  "Back"  )  )
{
state = 0;
chosen_achievement  =  12;
play_click();
}
achievement_buttons();
if  (  GUI.Button(  rect_adapt(  730  ,   437  ,  220  ,   80  )  ,  "Reset statistics"  )  )
{
state  =  10;
play_click();
}
}

/// <summary>
/// Ball customization. Each button updates the display ball at once, but the choices reach
/// PlayerPrefs only through Back. Leaving any other way, for example with Escape, loses them.
/// </summary>
public  void  display_customize()
{
if(  GUI.Button (  rect_adapt  (  395  ,   543  ,  170  ,   80  )  ,  "Back"  )  )
{
state 	= 	0;
play_click();
// Both keys are flushed together, so main_menu_setup finds this pair on the next launch.
PlayerPrefs.SetString(  "ball_color"  ,  ball_color  );
PlayerPrefs.SetString(  "ball_core"  ,  ball_core  );
PlayerPrefs.Flush();
}
if(  GUI.Button (  rect_adapt  (  10  ,  13  ,  170  ,   80  )  ,  "Red"  )  )
{
ball_color  =  "red";
ball_core_display.renderer.material  =  color_red;
play_click();
}
if(  GUI.Button (  rect_adapt  (  10  ,  119  ,  170  ,   80  )  ,  "Gold"  )  )
{
ball_color  =  "gold";
ball_core_display.renderer.material  =  color_gold;
play_click();
}
if(  GUI.Button (  rect_adapt  (  10  ,   225  ,  170  ,   80  )  ,  "Green"  )  )
{
ball_color  =  "green";
ball_core_display.renderer.material  =  color_green;
play_click();
}
if(  GUI.Button (  rect_adapt  (  10  ,   331  ,  170  ,   80  )  ,  "Cyan"  )  )
{
ball_color  =  "cyan";
ball_core_display.renderer.material  =  color_cyan;
play_click();
}
if(  GUI.Button (  rect_adapt  (  10  ,   437  ,  170  ,   80  )  ,  "Violet"  )  )
{
ball_color  =  "violet";
ball_core_display.renderer.material  =  color_violet;
play_click();
}
if(  GUI.Button (  rect_adapt  (  10  ,  543  ,  170  ,  80  )  ,  "Silver"  )  )
{
ball_color  =  "silver";
ball_core_display.renderer.material  =  color_silver;
play_click();
}


// The right-hand column picks the core mesh, using the same 106-unit pitch as the colour column on
// the left.
if(  GUI.Button (  rect_adapt  (  780  ,  13  ,  170  ,   80  )  ,  "Isocahedron"  )  )
{
ball_core  =  "iso";
ball_core_display.mesh  =  mesh_iso;
play_click();
}
if(  GUI.Button (  rect_adapt  (  780  ,  119  ,  170  ,   80  )  ,  "Pyramid"  )  )
{
ball_core  =  "pyramid";
ball_core_display.mesh  =  mesh_pyramid;
play_click();
}
if(  GUI.Button (  rect_adapt  (  780  ,   225  ,  170  ,   80  )  ,  "Cube"  )  )
{
ball_core  =  "cube";
ball_core_display.mesh  =  mesh_cube;
play_click();
}
if(  GUI.Button (  rect_adapt  (  780  ,   331  ,  170  ,   80  )  ,  "Cross"  )  )
{
ball_core  =  "cross";
ball_core_display.mesh  =  mesh_cross;
play_click();
}
if(  GUI.Button (  rect_adapt  (  780  ,   437  ,  170  ,   80  )  ,  "Star"  )  )
{
ball_core  =  "star";
ball_core_display.mesh  =  mesh_star;
play_click();
}
if(  GUI.Button (  rect_adapt  (  780  ,   543  ,  170  ,   80  )  ,  "Sphere"  )  )
{
ball_core  =  "sphere";
ball_core_display.mesh  =  mesh_sphere;
play_click();
}
}

/// <summary>
/// Confirmation before wiping progress. Yes runs reset_stats, which reloads the main menu; No
/// returns to the achievements screen.
/// </summary>
public  void  display_reset_stats()
{
GUI.Box(  rect_adapt(  310  ,   331  ,  340  ,   80  )  ,  "This will delete your progress. \n Are you sure?"  );
if  (  GUI.Button(  rect_adapt(  395 ,  437,  170,  80  ),  "Yes"  )  )
{
chosen_achievement  =  12;
reset_stats();
play_click();
}
if  (  GUI.Button(  rect_adapt(  395 ,   543,  170,   80  ),  "No. \n Go back."  )  )
{
state = 8;
play_click();
}
}

/// <summary>
/// In-level HUD: star rating at the top left, pause button at the top right, sound button, the
/// achievement banner when raised, and a row of fragment icons along the bottom.
/// </summary>
public  void  display_in_game()
{
// star_score indexes star_textures directly, so it must stay within the array's length.
GUI.DrawTexture(  rect_adapt(  10  ,  13,  300,  100  )  ,  star_textures[  level_changer.star_score  ]  );
if  (  GUI.Button(  rect_adapt(  810  ,  0,  150,  150  ),  ""  ,  invisible_style)  )
{
pause_game();
play_click();
}
GUI.DrawTexture(  rect_adapt(  847  ,  13,  100,  100  )  ,  pause_texture  );
sound_button();
// player_ball can raise the level prompt during play; level_iphone then freezes time until the
// device is level again.
if  (  player_ball.level_iphone_prompt  )
{
level_iphone();
}
// While the flag stays up, each call starts another achievement() coroutine; each draws the banner
// once, and the first to finish lowers the flag.
if  (  achievement_unlocked  )
{
StartCoroutine(achievement());
}
// The colour picks the fragment icon by index, in the same order the single_fragment_texture array
// is filled.
if  (  ball_color  ==  "red"  )
{
one_fragment_texture  =  single_fragment_texture[0];
}
else  if  (  ball_color  ==  "gold"  )
{
one_fragment_texture  =  single_fragment_texture[1];
}
else  if  (  ball_color  ==  "green"  )
{
one_fragment_texture  =  single_fragment_texture[2];
}
else  if  (  ball_color  ==  "cyan"  )
{
one_fragment_texture  =  single_fragment_texture[3];
}
else  if  (  ball_color  ==  "violet"  )
{
one_fragment_texture  =  single_fragment_texture[4];
}
else  if  (  ball_color  ==  "silver"  )
{
one_fragment_texture  =  single_fragment_texture[5];
}
// For example, with final_score 3 and actual_score 1: three empty icons are filled in, the first
// becomes the filled icon, and they are drawn at x 10, 110 and 210 at y 530. actual_score must not
// exceed final_score, or the second loop writes past the array.
score_textures  =  new  Texture[  level_changer.final_score  ];
for  (  int  i  =  0;  i  <  level_changer.final_score;  i++  )
{
score_textures[  i  ]  =  zero_fragment_texture;
}
for  (  int  j  =  0;  j  <  level_changer.actual_score;  j++  )
{
score_textures[  j  ]  =  one_fragment_texture;
}
for  (  int  k  =  0;  k  <  level_changer.final_score;  k++  )
{
GUI.DrawTexture(  rect_adapt(  10  +  k  *  100  ,  530  ,   100  ,   100  )  ,  score_textures[  k  ]  );
}
}

/// <summary>
/// Level-complete screen. Main Menu resets the level counters through load_menu, Replay reloads the
/// scene without resetting them, and Next resets them and loads the next build index.
/// </summary>
public  void  display_level_complete()
{
if  (  achievement_unlocked  )
{
StartCoroutine(achievement());
}
if  (  GUI.Button(  rect_adapt(  205  ,  543,  170,  80  ),  "Main Menu"  )  )
{
load_menu();
play_click();
}
if  (  GUI.Button(  rect_adapt(  395  ,  543,  170,  80  ),  "Replay Level"  )  )
{
replay_level();
play_click();
}
if  (  GUI.Button(  rect_adapt(  585  ,  543,  170,  80  ),  "Next Level"  )  )
{
next_level();
play_click();
}
GUI.Box(  rect_adapt(  205  ,  13,  550,  80  )  ,  "Level complete!"  );
// Large star rating for the level just finished, 768x256 on the design grid.
GUI.DrawTexture(  rect_adapt(  96  ,  224  ,  768  ,  256  ),  star_textures[  level_changer.star_score  ]  );
sound_button();
}

/// <summary>
/// Game-complete screen, shown for build index 31. A new game_complete_setup starts on every call,
/// and the first to finish ten seconds later sets credits_ready; before that the screen is blank.
/// </summary>
public  void  display_game_complete()
{
StartCoroutine(game_complete_setup());
if  (  credits_ready  )
{
GUI.Box(  rect_adapt(  205  ,  119,  550,  80  )  ,  "Congratulations! \n You made it!"  );
// The totals come straight from PlayerPrefs; the 90 matches three stars for each of the 30 levels.
GUI.Box(  rect_adapt(  210  ,  225,  265,  80  )  ,  "You were destroyed \n"  +  PlayerPrefs.GetInt("pref_player_deaths")  +  " times"  , small_text_style);
GUI.Box(  rect_adapt(  485  ,  225,  265,  80  )  ,  "You had \n "  +  PlayerPrefs.GetInt("pref_player_level_aced")  +  " perfect level"  , small_text_style);
GUI.Box(  rect_adapt(  210  ,  331,  265,  80  )  ,  "You got \n "  +  PlayerPrefs.GetInt("trophy_count")  +  " achievements"  , small_text_style);
GUI.Box(  rect_adapt(  485  ,  331,  265,  80  )  ,  "And found \n "  +  PlayerPrefs.GetInt("pref_player_progress")  +  " of 90 stars"  , small_text_style);
GUI.Box(  rect_adapt(  205  ,  437,  550,  80  )  ,  "Nicely done! \n Care to play again?"  );
if(  GUI.Button (  rect_adapt  ( 395,  543,  170,  80   ),  "Main Menu"  )  )
{
load_menu();
play_click();
}
sound_button();
}
}

/// <summary>
/// Screen for state 14, while Update keeps calling level_iphone. It shows the hold-level picture,
/// the pause button and its own copy of the sound toggle.
/// </summary>
public  void  display_new_level_setup()
{
if  (  Application.isLoadingLevel  )
{
loading_display();
}
else
{
// In build index 30 this screen draws nothing at all, neither the prompt nor the pause and sound
// buttons.
if  (  Application.loadedLevel  ==  30  )
{
return;
}
if  (  GUI.Button(  rect_adapt(  810 ,  0,  150,  150  ),  ""  ,  invisible_style)  )
{
pause_game();
play_click();
}
GUI.DrawTexture(  rect_adapt(  847  ,  13,  100,  100   ),  pause_texture   );
GUI.Box(  rect_adapt(  91  ,  123,  778,  394  )  ,  ""  );
GUI.DrawTexture(  rect_adapt(  96  ,  128,  768,  384  )  ,  level_iphone_texture,  ScaleMode.StretchToFill  );
if  (  GUI.Button(  rect_adapt(  810 ,  520,  150,  120  ),  ""  ,  invisible_style)  )
{
mute_sound_menu();
play_click();
}
if  (  music_on  )
{
GUI.DrawTexture(  rect_adapt(  847  ,  530,  100,  100  )  ,  note_on_texture  );
}
else
{
GUI.DrawTexture(  rect_adapt(  847  ,  530,  100,  100  )  ,  note_off_texture  );
}
}
}

/// <summary>
/// Tutorial picture shown after New Game. Time is frozen on every call, and Continue moves to state
/// 14, where level_iphone takes over.
/// </summary>
public  void  display_tutorial_01()
{
if  (  Application.isLoadingLevel  )
{
loading_display();
}
else
{
// This is written on every frame, so nothing in the level moves while the tutorial is up.
Time.timeScale  =  0;
GUI.Box(  rect_adapt(  91  ,  123,  778,  394  )  ,  ""  );
GUI.DrawTexture(  rect_adapt(  96  ,  128,  768,  384  )  ,  tutorial_texture,  ScaleMode.StretchToFill  );
if  (  GUI.Button(  rect_adapt(  395  ,  543,  170,  80  ),  "Continue"  )  )
{
play_click();
state 	= 	14;
}
sound_button();
}
}

/// <summary>
/// Shared music toggle in the bottom-right corner. The click comes after the toggle, and play_click
/// checks sound_source.music_on, so the click is heard only when sound is turned on.
/// </summary>
public  void  sound_button()
{
if  (  GUI.Button(  rect_adapt(  810  ,  520,  150,  120  ),  ""  ,  invisible_style)  )
{
mute_sound_menu();
play_click();
}
if  (  music_on  )
{
GUI.DrawTexture(  rect_adapt(  847  ,  530,  100,  100  )  ,  note_on_texture  );
}
else
{
GUI.DrawTexture(  rect_adapt(  847  ,  530,  100,  100  )  ,  note_off_texture  );
}
}

/// <summary>
/// Draws the 30 level buttons: chapter 1 on the left (x 10 to 310) and chapter 2 on the right (x
/// 570 to 870). Each level is locked while its level_ key is 0. Key names do not follow display
/// numbers, so 1-03 reads level_111 and its stars from level_111_progress, and load_level maps it
/// back to the scene level_111.
/// </summary>
public  void  select_level_buttons()
{
if  (  PlayerPrefs.GetInt("level_101")  ==  0  )
{
// A locked level is drawn as a Box in custom_gui_style; a Box cannot be clicked, so the selection
// does not change.
GUI.Box(  rect_adapt(  10  ,  13,  80,  80  )  ,  "1-01"  ,  custom_gui_style);
}
else  if(  GUI.Button (  rect_adapt  (  10  ,  13  ,  80  ,   80  )  ,  "1-01"  )  )
{
chosen_level  =  "1-01 illumination";
chosen_screen_pic  =  0;
play_click();
// The stars are read once, at the moment of the click, and are not refreshed while the picker
// stays open.
level_stars  =  PlayerPrefs.GetInt("level_101_progress");
}
if  (  PlayerPrefs.GetInt("level_102b")  ==  0  )
{
GUI.Box(  rect_adapt(  110  ,  13,  80,  80  )  ,  "1-02"  ,  custom_gui_style);
}
else  if(  GUI.Button (  rect_adapt  (  110  ,  13  ,  80  ,   80  )  ,  "1-02"  )  )
{
chosen_level  =  "1-02 rotation";
chosen_screen_pic  =  1;
play_click();
level_stars  =  PlayerPrefs.GetInt("level_102b_progress");
}
if  (  PlayerPrefs.GetInt("level_111")  ==  0  )
{
GUI.Box(  rect_adapt(  210  ,  13,  80,  80  )  ,  "1-03"  ,  custom_gui_style);
}
else  if(  GUI.Button (  rect_adapt  (  210  ,  13  ,  80  ,   80  )  ,  "1-03"  )  )
{
chosen_level  =  "1-03 apprehension";
chosen_screen_pic  =  2;
play_click();
level_stars  =  PlayerPrefs.GetInt("level_111_progress");
}
if  (  PlayerPrefs.GetInt("level_104")  ==  0  )
{
GUI.Box(  rect_adapt(  310  ,  13,  80,  80  )  ,  "1-04"  ,  custom_gui_style);
}
else  if(  GUI.Button (  rect_adapt  (  310  ,  13  ,  80  ,   80  )  ,  "1-04"  )  )
{
chosen_level  =  "1-04 patience";
chosen_screen_pic  =  3;
play_click();
level_stars  =  PlayerPrefs.GetInt("level_104_progress");
}
if  (  PlayerPrefs.GetInt("level_106")  ==  0  )
{
GUI.Box(  rect_adapt(  10  ,  119,  80,  80  )  ,  "1-05"  ,  custom_gui_style);
}
else  if(  GUI.Button (  rect_adapt  (  10  ,  119  ,  80  ,   80  )  ,  "1-05"  )  )
{
chosen_level  =  "1-05 elevation";
chosen_screen_pic  =  4;
play_click();
level_stars  =  PlayerPrefs.GetInt("level_106_progress");
}
if  (  PlayerPrefs.GetInt("level_107")  ==  0  )
{
GUI.Box(  rect_adapt(  110  ,  119,  80,  80  )  ,  "1-06"  ,  custom_gui_style);
}
else  if(  GUI.Button (  rect_adapt  (  110  ,  119  ,  80  ,   80  )  ,  "1-06"  )  )
{
chosen_level  =  "1-06 circulation";
chosen_screen_pic  =  5;
play_click();
level_stars  =  PlayerPrefs.GetInt("level_107_progress");
}
if  (  PlayerPrefs.GetInt("level_108")  ==  0  )
{
GUI.Box(  rect_adapt(  210  ,  119,  80,  80  )  ,  "1-07"  ,  custom_gui_style);
}
else  if(  GUI.Button (  rect_adapt  (  210  ,  119  ,  80  ,   80  )  ,  "1-07"  )  )
{
chosen_level  =  "1-07 confrontation";
chosen_screen_pic  =  6;
play_click();
level_stars  =  PlayerPrefs.GetInt("level_108_progress");
}
if  (  PlayerPrefs.GetInt("level_107b")  ==  0  )
{
GUI.Box(  rect_adapt(  310  ,  119,  80,  80  )  ,  "1-08"  ,  custom_gui_style);
}
else  if(  GUI.Button (  rect_adapt  (  310  ,  119  ,  80  ,   80  )  ,  "1-08"  )  )
{
chosen_level  =  "1-08 precision";
chosen_screen_pic  =  7;
play_click();
level_stars  =  PlayerPrefs.GetInt("level_107b_progress");
}
if  (  PlayerPrefs.GetInt("level_109")  ==  0  )
{
GUI.Box(  rect_adapt(  10  ,  225,  80,  80  )  ,  "1-09"  ,  custom_gui_style);
}
else  if(  GUI.Button (  rect_adapt  (  10  ,  225  ,  80  ,   80  )  ,  "1-09"  )  )
{
chosen_level  =  "1-09 reversal";
chosen_screen_pic  =  8;
play_click();
level_stars  =  PlayerPrefs.GetInt("level_109_progress");
}
if  (  PlayerPrefs.GetInt("level_113")  ==  0  )
{
GUI.Box(  rect_adapt(  110  ,  225,  80,  80  )  ,  "1-10"  ,  custom_gui_style);
}
else  if(  GUI.Button (  rect_adapt  (  110  ,  225  ,  80  ,   80  )  ,  "1-10"  )  )
{
chosen_level  =  "1-10 collisions";
chosen_screen_pic  =  9;
play_click();
level_stars  =  PlayerPrefs.GetInt("level_113_progress");
}
if  (  PlayerPrefs.GetInt("level_110")  ==  0  )
{
GUI.Box(  rect_adapt(  10  ,  331,  80,  80  )  ,  "1-11"  ,  custom_gui_style);
}
else  if(  GUI.Button (  rect_adapt  (  10  ,  331  ,  80  ,   80  )  ,  "1-11"  )  )
{
chosen_level  =  "1-11 experience";
chosen_screen_pic  =  10;
play_click();
level_stars  =  PlayerPrefs.GetInt("level_110_progress");
}
if  (  PlayerPrefs.GetInt("level_114")  ==  0  )
{
GUI.Box(  rect_adapt(  110  ,  331,  80,  80  )  ,  "1-12"  ,  custom_gui_style);
}
else  if(  GUI.Button (  rect_adapt  (  110  ,  331  ,  80  ,   80  )  ,  "1-12"  )  )
{
chosen_level  =  "1-12 vertigo";
chosen_screen_pic  =  11;
play_click();
level_stars  =  PlayerPrefs.GetInt("level_114_progress");
}
if  (  PlayerPrefs.GetInt("level_115")  ==  0  )
{
GUI.Box(  rect_adapt(  10  ,  437,  80,  80  )  ,  "1-13"  ,  custom_gui_style);
}
else  if(  GUI.Button (  rect_adapt  (  10  ,  437  ,  80  ,   80  )  ,  "1-13"  )  )
{
chosen_level  =  "1-13 evasion";
chosen_screen_pic  =  12;
play_click();
level_stars  =  PlayerPrefs.GetInt("level_115_progress");
}
if  (  PlayerPrefs.GetInt("level_112")  ==  0  )
{
GUI.Box(  rect_adapt(  110  ,  437,  80,  80  )  ,  "1-14"  ,  custom_gui_style);
}
else  if(  GUI.Button (  rect_adapt  (  110  ,  437  ,  80  ,   80  )  ,  "1-14"  )  )
{
chosen_level  =  "1-14 duality";
chosen_screen_pic  =  13;
play_click();
level_stars  =  PlayerPrefs.GetInt("level_112_progress");
}
// Chapter 2 fills a four-wide block from x 570 on its first two rows, then only the columns at 770
// and 870 below that.
if  (  PlayerPrefs.GetInt("level_202")  ==  0  )
{
GUI.Box(  rect_adapt(  570  ,  13,  80,  80  )  ,  "2-01"  ,  custom_gui_style);
}
else  if(  GUI.Button (  rect_adapt  (  570  ,  13  ,  80  ,   80  )  ,  "2-01"  )  )
{
chosen_level  =  "2-01 adherence";
chosen_screen_pic  =  14;
play_click();
level_stars  =  PlayerPrefs.GetInt("level_202_progress");
}
if  (  PlayerPrefs.GetInt("level_203")  ==  0  )
{
GUI.Box(  rect_adapt(  670  ,  13,  80,  80  )  ,  "2-02"  ,  custom_gui_style);
}
else  if(  GUI.Button (  rect_adapt  (  670  ,  13  ,  80  ,   80  )  ,  "2-02"  )  )
{
chosen_level  =  "2-02 momentum";
chosen_screen_pic  =  15;
play_click();
level_stars  =  PlayerPrefs.GetInt("level_203_progress");
}
if  (  PlayerPrefs.GetInt("level_201")  ==  0  )
{
GUI.Box(  rect_adapt(  770  ,  13,  80,  80  )  ,  "2-03"  ,  custom_gui_style);
}
else  if(  GUI.Button (  rect_adapt  (  770  ,  13  ,  80  ,   80  )  ,  "2-03"  )  )
{
chosen_level  =  "2-03 existence";
chosen_screen_pic  =  16;
play_click();
level_stars  =  PlayerPrefs.GetInt("level_201_progress");
}
if  (  PlayerPrefs.GetInt("level_205")  ==  0  )
{
GUI.Box(  rect_adapt(  870  ,  13,  80,  80  )  ,  "2-04"  ,  custom_gui_style);
}
else  if(  GUI.Button (  rect_adapt  (  870  ,  13  ,  80  ,   80  )  ,  "2-04"  )  )
{
chosen_level  =  "2-04 verticality";
chosen_screen_pic  =  17;
play_click();
level_stars  =  PlayerPrefs.GetInt("level_205_progress");
}
if  (  PlayerPrefs.GetInt("level_204")  ==  0  )
{
GUI.Box(  rect_adapt(  570  ,  119,  80,  80  )  ,  "2-05"  ,  custom_gui_style);
}
else  if(  GUI.Button (  rect_adapt  (  570  ,  119  ,  80  ,   80  )  ,  "2-05"  )  )
{
chosen_level  =  "2-05 timing";
chosen_screen_pic  =  18;
play_click();
level_stars  =  PlayerPrefs.GetInt("level_204_progress");
}
if  (  PlayerPrefs.GetInt("level_206")  ==  0  )
{
GUI.Box(  rect_adapt(  670  ,  119,  80,  80  )  ,  "2-06"  ,  custom_gui_style);
}
else  if(  GUI.Button (  rect_adapt  (  670  ,  119  ,  80  ,   80  )  ,  "2-06"  )  )
{
chosen_level  =  "2-06 angularity";
chosen_screen_pic  =  19;
play_click();
level_stars  =  PlayerPrefs.GetInt("level_206_progress");
}
if  (  PlayerPrefs.GetInt("level_208")  ==  0  )
{
GUI.Box(  rect_adapt(  770  ,  119,  80,  80  )  ,  "2-07"  ,  custom_gui_style);
}
else  if(  GUI.Button (  rect_adapt  (  770  ,  119  ,  80  ,   80  )  ,  "2-07"  )  )
{
chosen_level  =  "2-07 ambivalence";
chosen_screen_pic  =  20;
play_click();
level_stars  =  PlayerPrefs.GetInt("level_208_progress");
}
if  (  PlayerPrefs.GetInt("level_210")  ==  0  )
{
GUI.Box(  rect_adapt(  870  ,  119,  80,  80  )  ,  "2-08"  ,  custom_gui_style);
}
else  if(  GUI.Button (  rect_adapt  (  870  ,  119  ,  80  ,   80  )  ,  "2-08"  )  )
{
chosen_level  =  "2-08 endurance";
chosen_screen_pic  =  21;
play_click();
level_stars  =  PlayerPrefs.GetInt("level_210_progress");
}
if  (  PlayerPrefs.GetInt("level_207")  ==  0  )
{
GUI.Box(  rect_adapt(  770  ,  225,  80,  80  )  ,  "2-09"  ,  custom_gui_style);
}
else  if(  GUI.Button (  rect_adapt  (  770  ,  225  ,  80  ,   80  )  ,  "2-09"  )  )
{
chosen_level  =  "2-09 gravity";
chosen_screen_pic  =  22;
play_click();
level_stars  =  PlayerPrefs.GetInt("level_207_progress");
}
if  (  PlayerPrefs.GetInt("level_209")  ==  0  )
{
GUI.Box(  rect_adapt(  870  ,  225,  80,  80  )  ,  "2-10"  ,  custom_gui_style);
}
else  if(  GUI.Button (  rect_adapt  (  870  ,  225  ,  80  ,   80  )  ,  "2-10"  )  )
{
chosen_level  =  "2-10 acceleration";
chosen_screen_pic  =  23;
play_click();
level_stars  =  PlayerPrefs.GetInt("level_209_progress");
}
if  (  PlayerPrefs.GetInt("level_212")  ==  0  )
{
GUI.Box(  rect_adapt(  770  ,  331,  80,  80  )  ,  "2-11"  ,  custom_gui_style);
}
else  if(  GUI.Button (  rect_adapt  (  770  ,  331  ,  80  ,   80  )  ,  "2-11"  )  )
{
chosen_level  =  "2-11 exposure";
chosen_screen_pic  =  24;
play_click();
level_stars  =  PlayerPrefs.GetInt("level_212_progress");
}
if  (  PlayerPrefs.GetInt("level_215")  ==  0  )
{
GUI.Box(  rect_adapt(  870  ,  331,  80,  80  )  ,  "2-12"  ,  custom_gui_style);
}
else  if(  GUI.Button (  rect_adapt  (  870  ,  331  ,  80  ,   80  )  ,  "2-12"  )  )
{
chosen_level  =  "2-12 speed >>>";
chosen_screen_pic  =  25;
play_click();
level_stars  =  PlayerPrefs.GetInt("level_215_progress");
}
if  (  PlayerPrefs.GetInt("level_211")  ==  0  )
{
GUI.Box(  rect_adapt(  770  ,  437,  80,  80  )  ,  "2-13"  ,  custom_gui_style);
}
else  if(  GUI.Button (  rect_adapt  (  770  ,  437  ,  80  ,   80  )  ,  "2-13"  )  )
{
chosen_level  =  "2-13 creativity";
chosen_screen_pic  =  26;
play_click();
level_stars  =  PlayerPrefs.GetInt("level_211_progress");
}
if  (  PlayerPrefs.GetInt("level_214")  ==  0  )
{
GUI.Box(  rect_adapt(  870  ,  437,  80,  80  )  ,  "2-14"  ,  custom_gui_style);
}
else  if(  GUI.Button (  rect_adapt  (  870  ,  437  ,  80  ,   80  )  ,  "2-14"  )  )
{
chosen_level  =  "2-14 constraints";
chosen_screen_pic  =  27;
play_click();
level_stars  =  PlayerPrefs.GetInt("level_214_progress");
}
if  (  PlayerPrefs.GetInt("level_213")  ==  0  )
{
GUI.Box(  rect_adapt(  770  ,  543,  80,  80  )  ,  "2-15"  ,  custom_gui_style);
}
else  if(  GUI.Button (  rect_adapt  (  770  ,  543  ,  80  ,   80  )  ,  "2-15"  )  )
{
chosen_level  =  "2-15 redundancy";
chosen_screen_pic  =  28;
play_click();
level_stars  =  PlayerPrefs.GetInt("level_213_progress");
}
if  (  PlayerPrefs.GetInt("level_216")  ==  0  )
{
GUI.Box(  rect_adapt(  870  ,  543,  80,  80  )  ,  "2-16"  ,  custom_gui_style);
}
else  if(  GUI.Button (  rect_adapt  (  870  ,  543  ,  80  ,   80  )  ,  "2-16"  )  )
{
chosen_level  =  "2-16 reflections";
chosen_screen_pic  =  29;
play_click();
level_stars  =  PlayerPrefs.GetInt("level_216_progress");
}
}

/// <summary>
/// Draws the 12 achievement slots, the description box and three totals. The box is drawn before
/// achievement_text is updated, so a new choice shows up one frame later.
/// </summary>
public  void  achievement_buttons()
{
GUI.Box(  rect_adapt(  250  ,  331  ,  460  ,   80  )  ,  achievement_text  );
if  (  chosen_achievement  ==  0  )
{
achievement_text  =  "Chapter 1 completed";
}
else if  (  chosen_achievement  ==  1  )
{
achievement_text  =  "Chapter 2 completed";
}
else if  (  chosen_achievement  ==  2  )
{
achievement_text  =  "Made the drop in level 1-09";
}
else if  (  chosen_achievement  ==  3  )
{
achievement_text  =  "Made the long-jump in level 2-14";
}
else if  (  chosen_achievement  ==  4  )
{
achievement_text  =  "Found 3 stars in one single level";
}
else if  (  chosen_achievement  ==  5  )
{
achievement_text  =  "Found 3 stars in 20% of all levels";
}
else if  (  chosen_achievement  ==  6  )
{
achievement_text  =  "Found 3 stars in 40% of all levels";
}
else if  (  chosen_achievement  ==  7  )
{
achievement_text  =  "Found 3 stars in 60% of all levels";
}
else if  (  chosen_achievement  ==  8  )
{
achievement_text  =  "Found 3 stars in 80% of all levels";
}
else if  (  chosen_achievement  ==  9  )
{
achievement_text  =  "Found 3 stars in all levels";
}
else if  (  chosen_achievement  ==  10  )
{
achievement_text  =  "Found all stars";
}
else if  (  chosen_achievement  ==  11  )
{
achievement_text  =  "Award for every Achievement";
}
else if  (  chosen_achievement  ==  12  )
{
achievement_text  =  "";
}
else if  (  chosen_achievement  ==  13  )
{
achievement_text  =  "Complete chapter 1";
}
else if  (  chosen_achievement  ==  14  )
{
achievement_text  =  "Complete chapter 2";
}
else if  (  chosen_achievement  ==  15  )
{
achievement_text  =  "Make the drop in level 1-09";
}
else if  (  chosen_achievement  ==  16  )
{
achievement_text  =  "Make the long-jump in level 2-14";
}
else if  (  chosen_achievement  ==  17  )
{
achievement_text  =  "Find 3 stars in a single level";
}
else if  (  chosen_achievement  ==  18  )
{
achievement_text  =  "Find 3 stars in 20% of all levels";
}
else if  (  chosen_achievement  ==  19  )
{
achievement_text  =  "Find 3 stars in 40% of all levels";
}
else if  (  chosen_achievement  ==  20  )
{
achievement_text  =  "Find 3 stars in 60% of all levels";
}
else if  (  chosen_achievement  ==  21  )
{
achievement_text  =  "Find 3 stars in 80% of all levels";
}
else if  (  chosen_achievement  ==  22  )
{
achievement_text  =  "Find 3 stars in all levels";
}
else if  (  chosen_achievement  ==  23  )
{
achievement_text  =  "Find all stars";
}
else if  (  chosen_achievement  ==  24  )
{
achievement_text  =  "Award for every Achievement";
}
// Every slot follows one pattern: pref_achievement_NN set to 1 shows achievement_view[NN-1] and
// picks code NN-1, otherwise a lock picks code NN+12. For example, a locked slot 05 picks 17,
// "Find 3 stars in a single level".
if  (  PlayerPrefs.GetInt("pref_achievement_01")  ==  1  )
{
if(  GUI.Button (  rect_adapt  (  10  ,  13  ,  220  ,  80  )  ,  achievement_view[  0  ]  ,  pic_button_style  )  )
{
chosen_achievement  =  0;
play_click();
}
}
else if  (  GUI.Button(  rect_adapt(  10  ,  13  ,  220  ,  80  )  ,  lock_texture  ,  pic_button_style))
{
chosen_achievement  =  13;
play_click();
}
if  (  PlayerPrefs.GetInt("pref_achievement_02")  ==  1  )
{
if(  GUI.Button (  rect_adapt  (  250  ,  13  ,  220  ,  80  )  ,  achievement_view[  1  ]  ,  pic_button_style  )  )
{
chosen_achievement  =  1;
play_click();
}
}
else if  (  GUI.Button(  rect_adapt(  250  ,  13  ,  220  ,  80  )  ,  lock_texture  ,  pic_button_style))
{
chosen_achievement  =  14;
play_click();
}
if  (  PlayerPrefs.GetInt("pref_achievement_03")  ==  1  )
{
if(  GUI.Button (  rect_adapt  (  490  ,  13  ,  220  ,  80  )  ,  achievement_view[  2  ]  ,  pic_button_style  )  )
{
chosen_achievement  =  2;
play_click();
}
}
else if  (  GUI.Button(  rect_adapt(  490  ,  13  ,  220  ,  80  )  ,  lock_texture  ,  pic_button_style))
{
chosen_achievement  =  15;
play_click();
}
if  (  PlayerPrefs.GetInt("pref_achievement_04")  ==  1  )
{
if(  GUI.Button (  rect_adapt  (  730  ,  13  ,  220  ,  80  )  ,  achievement_view[  3  ]  ,  pic_button_style  )  )
{
chosen_achievement  =  3;
play_click();
}
}
else if  (  GUI.Button(  rect_adapt(  730  ,  13  ,  220  ,  80  )  ,  lock_texture  ,  pic_button_style))
{
chosen_achievement  =  16;
play_click();
}
if  (  PlayerPrefs.GetInt("pref_achievement_05")  ==  1  )
{
if(  GUI.Button (  rect_adapt  (  10  ,  119  ,  220  ,  80  )  ,  achievement_view[  4  ]  ,  pic_button_style  )  )
{
chosen_achievement  =  4;
play_click();
}
}
else if  (  GUI.Button(  rect_adapt(  10  ,  119  ,  220  ,  80  )  ,  lock_texture  ,  pic_button_style))
{
chosen_achievement  =  17;
play_click();
}
if  (  PlayerPrefs.GetInt("pref_achievement_06")  ==  1  )
{
if(  GUI.Button (  rect_adapt  (  250  ,  119  ,  220  ,  80  )  ,  achievement_view[  5  ]  ,  pic_button_style  )  )
{
chosen_achievement  =  5;
play_click();
}
}
else if  (  GUI.Button(  rect_adapt(  250  ,  119  ,  220  ,  80  )  ,  lock_texture  ,  pic_button_style))
{
chosen_achievement  =  18;
play_click();
}
if  (  PlayerPrefs.GetInt("pref_achievement_07")  ==  1  )
{
if(  GUI.Button (  rect_adapt  (  490  ,  119  ,  220  ,  80  )  ,  achievement_view[  6  ]  ,  pic_button_style  )  )
{
chosen_achievement  =  6;
play_click();
}
}
else if  (  GUI.Button(  rect_adapt(  490  ,  119  ,  220  ,  80  )  ,  lock_texture  ,  pic_button_style))
{
chosen_achievement  =  19;
play_click();
}
if  (  PlayerPrefs.GetInt("pref_achievement_08")  ==  1  )
{
if(  GUI.Button (  rect_adapt  (  730  ,  119  ,  220  ,  80  )  ,  achievement_view[  7  ]  ,  pic_button_style  )  )
{
chosen_achievement  =  7;
play_click();
}
}
else if  (  GUI.Button(  rect_adapt(  730  ,  119  ,  220  ,  80  )  ,  lock_texture  ,  pic_button_style))
{
chosen_achievement  =  20;
play_click();
}
if  (  PlayerPrefs.GetInt("pref_achievement_09")  ==  1  )
{
if(  GUI.Button (  rect_adapt  (  10  ,  225  ,  220  ,  80  )  ,  achievement_view[  8  ]  ,  pic_button_style  )  )
{
chosen_achievement  =  8;
play_click();
}
}
else if  (  GUI.Button(  rect_adapt(  10  ,  225  ,  220  ,  80  )  ,  lock_texture  ,  pic_button_style))
{
chosen_achievement  =  21;
play_click();
}
if  (  PlayerPrefs.GetInt("pref_achievement_10")  ==  1  )
{
if(  GUI.Button (  rect_adapt  (  250  ,  225  ,  220  ,  80  )  ,  achievement_view[  9  ]  ,  pic_button_style  )  )
{
chosen_achievement  =  9;
play_click();
}
}
else if  (  GUI.Button(  rect_adapt(  250  ,  225  ,  220  ,  80  )  ,  lock_texture  ,  pic_button_style))
{
chosen_achievement  =  22;
play_click();
}
if  (  PlayerPrefs.GetInt("pref_achievement_11")  ==  1  )
{
if(  GUI.Button (  rect_adapt  (  490  ,  225  ,  220  ,  80  )  ,  achievement_view[  10  ]  ,  pic_button_style  )  )
{
chosen_achievement  =  10;
play_click();
}
}
else if  (  GUI.Button(  rect_adapt(  490  ,  225  ,  220  ,  80  )  ,  lock_texture  ,  pic_button_style))
{
chosen_achievement  =  23;
play_click();
}
if  (  PlayerPrefs.GetInt("pref_achievement_12")  ==  1  )
{
if(  GUI.Button (  rect_adapt  (  730  ,  225  ,  220  ,  80  )  ,  achievement_view[  11  ]  ,  pic_button_style  )  )
{
chosen_achievement  =  11;
play_click();
}
}
else if  (  GUI.Button(  rect_adapt(  730  ,  225  ,  220  ,  80  )  ,  lock_texture  ,  pic_button_style))
{
chosen_achievement  =  24;
play_click();
}
// Running totals from PlayerPrefs; 90 stars and 30 perfect levels match the 30 levels.
GUI.Box(  rect_adapt(  10  ,  331  ,  220  ,  80  )  ,  "Destructions: \n"  +  PlayerPrefs.GetInt("pref_player_deaths")  );
GUI.Box(  rect_adapt(  10  ,  437  ,  220  ,  80  )  ,  "Stars: \n"  +  PlayerPrefs.GetInt("pref_player_progress")  +  "/90"  );
GUI.Box(  rect_adapt(  730  ,  331  ,  220  ,  80  )  ,  "Perfect level: \n"  +  PlayerPrefs.GetInt("pref_player_level_aced")  +  "/30"  );
}

/// <summary>
/// Delays the credits by ten seconds of scaled time, so they wait for as long as timeScale stays at
/// 0.
/// </summary>
public  IEnumerator  game_complete_setup()
{
yield  return  new  WaitForSeconds(10f);
credits_ready  =  true;
}

/// <summary>
/// Loading picture framed by a box 5 design units larger on each side.
/// </summary>
public  void  loading_display()
{
GUI.Box(  rect_adapt(  91  ,  123,  778,  394  )  ,  ""  );
GUI.DrawTexture(  rect_adapt(  96  ,  128,  768,  384  )  ,  loading_screen,  ScaleMode.StretchToFill  );
}

/// <summary>
/// Works out the aspect bucket and picks fonts by screen width. It must run before any rect_adapt
/// call.
/// </summary>
public  void  resolution_setup()
{
// Multiplying by 1.0f makes this a float division; 1136x640 gives 1.775.
screenDimensions  =  Screen.width  *  1.0f  /  Screen.height;
if  (  Application.platform  ==  RuntimePlatform.WindowsEditor ||  Application.platform  ==  RuntimePlatform.OSXEditor )
{
platform  =  0;
}
else if  (  Application.platform  ==  RuntimePlatform.Android )
{
platform  =  1;
Application.targetFrameRate  =  -1;
}
else if (  Application.platform  ==  RuntimePlatform.IPhonePlayer  )
{
platform  =  2;
Application.targetFrameRate  =  -1;
}

// 1024x768 (1.333) falls in the 1.3 to 1.4 range; 960x640 gives exactly 1.5; 800x480 (1.667) gives
// 1.66; 1136x640 (1.775) and 1280x720 (1.778) fall through to 1.77.
if(  screenDimensions  >=  1.3f  &&  screenDimensions  <=  1.4f  )
{
screenType  =  1.33f;
}
else  if(  screenDimensions  ==  1.5f  )
{
screenType  =  1.5f;
}
else  if(  screenDimensions  ==  1.6f  )
{
screenType  =  1.6f;
}
else  if(  screenDimensions  >  1.65f  &&  screenDimensions  <  1.73f  )
{
screenType  =  1.66f;
}
else
{
screenType  =  1.77f;
}
// A width of exactly 1136 sets iphone5.
if  (  Screen.width  ==  1136  )
{
iphone5  =  true;
}
// The widest match wins: 1024 and up uses fonts[5], 960 to 1023 fonts[0], 854 to 959 fonts[1], 480
// to 853 fonts[2], anything smaller fonts[3].
if  (  Screen.width  >=  1024  )
{
my_skin.font  =  fonts[  5  ];
small_text_style.font  =  fonts[  1  ];
}
else if  (  Screen.width  >=  960 )
{
my_skin.font  =  fonts[  0  ];
small_text_style.font  =  fonts[  1  ];
}
else if  (  Screen.width  >=  854 )
{
my_skin.font  =  fonts[  1  ];
small_text_style.font  =  fonts[  2  ];
}
else if  (  Screen.width  >=  480 )
{
my_skin.font  =  fonts[  2  ];
small_text_style.font  =  fonts[  3  ];
}
else
{
my_skin.font  =  fonts[  3  ];
small_text_style.font  =  fonts[  3  ];
}
}

/// <summary>
/// Maps a rectangle on the 960x640 design grid to screen pixels, scaling x and y separately. Every
/// branch sets the same base size, so screenType changes nothing here as long as it matches one of
/// them.
/// </summary>
public  Rect  rect_adapt(  int  x  ,  int  y  ,  int  width  ,  int  height  )
{
int  base_height  =  0;
int  base_width  =  0;
if  (  screenType  ==  1.5f  )
{
base_width  =  960;
base_height  =  640;
}
else if  (  screenType  ==  1.6f  )
{
base_width  =  960;
base_height  =  640;
}
else if  (  screenType  ==  1.33f  )
{
base_width  =  960;
base_height  =  640;
}
else if  (  screenType  ==  1.66f  )
{
base_width  =  960;
base_height  =  640;
}
else if  (  screenType  ==  1.77f  )
{
base_width  =  960;
base_height  =  640;
}
// The products and division are integer math, so the result is truncated before Mathf.Round sees
// it. On 2048x1536, x 810 becomes 810*2048/960 = 1728; on a 1080-high screen, y 13 becomes
// 14040/640 = 21.
x  =  (int)Mathf.Round(  x  *  Screen.width  /  base_width  );
y  =  (int)Mathf.Round(  y  *  Screen.height  /  base_height  );
width  =  (int)Mathf.Round(  width  *  Screen.width  /  base_width  );
height  =  (int)Mathf.Round(  height  *  Screen.height  /  base_height  );
return  new  Rect(  x  ,  y  ,  width  ,  height  );
}

/// <summary>
/// When the application is paused during play (state 11), the pause menu is already up on return.
/// </summary>
public  void  OnApplicationPause()
{
if  (  state == 11  )
{
pause_game();
}
}

/// <summary>
/// Clears the four level_changer counters, then loads the next build index. Build order therefore
/// sets the level sequence; from index 30 it loads 31, which Update turns into state 13.
/// </summary>
public  void  next_level()
{
level_changer.actual_score  =  0;
level_changer.actual_bonus_score  =  0;
level_changer.star_score  =  0;
level_changer.score_secret  =  "no";
Application.LoadLevel(  Application.loadedLevel  +  1  );
state 	= 	14;
}

/// <summary>
/// Only raises sound_source.new_song; the song change itself happens in sound_source.
/// </summary>
public  void  next_song()
{
sound_source.new_song  =  true;
}

/// <summary>
/// Reloads the current scene without touching the level_changer counters, unlike next_level.
/// </summary>
public  void  replay_level()
{
Application.LoadLevel(  Application.loadedLevel  );
state 	= 	14;
}

/// <summary>
/// Loads the scene named by pref_last_level; prepare_stats and reset_stats both set it to
/// level_101.
/// </summary>
public  void  load_last_level()
{
string  last_level  =  PlayerPrefs.GetString(  "pref_last_level"  );
Application.LoadLevel(  last_level  );
state 	= 	14;
}

/// <summary>
/// Leaves play for the main menu. The external-load flag shortens the next menu setup, time is
/// restored in case the pause menu froze it, and this persistent object is destroyed, since
/// DontDestroyOnLoad would otherwise carry it into main_menu.
/// </summary>
public  void  load_menu()
{
sound_source.menu_load_external  =  true;
// The counters are cleared only when leaving from the pause menu (4) or the level-complete screen
// (12).
if  (  state == 4 || state == 12  )
{
level_changer.actual_score  =  0;
level_changer.actual_bonus_score  =  0;
level_changer.star_score  =  0;
level_changer.score_secret  =  "no";
}
Application.LoadLevel("main_menu");
Time.timeScale  =  1;
state 	= 	0;
Screen.sleepTimeout  =  60;
Destroy(this.gameObject);
}

/// <summary>
/// Music toggle with a 0.35 s debounce: a second call within that time returns at once without
/// changing anything.
/// </summary>
public  IEnumerator  mute_sound()
{
if  (  recently_switched_sound_modes  )
{
yield  break;
}
recently_switched_sound_modes  =  true;
if  (  music_on  )
{
music_on  =  false;
sound_source.music_on  =  false;
}
else
{
music_on  =  true;
sound_source.music_on  =  true;
}
yield  return  new  WaitForSeconds(0.35f);
recently_switched_sound_modes  =  false;
}

/// <summary>
/// Toggles the music without a debounce, writing the local and shared flags together so they stay
/// equal.
/// </summary>
public  void  mute_sound_menu()
{
if  (  music_on  )
{
music_on  =  false;
sound_source.music_on  =  false;
}
else
{
music_on  =  true;
sound_source.music_on  =  true;
}
}

/// <summary>
/// Freezes scaled time, so physics and scaled-time waits stop, and opens the pause menu. The sleep
/// timeout goes back to 60 s so the screen may dim while paused.
/// </summary>
public  void  pause_game()
{
game_paused  =  true;
Time.timeScale  =  0;
state 	= 	4;
Screen.sleepTimeout  =  60;
}

/// <summary>
/// Starts at level_101 in state 15. display_tutorial_01 shows the loading picture until the scene
/// finishes, then the tutorial.
/// </summary>
public  void  new_game()
{
Application.LoadLevel("level_101");
state  =  15;
Screen.sleepTimeout  =  60;
}

/// <summary>
/// Holds time at 0 until the device lies flat. Both the x and y accelerations must be within
/// acc_level, so x 0.05 with y -0.08 passes while x 0.12 fails. On success it restores time, enters
/// play (state 11), keeps the screen awake and clears player_ball's prompt.
/// </summary>
public  void  level_iphone()
{
Time.timeScale  =  0;
Screen.sleepTimeout  =  60;
if  (  Input.acceleration.x  <=  acc_level  )
{
if  (  Input.acceleration.x  >=  (  -acc_level  )  )
{
if  (  Input.acceleration.y  <=  acc_level  )
{
if  (  Input.acceleration.y  >=  (  -acc_level  )  )
{
Time.timeScale 	= 	1;
state 	= 	11;
play_click();
Screen.sleepTimeout  =  SleepTimeout.NeverSleep;
player_ball.level_iphone_prompt  =  false;
}
}
}
}
}

/// <summary>
/// Restores time but moves to state 14, where Update's call to level_iphone sets timeScale back to
/// 0 until the device is level. Play therefore resumes only after that check.
/// </summary>
public  void  continue_game()
{
game_paused  =  false;
Time.timeScale  =  1;
state 	= 	14;
}

/// <summary>
/// iTween.MoveAdd shifts the ball 7 units along z over one second with a bounce ease.
/// </summary>
public  void  move_display_sphere()
{
Hashtable  target  =  new  Hashtable();
target.Add(  "z"  ,  7.0f  );
target.Add(  "time"  ,  1.0f  );
target.Add(  "easetype"  ,  "easeOutBounce"  );
iTween.MoveAdd(  ball_with_shell,  target  );
}

/// <summary>
/// Each run lowers start_delay, then clears the external-load flag after 1.5 s.
/// </summary>
public  IEnumerator  reset_external_load()
{
start_delay  =  0.5f;
yield  return  new  WaitForSeconds(1.5f);
sound_source.menu_load_external  =  false;
}

/// <summary>
/// The GUI calls here run only in the coroutine's first step, which happens inside the OnGUI call
/// that started it. The banner stays visible because OnGUI starts a new coroutine on every call
/// while achievement_unlocked is true.
/// </summary>
public  IEnumerator  achievement()
{
GUI.Box(  rect_adapt(  295  ,  119  ,  370  ,   80  )  ,  "Achievement unlocked!"  );
GUI.Box(  rect_adapt(  205  ,  119  ,  80  ,  80  )  ,  achievement_texture  );
GUI.Box(  rect_adapt(  675  ,  119  ,  80  ,  80  )  ,  achievement_texture  );
yield  return  new  WaitForSeconds(2.5f);
achievement_unlocked  =  false;
}

/// <summary>
/// Silent while music is off. It needs an AudioSource on the same GameObject.
/// </summary>
public  void  play_click()
{
if  (  sound_source.music_on  )
{
GetComponent<AudioSource>().PlayOneShot(  audio_click  );
}
}

/// <summary>
/// Maps the picked display name to its scene; the names must match select_level_buttons exactly. If
/// nothing matches, for example before any pick, no scene loads but the state still becomes 14.
/// </summary>
public  void  load_level()
{
if  (  chosen_level  ==  "1-01 illumination"  )
{
Application.LoadLevel("level_101");
}
else  if  (  chosen_level  ==  "1-02 rotation"  )
{
Application.LoadLevel("level_102b");
}
else  if  (  chosen_level  ==  "1-03 apprehension"  )
{
Application.LoadLevel("level_111");
}
else  if  (  chosen_level  ==  "1-04 patience"  )
{
Application.LoadLevel("level_104");
}
else  if  (  chosen_level  ==  "1-05 elevation"  )
{
Application.LoadLevel("level_106");
}
else  if  (  chosen_level  ==  "1-06 circulation"  )
{
Application.LoadLevel("level_107");
}
else  if  (  chosen_level  ==  "1-07 confrontation"  )
{
Application.LoadLevel("level_108");
}
else  if  (  chosen_level  ==  "1-08 precision"  )
{
Application.LoadLevel("level_107b");
}
else  if  (  chosen_level  ==  "1-09 reversal"  )
{
Application.LoadLevel("level_109");
}
else  if  (  chosen_level  ==  "1-10 collisions"  )
{
Application.LoadLevel("level_113");
}
else  if  (  chosen_level  ==  "1-11 experience"  )
{
Application.LoadLevel("level_110");
}
else  if  (  chosen_level  ==  "1-12 vertigo"  )
{
Application.LoadLevel("level_114");
}
else  if  (  chosen_level  ==  "1-13 evasion"  )
{
Application.LoadLevel("level_115");
}
else  if  (  chosen_level  ==  "1-14 duality"  )
{
Application.LoadLevel("level_112");
}
else  if  (  chosen_level  ==  "2-01 adherence"  )
{
Application.LoadLevel("level_202");
}
else  if  (  chosen_level  ==  "2-02 momentum"  )
{
Application.LoadLevel("level_203");
}
else  if  (  chosen_level  ==  "2-03 existence"  )
{
Application.LoadLevel("level_201");
}
else  if  (  chosen_level  ==  "2-04 verticality"  )
{
Application.LoadLevel("level_205");
}
else  if  (  chosen_level  ==  "2-05 timing"  )
{
Application.LoadLevel("level_204");
}
else  if  (  chosen_level  ==  "2-06 angularity"  )
{
Application.LoadLevel("level_206");
}
else  if  (  chosen_level  ==  "2-07 ambivalence"  )
{
Application.LoadLevel("level_208");
}
else  if  (  chosen_level  ==  "2-08 endurance"  )
{
Application.LoadLevel("level_210");
}
else  if  (  chosen_level  ==  "2-09 gravity"  )
{
Application.LoadLevel("level_207");
}
else  if  (  chosen_level  ==  "2-10 acceleration"  )
{
Application.LoadLevel("level_209");
}
else  if  (  chosen_level  ==  "2-11 exposure"  )
{
Application.LoadLevel("level_212");
}
else  if  (  chosen_level  ==  "2-12 speed >>>"  )
{
Application.LoadLevel("level_215");
}
else  if  (  chosen_level  ==  "2-13 creativity"  )
{
Application.LoadLevel("level_211");
}
else  if  (  chosen_level  ==  "2-14 constraints"  )
{
Application.LoadLevel("level_214");
}
else  if  (  chosen_level  ==  "2-15 redundancy"  )
{
Application.LoadLevel("level_213");
}
else  if  (  chosen_level  ==  "2-16 reflections"  )
{
Application.LoadLevel("level_216");
}
state 	= 	14;
}

/// <summary>
/// Derives current_level from the build index, where indices 1 to 30 follow display order from 1-01
/// to 2-16. Any other index leaves the previous value in place.
/// </summary>
public  void  check_current_level()
{
if  (  Application.loadedLevel  ==  1  )
{
current_level  =  "1-01 illumination";
}
else  if  (  Application.loadedLevel  ==  2  )
{
current_level  =  "1-02 rotation";
}
else  if  (  Application.loadedLevel  ==  3  )
{
current_level  =  "1-03 apprehension";
}
else  if  (  Application.loadedLevel  ==  4  )
{
current_level  =  "1-04 patience";
}
else  if  (  Application.loadedLevel  ==  5  )
{
current_level  =  "1-05 elevation";
}
else  if  (  Application.loadedLevel  ==  6  )
{
current_level  =  "1-06 circulation";
}
else  if  (  Application.loadedLevel  ==  7  )
{
current_level  =  "1-07 confrontation";
}
else  if  (  Application.loadedLevel  ==  8  )
{
current_level  =  "1-08 precision";
}
else  if  (  Application.loadedLevel  ==  9  )
{
current_level  =  "1-09 reversal";
}
else  if  (  Application.loadedLevel  ==  10  )
{
current_level  =  "1-10 collisions";
}
else  if  (  Application.loadedLevel  ==  11  )
{
current_level  =  "1-11 experience";
}
else  if  (  Application.loadedLevel  ==  12  )
{
current_level  =  "1-12 vertigo";
}
else  if  (  Application.loadedLevel  ==  13  )
{
current_level  =  "1-13 evasion";
}
else  if  (  Application.loadedLevel  ==  14  )
{
current_level  =  "1-14 duality";
}
else  if  (  Application.loadedLevel  ==  15  )
{
current_level  =  "2-01 adherence";
}
else  if  (  Application.loadedLevel  ==  16  )
{
current_level  =  "2-02 momentum";
}
else  if  (  Application.loadedLevel  ==  17  )
{
current_level  =  "2-03 existence";
}
else  if  (  Application.loadedLevel  ==  18  )
{
current_level  =  "2-04 verticality";
}
else  if  (  Application.loadedLevel  ==  19  )
{
current_level  =  "2-05 timing";
}
else  if  (  Application.loadedLevel  ==  20  )
{
current_level  =  "2-06 angularity";
}
else  if  (  Application.loadedLevel  ==  21  )
{
current_level  =  "2-07 ambivalence";
}
else  if  (  Application.loadedLevel  ==  22  )
{
current_level  =  "2-08 endurance";
}
else  if  (  Application.loadedLevel  ==  23  )
{
current_level  =  "2-09 gravity";
}
else  if  (  Application.loadedLevel  ==  24  )
{
current_level  =  "2-10 acceleration";
}
else  if  (  Application.loadedLevel  ==  25  )
{
current_level  =  "2-11 exposure";
}
else  if  (  Application.loadedLevel  ==  26  )
{
current_level  =  "2-12 speed >>>";
}
else  if  (  Application.loadedLevel  ==  27  )
{
current_level  =  "2-13 creativity";
}
else  if  (  Application.loadedLevel  ==  28  )
{
current_level  =  "2-14 constraints";
}
else  if  (  Application.loadedLevel  ==  29  )
{
current_level  =  "2-15 redundancy";
}
else  if  (  Application.loadedLevel  ==  30  )
{
current_level  =  "2-16 reflections";
}
}

/// <summary>
/// Wipes progress with the same keys and values as prepare_stats but keeps the ball colour and
/// core. It then reloads main_menu and destroys this object, like load_menu.
/// </summary>
public  void  reset_stats()
{
PlayerPrefs.SetString(  "pref_last_level"  ,  "level_101"  );
PlayerPrefs.SetInt(  "pref_achievement_01"  ,  0  );
PlayerPrefs.SetInt(  "pref_achievement_02"  ,  0  );
PlayerPrefs.SetInt(  "pref_achievement_03"  ,  0  );
PlayerPrefs.SetInt(  "pref_achievement_04"  ,  0  );
PlayerPrefs.SetInt(  "pref_achievement_05"  ,  0  );
PlayerPrefs.SetInt(  "pref_achievement_06"  ,  0  );
PlayerPrefs.SetInt(  "pref_achievement_07"  ,  0  );
PlayerPrefs.SetInt(  "pref_achievement_08"  ,  0  );
PlayerPrefs.SetInt(  "pref_achievement_09"  ,  0  );
PlayerPrefs.SetInt(  "pref_achievement_10"  ,  0  );
PlayerPrefs.SetInt(  "pref_achievement_11"  ,  0  );
PlayerPrefs.SetInt(  "pref_achievement_12"  ,  0  );
PlayerPrefs.SetInt(  "pref_player_deaths"  ,  0  );
PlayerPrefs.SetInt(  "pref_player_progress"  ,  0  );
PlayerPrefs.SetInt(  "pref_player_level_aced"  ,  0  );
PlayerPrefs.SetInt(  "trophy_count"  ,  0  );
// Only level_101 and level_202, the first level of each chapter, start unlocked.
PlayerPrefs.SetInt(  "level_101"  ,  1  );
PlayerPrefs.SetInt(  "level_102b"  ,  0  );
PlayerPrefs.SetInt(  "level_111"  ,  0  );
PlayerPrefs.SetInt(  "level_104"  ,  0  );
PlayerPrefs.SetInt(  "level_106"  ,  0  );
PlayerPrefs.SetInt(  "level_107"  ,  0  );
PlayerPrefs.SetInt(  "level_108"  ,  0  );
PlayerPrefs.SetInt(  "level_107b"  ,  0  );
PlayerPrefs.SetInt(  "level_109"  ,  0  );
PlayerPrefs.SetInt(  "level_113"  ,  0  );
PlayerPrefs.SetInt(  "level_110"  ,  0  );
PlayerPrefs.SetInt(  "level_114"  ,  0  );
PlayerPrefs.SetInt(  "level_115"  ,  0  );
PlayerPrefs.SetInt(  "level_112"  ,  0  );
PlayerPrefs.SetInt(  "level_202"  ,  1  );
PlayerPrefs.SetInt(  "level_203"  ,  0  );
PlayerPrefs.SetInt(  "level_201"  ,  0  );
PlayerPrefs.SetInt(  "level_205"  ,  0  );
PlayerPrefs.SetInt(  "level_204"  ,  0  );
PlayerPrefs.SetInt(  "level_206"  ,  0  );
PlayerPrefs.SetInt(  "level_208"  ,  0  );
PlayerPrefs.SetInt(  "level_210"  ,  0  );
PlayerPrefs.SetInt(  "level_207"  ,  0  );
PlayerPrefs.SetInt(  "level_209"  ,  0  );
PlayerPrefs.SetInt(  "level_212"  ,  0  );
PlayerPrefs.SetInt(  "level_215"  ,  0  );
PlayerPrefs.SetInt(  "level_211"  ,  0  );
PlayerPrefs.SetInt(  "level_214"  ,  0  );
PlayerPrefs.SetInt(  "level_213"  ,  0  );
PlayerPrefs.SetInt(  "level_216"  ,  0  );
PlayerPrefs.SetInt(  "level_101_aced"  ,  0  );
PlayerPrefs.SetInt(  "level_102b_aced"  ,  0  );
PlayerPrefs.SetInt(  "level_111_aced"  ,  0  );
PlayerPrefs.SetInt(  "level_104_aced"  ,  0  );
PlayerPrefs.SetInt(  "level_106_aced"  ,  0  );
PlayerPrefs.SetInt(  "level_107_aced"  ,  0  );
PlayerPrefs.SetInt(  "level_108_aced"  ,  0  );
PlayerPrefs.SetInt(  "level_107b_aced"  ,  0  );
PlayerPrefs.SetInt(  "level_109_aced"  ,  0  );
PlayerPrefs.SetInt(  "level_113_aced"  ,  0  );
PlayerPrefs.SetInt(  "level_110_aced"  ,  0  );
PlayerPrefs.SetInt(  "level_114_aced"  ,  0  );
PlayerPrefs.SetInt(  "level_115_aced"  ,  0  );
PlayerPrefs.SetInt(  "level_112_aced"  ,  0  );
PlayerPrefs.SetInt(  "level_202_aced"  ,  0  );
PlayerPrefs.SetInt(  "level_203_aced"  ,  0  );
PlayerPrefs.SetInt(  "level_201_aced"  ,  0  );
PlayerPrefs.SetInt(  "level_205_aced"  ,  0  );
PlayerPrefs.SetInt(  "level_204_aced"  ,  0  );
PlayerPrefs.SetInt(  "level_206_aced"  ,  0  );
PlayerPrefs.SetInt(  "level_208_aced"  ,  0  );
PlayerPrefs.SetInt(  "level_210_aced"  ,  0  );
PlayerPrefs.SetInt(  "level_207_aced"  ,  0  );
PlayerPrefs.SetInt(  "level_209_aced"  ,  0  );
PlayerPrefs.SetInt(  "level_212_aced"  ,  0  );
PlayerPrefs.SetInt(  "level_215_aced"  ,  0  );
PlayerPrefs.SetInt(  "level_211_aced"  ,  0  );
PlayerPrefs.SetInt(  "level_214_aced"  ,  0  );
PlayerPrefs.SetInt(  "level_213_aced"  ,  0  );
PlayerPrefs.SetInt(  "level_216_aced"  ,  0  );
PlayerPrefs.SetInt(  "level_101_progress"  ,  0  );
PlayerPrefs.SetInt(  "level_102b_progress"  ,  0  );
PlayerPrefs.SetInt(  "level_111_progress"  ,  0  );
PlayerPrefs.SetInt(  "level_104_progress"  ,  0  );
PlayerPrefs.SetInt(  "level_106_progress"  ,  0  );
PlayerPrefs.SetInt(  "level_107_progress"  ,  0  );
PlayerPrefs.SetInt(  "level_108_progress"  ,  0  );
PlayerPrefs.SetInt(  "level_107b_progress"  ,  0  );
PlayerPrefs.SetInt(  "level_109_progress"  ,  0  );
PlayerPrefs.SetInt(  "level_113_progress"  ,  0  );
PlayerPrefs.SetInt(  "level_110_progress"  ,  0  );
PlayerPrefs.SetInt(  "level_114_progress"  ,  0  );
PlayerPrefs.SetInt(  "level_115_progress"  ,  0  );
PlayerPrefs.SetInt(  "level_112_progress"  ,  0  );
PlayerPrefs.SetInt(  "level_202_progress"  ,  0  );
PlayerPrefs.SetInt(  "level_203_progress"  ,  0  );
PlayerPrefs.SetInt(  "level_201_progress"  ,  0  );
PlayerPrefs.SetInt(  "level_205_progress"  ,  0  );
PlayerPrefs.SetInt(  "level_204_progress"  ,  0  );
PlayerPrefs.SetInt(  "level_206_progress"  ,  0  );
PlayerPrefs.SetInt(  "level_208_progress"  ,  0  );
PlayerPrefs.SetInt(  "level_210_progress"  ,  0  );
PlayerPrefs.SetInt(  "level_207_progress"  ,  0  );
PlayerPrefs.SetInt(  "level_209_progress"  ,  0  );
PlayerPrefs.SetInt(  "level_212_progress"  ,  0  );
PlayerPrefs.SetInt(  "level_215_progress"  ,  0  );
PlayerPrefs.SetInt(  "level_211_progress"  ,  0  );
PlayerPrefs.SetInt(  "level_214_progress"  ,  0  );
PlayerPrefs.SetInt(  "level_213_progress"  ,  0  );
PlayerPrefs.SetInt(  "level_216_progress"  ,  0  );
PlayerPrefs.Flush();
sound_source.menu_load_external  =  true;
Application.LoadLevel("main_menu");
Time.timeScale  =  1;
state 	= 	0;
Destroy(this.gameObject);
}

/// <summary>
/// Default progress for a first run: no achievements, zero totals, only the first level of each
/// chapter open, and the red iso ball. main_menu_setup then reads that look back.
/// </summary>
public  void  prepare_stats()
{
PlayerPrefs.SetString(  "pref_last_level"  ,  "level_101"  );
PlayerPrefs.SetInt(  "pref_achievement_01"  ,  0  );
PlayerPrefs.SetInt(  "pref_achievement_02"  ,  0  );
PlayerPrefs.SetInt(  "pref_achievement_03"  ,  0  );
PlayerPrefs.SetInt(  "pref_achievement_04"  ,  0  );
PlayerPrefs.SetInt(  "pref_achievement_05"  ,  0  );
PlayerPrefs.SetInt(  "pref_achievement_06"  ,  0  );
PlayerPrefs.SetInt(  "pref_achievement_07"  ,  0  );
PlayerPrefs.SetInt(  "pref_achievement_08"  ,  0  );
PlayerPrefs.SetInt(  "pref_achievement_09"  ,  0  );
PlayerPrefs.SetInt(  "pref_achievement_10"  ,  0  );
PlayerPrefs.SetInt(  "pref_achievement_11"  ,  0  );
PlayerPrefs.SetInt(  "pref_achievement_12"  ,  0  );
PlayerPrefs.SetInt(  "pref_player_deaths"  ,  0  );
PlayerPrefs.SetInt(  "pref_player_progress"  ,  0  );
PlayerPrefs.SetInt(  "pref_player_level_aced"  ,  0  );
PlayerPrefs.SetInt(  "trophy_count"  ,  0  );
PlayerPrefs.SetInt(  "level_101"  ,  1  );
PlayerPrefs.SetInt(  "level_102b"  ,  0  );
PlayerPrefs.SetInt(  "level_111"  ,  0  );
PlayerPrefs.SetInt(  "level_104"  ,  0  );
PlayerPrefs.SetInt(  "level_106"  ,  0  );
PlayerPrefs.SetInt(  "level_107"  ,  0  );
PlayerPrefs.SetInt(  "level_108"  ,  0  );
PlayerPrefs.SetInt(  "level_107b"  ,  0  );
PlayerPrefs.SetInt(  "level_109"  ,  0  );
PlayerPrefs.SetInt(  "level_113"  ,  0  );
PlayerPrefs.SetInt(  "level_110"  ,  0  );
PlayerPrefs.SetInt(  "level_114"  ,  0  );
PlayerPrefs.SetInt(  "level_115"  ,  0  );
PlayerPrefs.SetInt(  "level_112"  ,  0  );
PlayerPrefs.SetInt(  "level_202"  ,  1  );
PlayerPrefs.SetInt(  "level_203"  ,  0  );
PlayerPrefs.SetInt(  "level_201"  ,  0  );
PlayerPrefs.SetInt(  "level_205"  ,  0  );
PlayerPrefs.SetInt(  "level_204"  ,  0  );
PlayerPrefs.SetInt(  "level_206"  ,  0  );
PlayerPrefs.SetInt(  "level_208"  ,  0  );
PlayerPrefs.SetInt(  "level_210"  ,  0  );
PlayerPrefs.SetInt(  "level_207"  ,  0  );
PlayerPrefs.SetInt(  "level_209"  ,  0  );
PlayerPrefs.SetInt(  "level_212"  ,  0  );
PlayerPrefs.SetInt(  "level_215"  ,  0  );
PlayerPrefs.SetInt(  "level_211"  ,  0  );
PlayerPrefs.SetInt(  "level_214"  ,  0  );
PlayerPrefs.SetInt(  "level_213"  ,  0  );
PlayerPrefs.SetInt(  "level_216"  ,  0  );
PlayerPrefs.SetInt(  "level_101_aced"  ,  0  );
PlayerPrefs.SetInt(  "level_102b_aced"  ,  0  );
PlayerPrefs.SetInt(  "level_111_aced"  ,  0  );
PlayerPrefs.SetInt(  "level_104_aced"  ,  0  );
PlayerPrefs.SetInt(  "level_106_aced"  ,  0  );
PlayerPrefs.SetInt(  "level_107_aced"  ,  0  );
PlayerPrefs.SetInt(  "level_108_aced"  ,  0  );
PlayerPrefs.SetInt(  "level_107b_aced"  ,  0  );
PlayerPrefs.SetInt(  "level_109_aced"  ,  0  );
PlayerPrefs.SetInt(  "level_113_aced"  ,  0  );
PlayerPrefs.SetInt(  "level_110_aced"  ,  0  );
PlayerPrefs.SetInt(  "level_114_aced"  ,  0  );
PlayerPrefs.SetInt(  "level_115_aced"  ,  0  );
PlayerPrefs.SetInt(  "level_112_aced"  ,  0  );
PlayerPrefs.SetInt(  "level_202_aced"  ,  0  );
PlayerPrefs.SetInt(  "level_203_aced"  ,  0  );
PlayerPrefs.SetInt(  "level_201_aced"  ,  0  );
PlayerPrefs.SetInt(  "level_205_aced"  ,  0  );
PlayerPrefs.SetInt(  "level_204_aced"  ,  0  );
PlayerPrefs.SetInt(  "level_206_aced"  ,  0  );
PlayerPrefs.SetInt(  "level_208_aced"  ,  0  );
PlayerPrefs.SetInt(  "level_210_aced"  ,  0  );
PlayerPrefs.SetInt(  "level_207_aced"  ,  0  );
PlayerPrefs.SetInt(  "level_209_aced"  ,  0  );
PlayerPrefs.SetInt(  "level_212_aced"  ,  0  );
PlayerPrefs.SetInt(  "level_215_aced"  ,  0  );
PlayerPrefs.SetInt(  "level_211_aced"  ,  0  );
PlayerPrefs.SetInt(  "level_214_aced"  ,  0  );
PlayerPrefs.SetInt(  "level_213_aced"  ,  0  );
PlayerPrefs.SetInt(  "level_216_aced"  ,  0  );
PlayerPrefs.SetInt(  "level_101_progress"  ,  0  );
PlayerPrefs.SetInt(  "level_102b_progress"  ,  0  );
PlayerPrefs.SetInt(  "level_111_progress"  ,  0  );
PlayerPrefs.SetInt(  "level_104_progress"  ,  0  );
PlayerPrefs.SetInt(  "level_106_progress"  ,  0  );
PlayerPrefs.SetInt(  "level_107_progress"  ,  0  );
PlayerPrefs.SetInt(  "level_108_progress"  ,  0  );
PlayerPrefs.SetInt(  "level_107b_progress"  ,  0  );
PlayerPrefs.SetInt(  "level_109_progress"  ,  0  );
PlayerPrefs.SetInt(  "level_113_progress"  ,  0  );
PlayerPrefs.SetInt(  "level_110_progress"  ,  0  );
PlayerPrefs.SetInt(  "level_114_progress"  ,  0  );
PlayerPrefs.SetInt(  "level_115_progress"  ,  0  );
PlayerPrefs.SetInt(  "level_112_progress"  ,  0  );
PlayerPrefs.SetInt(  "level_202_progress"  ,  0  );
PlayerPrefs.SetInt(  "level_203_progress"  ,  0  );
PlayerPrefs.SetInt(  "level_201_progress"  ,  0  );
PlayerPrefs.SetInt(  "level_205_progress"  ,  0  );
PlayerPrefs.SetInt(  "level_204_progress"  ,  0  );
PlayerPrefs.SetInt(  "level_206_progress"  ,  0  );
PlayerPrefs.SetInt(  "level_208_progress"  ,  0  );
PlayerPrefs.SetInt(  "level_210_progress"  ,  0  );
PlayerPrefs.SetInt(  "level_207_progress"  ,  0  );
PlayerPrefs.SetInt(  "level_209_progress"  ,  0  );
PlayerPrefs.SetInt(  "level_212_progress"  ,  0  );
PlayerPrefs.SetInt(  "level_215_progress"  ,  0  );
PlayerPrefs.SetInt(  "level_211_progress"  ,  0  );
PlayerPrefs.SetInt(  "level_214_progress"  ,  0  );
PlayerPrefs.SetInt(  "level_213_progress"  ,  0  );
PlayerPrefs.SetInt(  "level_216_progress"  ,  0  );
PlayerPrefs.SetString(  "ball_color"  ,  "red"  );
PlayerPrefs.SetString(  "ball_core"  ,  "iso"  );
PlayerPrefs.Flush();
}

/// <summary>
/// Marks all 30 levels and all 12 achievements as unlocked, then flushes.
/// </summary>
public  void  unlock_everything()
{
PlayerPrefs.SetInt(  "level_101"  ,  1  );
PlayerPrefs.SetInt(  "level_102b"  ,  1  );
PlayerPrefs.SetInt(  "level_111"  ,  1  );
PlayerPrefs.SetInt(  "level_104"  ,  1  );
PlayerPrefs.SetInt(  "level_106"  ,  1  );
PlayerPrefs.SetInt(  "level_107"  ,  1  );
PlayerPrefs.SetInt(  "level_108"  ,  1  );
PlayerPrefs.SetInt(  "level_107b"  ,  1  );
PlayerPrefs.SetInt(  "level_109"  ,  1  );
PlayerPrefs.SetInt(  "level_113"  ,  1  );
PlayerPrefs.SetInt(  "level_110"  ,  1  );
PlayerPrefs.SetInt(  "level_114"  ,  1  );
PlayerPrefs.SetInt(  "level_115"  ,  1  );
PlayerPrefs.SetInt(  "level_112"  ,  1  );
PlayerPrefs.SetInt(  "level_202"  ,  1  );
PlayerPrefs.SetInt(  "level_203"  ,  1  );
PlayerPrefs.SetInt(  "level_201"  ,  1  );
PlayerPrefs.SetInt(  "level_205"  ,  1  );
PlayerPrefs.SetInt(  "level_204"  ,  1  );
PlayerPrefs.SetInt(  "level_206"  ,  1  );
PlayerPrefs.SetInt(  "level_208"  ,  1  );
PlayerPrefs.SetInt(  "level_210"  ,  1  );
PlayerPrefs.SetInt(  "level_207"  ,  1  );
PlayerPrefs.SetInt(  "level_209"  ,  1  );
PlayerPrefs.SetInt(  "level_212"  ,  1  );
PlayerPrefs.SetInt(  "level_215"  ,  1  );
PlayerPrefs.SetInt(  "level_211"  ,  1  );
PlayerPrefs.SetInt(  "level_214"  ,  1  );
PlayerPrefs.SetInt(  "level_213"  ,  1  );
PlayerPrefs.SetInt(  "level_216"  ,  1  );
PlayerPrefs.SetInt(  "pref_achievement_01"  ,  1  );
PlayerPrefs.SetInt(  "pref_achievement_02"  ,  1  );
PlayerPrefs.SetInt(  "pref_achievement_03"  ,  1  );
PlayerPrefs.SetInt(  "pref_achievement_04"  ,  1  );
PlayerPrefs.SetInt(  "pref_achievement_05"  ,  1  );
PlayerPrefs.SetInt(  "pref_achievement_06"  ,  1  );
PlayerPrefs.SetInt(  "pref_achievement_07"  ,  1  );
PlayerPrefs.SetInt(  "pref_achievement_08"  ,  1  );
PlayerPrefs.SetInt(  "pref_achievement_09"  ,  1  );
PlayerPrefs.SetInt(  "pref_achievement_10"  ,  1  );
PlayerPrefs.SetInt(  "pref_achievement_11"  ,  1  );
PlayerPrefs.SetInt(  "pref_achievement_12"  ,  1  );
PlayerPrefs.Flush();
}

/// <summary>
/// Marks all 30 levels as unlocked and leaves achievements untouched.
/// </summary>
public  void  unlock_level()
{
PlayerPrefs.SetInt(  "level_101"  ,  1  );
PlayerPrefs.SetInt(  "level_102b"  ,  1  );
PlayerPrefs.SetInt(  "level_111"  ,  1  );
PlayerPrefs.SetInt(  "level_104"  ,  1  );
PlayerPrefs.SetInt(  "level_106"  ,  1  );
PlayerPrefs.SetInt(  "level_107"  ,  1  );
PlayerPrefs.SetInt(  "level_108"  ,  1  );
PlayerPrefs.SetInt(  "level_107b"  ,  1  );
PlayerPrefs.SetInt(  "level_109"  ,  1  );
PlayerPrefs.SetInt(  "level_113"  ,  1  );
PlayerPrefs.SetInt(  "level_110"  ,  1  );
PlayerPrefs.SetInt(  "level_114"  ,  1  );
PlayerPrefs.SetInt(  "level_115"  ,  1  );
PlayerPrefs.SetInt(  "level_112"  ,  1  );
PlayerPrefs.SetInt(  "level_202"  ,  1  );
PlayerPrefs.SetInt(  "level_203"  ,  1  );
PlayerPrefs.SetInt(  "level_201"  ,  1  );
PlayerPrefs.SetInt(  "level_205"  ,  1  );
PlayerPrefs.SetInt(  "level_204"  ,  1  );
PlayerPrefs.SetInt(  "level_206"  ,  1  );
PlayerPrefs.SetInt(  "level_208"  ,  1  );
PlayerPrefs.SetInt(  "level_210"  ,  1  );
PlayerPrefs.SetInt(  "level_207"  ,  1  );
PlayerPrefs.SetInt(  "level_209"  ,  1  );
PlayerPrefs.SetInt(  "level_212"  ,  1  );
PlayerPrefs.SetInt(  "level_215"  ,  1  );
PlayerPrefs.SetInt(  "level_211"  ,  1  );
PlayerPrefs.SetInt(  "level_214"  ,  1  );
PlayerPrefs.SetInt(  "level_213"  ,  1  );
PlayerPrefs.SetInt(  "level_216"  ,  1  );
PlayerPrefs.Flush();
}
}

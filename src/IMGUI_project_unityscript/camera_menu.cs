/*
 * Turns the menu camera's game object between fixed Euler angles using iTween tweens that each
 * last rotation_time seconds. Start plays an opening turn. Update restarts a turn to y 90 through
 * skip_intro whenever main_menu_gui.intro_skipped is set. OnSelected picks a destination from the
 * shared static camera_target and then clears it to 0.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

[Serializable]
public class camera_menu : MonoBehaviour
{
    public float rotation_target_credits;
    public float rotation_target_achievements;
    public float rotation_target_level;
    /// <summary>
    /// Target y angle for OnSelected(false); the constructor gives it no value, so it stays 0
    /// unless set in the Inspector.
    /// </summary>
    public float rotation_target_back;
    public float rotation_target_level_ch02;
    /// <summary>
    /// Duration in seconds of every tween in this class; 0.5 by default.
    /// </summary>
    public float rotation_time;
    /// <summary>
    /// Static, so one value is shared by every instance; OnSelected treats 3 to 8 as destinations
    /// and resets it to 0 after use.
    /// </summary>
    [NonSerialized]
    public static float camera_target;
    /// <summary>
    /// Seconds Start waits before each of its two turns when sound is off.
    /// </summary>
    public float start_delay;

    static camera_menu()
    {
        camera_menu.camera_target = 0;
    }

    /// <summary>
    /// Defaults only; values saved in the scene or prefab replace them when Unity deserializes the
    /// component.
    /// </summary>
    public camera_menu()
    {
        rotation_target_credits = 190;
        rotation_target_achievements = 90;
        rotation_target_level = 90;
        rotation_time = 0.5f;
        start_delay = 3f;
    }

    /// <summary>
    /// Unity runs Start as a coroutine because it returns IEnumerator. With default values, the
    /// silent branch waits 3 s, turns to y 360 over 0.5 s, waits 3 s more, then turns back to y 90.
    /// </summary>
    public virtual IEnumerator Start()
    {
        if (sound_source_manager.sound_active)
        {
            iTween.RotateTo(gameObject, new Hash { { "y", 90 }, { "time", rotation_time } });
            // Writes 0 to this preference key on the sound branch only.
            PlayerPrefs.SetInt("pref_main_menu_load_external", 0);
        }
        else
        {
            yield return new WaitForSeconds(start_delay);
            iTween.RotateTo(gameObject, new Hash { { "y", 360 }, { "time", rotation_time } });
            yield return new WaitForSeconds(start_delay);
            iTween.RotateTo(gameObject, new Hash { { "y", 90 }, { "time", rotation_time } });
        }
    }

    public virtual void Update()
    {
        if (main_menu_gui.intro_skipped)
        {
            // Runs on every frame the flag stays true, starting a new skip_intro each time.
            StartCoroutine_Auto(skip_intro());
        }
    }

    public virtual IEnumerator skip_intro()
    {
        // The no-argument Stop halts all running iTween tweens, including Start's, before the
        // camera settles at y 90.
        iTween.Stop();
        yield return new WaitForSeconds(0.1f);
        iTween.RotateTo(gameObject, new Hash { { "y", 90 }, { "time", rotation_time } });
    }

    public virtual void OnSelected(bool on)
    {
        if (on)
        {
            // Values 3 to 8 each map to one fixed angle and reset camera_target to 0; any other
            // value leaves both the camera and the target unchanged.
            if (camera_target == 3)
            {
                iTween.RotateTo(gameObject, new Hash { { "y", 345 }, { "time", rotation_time } });
                camera_target = 0;
            }
            else
            {
                if (camera_target == 4)
                {
                    // Here x, y and z are all given, so any tilt or roll left by an earlier turn
                    // is replaced.
                    iTween.RotateTo(gameObject, new Hash { { "x", 63 }, { "y", 90 }, { "z", 0 }, { "time", rotation_time } });
                    camera_target = 0;
                }
                else
                {
                    if (camera_target == 5)
                    {
                        iTween.RotateTo(gameObject, new Hash { { "x", 0 }, { "y", 180 }, { "z", 0 }, { "time", rotation_time } });
                        camera_target = 0;
                    }
                    else
                    {
                        if (camera_target == 6)
                        {
                            iTween.RotateTo(gameObject, new Hash { { "x", 280 }, { "time", rotation_time } });
                            camera_target = 0;
                        }
                        else
                        {
                            if (camera_target == 7)
                            {
                                iTween.RotateTo(gameObject, new Hash { { "y", 265 }, { "time", rotation_time } });
                                camera_target = 0;
                            }
                            else
                            {
                                if (camera_target == 8)
                                {
                                    iTween.RotateTo(gameObject, new Hash { { "x", 85 }, { "y", 90 }, { "z", 0 }, { "time", rotation_time } });
                                    camera_target = 0;
                                }
                            }
                        }
                    }
                }
            }
        }
        else
        {
            // Deselecting always returns to rotation_target_back with x and z zeroed, whatever
            // camera_target held.
            iTween.RotateTo(gameObject, new Hash { { "y", rotation_target_back }, { "x", 0 }, { "z", 0 }, { "time", rotation_time } });
            camera_target = 0;
        }
    }
}

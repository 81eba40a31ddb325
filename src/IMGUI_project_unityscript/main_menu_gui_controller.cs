/*
 * Holds one static flag, gui_active, shared across the program and starting false.
 */
using System;
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

[Serializable]
public class main_menu_gui_controller : MonoBehaviour
{
    [NonSerialized]
    public static bool gui_active;

    static main_menu_gui_controller()
    {
        main_menu_gui_controller.gui_active = false;
    }
}

/*
 * Holds menu data set in the inspector: a key delay, the main and credit item lists with their
 * selected indexes, and the menu camera.
 */
using UnityEngine;

[System.Serializable]
public class menu_manager : MonoBehaviour
{
    public float key_delay = 0.25f;

    public menu_item[] menu_items;
    public int current_menu_item;

    public menu_item[] credit_items;
    public int current_credit_item;

    public camera_menu camera_menu;
}

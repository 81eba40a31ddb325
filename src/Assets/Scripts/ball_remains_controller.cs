/*
 * Sets the material of the remains at Start from the static player_ball.ball_color. A normal ball
 * uses the same colour, while a shadow ball uses the swapped pairing red↔green, gold↔silver,
 * cyan↔violet. A colour that matches none of the six leaves the renderer's existing material.
 */
using UnityEngine;

[System.Serializable]
public class ball_remains_controller : MonoBehaviour
{
    public Material color_red;
    public Material color_gold;
    public Material color_green;
    public Material color_cyan;
    public Material color_violet;
    public Material color_silver;
    /// <summary>
    /// Overwritten in Start on both branches, so the inspector value has no effect.
    /// </summary>
    public string ball_color = "red";
    public bool shadow_ball;

    void Start () {
        if (shadow_ball == false) {
            ball_color = player_ball.ball_color;
            if (ball_color == "red")
                renderer.material = color_red;
            else if (ball_color == "gold")
                renderer.material = color_gold;
            else if (ball_color == "green")
                renderer.material = color_green;
            else if (ball_color == "cyan")
                renderer.material = color_cyan;
            else if (ball_color == "violet")
                renderer.material = color_violet;
            else if (ball_color == "silver")
                renderer.material = color_silver;
        }
        else {
            // Example: the player colour "red" gives the shadow remains color_green, the same swap
            // player_ball_shadow applies to its own core.
            ball_color = player_ball.ball_color;
            if (ball_color == "green")
                renderer.material = color_red;
            else if (ball_color == "silver")
                renderer.material = color_gold;
            else if (ball_color == "red")
                renderer.material = color_green;
            else if (ball_color == "violet")
                renderer.material = color_cyan;
            else if (ball_color == "cyan")
                renderer.material = color_violet;
            else if (ball_color == "gold")
                renderer.material = color_silver;
        }
   }
}

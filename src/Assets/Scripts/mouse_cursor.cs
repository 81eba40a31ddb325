/*
 * Quits the app on Escape, checked every frame; Main hides the system cursor.
 */
using UnityEngine;

[System.Serializable]
public class mouse_cursor : MonoBehaviour
{
    void Update ()
    {
        if (Input.GetKey(KeyCode.Escape))
            Application.Quit();        
    }

    void Main() {
        Screen.showCursor = false;
    }
}

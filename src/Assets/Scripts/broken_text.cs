/*
 * Turns the object once at start by 90 degrees about X and -90 degrees about Y.
 */
using UnityEngine;

[System.Serializable]
public class broken_text : MonoBehaviour{

    void Start(){
        transform.Rotate(90, -90, 0);
    }
}

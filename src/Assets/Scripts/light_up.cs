/*
 * Declares an empty component with no fields or behavior.
 */
using UnityEngine;

[System.Serializable]
public class light_up : MonoBehaviour {
}

/*
 * Sets kongregateAPI_controller.api_active to true and keeps this game object alive across scene
 * loads.
 */
using System;
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

[Serializable]
public class KongregateAPI : MonoBehaviour
{
    public virtual void Main()
    {
        kongregateAPI_controller.api_active = true;
        // Without this call, loading another scene would destroy this object.
        DontDestroyOnLoad(gameObject);
    }
}

/*
 * Spawns the api_object prefab after a short delay, unless the shared static api_active flag is
 * already true.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

[Serializable]
public class kongregateAPI_controller : MonoBehaviour
{
    [NonSerialized]
    public static bool api_active;
    public GameObject api_object;

    static kongregateAPI_controller()
    {
        kongregateAPI_controller.api_active = false;
    }

    public virtual void Update()
    {
    }

    /// <summary>
    /// After 0.1 s, clones api_object at this object's position with identity rotation; nothing in
    /// this class sets api_active, so the check only matters if something else changes it.
    /// </summary>
    public virtual IEnumerator Main()
    {
        yield return new WaitForSeconds(0.1f);
        if (!kongregateAPI_controller.api_active)
        {
            UnityEngine.Object.Instantiate(api_object, transform.position, Quaternion.identity);
        }
    }
}

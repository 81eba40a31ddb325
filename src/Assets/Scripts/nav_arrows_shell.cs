/*
 * Each frame, shows or hides shell to match this object's own renderer.
 */
using UnityEngine;

[System.Serializable]
public class nav_arrows_shell : MonoBehaviour {
	public GameObject shell;
	
	public virtual void Update(){
		if (!renderer.enabled) {
			shell.renderer.enabled = false;
		} else {
			shell.renderer.enabled = true;
		}
	}
}

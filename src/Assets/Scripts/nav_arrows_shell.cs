using UnityEngine;

[System.Serializable]
public class nav_arrows_shell : MonoBehaviour {
	public GameObject shell;
	
	public virtual void Update(){
		Renderer shell_renderer;
		
		if (!renderer.enabled) {
			shell_renderer = shell.renderer;
			shell_renderer.enabled = false;
		} else {
			shell_renderer = shell.renderer;
			
			shell_renderer.enabled = true;
		}
	}
}

/*
 * Brightens light_source once the trigger is left, raising its intensity by light_increase per
 * second up to a cap of 0.5.
 */
using UnityEngine;

[System.Serializable]
public class light_level_101 : MonoBehaviour {
	public float duration;
	
	public float light_increase;
	
	public Transform light_source;
	
	public light_level_101(){
		duration = 1.0f;
	}
	
	public virtual void Update(){
		Light source_light = light_source.light;
		source_light.intensity = source_light.intensity + light_increase * Time.deltaTime;
		
		if (source_light.intensity >= 0.5f) {
			source_light.intensity = 0.5f;
		}
		if (light_increase >= 0.5f) {
			light_increase = 0.5f;
		}
	}
	
	public virtual void OnTriggerExit(){
		// Starting from intensity 0 at this rate, the light reaches 0.5 in about 6.7 seconds.
		light_increase = 0.075f;
	}
}

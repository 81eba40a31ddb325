/*
 * On the first player entry it calls OnSelected(true) on every barrier, or only on barrier[0] when
 * multiple is false, and switches the particle emitter on for 0.3 seconds.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class button_ch01_trigger : MonoBehaviour {

    public button_ch01_barrier[] barrier;

    public Transform particle_effect;

    public bool multiple = true;

    public bool was_activated;

    IEnumerator OnTriggerEnter (Collider other) {
        if (other.CompareTag("Player") && (was_activated == false)) {
            for (int i = 0; i < (multiple ? barrier.Length : 1); i++)
                barrier[i].OnSelected(true);
            particle_effect.particleEmitter.emit = true;
            // Set before the wait, so entries during the 0.3-second pulse are ignored too.
            was_activated = true;
            yield return new WaitForSeconds(0.3f);
            particle_effect.particleEmitter.emit = false;
        }
    }
}

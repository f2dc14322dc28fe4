/*
 * Counts down a delay for each anvil. When a delay runs out, that anvil moves to the Default layer
 * and a fall sound plays one second later; each anvil does this only once.
 */
using DarkTonic.MasterAudio;
using UnityEngine;

public class Anvils : MonoBehaviour {
    public GameObject[] anvils;

    public float[] times;

    public void Update() {
        // The count is fixed at four, so anvils and times need at least four entries.
        for (int i = 0; i < 4; i++) {
            if (done[i]) {
                continue;
            }

            times[i] -= Time.deltaTime;

            if (times[i] < 0) {
                anvils[i].layer = LayerMask.NameToLayer("Default");

                Invoke("PlaySound", 1);
                done[i] = true;
            }
        }
    }

    private void PlaySound() {
        MasterAudio.PlaySoundAndForget("AnvilFall");
    }

    private bool[] done = new bool[4];
}

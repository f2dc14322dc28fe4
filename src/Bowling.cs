/*
 * Checks every frame whether all skittles are at or below strikeLevel. When they are, candyBlock
 * moves to the PlayerBlock layer, a sound plays and this object is destroyed, so this happens
 * once.
 */
using DarkTonic.MasterAudio;
using UnityEngine;

public class Bowling : MonoBehaviour {
    public GameObject candyBlock;

    public Transform[] skittleTransforms;

    public float strikeLevel;

    public void Update() {
        // If no skittles are assigned, the check passes on the first frame.
        bool allSkittlesFall = true;
        foreach (var skittleTransform in skittleTransforms) {
            if (skittleTransform.position.y > strikeLevel) {
                allSkittlesFall = false;
            }
        }

        if (allSkittlesFall) {
            candyBlock.layer = LayerMask.NameToLayer("PlayerBlock");
            MasterAudio.PlaySoundAndForget("Bowling");
            Destroy(gameObject);
        }
    }
}

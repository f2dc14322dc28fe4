/*
 * The first time the player body enters this trigger, enables every listed FollowPlayer and plays
 * a sound; later entries do nothing.
 */
using DarkTonic.MasterAudio;
using UnityEngine;

[RequireComponent(typeof(Collider2D))]
public class FollowPlayerFishesTrigger : MonoBehaviour {
    public FollowPlayer[] followPlayerComponents;

    public void Start() {
        playerBody = GameObject.Find("PlayerBody").GetComponent<Rigidbody2D>();
    }

    public void OnTriggerEnter2D(Collider2D other) {
        if (!done) {
            // Bodies are compared by reference, so only the PlayerBody found in Start counts.
            var body = other.GetComponent<Rigidbody2D>();
            if (body == playerBody) {
                foreach (FollowPlayer component in followPlayerComponents) {
                    component.enabled = true;
                }
                MasterAudio.PlaySoundAndForget("Piranhas");
                done = true;
            }
        }
    }

    private Rigidbody2D playerBody;

    private bool done;
}

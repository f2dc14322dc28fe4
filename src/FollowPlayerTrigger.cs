/*
 * The first time the player body set in the inspector enters this trigger, enables one
 * FollowPlayer and plays a sound. Unlike the other trigger, it does not look the player up by
 * name.
 */
using DarkTonic.MasterAudio;
using UnityEngine;

[RequireComponent(typeof(Collider2D))]
public class FollowPlayerTrigger : MonoBehaviour {
    public FollowPlayer followPlayer;

    public Rigidbody2D playerBody;

    public void OnTriggerEnter2D(Collider2D other) {
        if (!done) {
            var body = other.GetComponent<Rigidbody2D>();
            if (body == playerBody) {
                followPlayer.enabled = true;
                MasterAudio.PlaySoundAndForget("Piranhas");
                done = true;
            }
        }
    }

    private bool done;
}

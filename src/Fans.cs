/*
 * Plays a sound at start. On each collision with a body other than the hook, it sets that body's
 * vertical velocity to jumpVelocity, keeps its horizontal velocity and plays the sound again.
 */
using DarkTonic.MasterAudio;
using UnityEngine;

public class Fans : MonoBehaviour
{
    public float jumpVelocity;

    private Rigidbody2D hookBody;

    public void Start() {
        hookBody = GameObject.Find("HookBody").GetComponent<Rigidbody2D>();
        MasterAudio.PlaySoundAndForget("Fans");
    }
    
    public void OnCollisionEnter2D(Collision2D other) {
        var body = other.rigidbody;
        if (body != hookBody) {
            body.velocity = new Vector2(body.velocity.x, jumpVelocity);
            MasterAudio.PlaySoundAndForget("Fans");
        }
    }
}

/*
 * Bumper that kicks the player away on contact with an impulse of size impulse, pointing from the
 * bumper's starting position toward the player. The position is stored once in Start, so moving
 * the bumper later doesn't change the direction.
 */
using DarkTonic.MasterAudio;
using UnityEngine;

public class PinBall : MonoBehaviour {
    public float impulse;

    public void Start() {

        ballPosition = transform.position;
        playerBody = GameObject.Find("PlayerBody").GetComponent<Rigidbody2D>();

    }

    public void OnCollisionEnter2D(Collision2D other) {
        if (other.rigidbody == playerBody) {
            var direction = playerBody.position - ballPosition;
            direction.Normalize();
            direction *= impulse;
            playerBody.AddForce(direction, ForceMode2D.Impulse);
            MasterAudio.PlaySoundAndForget("PinballBall");
        }
    }

    private Vector2 ballPosition;

    private Rigidbody2D playerBody;
}

/*
 * Breaks the wall after breakHitNumber hits in which the player moves left faster than
 * breakVelocity. Each earlier hit plays a sound, raises the speed needed by breakVelocityPlus and
 * fades the sprite. The last hit frees every brick and destroys the wall object.
 */
using DarkTonic.MasterAudio;
using UnityEngine;

public class BrickWall : MonoBehaviour {
    public float breakVelocity;

    public float breakVelocityPlus;

    public float breakAlphaMinus;

    public int breakHitNumber;

    public SpriteRenderer sprite;

    public Rigidbody2D[] brickBodies;

    public void Start() {
        playerBody = GameObject.Find("PlayerBody").GetComponent<Rigidbody2D>();
    }

    public void OnTriggerEnter2D(Collider2D other) {
        otherBody = other.GetComponent<Rigidbody2D>();
        if (otherBody == playerBody) {
            Debug.Log(otherBody.velocity.x);
            // Only leftward motion counts: velocity.x must be below minus the current threshold.
            if (otherBody.velocity.x < -breakVelocity) {
                breakHitIndex++;

                // For example, with breakHitNumber 3, hits one and two call HitWall and hit three
                // breaks the wall.
                if (breakHitIndex < breakHitNumber) {
                    HitWall();
                } else {
                    BreakWall();
                }
            }
        }
    }

    private void HitWall() {
        MasterAudio.PlaySoundAndForget("Wall");
        breakVelocity += breakVelocityPlus;
        // Alpha drops by breakAlphaMinus per hit; with 0.2, two hits leave it at 0.6.
        sprite.color = new Color(1, 1, 1, 1 - (breakHitIndex * breakAlphaMinus));
    }

    private void BreakWall() {
        foreach (Rigidbody2D brickBody in brickBodies) {
            brickBody.constraints = RigidbodyConstraints2D.None;
        }
        MasterAudio.PlaySoundAndForget("Wall");
        Destroy(gameObject);
    }

    private Rigidbody2D playerBody;

    private Rigidbody2D otherBody;

    private int breakHitIndex;
}

/*
 * Sinks billiard balls that enter the pocket trigger: each ball shrinks to nothing over half a
 * second and is then destroyed. When the shared count reaches zero, the candy is moved to the
 * world origin and grows from zero size before it is enabled again.
 */
using DarkTonic.MasterAudio;
using DG.Tweening;
using UnityEngine;

public class BilliardPocket : MonoBehaviour {

    public void Start() {
        ballNumber = 3;
        candyTransform = GameObject.Find("Candy").transform;
        candy = GameObject.Find("Candy").GetComponent<Candy>();
    }

    private void OnTriggerEnter2D(Collider2D other) {
        MasterAudio.PlaySoundAndForget("BilliardGoal");
        var ballBody = other.GetComponent<Rigidbody2D>();
        // Cuts the ball's speed to one unit per second but keeps its direction, so it barely moves
        // while it shrinks.
        ballBody.velocity = ballBody.velocity.normalized;
        
        other.transform.DOScale(Vector3.zero, 0.5f)
            .OnComplete(() => {
                Destroy(other.gameObject);
                ballNumber--;
                Debug.Log(ballNumber);
                if (ballNumber <= 0) {
                    MasterAudio.PlaySoundAndForget("Fans");
                    // The candy stays disabled while it grows, and Candy ignores collisions while
                    // disabled, so it can't be eaten before it reaches full size.
                    candy.enabled = false;
                    candyTransform.localScale = Vector3.zero;
                    candyTransform.position = Vector3.zero;
                    candyTransform.DOScale(Vector3.one, 0.5f).OnComplete(() => candy.enabled = true);
                }
            });
    }

    /// <summary>
    /// Static, so every pocket shares one count; each pocket's Start sets it back to 3.
    /// </summary>
    private static int ballNumber = 3;

    private Transform candyTransform;

    private Candy candy;
}

/*
 * When the assigned ball first enters the trigger, candyBlock moves to the PlayerBlock layer and
 * applause plays; goal stops this from repeating.
 */
using DarkTonic.MasterAudio;
using UnityEngine;

public class Goal : MonoBehaviour
{
    public GameObject candyBlock;

    public Rigidbody2D ballBody;

    public void OnTriggerEnter2D(Collider2D other) {
        if (goal) {
            return;
        }
        var body = other.GetComponent<Rigidbody2D>();
        if (body == ballBody) {
            candyBlock.layer = LayerMask.NameToLayer("PlayerBlock");
            MasterAudio.PlaySoundAndForget("Applause");
            goal = true;
        }
    }

    private bool goal;
}

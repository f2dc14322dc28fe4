/*
 * Watches a trigger for the player body. On the first entry a sound plays, and 1.5 seconds later
 * blockObject moves to the PlayerBlock layer and a second sound plays.
 */
using DarkTonic.MasterAudio;
using UnityEngine;

public class Basketball : MonoBehaviour {
    public GameObject blockObject;

    public void Start() {
        playerBody = GameObject.Find("PlayerBody").GetComponent<Rigidbody2D>();
    }

    private void OnTriggerEnter2D(Collider2D other) {
        // done stops later entries from scheduling Win again.
        if (done) {
            return;
        }
        var body = other.GetComponent<Rigidbody2D>();
        if (body == playerBody) {
            // Invoke finds the method by its name string, so renaming Win would break the delayed
            // call.
            Invoke("Win", 1.5f);
            MasterAudio.PlaySoundAndForget("BasketballInto");
            done = true;
        }
    }

    private void Win() {
        blockObject.layer = LayerMask.NameToLayer("PlayerBlock");
        MasterAudio.PlaySoundAndForget("BasketLose");
    }

    private Rigidbody2D playerBody;

    private bool done;
}

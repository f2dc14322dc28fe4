/*
 * Starts the agents moving once the hook's state machine leaves its Idle state. It also counts
 * agents that enter its trigger: every body other than the player or the candy is destroyed, and
 * when agentNumber reaches zero, applause plays and candyBlock moves to the PlayerBlock layer.
 */
using DarkTonic.MasterAudio;
using UnityEngine;

public class Matrix : MonoBehaviour {
    public int agentNumber;

    public Rigidbody2D player;

    public Rigidbody2D candy;

    public GameObject candyBlock;

    public PlayMakerFSM hookFSM;

    /// <summary>
    /// Every Agent reads this flag; once set to true it stays true.
    /// </summary>
    public bool agentsMove;

    public void Update() {
        if (agentsMove) {
            return;
        }

        if (hookFSM.ActiveStateName != "Idle") {
            agentsMove = true;
        }
    }

    private void OnTriggerEnter2D(Collider2D other) {
        var body = other.GetComponent<Rigidbody2D>();
        if (body == null) {
            return;
        }

        // Any other body with a Rigidbody2D counts as an agent.
        if (body != player && body != candy) {
            Destroy(body.gameObject);
            agentNumber--;

            if (agentNumber <= 0) {
                MasterAudio.PlaySoundAndForget("Applause");
                candyBlock.layer = LayerMask.NameToLayer("PlayerBlock");
            }
        }
    }
}

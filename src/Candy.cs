using UnityEngine;

/// <summary>
/// Goal of a level: touching the player's body plays the eating sound and passes the level.
/// </summary>
public class Candy : MonoBehaviour {

    public void Start() {
        playerBody = GameObject.Find("PlayerBody").GetComponent<Rigidbody2D>();
    }

    public void OnCollisionEnter2D(Collision2D collision) {
        // Only the player's body counts, and only while the candy is enabled: BilliardPocket
        // disables it while it grows, and an eaten candy disables itself so it passes one level.
        if (enabled && collision.rigidbody == playerBody) {
            enabled = false;
            DarkTonic.MasterAudio.MasterAudio.PlaySoundAndForget("Nyam");
            GameManager.OnLevelPassed();
        }
    }

    private Rigidbody2D playerBody;
}

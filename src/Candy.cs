using UnityEngine;

/// <summary>
/// Goal of a level: touching the player's body plays the eating sound and passes the level.
/// </summary>
public class Candy : MonoBehaviour {

    public void Start() {
        playerBody = GameObject.Find("PlayerBody").GetComponent<Rigidbody2D>();
    }

    public void OnCollisionEnter2D(Collision2D collision) {
        // Only the player's body counts; any other body hitting the candy is ignored.
        if (collision.rigidbody == playerBody) {
            DarkTonic.MasterAudio.MasterAudio.PlaySoundAndForget("Nyam");
            GameManager.OnLevelPassed();
        }
    }

    private Rigidbody2D playerBody;
}

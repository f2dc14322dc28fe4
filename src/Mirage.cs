/*
 * On the first trigger entry, fades the mirage sprite out while the oasis and candy fade in from
 * transparent white over animationTime. The candy is moved to candyPosition and the oasis object
 * is turned on.
 */
using DarkTonic.MasterAudio;
using DG.Tweening;
using UnityEngine;

public class Mirage : MonoBehaviour {

    public float animationTime;

    public SpriteRenderer oasisSprite;

    public SpriteRenderer candySprite;

    public Vector2 candyPosition;

    private SpriteRenderer mirageSprite;

    private bool done;

    private Color transparentWhiteColor = new Color(1, 1, 1, 0);

    public void Start() {
        mirageSprite = GetComponent<SpriteRenderer>();
    }

    public void OnTriggerEnter2D(Collider2D other) {
        if (done) {
            return;
        }
        done = true;
        mirageSprite.DOColor(transparentWhiteColor, animationTime);
        // Both sprites are made transparent before the oasis is turned on, so it never shows at
        // full opacity for a frame.
        oasisSprite.color = transparentWhiteColor;
        candySprite.color = transparentWhiteColor;
        oasisSprite.gameObject.SetActive(true);
        // Assigning a Vector2 to position sets z to zero.
        candySprite.transform.position = candyPosition;
        oasisSprite.DOColor(Color.white, animationTime);
        candySprite.DOColor(Color.white, animationTime);
        MasterAudio.PlaySoundAndForget("LevelsSlide");
    }
}

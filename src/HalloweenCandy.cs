/*
 * On first contact with the player body, marks the candy eaten and shrinks it to nothing over
 * eatTime, then destroys it and reports to the HalloweenCandies on its parent. If the hook is
 * holding this candy, the pointer press is cancelled and the hook is released first. References
 * are found by object name in Start, so PlayerBody, HookBody and PlayerInput must exist, and the
 * parent must have a HalloweenCandies component.
 */
using DG.Tweening;
using UnityEngine;

public class HalloweenCandy : MonoBehaviour {

    public float eatTime;

    public bool eaten;

    public void Start() {
        halloweenCandies = transform.parent.GetComponent<HalloweenCandies>();
        playerBody = GameObject.Find("PlayerBody").GetComponent<Rigidbody2D>();
        playerHook = GameObject.Find("HookBody").GetComponent<PlayerHook>();
        candyBody = GetComponent<Rigidbody2D>();
        hookFSM = GameObject.Find("HookBody").GetComponent<PlayMakerFSM>();
        playerInput = GameObject.Find("PlayerInput").GetComponent<PlayerInput>();
    }

    public void OnCollisionEnter2D(Collision2D collision) {
        if (eaten) {
            return;
        }
        if (collision.rigidbody == playerBody) {
            if (playerHook.GetHitBody() == candyBody) {
                playerInput.CancelPointerPress();
                playerHook.OnPointerUp();
            }
            transform.DOScale(Vector3.zero, eatTime)
                .OnComplete(() => {
                    Destroy(gameObject);
                halloweenCandies.OnHalloweenCandyEaten();
            });
            // Set right away rather than when the tween ends, so collisions during the shrink are
            // ignored.
            eaten = true;
        }
    }

    private HalloweenCandies halloweenCandies;

    private Rigidbody2D playerBody;

    private PlayerHook playerHook;

    private Rigidbody2D candyBody;

    private PlayMakerFSM hookFSM;

    private PlayerInput playerInput;
}

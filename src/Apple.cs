/*
 * Drops an apple by turning off its hinge once the hinge's reaction force has stayed above
 * fallReactionForce for fallTime seconds in total, then plays a sound.
 */
using DarkTonic.MasterAudio;
using UnityEngine;

[RequireComponent(typeof(HingeJoint2D))]
public class Apple : MonoBehaviour {
    public float fallTime;

    public float fallReactionForce;

    public void Start() {
        fallTimer = fallTime;
        hingeJoint2d = GetComponent<HingeJoint2D>();
    }

    public void Update() {
        if (fallTimer > 0) {
            if (hingeJoint2d.reactionForce.magnitude > fallReactionForce) {
                // The timer only runs in frames with enough load and is never reset, so separate
                // short tugs add up.
                fallTimer -= Time.deltaTime;
                if (fallTimer <= 0) {
                    hingeJoint2d.enabled = false;
                    MasterAudio.PlaySoundAndForget("AppleFail");
                }
            }
        }
	}
    
    private float fallTimer;

    private HingeJoint2D hingeJoint2d;
}

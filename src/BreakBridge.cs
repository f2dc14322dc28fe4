/*
 * Lets the bridge joint break under a moderate force only while the candy is within 5 units of x =
 * 0. When it breaks, the candy is removed from the camera targets and a sound plays.
 */
using Com.LuisPedroFonseca.ProCamera2D;
using DarkTonic.MasterAudio;
using UnityEngine;

public class BreakBridge : MonoBehaviour {
    public Transform candyTransform;

    public HingeJoint2D breakJoint;

    public void Update() {
        // Updates stop once breakJoint is null, either because it was never set or because it has
        // been destroyed.
        if (breakJoint == null) {
            return;
        }

        if (Mathf.Abs(candyTransform.position.x) < 5f) {
            breakJoint.breakForce = 3800;
        } else {
            breakJoint.breakForce = 100000;
        }
    }

    public void OnJointBreak2D(Joint2D brokenJoint) {
        Camera.main.GetComponent<ProCamera2D>().RemoveCameraTarget(candyTransform, 0);
        MasterAudio.PlaySoundAndForget("Bridge");
    }
}

/*
 * This component does nothing: both Start and Update are empty.
 */
using DarkTonic.MasterAudio;
using UnityEngine;

public class BilliardBall : MonoBehaviour {
    public void Start() {
        
    }

    public void Update() {
        
    }
}

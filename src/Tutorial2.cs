/*
 * Hides the tutorial finger icon once, on the first frame the ball's world x passes -3.
 */
using UnityEngine;
using DoozyUI;

public class Tutorial2 : MonoBehaviour
{
    public Transform ballTransform;

    private bool done = false;

    private void Update()
    {
        if (done) return;

        if (ballTransform.position.x > -3)
        {
            UIManager.HideUiElement("FingerIconShowHideAnimation", "Tutorial");

            done = true;
        }
    }
}

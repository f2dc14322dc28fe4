/*
 * Shows exactly one of two objects: buttonOn when the state is true, buttonOff otherwise.
 */
using UnityEngine;

public class ToggleButton : MonoBehaviour
{
    public GameObject buttonOn;
    public GameObject buttonOff;

    public void SetState(bool state)
    {
        buttonOn.SetActive(state);
        buttonOff.SetActive(!state);
    }
}

/*
 * Reports a back-key press for a given game state, and counts it only on Android or in the Windows
 * editor.
 */
using UnityEngine;

public class BackButton : MonoBehaviour
{
    public static bool ShouldExecuteForState(string stateName)
    {
        if (Application.platform != RuntimePlatform.Android &&
            Application.platform != RuntimePlatform.WindowsEditor) return false;
        if (!GameManager.IsActiveState(stateName)) return false;
        // GetKeyDown is true only on the frame the key goes down, so callers must poll this every
        // Update.
        return Input.GetKeyDown(KeyCode.Escape);
    }
}

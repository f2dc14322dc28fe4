/*
 * Runs the first tutorial on level index 1 only, pointing the title canvas at the main camera. On
 * any other level it enables player input and deactivates itself.
 */
using UnityEngine;
using DoozyUI;

public class Tutorial1 : MonoBehaviour
{
    public Canvas gameTitleCanvas;

    public PlayerInput playerInput;
    public Transform playerTransform;

    private bool done = false;

    private void Start()
    {
        if (LevelsManager.GetOpenLevelIndex() == 1)
        {
            gameTitleCanvas.worldCamera = Camera.main;
        }
        else
        {
            playerInput.EnableInput();

            gameObject.SetActive(false);
        }
    }

    private void Update()
    {
        if (done) return;

        // For example, at local y 1.2 the icon is hidden once, and done stops any later hides.
        if (playerTransform.localPosition.y > 1)
        {
            HideFingerIcon();

            done = true;
        }
    }

    public void ShowFingerIcon()
    {
        UIManager.ShowUiElement("FingerIconShowHideAnimation", "Tutorial");
    }

    public void HideFingerIcon()
    {
        UIManager.HideUiElement("FingerIconShowHideAnimation", "Tutorial");
    }
}

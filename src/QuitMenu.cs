/*
 * Quit confirmation: confirming exits the application. Closing the dialog by button or back key
 * hides it, re-enables the main menu and reports the close to GameManager.
 */
using DoozyUI;
using UnityEngine;

public class QuitMenu : MonoBehaviour
{
    public MainMenu mainMenu;

    private void Update()
    {
        if (BackButton.ShouldExecuteForState("QuitMenu"))
        {
            OnCloseQuitMenuButtonClick();
            DarkTonic.MasterAudio.MasterAudio.PlaySoundAndForget("LevelsSlide");
        }
    }

    public void OnQuitGameButtonClick()
    {
        Application.Quit();
    }

    public void OnCloseQuitMenuButtonClick()
    {
        UIManager.HideUiElement("QuitMenu");
        mainMenu.EnableMenu();

        GameManager.SendEvent("CloseQuitMenuButtonClick");
    }
}

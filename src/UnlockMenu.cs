/*
 * Runs the level-unlock panel, whose ad button shows an interstitial. If the device is offline or
 * the ad fails to show, the button is disabled for 2.2 seconds, a cancel sound plays and a
 * connection warning appears. Closing, by button or back key, hides the panel and re-enables the
 * main menu.
 */
using UnityEngine;
using DoozyUI;
using DarkTonic.MasterAudio;

public class UnlockMenu : MonoBehaviour
{
    public MainMenu mainMenu;
    public UIButton unlockButton;

    private void Update()
    {
        if (BackButton.ShouldExecuteForState("UnlockMenu"))
        {
            OnCloseUnlockMenuButtonClick();
            MasterAudio.PlaySoundAndForget("LevelsSlide");
        }
    }

    public void OnUnlockMenuAdButtonClick()
    {
        if (AdManager.IsOffline())
        {
            unlockButton.DisableButton();

            // Invoke counts scaled game time.
            unlockButton.Invoke("EnableButton", 2.2f);

            MasterAudio.PlaySoundAndForget("ButtonCancel");

            UIManager.ShowUiElement("ConnectionWarning");
        }
        else
        {
            if (AdManager.CanShowInterstitial())
            {
                AnalyticsManager.InterstitialImpression(AnalyticsManager.UNLOCK_LEVEL);
            }

            if (!AdManager.ShowInterstitial())
            {
                unlockButton.DisableButton();

                unlockButton.Invoke("EnableButton", 2.2f);

                // Only this failure path requests a new interstitial. The offline path requests
                // none.
                AdManager.RequestInterstitial();

                MasterAudio.PlaySoundAndForget("ButtonCancel");

                UIManager.ShowUiElement("ConnectionWarning");
            }
        }
    }

    public void OnCloseUnlockMenuButtonClick()
    {
        UIManager.HideUiElement("UnlockMenu");

        mainMenu.EnableMenu();

        GameManager.SendEvent("CloseUnlockMenuButtonClick");
    }
}

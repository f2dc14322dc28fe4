/*
 * Runs the skip panel. Its ad button tries to show a rewarded video, and if that fails it briefly
 * locks the button and shows a connection warning. Closing, by button or back key, hides the
 * panel.
 */
using System.Collections;
using UnityEngine;
using DarkTonic.MasterAudio;
using DoozyUI;

public class SkipMenu : MonoBehaviour
{
    public UIButton skipButton;

    private void Update()
    {
        if (BackButton.ShouldExecuteForState("SkipMenu"))
        {
            OnCloseSkipMenuButtonClick();
            MasterAudio.PlaySoundAndForget("LevelsSlide");
        }
    }

    public void OnSkipMenuAdButtonClick()
    {
        // An impression is logged only when a video is already available.
        if (AdManager.CanShowRewardedVideo())
        {
            AnalyticsManager.RewardedImpression();
        }

        // A new video is requested on every click, whether or not one was ready.
        AdManager.RequestRewardedVideo();

        if (!AdManager.ShowRewardedVideo())
        {
            skipButton.DisableButton();

            StartCoroutine("EnableSkipButtonAfterDelay");

            MasterAudio.PlaySoundAndForget("ButtonCancel");

            UIManager.ShowUiElement("ConnectionWarning");
        }
    }

    private IEnumerator EnableSkipButtonAfterDelay()
    {
        // This wait uses real time, so the button comes back even when time scale is zero.
        yield return new WaitForSecondsRealtime(2.2f);
        skipButton.EnableButton();
    }

    public void OnCloseSkipMenuButtonClick()
    {
        UIManager.HideUiElement("SkipMenu");

        GameManager.SendEvent("CloseSkipMenuButtonClick");
    }
}

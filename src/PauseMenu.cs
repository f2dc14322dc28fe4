/*
 * Runs the pause overlay. Each action hides the pause panel and reports a named event to
 * GameManager, and the back button acts like Continue. The skip option is offered only when the
 * current level is the furthest open one.
 */
using DarkTonic.MasterAudio;
using DoozyUI;
using UnityEngine;
using UnityEngine.UI;

public class PauseMenu : MonoBehaviour
{
	public GameObject skipCircleObject;
	public GameObject skipButtonObject;

	private void Update()
	{
        if (BackButton.ShouldExecuteForState("PauseMenu"))
        {
            OnContinueButtonClick();
            MasterAudio.PlaySoundAndForget("LevelsSlide");
        }
    }

	private void OnEnable()
	{
		// With no LevelsManager yet there is no level state to check, so the skip items keep
		// whatever state they last had.
		if (LevelsManager.instance == null)
		{
			return;
		}

		// The last level is excluded once it has been passed, so skipping it is not offered.
		if (LevelsManager.GetCurrentLevelIndex() == LevelsManager.GetOpenLevelIndex() && !(LevelsManager.GetCurrentLevelIndex() == LevelsManager.maxLevelIndex && LevelsManager.IsMaxLevelPassed()))
		{
			skipCircleObject.SetActive(true);
			skipButtonObject.SetActive(true);
		}
		else
		{
			skipCircleObject.SetActive(false);
			skipButtonObject.SetActive(false);
		}
	}

	public void OnMainMenuButtonClick()
	{
		UIManager.HideUiElement("PauseMenu");
		UIManager.HideUiElement("PauseBackground");
        GameManager.SendEvent("MainMenuButtonClick");
    }

	public void OnRestartButtonClick()
	{
		UIManager.HideUiElement("PauseMenu");
		UIManager.HideUiElement("PauseBackground");
        GameManager.SendEvent("RestartButtonClick");
    }

    public void OnContinueButtonClick()
	{
		GameManager.EnablePlayerInput();
		UIManager.HideUiElement("PauseMenu");
		UIManager.HideUiElement("PauseBackground");
        GameManager.SendEvent("ContinueButtonClick");
    }

    public void OnPurchaseButtonClick()
	{
		BillingManager.OnPurchaseButtonClick();
	}
    
    public void OnSkipButtonClick()
	{
        UIManager.HideUiElement("PauseMenu");

		// The background is hidden only when ads are disabled; with ads on it stays up and a
		// different event is sent.
		if (AdManager.IsAdsDisabled())
		{
            UIManager.HideUiElement("PauseBackground");
            GameManager.SendEvent("SkipButtonClickAdsDisabled");
        }
		else
		{
            GameManager.SendEvent("SkipButtonClickAdsEnabled");
        }
    }
}

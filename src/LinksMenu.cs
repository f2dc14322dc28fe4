/*
 * Handles the links panel. Its close button and the back button hide the panel, re-enable the main
 * menu that DisableMenu froze, and report the close to GameManager. The other buttons change the
 * language, open the rating page or open external pages in the browser.
 */
using DarkTonic.MasterAudio;
using UnityEngine;
using DoozyUI;
using I2.Loc;
using QuickEngine.Extensions;

public class LinksMenu : MonoBehaviour
{
	public MainMenu mainMenu;

	private void Update()
	{
		if (BackButton.ShouldExecuteForState("LinksMenu"))
		{
			OnCloseLinksMenuButtonClick();
			// The slide sound plays only on the back-button path, not for the close button itself.
			MasterAudio.PlaySoundAndForget("LevelsSlide");
        }
	}

	public void OnCloseLinksMenuButtonClick()
	{
		UIManager.HideUiElement("LinksAndroidMenu");
		mainMenu.EnableMenu();

        GameManager.SendEvent("CloseLinksMenuButtonClick");
    }

	public void OnLanguageButtonClick()
	{
		LanguageManager.SetNextLanguage();
	}

	public void OnRateButtonClick()
	{
		RateManager.OpenRatingLink();
	}

	public void OnMoreGamesButtonClick()
	{
		Application.OpenURL("https://play.google.com/store/search?q=TalriNix%20Ltd&c=apps");
	}

	public void OnFacebookButtonClick()
	{
		Application.OpenURL("https://facebook.com/talrinix.games");
	}

	public void OnTwitterButtonClick()
	{
		Application.OpenURL("https://twitter.com/talrinix");
	}

	public void OnInstagramButtonClick()
	{
		Application.OpenURL("https://instagram.com/talrinix_games");
	}

	public void OnVKButtonClick()
	{
		Application.OpenURL("https://vk.com/talrinix");
	}
}

/*
 * Drives one level tile in the main-menu scroll. It reads its level from its own object name, then
 * shows the tile as premium, locked or open, and highlights the open level. Clicks go either to
 * the shop or into that level. Premium status overrides the lock check in both Start and OnEnable.
 * LevelButtons grays the open level through ShowAdLock and HideAdLock while an ad lock is on.
 */
using DarkTonic.MasterAudio;
using DoozyUI;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class LevelButton : MonoBehaviour
{
	public MainMenu mainMenu;
	public ScrollRect scrollRect;
	public GameObject buttonObject;
	public UIButton uiButton;
	public GameObject lockObject;
	public GameObject premiumObject;
	public _2dxFX_ColorChange grayscaleEffect;
	public Image outlineImage;

	private int levelNumber;
	private int levelIndex;
	private bool inited;
	private bool locked;
	private bool premium;
	private string clickSoundName;

    /// <summary>
    /// Only buttonObject is switched off once the tile's world x is 20 or more away from zero; this
    /// component keeps running so Update can switch it back on.
    /// </summary>
    private static float deactivatePosition = 20.0f;

    private void OnEnable()
	{
		// The first enable comes before Start has parsed levelIndex, so state is refreshed here
		// only on later enables, picking up levels opened or bought since.
		if (inited)
		{
			if (AdManager.IsPremiumLevel(levelIndex))
			{
				EnablePremium();
			}
			else
			{
				SetLock();
			}

			SetMark();
		}
	}

	private void Start()
	{
		SetNumberAndIndex();

		if (AdManager.IsPremiumLevel(levelIndex))
		{
			EnablePremium();
		}
		else
		{
			SetLock();
		}

		SetMark();
		inited = true;
	}

	private void Update()
	{
		SetButtonActive();
	}

	public void OnClick()
	{
		MasterAudio.PlaySoundAndForget(clickSoundName);

		if (premium)
		{
			mainMenu.DisableMenu();
			AnalyticsManager.PremiumLevelButtonPressed();
            GameManager.SendEvent("ShopButtonClick");
		}
		else if (!locked && !IsAdLocked())
		{
			// Only a tile that is unlocked and not under the ad lock starts the level; otherwise
			// the click just plays the sound that Lock or Unlock chose.
			CameraScreenshot.MakeUIScreenshot();

			UIManager.HideUiElement("MainMenu");
			LevelsManager.SetCurrentLevelIndex(levelIndex);
            GameManager.SendEvent("LevelButtonClick");
		}
	}

	private void SetNumberAndIndex()
	{
		// Names must look like "LevelButton (12)": the 13 leading characters and the closing
		// bracket are cut, so a length of 16 gives Substring(13, 2), which is "12".
		levelNumber = int.Parse(gameObject.name.Substring(13, gameObject.name.Length - 14));
		levelIndex = LevelsManager.GetLevelIndexByNumber(levelNumber);
	}

	private void SetButtonActive()
	{
		bool shouldActive = Mathf.Abs(transform.position.x) < deactivatePosition;

		if (shouldActive && !buttonObject.activeSelf)
		{
			buttonObject.SetActive(true);
		}

		if (!shouldActive && buttonObject.activeSelf)
		{
			buttonObject.SetActive(false);
		}
	}

	private void SetLock()
	{
		if (levelIndex > LevelsManager.GetOpenLevelIndex())
		{
			Lock();
		}
		else
		{
			Unlock();
		}
	}

	private void Lock()
	{
		lockObject.SetActive(true);
		grayscaleEffect._Saturation = 0.0f;
		clickSoundName = "ButtonCancel";
		locked = true;
	}

	private void Unlock()
	{
		lockObject.SetActive(false);

		// The open level under an ad lock keeps the gray that ShowAdLock set.
		if (levelIndex != LevelsManager.GetOpenLevelIndex() || !AdManager.IsOpenLevelAdLocked())
		{
			grayscaleEffect._Saturation = 1.0f;
		}

		clickSoundName = "ButtonClick";
		locked = false;
	}

	private void EnablePremium()
	{
		lockObject.SetActive(false);
		locked = false;
		grayscaleEffect._Saturation = 1.0f;
		clickSoundName = "ButtonClick";
		premiumObject.SetActive(true);
		premium = true;
	}

	public void DisablePremium()
	{
		premiumObject.SetActive(false);
		premium = false;
		SetLock();
		SetMark();
	}

	private void SetMark()
	{
		if (levelIndex == LevelsManager.GetOpenLevelIndex())
		{
			if (levelIndex == LevelsManager.maxLevelIndex && LevelsManager.IsMaxLevelPassed())
			{
				Unmark();
			}
			else
			{
				Mark();
			}
		}
		else
		{
			Unmark();
		}
	}

	private void Mark()
	{
		outlineImage.color = new Color(1, 0.8627451f, 0.254902f);
	}

	private void Unmark()
	{
		outlineImage.color = Color.white;
	}

	private bool IsAdLocked()
	{
		return levelIndex == LevelsManager.GetOpenLevelIndex() && AdManager.IsOpenLevelAdLocked();
	}

	public void ShowAdLock()
	{
		grayscaleEffect._Saturation = 0.0f;
		uiButton.Interactable = false;
	}

	public void HideAdLock()
	{
		if (!AdManager.IsPremiumLevel(levelIndex))
		{
			grayscaleEffect._Saturation = 1.0f;
			uiButton.Interactable = true;
		}
	}
}

/*
 * Manages the level scroll. After Start has measured it, it scrolls to the current or open level,
 * shows an ad lock with a countdown over the open level, and plays a tick as the content moves.
 * Other code can refresh the lock through the static instance, SetAdLock and HideAdLock. When the
 * timer expires, control goes to AdManager.
 */
using DarkTonic.MasterAudio;
using QuickEngine.Extensions;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class LevelButtons : MonoBehaviour
{
	public static LevelButtons instance;

	public float canvasHeight;
	public MainMenu mainMenu;
	public ScrollRect scrollRect;
	public GameObject adLockObject;
	public TextMeshProUGUI adLockTimeText;
	public Transform contentTransform;
	public float tickSoundDistance;

	private bool scrollInited;
	private float canvasHalfWidth;
	private float scrollWidth;
	private float previousTickContentPosition;

	private void Awake()
	{
		instance = this;
	}

	/// <summary>
	/// The first OnEnable runs before Start has measured the scroll, so positioning waits for
	/// Start. Later enables also set the ad lock, because the open level may have advanced.
	/// </summary>
	private void OnEnable()
	{
		if (scrollInited)
		{
			SetScroll();
			SetAdLock();
		}
	}

	private void Start()
	{
		InitScroll();
		SetScroll();
        SetAdLock();
        scrollInited = true;
	}

	private void Update()
	{
        UpdateAdLockTimer();
        UpdateScrollTickSound();
    }

	public void OnUnlockButtonClick()
	{
		mainMenu.DisableMenu();

        GameManager.SendEvent("UnlockButtonClick");
	}

	private void InitScroll()
	{
		// Visible width follows the screen aspect: a height of 1080 at 16:9 gives 1920, so the
		// half width is 960.
		canvasHalfWidth = canvasHeight * CameraSize.screenAspect / 2.0f;
		// The scroll range is the content width minus one visible width, which is the distance the
		// content can travel.
		scrollWidth = scrollRect.content.GetWidth() - canvasHalfWidth * 2.0f;
	}

	private void SetScroll()
	{
		// A current index of 0 falls back to the open level.
		int levelIndex = LevelsManager.GetCurrentLevelIndex() == 0 ? LevelsManager.GetOpenLevelIndex() : LevelsManager.GetCurrentLevelIndex();
		Transform levelButtonTransform = GetLevelButton(levelIndex).transform;

		// With a half width of 960, a range of 3080 and a tile at x 2500, this gives 0.5. The
		// viewport's left edge then sits 960 to the tile's left, which puts the tile mid-screen.
		scrollRect.horizontalNormalizedPosition = (levelButtonTransform.localPosition.x - canvasHalfWidth) / scrollWidth;
		// Resetting the tick reference here keeps the jump itself from playing a tick.
		previousTickContentPosition = contentTransform.position.x;
	}

	private LevelButton GetLevelButton(int levelIndex)
	{
		int levelNumber = LevelsManager.GetLevelNumberByIndex(levelIndex);
		// The name format matches the one LevelButton parses, and GameObject.Find only returns
		// active objects.
		GameObject levelButtonObject = GameObject.Find("LevelButton (" + levelNumber + ")");
		return levelButtonObject.GetComponent<LevelButton>();
	}

	public void SetAdLock()
	{
		if (AdManager.IsOpenLevelAdLocked())
		{
			LevelButton levelButton = GetLevelButton(LevelsManager.GetOpenLevelIndex());
			levelButton.ShowAdLock();
			adLockObject.transform.localPosition = levelButton.transform.localPosition;
			adLockObject.SetActive(true);
			StartAdLockTimer();
		}
		else
		{
			HideAdLock();
		}
	}

	public void HideAdLock()
	{
		LevelButton levelButton = GetLevelButton(LevelsManager.GetOpenLevelIndex());
		levelButton.HideAdLock();
		adLockObject.SetActive(false);
	}

	private void StartAdLockTimer()
	{
		// A countdown that is already running is left alone, so re-enabling the menu does not
		// restart it.
		if (!TimerManager.IsTimerPlaying())
		{
			TimerManager.StartTimer();
		}
	}

	private void UpdateAdLockTimer()
	{
        if (TimerManager.IsTimerPlaying())
		{
			adLockTimeText.text = TimerManager.GetTimerRemainingString(RemoteManager.AdLockTime);

			// The timer length comes from the remote AdLockTime, so expiry follows that setting.
			if (TimerManager.IsTimerExpired(RemoteManager.AdLockTime))
			{
				AdManager.DisableAndHideAdLock();
			}
		}
	}

    private void UpdateScrollTickSound()
    {
        // A tick plays each time the content has moved more than tickSoundDistance world units
        // since the last tick.
        if (Mathf.Abs(contentTransform.position.x - previousTickContentPosition) > tickSoundDistance)
        {
            MasterAudio.PlaySoundAndForget("ScrollTick");
            previousTickContentPosition = contentTransform.position.x;
        }
    }
}

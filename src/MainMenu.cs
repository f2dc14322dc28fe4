using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class MainMenu : MonoBehaviour
{
	public MenuButtons menuButtons;
	public ScrollRect levelButtonsScroll;
	public GameObject shopButtonObject;
	public GameObject rateUsButtonObject;
	public Transform scrollViewTransform;
	public Transform settingsButtonsTransform;
	public Transform linksButtonTransform;
	public GameObject videoButtonObject;

	private Vector3 scrollViewStartPosition;
	private Vector3 settingsButtonsStartPosition;
	private Vector3 linksButtonStartPosition;
	private bool isIPhoneX;
	private bool isRotationRight;
#if !UNITY_EDITOR
	private DeviceOrientation deviceOrientation;
#endif

	private void Awake()
	{
		InitDevices();
		ApplyDevices();
		ApplySlowDevices();
	}

	private void OnEnable()
	{
		StartCoroutine(ShowAdsDisabledNextFrame());
	}

	private IEnumerator ShowAdsDisabledNextFrame()
	{
		yield return 0;
		AdManager.ShowAdsDisabled();
	}

	private void Update()
	{
		UpdateDevices();

		if (BackButton.ShouldExecuteForState("MainMenu"))
		{
			DisableMenu();
            GameManager.SendEvent("QuitButtonClick");
            DarkTonic.MasterAudio.MasterAudio.PlaySoundAndForget("LevelsSlide");
        }
	}

	public void OnShopButtonClick()
	{
		DisableMenu();
		AnalyticsManager.ShopButtonPressed();
        GameManager.SendEvent("ShopButtonClick");
	}

	public void OnRateUsButtonClick()
	{
		RateManager.OpenRatingLink();
	}

	public void OnMusicButtonClick()
	{
		AudioManager.ToggleMusic();
	}

	public void OnSoundButtonClick()
	{
		AudioManager.ToggleSound();
	}

	public void OnVideoButtonClick()
	{
		VideoManager.ToggleVideo();
	}

	public void OnLinksButtonClick()
	{
		DisableMenu();

        GameManager.SendEvent("LinksButtonClick");
    }

	public void EnableMenu()
	{
		menuButtons.EnableButtons();
		levelButtonsScroll.horizontal = true;
	}

	public void DisableMenu()
	{
		menuButtons.DisableButtons();
		levelButtonsScroll.StopMovement();
		levelButtonsScroll.horizontal = false;
	}

	public void HideShopButton()
	{
		shopButtonObject.SetActive(false);
		rateUsButtonObject.SetActive(true);
	}

	private void InitDevices()
	{
		isIPhoneX = DevicesManager.IsIPhoneX();
		isRotationRight = DevicesManager.IsRotationRight();

		scrollViewStartPosition = scrollViewTransform.localPosition;
		settingsButtonsStartPosition = settingsButtonsTransform.localPosition;
		linksButtonStartPosition = linksButtonTransform.localPosition;
	}

	private void ApplyDevices()
	{
		if (isIPhoneX)
		{
			scrollViewTransform.localPosition                    = scrollViewStartPosition         + (isRotationRight ? 0.0f : 51.0f) * Vector3.right;
			settingsButtonsTransform.localPosition               = settingsButtonsStartPosition    + (isRotationRight ? 0.0f : 28.0f) * Vector3.right;
			linksButtonTransform.localPosition                   = linksButtonStartPosition        + (isRotationRight ? 28.0f : 0.0f) * Vector3.left;
		}
	}

	private void UpdateDevices()
	{
		if (isIPhoneX && isRotationRight != DevicesManager.IsRotationRight())
		{
			isRotationRight = DevicesManager.IsRotationRight();
			ApplyDevices();
		}
	}

	private void ApplySlowDevices()
	{
		if (DevicesManager.IsSlowDevice())
		{
			videoButtonObject.SetActive(false);
		}
	}
}

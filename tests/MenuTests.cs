/*
 * Checks the menus: level buttons and their scrolling and layout, level progression, the main,
 * pause, links and quit menus, saved audio and video choices, and hook input. Tests drive menus
 * through click handlers, the Escape key and the flow FSM's active state. They compare FSM events,
 * shown and hidden UI, sounds and saved state. Where a component must pick up changed state, the
 * test toggles it off and on.
 */
using System.Linq;
using DarkTonic.MasterAudio;
using DG.Tweening;
using DoozyUI;
using I2.Loc;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void LevelButtonsLookAndActByTheirLevelsState()
	{
		PrefsManager.SaveOpenLevelIndex(2);
		var menu = MakeMainMenu();
		var buttons = new[] { 1, 2, 3, 43 }.Select(n => MakeLevelButton(n, menu)).ToArray();
		Frames(1);
		// With open level 2, only level 3 is locked and grey, only the open level's outline is not
		// white, and level 43 shows its premium marker.
		Assert.Equal(new[] { false, false, true, false }, buttons.Select(b => b.lockObject.activeSelf));
		Assert.Equal(new[] { 1f, 1, 0, 1 }, buttons.Select(b => b.grayscaleEffect._Saturation));
		Assert.Equal(new[] { true, false, true, true }, buttons.Select(b => b.outlineImage.color.Equals(Color.white)));
		Assert.True(buttons[3].premiumObject.activeSelf);
		// A locked click only plays the cancel sound, the open level's click selects it and hides
		// the main menu, and the premium click stops scrolling and opens the shop.
		buttons[2].OnClick();
		Assert.Equal(new[] { "ButtonCancel" }, Sounds);
		buttons[1].OnClick();
		Assert.Equal(2, LevelsManager.GetCurrentLevelIndex());
		Assert.Equal(new[] { "MainMenu" }, UIManager.hidden);
		buttons[3].OnClick();
		Assert.False(menu.levelButtonsScroll.horizontal);
		Assert.Equal(new[] { "LevelButtonClick", "ShopButtonClick" }, fsm.events);
	}

	[Fact]
	public void LevelSelectScrollsToTheLevelAndTicksWhenScrolled()
	{
		PrefsManager.SaveOpenLevelIndex(3);
		var (menu, levelButtons, buttons) = MakeLevelSelect(3);
		buttons[0].transform.localPosition = new Vector3(600, 0, 0);
		buttons[2].transform.localPosition = new Vector3(1500, 0, 0);
		Frames(1);
		// 5400 is the 7320 content width less 1920, and 960 is half of 1920; open level 3 at x
		// 1500 gives 540 / 5400 = 0.1, and level 1 at x 600 later gives -360 / 5400.
		Assert.Equal((1500 - 960) / 5400f, menu.levelButtonsScroll.horizontalNormalizedPosition, 5);
		LevelsManager.SetCurrentLevelIndex(1);
		levelButtons.enabled = false;
		levelButtons.enabled = true;
		Assert.Equal((600 - 960) / 5400f, menu.levelButtonsScroll.horizontalNormalizedPosition, 5);
		foreach (float x in new[] { -150, -200 })
		{
			menu.levelButtonsScroll.content.position = new Vector3(x, 0, 0);
			Frames(1);
		}

		Assert.Equal(new[] { "ScrollTick" }, Sounds);
	}

	[Fact]
	public void LevelButtonsOrderPlacesEveryButtonWhenTicked()
	{
		var buttons = Enumerable.Range(1, 47).Select(n => new GameObject("LevelButton (" + n + ")").transform).ToArray();
		var order = Make<LevelButtonsOrder>("LevelButtonsOrder");
		order.setOrder = true;
		Frames(1);
		Assert.False(order.setOrder);
		// Button n lands at x 16n + 343(n − 0.5): 187.5, 546.5, and for the 47th 16 × 47 + 343 ×
		// 46.5; setOrder clears itself after one pass.
		Assert.Equal(187.5f, buttons[0].localPosition.x);
		Assert.Equal(546.5f, buttons[1].localPosition.x);
		Assert.Equal(16 * 47 + 343 * 46.5f, buttons[46].localPosition.x);
	}

	[Fact]
	public void PassingLevelsOpensTheNextAndPassingTheLastEndsTheSkip()
	{
		PrefsManager.SaveOpenLevelIndex(2);
		LevelsManager.SetCurrentLevelIndex(1);
		// Passing level 1 while level 2 is open leaves the open index at 2; passing level 47 sets
		// the max flag without opening 48, and a re-enabled pause menu hides its skip button.
		GameManager.OnLevelPassed();
		Assert.Equal(2, LevelsManager.GetOpenLevelIndex());
		PrefsManager.SaveOpenLevelIndex(47);
		LevelsManager.SetCurrentLevelIndex(47);
		var pause = MakePauseMenu();
		Assert.True(pause.skipButtonObject.activeSelf);
		GameManager.OnLevelPassed();
		Assert.True(LevelsManager.IsMaxLevelPassed());
		Assert.Equal(47, LevelsManager.GetOpenLevelIndex());
		pause.enabled = false;
		pause.enabled = true;
		Assert.False(pause.skipButtonObject.activeSelf);
	}

	[Fact]
	public void MainMenuOpensTheShopAndLinksAndAsksToQuitOnTheBackKey()
	{
		var menu = MakeMainMenu();
		Frames(1);
		menu.OnShopButtonClick();
		Assert.False(menu.levelButtonsScroll.horizontal);
		menu.OnLinksButtonClick();
		fsm.ActiveStateName = "MainMenu";
		// Escape on iPhone raises nothing, while on Android it raises the single QuitButtonClick.
		foreach (var platform in new[] { RuntimePlatform.IPhonePlayer, RuntimePlatform.Android })
		{
			Application.platform = platform;
			Input.PressKey(KeyCode.Escape);
			Frames(1);
		}

		Assert.Equal(new[] { "ShopButtonClick", "LinksButtonClick", "QuitButtonClick" }, fsm.events);
		Assert.Equal(new[] { "LevelsSlide" }, Sounds);
	}

	[Fact]
	public void MainMenuMakesRoomForTheNotchAndHidesVideoOnSlowDevices()
	{
		Application.platform = RuntimePlatform.IPhonePlayer;
		Screen.width = 2436;
		Screen.height = 1125;
		SystemInfo.systemMemorySize = 512;
		var menu = MakeMainMenu();
		// On a 2436 × 1125 iPhone with 512 MB reported, the scroll view starts shifted to x 51 and
		// the video button is hidden; LandscapeRight moves it to 0 and the links button to -28.
		Assert.Equal(51, menu.scrollViewTransform.localPosition.x);
		Assert.False(menu.videoButtonObject.activeSelf);
		Input.deviceOrientation = DeviceOrientation.LandscapeRight;
		Frames(1);
		Assert.Equal(0, menu.scrollViewTransform.localPosition.x);
		Assert.Equal(-28, menu.linksButtonTransform.localPosition.x);
	}

	[Fact]
	public void MusicSoundAndVideoChoicesAreKeptAcrossARestart()
	{
		var menu = MakeMainMenu();
		ToggleButton MakeToggle() => Make<ToggleButton>("Toggle", t => { t.buttonOn = new GameObject("On"); t.buttonOff = new GameObject("Off"); });
		VideoManager MakeManagers()
		{
			Make<AudioManager>("AudioManager", a => { a.musicButton = MakeToggle(); a.soundButton = MakeToggle(); });
			return Make<VideoManager>("VideoManager", v => { v.vintageFilter = v.gameObject.AddComponent<CameraFilterPack_TV_Vintage>(); v.oldTvFilter = v.gameObject.AddComponent<OLDTVFilter3>(); v.videoButton = MakeToggle(); });
		}

		MakeManagers();
		Frames(1);
		menu.OnMusicButtonClick();
		menu.OnSoundButtonClick();
		menu.OnVideoButtonClick();
		// The mute flags are cleared before the managers are rebuilt, so the muted state seen
		// afterwards comes from the saved choices.
		MasterAudio.PlaylistsMuted = MasterAudio.MixerMuted = false;
		var video = MakeManagers();
		Frames(1);
		Assert.True(MasterAudio.PlaylistsMuted);
		Assert.True(MasterAudio.MixerMuted);
		Assert.False(video.oldTvFilter.enabled);
		menu.OnMusicButtonClick();
		Assert.False(MasterAudio.PlaylistsMuted);
	}

	[Fact]
	public void PauseTakesThePlayersInputAwayAndContinueGivesItBack()
	{
		var (hook, input) = MakeHookAndInput();
		Make<GameMenu>("GameMenu");
		var pause = MakePauseMenu();
		Frames(1);
		fsm.ActiveStateName = "PlayLevel";
		// Escape during PlayLevel pauses, and while paused a press leaves the hook still.
		Input.PressKey(KeyCode.Escape);
		Frames(1);
		input.OnPointerDown(new PointerEventData());
		Assert.Equal(Vector2.zero, hook.GetComponent<Rigidbody2D>().velocity);
		pause.OnContinueButtonClick();
		input.OnPointerDown(new PointerEventData());
		Assert.NotEqual(Vector2.zero, hook.GetComponent<Rigidbody2D>().velocity);
		pause.OnRestartButtonClick();
		pause.OnMainMenuButtonClick();
		pause.OnSkipButtonClick();
		// With ads disabled in prefs, the skip click raises the AdsDisabled event instead of the
		// AdsEnabled one.
		PrefsManager.SaveAdsDisabled(true);
		pause.OnSkipButtonClick();
		Assert.Equal(new[] { "PauseButtonClick", "ContinueButtonClick", "RestartButtonClick", "MainMenuButtonClick", "SkipButtonClickAdsEnabled", "SkipButtonClickAdsDisabled" }, fsm.events);
		Assert.Equal("GameMenu", UIManager.hidden[0]);
		Assert.Equal(new[] { "PauseMenu", "PauseMenu", "PauseBackground" }, UIManager.hidden.Skip(7));
	}

	[Fact]
	public void LinksAndQuitMenusActAndCloseBackToTheMenu()
	{
		LocalizationManager.languages.AddRange(new[] { "English", "Russian", "German" });
		LocalizationManager.CurrentLanguage = "Russian";
		var menu = MakeMainMenu();
		var links = Make<LinksMenu>("LinksMenu", l => l.mainMenu = menu);
		var quit = Make<QuitMenu>("QuitMenu", q => q.mainMenu = menu);
		// The language button steps through the list and wraps: Russian to German, then back to
		// English.
		links.OnLanguageButtonClick();
		Assert.Equal("German", LocalizationManager.CurrentLanguage);
		links.OnLanguageButtonClick();
		Assert.Equal("English", LocalizationManager.CurrentLanguage);
		links.OnRateButtonClick();
		links.OnTwitterButtonClick();
		Assert.Equal(new[] { "https://play.google.com/store/apps/details?id=com.company.game", "https://twitter.com/talrinix" }, Application.openedUrls);
		Frames(1);
		// Each close button turns back on the level scrolling that DisableMenu turned off and
		// raises its own close event.
		foreach (var close in new System.Action[] { links.OnCloseLinksMenuButtonClick, quit.OnCloseQuitMenuButtonClick })
		{
			menu.DisableMenu();
			close();
			Assert.True(menu.levelButtonsScroll.horizontal);
		}

		Assert.Equal(new[] { "CloseLinksMenuButtonClick", "CloseQuitMenuButtonClick" }, fsm.events);
		quit.OnQuitGameButtonClick();
		Assert.True(Application.quitRequested);
	}

	[Fact]
	public void AnimatedButtonPlaysWhileEnabled()
	{
		var button = Make<AnimatedButton>("AnimatedButton", b => b.animation = b.gameObject.AddComponent<DOTweenAnimation>());
		Assert.True(button.animation.isPlaying);
		button.enabled = false;
		Assert.False(button.animation.isPlaying);
	}

	[Fact]
	public void PressFiresTheHookWhichHoldsItsFirstContactUntilReleased()
	{
		var (hook, input) = MakeHookAndInput();
		var wall = Make<Rigidbody2D>("Wall");
		Frames(1);
		// A press is ignored while input is disabled; once input is enabled, the same press at
		// (960, 1080) fires the hook straight up at 30.
		var press = new PointerEventData { position = new Vector2(960, 1080) };
		input.DisableInput();
		input.OnPointerDown(press);
		Assert.Equal(Vector2.zero, hook.GetComponent<Rigidbody2D>().velocity);
		input.EnableInput();
		input.OnPointerDown(press);
		Assert.Equal(new Vector2(0, 30), hook.GetComponent<Rigidbody2D>().velocity);
		// The hook keeps its first contact, the wall, over the later player contact, until
		// release; cancelling the press first keeps the wall through the release.
		Hit(hook, wall);
		Hit(hook, player);
		Assert.Same(wall, hook.GetHitBody());
		input.OnPointerUp(press);
		Assert.Null(hook.GetHitBody());
		input.OnPointerDown(press);
		Hit(hook, wall);
		input.CancelPointerPress();
		input.OnPointerUp(press);
		Assert.Same(wall, hook.GetHitBody());
	}
}

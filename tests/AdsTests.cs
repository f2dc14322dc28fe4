/*
 * Checks consent, ad locking, interstitial and rewarded-video flows, the shop, and first-offer
 * analytics. Each test builds only the menus it needs through GameTest's Make helpers. It drives
 * them by calling their button handlers and stepping frames, then compares the recorded side
 * effects: opened URLs, shown and hidden UI, sent analytics, played sounds, shown ads and events
 * sent to the flow FSM. Tests that need an ad call Consent and step at least one frame before
 * asking for one.
 */
using System.Linq;
using DoozyUI;
using Services;
using TMPro;
using UnityEngine;
using UnityEngine.Analytics;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

public class AdsTests : GameTest
{
	/// <summary>
	/// Presses consent as a player would; the first test shows that this hides the consent menu,
	/// raises ConsentButtonClick and, a frame later, lets both ad kinds show.
	/// </summary>
	private static void Consent()
	{
		Make<ConsentMenu>("ConsentMenu").OnConsentButtonClick();
	}

	[Fact]
	public void ConsentStartsBothNetworksAndItsLinksOpenThePrivacyPageUnderThePointer()
	{
		Make<Camera>("Main Camera");
		var links = Make<ConsentLinks>("ConsentLinks", l => l.gameObject.AddComponent<TextMeshProUGUI>().text =
			"See <b>our</b> <link=\"UNITY\">policy</link> and <link=\"APPODEAL\">theirs</link>.");
		// Three clicks open only two pages, so one click lands outside both links. With the tags
		// stripped, the visible text is "See our policy and theirs.", whose characters 3, 10 and
		// 20 are the space after See, a letter of the first link and a letter of the second.
		foreach (float x in new[] { 3.5f, 10.5f, 20.5f })
		{
			Input.mousePosition = new Vector3(x, 0, 0);
			links.OnPointerClick(new PointerEventData());
		}

		Assert.Equal(new[] { "http://www.game-studio.example/privacy/", "https://www.fyber.com/legal/privacy-policy/" }, Application.openedUrls);
		Consent();
		Frames(1);
		Assert.True(AdManager.CanShowInterstitial());
		Assert.True(AdManager.CanShowRewardedVideo());
		Assert.Equal(new[] { "ConsentMenu" }, UIManager.hidden);
		Assert.Equal(new[] { "ConsentButtonClick" }, fsm.events);
	}

	[Fact]
	public void OpenLevelIsAdLockedFromAdLevelIndexUntilItsTimeRunsOutUnlessPremium()
	{
		PrefsManager.SaveOpenLevelIndex(9);
		var (menu, levelButtons, buttons) = MakeLevelSelect(10);
		Frames(1);
		Assert.True(levelButtons.adLockObject.activeSelf);
		// The countdown reads 1:01 after 0.1 s and still 0:02 after a further 59.5 s, so the lock
		// on open level 9 lasts a little over a minute.
		Assert.Equal("1:01", levelButtons.adLockTimeText.text);
		// Level 9 is buttons[8]; this click, made while locked, raises no event, as the list later
		// holds just the click made after the lock lifts.
		buttons[8].OnClick();
		Frames(1, 59.5f);
		Assert.Equal("0:02", levelButtons.adLockTimeText.text);
		Frames(2, 1);
		Assert.False(levelButtons.adLockObject.activeSelf);
		buttons[8].OnClick();
		Assert.Equal(new[] { "LevelButtonClick" }, fsm.events);
		// Toggling LevelButtons off and on re-evaluates the lock for the new open level: at 10 it
		// returns, while at 43, with that premium button present, it stays off.
		PrefsManager.SaveOpenLevelIndex(10);
		levelButtons.enabled = false;
		levelButtons.enabled = true;
		Assert.True(levelButtons.adLockObject.activeSelf);
		PrefsManager.SaveOpenLevelIndex(43);
		var premium = MakeLevelButton(43, menu);
		levelButtons.enabled = false;
		levelButtons.enabled = true;
		Assert.False(levelButtons.adLockObject.activeSelf);
		Assert.True(premium.uiButton.Interactable);
	}

	[Fact]
	public void UnlockMenuLiftsTheAdLockThroughAnInterstitialOrWarnsWithoutOne()
	{
		PrefsManager.SaveOpenLevelIndex(9);
		var (menu, levelButtons, _) = MakeLevelSelect(9);
		var unlock = Make<UnlockMenu>("UnlockMenu", u => { u.mainMenu = menu; u.unlockButton = u.gameObject.AddComponent<UIButton>(); });
		Consent();
		Frames(1);
		// Offline, a click gives a cancel sound and a connection warning instead of an ad, and the
		// unlock button stays disabled through 2.1 s of frames but is back by 2.3 s.
		Application.internetReachability = NetworkReachability.NotReachable;
		unlock.OnUnlockMenuAdButtonClick();
		Frames(21);
		Assert.False(unlock.unlockButton.Interactable);
		Frames(2);
		Assert.True(unlock.unlockButton.Interactable);
		Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		// Online, one click shows the interstitial, lifts the lock at once and logs an impression
		// for level 9 from the unlock source.
		unlock.OnUnlockMenuAdButtonClick();
		Assert.False(levelButtons.adLockObject.activeSelf);
		Assert.Contains("Interstitial Impression {User Level: 9, Source: Unlock Level}", Analytics.sent);
		// With the one interstitial already shown, a second online click gets the same cancel
		// sound and warning as the offline click.
		unlock.OnUnlockMenuAdButtonClick();
		Assert.Equal(new[] { "Fyber Interstitial" }, AdNetwork.shown);
		Assert.Equal(new[] { "ButtonCancel", "ButtonCancel" }, Sounds);
		Assert.Equal(new[] { "ConnectionWarning", "ConnectionWarning" }, UIManager.shown);
	}

	[Fact]
	public void EveryCompletedRewardedVideoSkipsTheLevelAndNoAdLocksTheButton()
	{
		LevelsManager.SetCurrentLevelIndex(1);
		var skip = Make<SkipMenu>("SkipMenu", s => s.skipButton = s.gameObject.AddComponent<UIButton>());
		Application.internetReachability = NetworkReachability.NotReachable;
		Consent();
		Frames(1);
		// Offline, the skip button disables at once, returns by 2.3 s and a warning is shown.
		skip.OnSkipMenuAdButtonClick();
		Assert.False(skip.skipButton.Interactable);
		Frames(23);
		Assert.True(skip.skipButton.Interactable);
		Assert.Equal(new[] { "ConnectionWarning" }, UIManager.shown);
		Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		// A rewarded-video request plus one frame readies a video; completing it logs the first
		// rewarded offer and level_skip 1, sends LevelSkipped, and a second video skips again, so
		// the open index reaches 3.
		AdManager.RequestRewardedVideo();
		Frames(1);
		skip.OnSkipMenuAdButtonClick();
		Assert.Equal(new[] { "First Rewarded Offer {Formatted Level: 5}", "level_skip 1" }, Analytics.sent);
		Assert.Equal("LevelSkipped", fsm.events.Last());
		Frames(1);
		skip.OnSkipMenuAdButtonClick();
		Assert.Equal(3, LevelsManager.GetOpenLevelIndex());
	}

	[Fact]
	public void OneInterstitialInEveryChartboostPartGoesToChartboostAsTheWidgetShows()
	{
		MakeLevelSelect(1);
		var widget = Make<DebugWidget>("DebugWidget", w => { w.FyberInterstitial = Make<Text>("Fyber"); w.ChartboostInterstitial = Make<Text>("Chartboost"); w.FyberRewarded = Make<Text>("Rewarded"); });
		// With the remote part set to 2, the first interstitial goes to the first network and the
		// second to the other; the widget marks the next network, first in green, then in yellow.
		RemoteSettings.values["ChartboostPart"] = 2;
		RemoteSettings.ForceUpdate();
		Consent();
		Frames(2);
		Assert.Equal("> Fyber Interstitial", widget.FyberInterstitial.text);
		Assert.Equal(Color.green, widget.FyberInterstitial.color);
		Assert.True(AdManager.ShowInterstitial());
		Frames(1);
		Assert.Equal("> Chartboost Interstitial", widget.ChartboostInterstitial.text);
		Assert.Equal(Color.yellow, widget.ChartboostInterstitial.color);
		Frames(1);
		Assert.True(AdManager.ShowInterstitial());
		Assert.Equal(new[] { "Fyber Interstitial", "Chartboost Interstitial" }, AdNetwork.shown);
	}

	[Fact]
	public void ShopShowsTheRemotePriceAndOnlyAnOwnedPremiumDisablesAds()
	{
		var menu = MakeMainMenu();
		var premium = MakeLevelButton(43, menu);
		var shop = Make<ShopMenu>("ShopMenu", s => { s.mainMenu = menu; s.purchaseButtonText = s.gameObject.AddComponent<TextMeshProUGUI>(); });
		Make<BillingManager>("BillingManager", b => b.shopMenu = shop);
		// The remote price replaces the default: the button reads 1.99 USD and the later
		// transaction logs that price, where the analytics test, with no remote price, logs 2.99.
		RemoteSettings.values["PremiumPriceUSD"] = 1.99f;
		RemoteSettings.ForceUpdate();
		Frames(2);
		Assert.Equal("1.99 USD", shop.purchaseButtonText.text);
		shop.OnPurchaseButtonClick();
		shop.OnRestorePurchaseButtonClick();
		Assert.Equal(new[] { "ConnectionWarning", "ConnectionWarning" }, UIManager.shown);
		// Before ownership, purchase and restore both just warn; once owned, restore hides the
		// shop button and premium marker, closes the shop and sends no analytics, unlike the
		// pause-menu purchase.
		AppStore.MakeOwnedForTest(BillingManager.PRODUCT_ID);
		shop.OnRestorePurchaseButtonClick();
		Assert.False(menu.shopButtonObject.activeSelf);
		Assert.False(premium.premiumObject.activeSelf);
		Assert.Equal(new[] { "CloseShopMenuButtonClick" }, fsm.events);
		Assert.Empty(Analytics.sent);
		MakePauseMenu().OnPurchaseButtonClick();
		Assert.StartsWith("Transaction premium 1.99 USD transaction-", Analytics.sent[0]);
		Assert.Equal("Purchase Complete {Formatted User Level: 5}", Analytics.sent[1]);
	}

	[Fact]
	public void AnalyticsSendFirstOffersOnceAndOnlyForLevelsInRange()
	{
		// Of the calls that could send a first offer, one purchase offer and one rewarded offer
		// come out; the completion reports level 47, the open index at that moment.
		UnityAnalyticsManager.FirstPurchaseOffer(0, AnalyticsManager.SHOP_BUTTON);
		UnityAnalyticsManager.FirstRewardedOffer(48);
		AnalyticsManager.ShopButtonPressed();
		PrefsManager.SaveOpenLevelIndex(46);
		AnalyticsManager.PremiumLevelButtonPressed();
		AnalyticsManager.RewardedImpression();
		AnalyticsManager.RewardedImpression();
		PrefsManager.SaveOpenLevelIndex(47);
		AnalyticsManager.PurchaseComplete("receipt", "signature");
		Assert.Equal(new[]
		{
			"First Purchase Offer {Formatted User Level: 5, Source: Shop Button}",
			"First Rewarded Offer {Formatted Level: 45}",
			"Transaction premium 2.99 USD receipt signature",
			"Purchase Complete {Formatted User Level: 47}",
		}, Analytics.sent);
	}
}

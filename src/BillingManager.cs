/*
 * Asks AppStore for the premium product on purchase or restore and hands the answer to
 * OnStoreAnswer: owned disables ads and closes the shop, not owned plays a cancel sound and shows
 * a connection warning. Only an owned purchase reports analytics with its receipt.
 */
using System.Globalization;
using DarkTonic.MasterAudio;
using DoozyUI;
using Services;
using UnityEngine;

/// <summary>
/// The one purchase: premium, which disables ads.
/// </summary>
public class BillingManager : MonoBehaviour
{
	public const string PRODUCT_ID = "premium";

	private static BillingManager instance;

	public ShopMenu shopMenu;

	private void Awake()
	{
		instance = this;
	}

	private void Start()
	{
		// A remote price of 2.5 shows as "2.50 USD", with a point as separator whatever the device
		// culture.
		shopMenu.SetPriceText(Price().ToString("0.00", CultureInfo.InvariantCulture) + " " + Currency());
	}

	public static float Price()
	{
		return RemoteManager.PremiumPriceUSD;
	}

	public static string Currency()
	{
		return "USD";
	}

	public static void OnPurchaseButtonClick()
	{
		AppStore.Purchase(PRODUCT_ID, (owned, receipt, signature) =>
		{
			if (owned)
			{
				AnalyticsManager.PurchaseComplete(receipt, signature);
			}

			instance.OnStoreAnswer(owned);
		});
	}

	public static void OnRestorePurchaseButtonClick()
	{
		AppStore.Restore(PRODUCT_ID, instance.OnStoreAnswer);
	}

	private void OnStoreAnswer(bool owned)
	{
		if (owned)
		{
			AdManager.DisableAds();
			shopMenu.OnCloseShopMenuButtonClick();
		}
		else
		{
			MasterAudio.PlaySoundAndForget("ButtonCancel");
			UIManager.ShowUiElement("ConnectionWarning");
		}
	}
}

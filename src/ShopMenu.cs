/*
 * Runs the shop panel. Purchase and restore clicks pass straight to BillingManager. Closing, by
 * button or back key, hides the panel, re-enables the main menu and sends a close event.
 */
using UnityEngine;
using TMPro;
using DoozyUI;
using DarkTonic.MasterAudio;

public class ShopMenu : MonoBehaviour
{
    public MainMenu mainMenu;
    public TextMeshProUGUI purchaseButtonText;

    private void Update()
    {
        // Checked every frame. The state key is "ShopMenu", but closing hides the element
        // "ShopAndroidMenu".
        if (BackButton.ShouldExecuteForState("ShopMenu"))
        {
            OnCloseShopMenuButtonClick();
            MasterAudio.PlaySoundAndForget("LevelsSlide");
        }
    }

    public void OnPurchaseButtonClick()
    {
        BillingManager.OnPurchaseButtonClick();
    }

    public void OnRestorePurchaseButtonClick()
    {
        BillingManager.OnRestorePurchaseButtonClick();
    }

    public void OnCloseShopMenuButtonClick()
    {
        UIManager.HideUiElement("ShopAndroidMenu");

        mainMenu.EnableMenu();

        GameManager.SendEvent("CloseShopMenuButtonClick");
    }

    public void SetPriceText(string priceText)
    {
        // Shows the given string as it is.
        purchaseButtonText.text = priceText;
    }
}

/*
 * The consent button initialises ads, hides the consent menu, then sends GameManager a click
 * event.
 */
using DoozyUI;
using UnityEngine;

public class ConsentMenu : MonoBehaviour
{
    public void OnConsentButtonClick()
    {
        AdManager.Init();
        UIManager.HideUiElement("ConsentMenu");
        GameManager.SendEvent("ConsentButtonClick");
    }
}

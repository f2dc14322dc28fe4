// Stand-in for the DoozyUI asset: nothing is drawn. UIManager keeps the names of the UI elements
// shown and hidden; a UIButton keeps whether it takes clicks.
using System.Collections.Generic;
using UnityEngine;

namespace DoozyUI
{
    public static class UIManager
    {
        public static readonly List<string> shown = new List<string>();

        public static readonly List<string> hidden = new List<string>();

        public static void ShowUiElement(string elementName, string elementCategory = "Uncategorized")
        {
            shown.Add(elementName);
        }

        public static void HideUiElement(string elementName, string elementCategory = "Uncategorized")
        {
            hidden.Add(elementName);
        }
    }

    public class UIButton : MonoBehaviour
    {
        public bool Interactable { get; set; } = true;

        public void EnableButton()
        {
            Interactable = true;
        }

        public void DisableButton()
        {
            Interactable = false;
        }
    }
}

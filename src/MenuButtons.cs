/*
 * Collects every UIButton under this object once in Start, then enables or disables them all
 * together for MainMenu.
 */
using DoozyUI;
using UnityEngine;

public class MenuButtons : MonoBehaviour
{
	private UIButton[] buttons;

	private void Start()
	{
		buttons = GetComponentsInChildren<UIButton>();
	}

	public void EnableButtons()
	{
		foreach (var button in buttons)
		{
			button.EnableButton();
		}
	}

	public void DisableButtons()
	{
		foreach (var button in buttons)
		{
			button.DisableButton();
		}
	}
}

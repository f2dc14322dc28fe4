using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Takes the pointer's presses while input is enabled and hands them to the level's hook.
/// </summary>
public class PlayerInput : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
	private PlayerHook playerHook;
	private bool inputEnabled = true;
	private bool pressed;

	private void Start()
	{
		playerHook = GameObject.Find("HookBody").GetComponent<PlayerHook>();
	}

	public void OnPointerDown(PointerEventData eventData)
	{
		if (!inputEnabled)
		{
			return;
		}

		pressed = true;
		playerHook.OnPointerDown(Camera.main.ScreenToWorldPoint(eventData.position));
	}

	public void OnPointerUp(PointerEventData eventData)
	{
		// A cancelled press, or one that was never taken, has nothing to let go.
		if (!pressed)
		{
			return;
		}

		pressed = false;
		playerHook.OnPointerUp();
	}

	public void CancelPointerPress()
	{
		pressed = false;
	}

	public void EnableInput()
	{
		inputEnabled = true;
	}

	public void DisableInput()
	{
		inputEnabled = false;
	}
}

/*
 * Pauses the level either from the pause button or, while the game is in the PlayLevel state, from
 * the back key, which also plays a slide sound.
 */
using DarkTonic.MasterAudio;
using DoozyUI;
using UnityEngine;

public class GameMenu : MonoBehaviour 
{
    private void Update()
	{
		if (BackButton.ShouldExecuteForState("PlayLevel"))
		{
		    OnPauseButtonClick();
            MasterAudio.PlaySoundAndForget("LevelsSlide");
		}
	}

    public void OnPauseButtonClick()
    {
        GameManager.DisablePlayerInput();
        UIManager.HideUiElement("GameMenu");
        GameManager.SendEvent("PauseButtonClick");
    }
}

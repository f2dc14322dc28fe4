/*
 * Static calls reach the fsm of the last instance to run Awake. On a passed or skipped level it
 * reports analytics with the current level first, then PassCurrentLevel advances it, then the FSM
 * gets the event; swapping the first two would report the next level. Player input is looked up by
 * the GameObject named PlayerInput on each call.
 */
using UnityEngine;

/// <summary>
/// Hands the game's events to the scene's flow state machine and reads its active state.
/// </summary>
public class GameManager : MonoBehaviour
{
	private static GameManager instance;

	public PlayMakerFSM fsm;

	private void Awake()
	{
		instance = this;
	}

	public static bool IsActiveState(string stateName)
	{
		return instance.fsm.ActiveStateName == stateName;
	}

	public static void SendEvent(string eventName)
	{
		instance.fsm.SendEvent(eventName);
	}

	public static void OnLevelPassed()
	{
		AnalyticsManager.LevelComplete(LevelsManager.GetCurrentLevelIndex());
		LevelsManager.PassCurrentLevel();
		SendEvent("LevelPassed");
	}

	public static void OnLevelSkipped()
	{
		AnalyticsManager.LevelSkip(LevelsManager.GetCurrentLevelIndex());
		LevelsManager.PassCurrentLevel();
		SendEvent("LevelSkipped");
	}

	public static void OnAutoRestart()
	{
		SendEvent("AutoRestart");
	}

	public static void DisablePlayerInput()
	{
		GetPlayerInput().DisableInput();
	}

	public static void EnablePlayerInput()
	{
		GetPlayerInput().EnableInput();
	}

	private static PlayerInput GetPlayerInput()
	{
		return GameObject.Find("PlayerInput").GetComponent<PlayerInput>();
	}
}

/*
 * Gives each test a fresh world: the constructor resets the shared engine and timer, then builds
 * the flow FSM, the game, levels and remote managers, and the player body. Tests add objects with
 * Make, advance time with Frames, and deliver collisions and triggers with Hit and Enter. Hit and
 * Enter send the Unity callback message straight to the target's object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DarkTonic.MasterAudio;
using DoozyUI;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts on an empty world with the objects every scene holds.</summary>
public abstract class GameTest
{
	/// <summary>
	/// Flow FSM handed to the GameManager; tests compare its recorded events and set its active
	/// state to drive menus.
	/// </summary>
	protected readonly PlayMakerFSM fsm;
	protected readonly Rigidbody2D player;

	protected GameTest()
	{
		// Engine state is static, so it is cleared before anything is built; because tests share
		// it, the assembly attribute turns off parallel runs.
		Engine.Reset();
		TimerManager.StopTimer();
		// The FSM exists first, so the GameManager setter can assign it before that manager's
		// Awake.
		fsm = Make<PlayMakerFSM>("Flow");
		Make<GameManager>("GameManager", g => g.fsm = fsm);
		Make<LevelsManager>("LevelsManager");
		player = Make<Rigidbody2D>("PlayerBody");
		Make<RemoteManager>("RemoteManager");
	}

	protected static List<string> Sounds => MasterAudio.played;

	protected (PlayerHook hook, PlayerInput input) MakeHookAndInput()
	{
		Make<Camera>("Main Camera");
		var hook = Make<PlayerHook>("HookBody", h => h.gameObject.AddComponent<PlayMakerFSM>().ActiveStateName = "Idle");
		return (hook, Make<PlayerInput>("PlayerInput"));
	}

	/// <summary>An object as a scene holds it: its fields are set before Awake.</summary>
	protected static T Make<T>(string name, Action<T> set = null, Component parent = null) where T : Component, new()
	{
		var gameObject = new GameObject(name);
		// Unity defers Awake on an inactive object until activation, so the object starts
		// inactive, set fills the new component, and SetActive(true) then runs Awake with those
		// fields in place.
		gameObject.SetActive(false);
		gameObject.transform.SetParent(parent?.transform);
		T component = gameObject.AddComponent<T>();
		set?.Invoke(component);
		gameObject.SetActive(true);
		return component;
	}

	protected static void Frames(int count, float deltaTime = 0.1f)
	{
		// With the default 0.1 s step, Frames(15) covers 1.5 s of game time.
		for (int i = 0; i < count; i++)
		{
			Engine.Step(deltaTime);
		}
	}

	protected static void Hit(Component target, Rigidbody2D body, string message = "OnCollisionEnter2D", float contactY = 0)
	{
		// One contact point is given, at (0, contactY), for targets that check where they were
		// touched; the runner test uses 0 and -1.
		var contacts = new[] { new ContactPoint2D { point = new Vector2(0, contactY) } };
		target.gameObject.SendMessage(message, new Collision2D { rigidbody = body, contacts = contacts });
	}

	protected static void Enter(Component target, Component other)
	{
		// Reuses the other object's collider when it has one, so repeated entries send the same
		// collider.
		var collider = other.GetComponent<Collider2D>() ?? other.gameObject.AddComponent<Collider2D>();
		target.gameObject.SendMessage("OnTriggerEnter2D", collider);
	}

	protected static MainMenu MakeMainMenu()
	{
		return Make<MainMenu>("MainMenu", m =>
		{
			m.menuButtons = Make<MenuButtons>("MenuButtons");
			m.levelButtonsScroll = m.gameObject.AddComponent<ScrollRect>();
			m.shopButtonObject = new GameObject("ShopButton");
			m.rateUsButtonObject = new GameObject("RateUsButton");
			m.videoButtonObject = new GameObject("VideoButton");
			m.scrollViewTransform = new GameObject("ScrollView").transform;
			m.settingsButtonsTransform = new GameObject("SettingsButtons").transform;
			m.linksButtonTransform = new GameObject("LinksButton").transform;
		});
	}

	protected static LevelButton MakeLevelButton(int levelNumber, MainMenu mainMenu)
	{
		return Make<LevelButton>("LevelButton (" + levelNumber + ")", b =>
		{
			b.mainMenu = mainMenu;
			b.buttonObject = new GameObject("Button");
			b.uiButton = b.gameObject.AddComponent<UIButton>();
			b.lockObject = new GameObject("Lock");
			b.premiumObject = new GameObject("Premium");
			b.premiumObject.SetActive(false);
			b.grayscaleEffect = b.gameObject.AddComponent<_2dxFX_ColorChange>();
			b.outlineImage = b.gameObject.AddComponent<Image>();
		});
	}

	protected static (MainMenu, LevelButtons, LevelButton[]) MakeLevelSelect(int count)
	{
		var mainMenu = MakeMainMenu();
		var buttons = Enumerable.Range(1, count).Select(n => MakeLevelButton(n, mainMenu)).ToArray();
		// The 7320 width feeds the scroll test's expected positions, which divide by 7320 less
		// 1920.
		var content = Make<RectTransform>("Content", c => c.sizeDelta = new Vector2(7320, 400));
		var levelButtons = Make<LevelButtons>("LevelButtons", l =>
		{
			l.canvasHeight = 1080;
			l.mainMenu = mainMenu;
			l.scrollRect = mainMenu.levelButtonsScroll;
			l.scrollRect.content = content;
			l.adLockObject = new GameObject("AdLock");
			l.adLockTimeText = l.gameObject.AddComponent<TextMeshProUGUI>();
			l.contentTransform = content;
			l.tickSoundDistance = 100;
		});
		return (mainMenu, levelButtons, buttons);
	}

	protected static PauseMenu MakePauseMenu()
	{
		return Make<PauseMenu>("PauseMenu", p =>
		{
			p.skipCircleObject = new GameObject("SkipCircle");
			p.skipButtonObject = new GameObject("SkipButton");
		});
	}
}

// The start: does the engine's part for one level. It builds the level's objects as the scene
// holds them, steps frames, presses the pointer toward the candy, delivers the contacts that the
// physics engine would, and prints what the game did.
using System;
using DarkTonic.MasterAudio;
using UnityEngine;
using UnityEngine.EventSystems;

var flow = Add<PlayMakerFSM>("Flow");
flow.ActiveStateName = "PlayLevel";
Add<GameManager>("GameManager").fsm = flow;
Add<LevelsManager>("LevelsManager");
Add<Camera>("Main Camera");
var playerBody = Add<Rigidbody2D>("PlayerBody");
var hookBody = Add<PlayerHook>("HookBody").GetComponent<Rigidbody2D>();
var playerInput = Add<PlayerInput>("PlayerInput");
var candy = Add<Candy>("Candy");
var candyBody = candy.gameObject.AddComponent<Rigidbody2D>();
candyBody.position = new Vector2(3, 0);

// The player picks level 1 in the level select.
LevelsManager.SetCurrentLevelIndex(1);
Console.WriteLine("Open level before: " + LevelsManager.GetOpenLevelIndex());
Engine.Step(0.02f);

// A press on the candy: the camera shows 10 units over the screen's height.
var press = new PointerEventData { position = new Vector2(Screen.width / 2f + 3 * Screen.height / 10f, Screen.height / 2f) };
playerInput.OnPointerDown(press);
while (hookBody.position.x < candyBody.position.x)
{
    Engine.Step(0.02f);
}

hookBody.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D { rigidbody = candyBody });
Console.WriteLine("Hook holds: " + hookBody.GetComponent<PlayerHook>().GetHitBody().name);

// The hook pulls the player to the candy.
candy.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D { rigidbody = playerBody });
playerInput.OnPointerUp(press);
Engine.Step(0.02f);

Console.WriteLine("Sounds: " + string.Join(", ", MasterAudio.played));
Console.WriteLine("FSM events: " + string.Join(", ", flow.events));
Console.WriteLine("Open level after: " + LevelsManager.GetOpenLevelIndex());

static T Add<T>(string name) where T : Component, new()
{
    return new GameObject(name).AddComponent<T>();
}

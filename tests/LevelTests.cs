/*
 * Drives single level mechanics. Each test builds the pieces of one mechanic around GameTest's
 * player body, steps 0.1 s frames and sends hits or trigger entries. It then checks the level
 * events, sounds, velocities, layers and joint settings that follow. Many tests repeat an entry or
 * hit and expect a single event or sound, and many step just short of and just past a configured
 * time. The last test checks clamping of remote settings.
 */
using System.Linq;
using Com.LuisPedroFonseca.ProCamera2D;
using DoozyUI;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

public class LevelTests : GameTest
{
	/// <summary>
	/// Layer that an opened block ends on; a block still on layer 0 has not opened.
	/// </summary>
	private static readonly int PlayerBlock = LayerMask.NameToLayer("PlayerBlock");

	[Fact]
	public void CandyEatenByThePlayerPassesTheLevel()
	{
		LevelsManager.SetCurrentLevelIndex(1);
		var candy = Make<Candy>("Candy");
		Frames(1);
		// The stone's hit is ignored, and the player's second hit neither replays the sound nor
		// passes again; the open level index goes from 1 to 2.
		Hit(candy, Make<Rigidbody2D>("Stone"));
		Hit(candy, player);
		Hit(candy, player);
		Assert.Equal(new[] { "Nyam" }, Sounds);
		Assert.Equal(new[] { "LevelPassed" }, fsm.events);
		Assert.Equal(2, LevelsManager.GetOpenLevelIndex());
	}

	[Fact]
	public void ThirdHalloweenCandyPassesTheLevelAndTheHookLetsGoOfAnEatenOne()
	{
		var (hook, input) = MakeHookAndInput();
		var parent = Make<HalloweenCandies>("HalloweenCandies");
		// Three candies share the HalloweenCandies parent with an eat time of 0.5 s, which the
		// six-frame waits cover; eating the candy the hook holds makes GetHitBody null.
		var candies = Enumerable.Range(0, 3).Select(i => Make<Rigidbody2D>("HalloweenCandy", c => c.gameObject.AddComponent<HalloweenCandy>().eatTime = 0.5f, parent)).ToArray();
		Frames(1);
		input.OnPointerDown(new PointerEventData());
		Hit(hook, candies[0]);
		Assert.Same(candies[0], hook.GetHitBody());
		Hit(candies[0], player);
		Assert.Null(hook.GetHitBody());
		Frames(6);
		Hit(candies[1], player);
		Hit(candies[2], player);
		Frames(6);
		// The first two candies play the Halloween sound, the third plays the usual one, and a
		// single LevelPassed is raised.
		Assert.Equal(new[] { "NyamHalloween", "NyamHalloween", "Nyam" }, Sounds);
		Assert.Equal(new[] { "LevelPassed" }, fsm.events);
	}

	[Fact]
	public void ThirdBilliardBallGrowsTheCandyInAndEnablesIt()
	{
		var candy = Make<Candy>("Candy", c => c.transform.position = new Vector3(4, 4, 0));
		var pocket = Make<BilliardPocket>("Pocket");
		Frames(1);
		for (int i = 0; i < 3; i++)
		{
			Enter(pocket, Make<Rigidbody2D>("Ball"));
			Frames(6);
		}

		Hit(candy, player);
		Frames(6);
		Hit(candy, player);
		Assert.Equal(new[] { "LevelPassed" }, fsm.events);
		Assert.Equal(Vector3.one, candy.transform.localScale);
	}

	[Fact]
	public void RestartAreasRestartOnceAfterTheirDelayForTheirBody()
	{
		var stone = Make<Rigidbody2D>("Stone");
		var area = Make<RestartArea>("Area", a => a.delay = 1);
		var bodyArea = Make<RestartAreaBody>("BodyArea", a => { a.delay = 1; a.body = stone; });
		Enter(area, stone);
		Enter(bodyArea, player);
		// Entry by the wrong body does nothing: the plain area ignores the stone and the body area
		// ignores the player, even after 1.5 s.
		Frames(15);
		Assert.Empty(fsm.events);
		// Each area, entered twice by its right body, is quiet at 0.9 s and has raised exactly one
		// AutoRestart by 1.1 s, just past its 1 s delay.
		foreach (var (restartArea, other) in new (Component, Component)[] { (area, player), (bodyArea, stone), (Make<RestartAreaAnyBody>("AnyBodyArea", a => a.delay = 1), stone) })
		{
			fsm.events.Clear();
			Enter(restartArea, other);
			Enter(restartArea, other);
			Frames(9);
			Assert.Empty(fsm.events);
			Frames(2);
			Assert.Equal(new[] { "AutoRestart" }, fsm.events);
		}
	}

	[Fact]
	public void BearBigCandyAndNoEnterAreasRestartOnlyWhenTheirConditionHolds()
	{
		var candy = Make<Rigidbody2D>("BigCandy", b => b.position = new Vector2(10, 0));
		var bear = Make<Rigidbody2D>("Bear", b => b.position = new Vector2(6, 0));
		void MakeAreas(bool playerEnters)
		{
			Enter(Make<RestartAreaBear>("BearArea", a => { a.body = bear; a.playerBody = player; a.candyBody = candy; }), bear);
			Enter(Make<RestartAreaBigCandy>("CandyArea", a => { a.bigCandyBody = candy; a.playerBody = player; }), candy);
			var noEnterArea = Make<RestartAreaNoEnter>("NoEnterArea", a => a.noEnterTime = 1);
			if (playerEnters)
			{
				Enter(noEnterArea, player);
			}

			Frames(15);
		}

		// With the player at x 12, beyond the candy at 10 and the bear at 6, and inside the
		// no-enter area, no area restarts; at x 0, without entering, each restarts once.
		player.position = new Vector2(12, 0);
		MakeAreas(true);
		Assert.Empty(fsm.events);
		player.position = Vector2.zero;
		MakeAreas(false);
		Assert.Equal(new[] { "AutoRestart", "AutoRestart", "AutoRestart" }, fsm.events);
	}

	[Fact]
	public void HugePumpkinRestartsOnceWhenItsJawsCloseWhilePressing()
	{
		var jaws = new[] { Make<SliderJoint2D>("Jaw"), Make<SliderJoint2D>("Jaw") };
		jaws[0].motor.motorSpeed = 2;
		jaws[0].jointTranslation = jaws[1].jointTranslation = 0.2f;
		Make<HugePumpkin>("HugePumpkin", p => { p.changeDirectionTime = 1.05f; p.slideJoints = jaws; });
		// After 1 s nothing has happened; by 4 s the first jaw's motor has reversed from 2 to -2
		// and only one AutoRestart was raised.
		Frames(10);
		Assert.Empty(fsm.events);
		Frames(30);
		Assert.Equal(-2, jaws[0].motor.motorSpeed);
		Assert.Equal(new[] { "AutoRestart" }, fsm.events);
	}

	[Fact]
	public void BasketballBowlingStrikeAndGoalOpenTheBlockOnce()
	{
		var block = new GameObject("Block");
		var hoop = Make<Basketball>("Hoop", b => b.blockObject = block);
		Frames(1);
		// Two player entries open the block once, after a delay: it is still on layer 0 at 1.4 s
		// and on PlayerBlock by 1.6 s.
		Enter(hoop, player);
		Enter(hoop, player);
		Frames(14);
		Assert.Equal(0, block.layer);
		Frames(2);
		Assert.Equal(PlayerBlock, block.layer);

		var skittle = new GameObject("Skittle").transform;
		skittle.position = new Vector3(0, 2, 0);
		Make<Bowling>("Bowling", b => { b.candyBlock = block = new GameObject("Block"); b.skittleTransforms = new[] { skittle }; b.strikeLevel = 1; });
		// With the only skittle at y 2 the block stays shut; lowering it to y 0 opens it within
		// two frames.
		Frames(2);
		Assert.Equal(0, block.layer);
		skittle.position = Vector3.zero;
		Frames(2);
		Assert.Equal(PlayerBlock, block.layer);

		var ball = Make<Rigidbody2D>("Ball");
		var goal = Make<Goal>("Goal", g => { g.candyBlock = block = new GameObject("Block"); g.ballBody = ball; });
		// The goal ignores the player and opens on the first ball entry; the repeat adds no sound,
		// so each mechanic's sound is heard once.
		Enter(goal, player);
		Assert.Equal(0, block.layer);
		Enter(goal, ball);
		Enter(goal, ball);
		Assert.Equal(PlayerBlock, block.layer);
		Assert.Equal(new[] { "BasketballInto", "BasketLose", "Bowling", "Applause" }, Sounds);
	}

	[Fact]
	public void MatrixAgentsMoveOnceTheHookActsAndTheBlockOpensWhenAllFallIn()
	{
		var hookFsm = MakeHookAndInput().hook.GetComponent<PlayMakerFSM>();
		var block = new GameObject("Block");
		var roof = Make<Rigidbody2D>("Roof");
		var matrix = Make<Matrix>("Matrix", m => { m.agentNumber = 2; m.player = player; m.candyBlock = block; m.hookFSM = hookFsm; });
		var agents = Enumerable.Range(0, 2).Select(i => Make<Agent>("Agent", a => { a.magnetAcceleration = 2; a.jumpVelocity = 5; a.roofBody = roof; a.matrix = matrix; })).ToArray();
		var body = agents[0].gameObject.AddComponent<Rigidbody2D>();
		agents[1].gameObject.AddComponent<Rigidbody2D>();
		player.position = new Vector2(10, 0);
		// While the hook is Idle, the agents stay still; switching its FSM to Fire starts them
		// toward the player at x 10 with vertical speed near jumpVelocity 5, raised to 8–12 by a
		// roof hit.
		Frames(3);
		Assert.Equal(Vector2.zero, body.velocity);
		hookFsm.ActiveStateName = "Fire";
		Frames(2);
		Assert.True(body.velocity.x > 0);
		Assert.InRange(body.velocity.y, 4, 6);
		Hit(agents[0], roof);
		Assert.InRange(body.velocity.y, 8, 12);
		// With agentNumber 2, the block opens only when the second agent falls in.
		Enter(matrix, agents[0]);
		Assert.Equal(0, block.layer);
		Enter(matrix, agents[1]);
		Assert.Equal(PlayerBlock, block.layer);
	}

	[Fact]
	public void AnvilsDropWhenTheirCountdownsRunOutWithTheSoundASecondLater()
	{
		var anvils = Enumerable.Range(0, 4).Select(i => new GameObject("Anvil") { layer = 8 }).ToArray();
		Make<Anvils>("Anvils", a => { a.anvils = anvils; a.times = new[] { 0.25f, 0.25f, 5, 5 }; });
		// The 0.25 s countdowns drop the first two anvils to layer 0 within 0.3 s while the 5 s
		// ones stay on 8. Their sound is still absent at 1.2 s and present by 1.5 s, a second
		// after the drop.
		Frames(3);
		Assert.Equal(new[] { 0, 0, 8, 8 }, anvils.Select(a => a.layer));
		Frames(9);
		Assert.Empty(Sounds);
		Frames(3);
		Assert.Equal(new[] { "AnvilFall", "AnvilFall" }, Sounds);
	}

	[Fact]
	public void GunFiresEachBulletFromItsPositionEveryTwoSeconds()
	{
		var bullets = Enumerable.Range(0, 3).Select(i => Make<Rigidbody2D>("Bullet")).ToArray();
		Make<Gun>("Gun", g => { g.transform.position = new Vector3(5, 1, 0); g.bulletVelocity = 10; g.bulletBodies = bullets; g.bulletTimes = new[] { 0.05f, 1.05f, 9 }; });
		Frames(1);
		// The first bullet starts at the gun's (5, 1) and flies left at bulletVelocity 10; one
		// sound per shot gives 2 by 1.1 s and 3 by 2.1 s.
		Assert.Equal(new Vector2(5, 1), bullets[0].position);
		Assert.Equal(new Vector2(-10, 0), bullets[0].velocity);
		Frames(10);
		Assert.Equal(2, Sounds.Count);
		Frames(10);
		Assert.Equal(3, Sounds.Count);
	}

	[Fact]
	public void HuntingShootsEachPlateInTurnThenStops()
	{
		var plates = new[] { Make<Rigidbody2D>("Plate"), Make<Rigidbody2D>("Plate") };
		Make<Hunting>("Hunting", h => { h.transform.position = new Vector3(-3, 0, 0); h.plates = plates; h.delay = 0.45f; h.shootVelocity = new Vector2(2, 6); });
		// At 0.5 s, past the 0.45 s delay, the first plate sits at the hunting position (-3, 0)
		// and the second is still; by 2.5 s the second has the shoot velocity (2, 6).
		Frames(5);
		Assert.Equal(new Vector2(-3, 0), plates[0].position);
		Assert.Equal(Vector2.zero, plates[1].velocity);
		Frames(20);
		Assert.Equal(new Vector2(2, 6), plates[1].velocity);
	}

	[Fact]
	public void BroomsTurnAtTheEndsOfTheirSliders()
	{
		var joint = Make<Broom>("Broom", b => { b.velocity = 3; b.direction = 1; }).GetComponent<SliderJoint2D>();
		var rightJoint = Make<BroomRight>("BroomRight", b => { b.velocity = 3; b.direction = -1; }).GetComponent<SliderJoint2D>();
		// Puts the left joint at translation and the right at its negation, steps a frame and
		// returns both motor speeds.
		float[] Speeds(float translation)
		{
			joint.jointTranslation = translation;
			rightJoint.jointTranslation = -translation;
			Frames(1);
			return new[] { joint.motor.motorSpeed, rightJoint.motor.motorSpeed };
		}

		// From 3 and -3, both speeds flip at 14.6, stay flipped at 1, and flip back at 0.05.
		Assert.Equal(new[] { 3f, -3 }, Speeds(14));
		Assert.Equal(new[] { -3f, 3 }, Speeds(14.6f));
		Assert.Equal(new[] { -3f, 3 }, Speeds(1));
		Assert.Equal(new[] { 3f, -3 }, Speeds(0.05f));
	}

	[Fact]
	public void MoversSetTheirBodiesGoing()
	{
		var bird = Make<Bird>("Bird", b => { b.gameObject.AddComponent<Rigidbody2D>().position = new Vector2(3, 1); b.angularVelocity = 1; b.radius = 2; });
		var mover = Make<MoveLeftRight>("Mover", m => { m.moveAcceleration = 2; m.changeDirectionTime = 0.45f; m.startDirection = 1; }).GetComponent<Rigidbody2D>();
		var platform = Make<KinematicBodyVelocity>("Platform", k => k.velocity = new Vector2(0, 2)).GetComponent<Rigidbody2D>();
		var basket = Make<Rigidbody2D>("Basket");
		Make<BalloonBasket>("Balloon", b => b.body = basket);
		mover.mass = 3;
		// Although mass was raised to 3, the speed after 0.5 s is 1 = acceleration 2 × 0.5 s, and
		// 0.5 s after the direction change it is back at 0.
		Frames(5);
		Assert.Equal(1, mover.velocity.x, 4);
		Assert.Equal(new Vector2(0, 2), platform.velocity);
		Assert.Equal(new Vector2(1.5f, 0), basket.velocity);
		Frames(5);
		Assert.Equal(0, mover.velocity.x, 4);
		// The bird starts at (3, 1) on a circle of radius 2 centred at (1, 1); 1 s at angular
		// velocity 1 turns it 1 radian, to (1 + 2 cos 1, 1 + 2 sin 1).
		Vector2 position = bird.GetComponent<Rigidbody2D>().position;
		Assert.Equal(1 + 2 * System.MathF.Cos(1), position.x, 4);
		Assert.Equal(1 + 2 * System.MathF.Sin(1), position.y, 4);
	}

	[Fact]
	public void FollowersChaseThePlayerOnceTheirTriggerIsEntered()
	{
		player.position = new Vector2(10, 0);
		var fishes = Enumerable.Range(0, 3).Select(i => Make<FollowPlayer>("Fish", f => { f.acceleration = 1; f.enabled = false; })).ToArray();
		var trigger = Make<FollowPlayerTrigger>("Trigger", t => { t.followPlayer = fishes[0]; t.playerBody = player; });
		var schoolTrigger = Make<FollowPlayerFishesTrigger>("FishesTrigger", t => t.followPlayerComponents = fishes.Skip(1).ToArray());
		// The fish start disabled; one trigger frees one fish and the school trigger frees two, so
		// all chase the player at x 10; three entries give two Piranhas sounds.
		Frames(1);
		Enter(trigger, player);
		Enter(schoolTrigger, player);
		Enter(schoolTrigger, player);
		Frames(1);
		Assert.All(fishes, f => Assert.True(f.GetComponent<Rigidbody2D>().velocity.x > 0));
		Assert.Equal(new[] { "Piranhas", "Piranhas" }, Sounds);
	}

	[Fact]
	public void RunnersRunAndJumpOffTheFloorOnceTheBridgeMoves()
	{
		var runner = Make<RunFromPlayer>("Runner", r => { r.direction = new Vector2(-3, 0); r.runAcceleration = 2; r.jumpVelocity = 4; });
		var bridge = Make<Rigidbody2D>("Bridge", b => { var m = b.gameObject.AddComponent<RunFromPlayerOnMove>(); m.runFromPlayer2 = runner; m.moveVelocity = 1; });
		var body = runner.GetComponent<Rigidbody2D>();
		// The runner waits while the bridge is still; once the bridge moves at 2, above
		// moveVelocity 1, it runs left along (-3, 0).
		Frames(2);
		bridge.velocity = new Vector2(2, 0);
		Frames(2);
		Assert.True(body.velocity.x < 0);
		// A contact at y 0 gives no jump; one at y -1, below the runner, sets its vertical speed
		// to jumpVelocity 4.
		Hit(runner, bridge, "OnCollisionStay2D", 0);
		Assert.Equal(0, body.velocity.y);
		Hit(runner, bridge, "OnCollisionStay2D", -1);
		Assert.Equal(4, body.velocity.y);
		Assert.Equal(new[] { "Bridge" }, Sounds);
	}

	[Fact]
	public void AppleFallsOnceItsHingeIsStrainedLongEnough()
	{
		var hinge = Make<Apple>("Apple", a => { a.fallTime = 0.25f; a.fallReactionForce = 10; }).GetComponent<HingeJoint2D>();
		hinge.reactionForce = new Vector2(0, 20);
		// 0.2 s at force 20, above fallReactionForce 10, is shorter than fallTime 0.25, and 0.5 s
		// at 5 does not fell the apple; a further 0.5 s at 20 disables the hinge, with one
		// AppleFail.
		Frames(2);
		hinge.reactionForce = new Vector2(0, 5);
		Frames(5);
		Assert.True(hinge.enabled);
		hinge.reactionForce = new Vector2(0, 20);
		Frames(5);
		Assert.False(hinge.enabled);
		Assert.Equal(new[] { "AppleFail" }, Sounds);
	}

	[Fact]
	public void BigStoneAndTheManInBlackAreFreedOnce()
	{
		var stone = Make<BigStone>("BigStone", s => s.changeX = 3).GetComponent<Rigidbody2D>();
		stone.constraints = RigidbodyConstraints2D.FreezeAll;
		Frames(2);
		Assert.Equal(RigidbodyConstraints2D.FreezeAll, stone.constraints);
		// The stone stays frozen at x 0; moved to x 4, beyond changeX 3, it loses all constraints
		// within a frame.
		stone.position = new Vector2(4, 0);
		Frames(1);
		Assert.Equal(RigidbodyConstraints2D.None, stone.constraints);

		var man = Make<Rigidbody2D>("ManInBlack", b => b.constraints = RigidbodyConstraints2D.FreezeAll);
		var coffin = Make<CoffinShock>("Coffin", c => c.manInBlack = man);
		Enter(coffin, player);
		Assert.Equal(RigidbodyConstraints2D.None, man.constraints);
		Assert.Equal(new[] { "ButtonCancel" }, Sounds);
	}

	[Fact]
	public void CameraDropsTheCandyWhenTheBridgeBreaksAndFollowsTheCannonballUntilFired()
	{
		var camera = Make<ProCamera2D>("Main Camera", c => c.gameObject.AddComponent<Camera>());
		var candy = new GameObject("Candy").transform;
		camera.AddCameraTarget(candy);
		var joint = Make<HingeJoint2D>("Bridge", j => j.gameObject.AddComponent<BreakBridge>().candyTransform = candy);
		joint.GetComponent<BreakBridge>().breakJoint = joint;
		candy.position = new Vector3(8, 0, 0);
		// The break force follows the candy: 100000 with it at x 8 and 3800 at x -4; the break
		// then removes the candy from the camera targets.
		Frames(1);
		Assert.Equal(100000, joint.breakForce);
		candy.position = new Vector3(-4, 0, 0);
		Frames(1);
		Assert.Equal(3800, joint.breakForce);
		joint.gameObject.SendMessage("OnJointBreak2D", joint);
		Object.Destroy(joint);
		Frames(2);
		Assert.Empty(camera.CameraTargets);

		var cannonBall = Make<CannonBall>("CannonBall", c => c.body = c.gameObject.AddComponent<Rigidbody2D>());
		// A new cannonball becomes the only target, and once it moves at 5 the camera returns to
		// the candy.
		Frames(2);
		Assert.Equal(new[] { cannonBall.transform }, camera.CameraTargets);
		cannonBall.body.velocity = new Vector2(5, 0);
		Frames(2);
		Assert.Equal(new[] { candy }, camera.CameraTargets);
		Assert.Equal(new[] { "Bridge", "Cannon" }, Sounds);
	}

	[Fact]
	public void BrickWallFadesOnFastLeftwardHitsAndBreaksOnTheLast()
	{
		var brick = Make<Rigidbody2D>("Brick", b => b.constraints = RigidbodyConstraints2D.FreezeAll);
		var sprite = Make<SpriteRenderer>("Wall");
		var wall = Make<BrickWall>("BrickWall", w => { w.breakVelocity = 5; w.breakVelocityPlus = 1; w.breakAlphaMinus = 0.2f; w.breakHitNumber = 3; w.sprite = sprite; w.brickBodies = new[] { brick }; });
		Frames(1);
		// Four hits leave alpha at 0.6, two steps of breakAlphaMinus 0.2 below full, so two hits
		// counted. A faster leftward -7.5 hit then frees the brick and destroys the wall a frame
		// later.
		foreach (float velocityX in new[] { -5.5f, 8, -5.5f, -6.5f })
		{
			player.velocity = new Vector2(velocityX, 0);
			Enter(wall, player);
		}

		Assert.Equal(0.6f, sprite.color.a, 4);
		player.velocity = new Vector2(-7.5f, 0);
		Enter(wall, player);
		Frames(1);
		Assert.Equal(RigidbodyConstraints2D.None, brick.constraints);
		Assert.True(wall == null);
	}

	[Fact]
	public void DestroyAreaRemovesOnlySpecialObjects()
	{
		var area = Make<DestroyArea>("DestroyArea");
		var special = Make<Rigidbody2D>("Special", b => b.gameObject.layer = LayerMask.NameToLayer("SpecialObject"));
		Frames(1);
		// Only the object on the SpecialObject layer is destroyed; the player survives the same
		// entry.
		Enter(area, special);
		Enter(area, player);
		Frames(1);
		Assert.True(special == null);
		Assert.False(player == null);
	}

	[Fact]
	public void FansPinballAndHookContactsActOnTheirBodies()
	{
		var hookBody = MakeHookAndInput().hook.GetComponent<Rigidbody2D>();
		var fans = Make<Fans>("Fans", f => f.jumpVelocity = 7);
		var ball = Make<PinBall>("PinBall", b => { b.impulse = 4; b.transform.position = new Vector3(0, -3, 0); });
		var hinge = Make<PinLeg>("PinLeg").GetComponent<HingeJoint2D>();
		var bell = Make<PlaySoundOnHookContact>("Bell", b => b.soundName = "Bell");
		Frames(1);
		player.velocity = new Vector2(1, 0);
		// Both fan hits sound; the player ends at (1, 11), keeping its x of 1, with y matching the
		// fans' jumpVelocity 7 plus the ball's impulse 4 on the default unit mass.
		Hit(fans, hookBody);
		Hit(fans, player);
		Hit(ball, player);
		Assert.Equal(new Vector2(1, 11), player.velocity);
		// The pin leg's motor runs only while the player touches it, and of the two bell contacts
		// only one rings.
		Hit(hinge, player);
		Assert.True(hinge.useMotor);
		Hit(hinge, player, "OnCollisionExit2D");
		Assert.False(hinge.useMotor);
		Hit(bell, player);
		Hit(bell, hookBody);
		Assert.Equal(new[] { "Fans", "Fans", "PinballBall", "PinballTap", "Bell" }, Sounds);
	}

	[Fact]
	public void MirageFadesOutOnceAndTheOasisAndCandyFadeIn()
	{
		var oasis = Make<SpriteRenderer>("Oasis");
		oasis.gameObject.SetActive(false);
		var candy = Make<SpriteRenderer>("Candy");
		var mirage = Make<Mirage>("Mirage", m => { m.gameObject.AddComponent<SpriteRenderer>(); m.animationTime = 0.5f; m.oasisSprite = oasis; m.candySprite = candy; m.candyPosition = new Vector2(3, 2); });
		Frames(1);
		// The first entry shows the oasis and places the candy at candyPosition. After 0.6 s, past
		// animationTime 0.5, the candy is opaque white and the mirage transparent, and the second
		// entry replays nothing.
		Enter(mirage, player);
		Assert.True(oasis.gameObject.activeSelf);
		Assert.Equal(new Vector3(3, 2, 0), candy.transform.position);
		Frames(6);
		Enter(mirage, player);
		Assert.Equal(Color.white, candy.color);
		Assert.Equal(0, mirage.GetComponent<SpriteRenderer>().color.a);
		Assert.Equal(new[] { "LevelsSlide" }, Sounds);
	}

	[Fact]
	public void TutorialsShowTheFingerOnTheFirstLevelAndHideItOnce()
	{
		var input = MakeHookAndInput().input;
		var canvas = Make<Canvas>("GameTitle");
		var ball = new GameObject("Ball").transform;
		ball.position = new Vector3(-5, 0, 0);
		Tutorial1 MakeTutorial() => Make<Tutorial1>("Tutorial1", t => { t.gameTitleCanvas = canvas; t.playerInput = input; t.playerTransform = player.transform; });
		// Only the first tutorial is told to show its finger; the second watches the ball, and
		// within 0.3 s of both moving one element is shown and two are hidden.
		MakeTutorial().ShowFingerIcon();
		Make<Tutorial2>("Tutorial2", t => t.ballTransform = ball);
		Frames(1);
		Assert.Same(Camera.main, canvas.worldCamera);
		player.position = new Vector2(0, 2);
		ball.position = Vector3.zero;
		Frames(3);
		Assert.Single(UIManager.shown);
		Assert.Equal(2, UIManager.hidden.Count);

		// With open level index 2, a new first-level tutorial turns its own object off.
		PrefsManager.SaveOpenLevelIndex(2);
		var laterTutorial = MakeTutorial();
		Frames(1);
		Assert.False(laterTutorial.gameObject.activeSelf);
	}

	[Fact]
	public void SnowStopsOnlyWhenStartedBySnowManager()
	{
		var snow = Make<ParticleSystem>("Snow", p => p.gameObject.AddComponent<SnowManager>().snowParticles = p);
		snow.Play();
		// StopSnowing leaves alone snow that SnowManager did not start, but stops snow it started.
		SnowManager.StopSnowing();
		Assert.True(snow.isPlaying);
		snow.Stop();
		SnowManager.StartSnowing();
		Assert.True(snow.isPlaying);
		SnowManager.StopSnowing();
		Assert.False(snow.isPlaying);
	}

	[Fact]
	public void RemoteSettingsReplaceTheDefaultsClamped()
	{
		RemoteSettings.values["InterstitialDelay"] = 5000;
		RemoteSettings.values["AdLevelIndex"] = 1;
		RemoteSettings.ForceUpdate();
		// 5000 reads back as 600 and 1 as 3, while the part setting left unset keeps 4.
		Assert.Equal(600, RemoteManager.InterstitialDelay);
		Assert.Equal(3, RemoteManager.AdLevelIndex);
		Assert.Equal(4, RemoteManager.ChartboostPart);
	}
}

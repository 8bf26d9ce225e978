using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

// The engine player's build list, and each scene's objects made in code as its scene file would
// make them. Art and sounds are blank placeholders named for their use.
public static class Scenes
{
	/// <summary>The objects the scenes made, by name, as the editor shows them; the last of a name wins.</summary>
	public static Dictionary<string, GameObject> objects = new Dictionary<string, GameObject>();

	/// <summary>
	/// Gives null when no object of that name was made or when the stored one tests false, as a
	/// destroyed one does. Because a later object of the same name replaces the entry, an earlier
	/// one can't be found here.
	/// </summary>
	public static GameObject Find (string name) => objects.TryGetValue(name, out var go) && go ? go : null;

	/// <summary>
	/// Scene indices follow the order of these calls: StartMenu 0, LevelMenu 1, Achievements 2,
	/// Options 3, Level1 to Level28 at 4 to 31, GameOver 32, Credits 33 and HowtoPlay 34.
	/// LevelSelection.lz in LevelMenu depends on this order.
	/// </summary>
	public static void Register ()
	{
		Engine.AddScene("StartMenu", StartMenu);
		Engine.AddScene("LevelMenu", LevelMenu);
		Engine.AddScene("Achievements", AchievementsScreen);
		Engine.AddScene("Options", Options);
		for (int n = 1; n <= 28; n++)
		{
			// A C# for loop has one variable shared by every pass. Capturing n directly would give
			// every level delegate the value left after the loop ends, 29, so Level1 would build
			// Course(29).
			int level = n;
			Engine.AddScene("Level" + n, () => Course(level));
		}
		Engine.AddScene("GameOver", () => Obj("GameOver").AddComponent<GameOverScript>());
		Engine.AddScene("Credits", () => Ui("Credits", "Credits"));
		Engine.AddScene("HowtoPlay", () => Ui("HowtoPlay", "Swipe to cut what stands in the way"));
	}

	/// <summary>
	/// The tag is set and the object registered before anything else is added. Inactive objects are
	/// still made and registered, so scripts can switch them on later.
	/// </summary>
	static GameObject Obj (string name, bool active = true, string tag = "Untagged", float x = 0, float y = 0, float z = 0)
	{
		var go = new GameObject(name) { tag = tag };
		go.transform.position = new Vector3(x, y, z);
		go.SetActive(active);
		objects[name] = go;
		return go;
	}

	static GameObject Ui (string name, string text = "", bool active = true)
	{
		var go = Obj(name, active);
		go.AddComponent<Text>().text = text;
		return go;
	}

	/// <summary>
	/// Every scene that needs a loading screen makes its own inactive "Loading" text.
	/// Find("Loading") therefore gives the one from the scene built last.
	/// </summary>
	static GameObject Loading () => Ui("Loading", "Loading...", false);

	static AudioClip Clip (string name) => new AudioClip { name = name };

	static AudioSource Sound (GameObject go, string clip)
	{
		// An existing AudioSource is reused. A second call on the same object replaces its clip
		// and does not add a second source.
		var source = go.GetComponent<AudioSource>() ?? go.AddComponent<AudioSource>();
		source.clip = Clip(clip);
		return source;
	}

	static Slider UiSlider (string name, string tag = "Untagged") => Obj(name, tag: tag).AddComponent<Slider>();

	/// <summary>
	/// "Ads" carries testGPGMenu, whose Awake calls DontDestroyOnLoad, so that object outlives
	/// later loads. The same hidden loading text is given to both firstScene and the drawn menu.
	/// </summary>
	static void StartMenu ()
	{
		Obj("Ads", tag: "interstitial").AddComponent<testGPGMenu>();
		var loading = Loading();
		var buttons = Obj("Buttons");
		Sound(buttons, "click");
		buttons.AddComponent<firstScene>().loadingG = loading;
		var drawn = Obj("DrawnMenu").AddComponent<StartMenuGUI>();
		drawn.gSkin = new GUISkin { name = "menu skin" };
		drawn.backDrop = new Texture2D { name = "backdrop" };
		drawn.loadingG = loading;
	}

	/// <summary>
	/// There are 140 star slots, one for each of 5 stars in 28 levels. They match starNumber = 5 *
	/// (n - 1) + k in Course: level 1 fills 0 to 4, and level 28 fills 135 to 139.
	/// </summary>
	static void LevelMenu ()
	{
		var loading = Loading();
		var menu = Obj("LevelMenu").AddComponent<MenuLevelLock>();
		for (int i = 0; i < 140; i++)
		{
			menu.starUnlocked[i] = Obj("Star" + i, false);
			menu.starLocked[i] = Obj("StarLocked" + i, false);
		}
		for (int i = 0; i < 28; i++)
		{
			// Every level starts with its unlocked object hidden and its locked one shown.
			menu.levelUnlocked[i] = Obj("Level" + (i + 1), false);
			menu.levelLocked[i] = Obj("LevelLocked" + (i + 1));
			menu.BestScore[i] = Ui("BestScore" + (i + 1));
			// lz is the build-list index of level i + 1, offset by the four menu scenes that
			// Register adds first. For example, LevelButton1 gets 4, which is "Level1", the button
			// Program uses.
			var launch = Obj("LevelButton" + (i + 1)).AddComponent<LevelSelection>();
			launch.lz = i + 4;
			launch.loadingG = loading;
		}
		menu.TotalScore = Ui("TotalScore");
		menu.TotalGold = Ui("TotalGold");
		menu.foundGold = Ui("FoundGold");
		menu.purchasedCoins = Ui("PurchasedCoins");

		var pages = Obj("Pages");
		Sound(pages, "click");
		var flipper = pages.AddComponent<flipperUI>();
		// Only the first page of seven levels starts active. The other three pages and the lock
		// sections start hidden.
		flipper.levels1 = Obj("Levels1to7");
		flipper.levels2 = Obj("Levels8to14", false);
		flipper.levels3 = Obj("Levels15to21", false);
		flipper.levels4 = Obj("Levels22to28", false);
		flipper.buttonText = Ui("NextButtonText", "7 - 14");
		flipper.loadingG = loading;
		flipper.levelSection1 = Obj("LockSection1", false);
		flipper.levelSection2 = Obj("LockSection2", false);
		flipper.levelSection3 = Obj("LockSection3", false);

		Obj("Links").AddComponent<menuButtoncode>().loadingG = loading;
		// The coin shop panel starts hidden.
		Obj("Shop").AddComponent<BuyCoinsButton>().Coininterface = Obj("CoinInterface", false);
		Ui("Level1Best").AddComponent<levelScore>().levelNumber = 1;
	}

	/// <summary>
	/// Every badge starts as its grey version, with the coloured one hidden.
	/// </summary>
	static void AchievementsScreen ()
	{
		var a = Obj("Achievements").AddComponent<Achievements>();
		a.TotalScore = Ui("TotalScore");
		a.GoldCoins = Ui("GoldCoins");
		a.loadingG = Loading();
		a.greyNovice = Obj("GreyNovice");
		a.greySurvivor = Obj("GreySurvivor");
		a.greyChampion = Obj("GreyChampion");
		a.greyMaster = Obj("GreyMaster");
		a.greyLegend = Obj("GreyLegend");
		a.Novice = Obj("Novice", false);
		a.Survivor = Obj("Survivor", false);
		a.Champion = Obj("Champion", false);
		a.Master = Obj("Master", false);
		a.Legend = Obj("Legend", false);
	}

	/// <summary>
	/// The settings panel starts hidden. Three separate slider objects drive the effects, the
	/// soundtrack and the menu track.
	/// </summary>
	static void Options ()
	{
		var buttons = Obj("Options");
		Sound(buttons, "click");
		var options = buttons.AddComponent<MainMenuButton>();
		options.loadingG = Loading();
		options.Set = Obj("Settings", false);
		options.sfxSlider = UiSlider("EffectsSlider");
		Obj("SoundtrackSlider").AddComponent<MusicSlider>().musicSlider = UiSlider("SoundtrackSliderBar");
		var track = Obj("Track");
		Sound(track, "menu track");
		track.AddComponent<MusicVolume>().musicSlider = UiSlider("TrackSlider");
	}

	/// <summary>
	/// The object is built as a template: GUIText, ScoreGUI with the label text and its score, and
	/// destroy after 2 seconds. Engine.Prefab then drops it from the engine's object list, the list
	/// that Load clears, while it stays in Scenes.objects under text + "Popup".
	/// </summary>
	static GUIText Popup (string text, int counter)
	{
		var go = Obj(text + "Popup", tag: "popup");
		var label = go.AddComponent<GUIText>();
		var score = go.AddComponent<ScoreGUI>();
		score.textz = text;
		score.counter = counter;
		go.AddComponent<destroy>().destroyTime = 2;
		Engine.Prefab(go);
		return label;
	}

	/// <summary>
	/// The kinematic Rigidbody makes the piece count as moving in Physics.Simulate, so the trigger
	/// box can pair even with colliders that have no body. With its Renderer disabled,
	/// Renderer.isVisible is always false for a piece.
	/// </summary>
	static GameObject Piece (string name, float z, float y = 0, float depth = 1)
	{
		var go = Obj(name, z: z, y: y);
		var box = go.AddComponent<BoxCollider>();
		box.isTrigger = true;
		box.size = new Vector3(1, 1, depth);
		go.AddComponent<Rigidbody>().isKinematic = true;
		go.AddComponent<Renderer>().enabled = false;
		return go;
	}

	static GameObject Board (string name, float z)
	{
		var go = Piece(name, z);
		go.AddComponent<wallRuin>().boardSound = Clip("board");
		return go;
	}

	/// <summary>
	/// The box is 4 wide, height tall and 1 deep, with no Rigidbody. Physics.Simulate therefore
	/// pairs it only with colliders that have a Rigidbody or CharacterController, such as the
	/// player's.
	/// </summary>
	static GameObject Trigger (string name, float z, float x = 0, float height = 4)
	{
		var go = Obj(name, x: x, z: z);
		var box = go.AddComponent<BoxCollider>();
		box.isTrigger = true;
		box.size = new Vector3(4, height, 1);
		return go;
	}

	/// <summary>
	/// The script is added disabled. Engine.Step sends Start only to enabled scripts, so its timer
	/// does not begin until something enables it.
	/// </summary>
	static void Deactivate (GameObject go, float seconds)
	{
		var d = go.AddComponent<deactivate>();
		d.destroyTime = seconds;
		d.enabled = false;
	}

	/// <summary>One course for every level: each level script once, along the player's path (+z).</summary>
	static void Course (int n)
	{
		// One hidden Blood object serves as RawBlood and bloodPrefab for every script in the level
		// that bleeds.
		var blood = Obj("Blood", false);
		string[] floors = { "Concrete", "Wood", "Water", "Flooring", "Crawl" };
		// Each floor's box spans its z position plus or minus half its length. Concrete at 6 with
		// length 12 covers 0 to 12, then Wood 12 to 24, Water 24 to 36 and Flooring 36 to 48.
		// Crawl, at 98 with length 100, covers 48 to 148. Each floor is tagged with its own name.
		for (int k = 0; k < 5; k++)
			Obj(floors[k] + "Floor", tag: floors[k], y: -3, z: k < 4 ? 12 * k + 6 : 98).AddComponent<BoxCollider>().size = new Vector3(10, 1, k < 4 ? 12 : 100);
		Sound(Obj("Music", tag: "Music"), "music loop").gameObject.AddComponent<volumeSound>();
		Obj("PauseButton", tag: "Pause");
		Obj("MusicSlider", tag: "MusicSlider").AddComponent<Slider>().gameObject.AddComponent<controlMusic>();

		var player = Obj("Player", tag: "Player");
		var mover = player.AddComponent<cameramover>();
		mover.speed = 3;
		mover.speedText = Ui("SpeedText");
		mover.soundtrack1 = Sound(Obj("Soundtrack1", false), "soundtrack 1").gameObject;
		mover.soundtrack2 = Sound(Obj("Soundtrack2", false), "soundtrack 2").gameObject;
		var hud = player.AddComponent<playerMenu>();
		hud.Timer = 60;
		hud.timeclip = Sound(Obj("TimeWarning", false), "time warning").gameObject;
		hud.pauseMenu = Ui("PauseMenu", "Paused", false);
		hud.coin1 = Obj("HudCoin1", false);
		hud.coin2 = Obj("HudCoin2", false);
		hud.coin3 = Obj("HudCoin3", false);
		hud.coin4 = Obj("HudCoin4", false);
		hud.coin5 = Obj("HudCoin5", false);
		hud.scoreText = Ui("ScoreText");
		hud.timeText = Ui("TimeText");
		hud.remainText = Ui("RemainText");
		hud.totalScore = Ui("TotalScoreText");
		// The ball is parked 100 units below the track, so it overlaps no piece until it is moved.
		// Its non-trigger box with a kinematic Rigidbody pairs with the trigger pieces.
		var ball = Obj("Ball", tag: "ball", y: -100);
		ball.AddComponent<BoxCollider>().size = new Vector3(0.5f, 0.5f, 0.5f);
		ball.AddComponent<Rigidbody>().isKinematic = true;
		ball.AddComponent<Renderer>();
		player.AddComponent<Sword>().ball = ball;
		player.AddComponent<Rigidbody>();
		player.AddComponent<CharacterController>();
		var steps = player.AddComponent<FootSteps>();
		steps.ConcreteSteps = new[] { Clip("concrete step") };
		steps.WoodSteps = new[] { Clip("wood step") };
		steps.WaterSteps = new[] { Clip("water step") };
		steps.CrawlSteps = new[] { Clip("crawl step") };
		steps.Flooring = new[] { Clip("floor step") };
		Sound(player, "power up");

		// The MainCamera tag with an enabled Camera makes this the object that Camera.main
		// returns.
		var cam = Obj("Camera", tag: "MainCamera");
		cam.AddComponent<Camera>();
		cam.AddComponent<cameraStuff>();
		cam.AddComponent<FollowTransform>().targetTransform = player.transform;
		// The screen is a thin box 40 by 40, centred 3 units ahead along z. FollowTransform moves
		// it with the player, and it is not a trigger.
		var screen = Obj("Screen", tag: "screen");
		var screenBox = screen.AddComponent<BoxCollider>();
		screenBox.center = new Vector3(0, 0, 3);
		screenBox.size = new Vector3(40, 40, 0.1f);
		screen.AddComponent<FollowTransform>().targetTransform = player.transform;

		Trigger("Fog", 2).AddComponent<Fog>();
		Trigger("Whoosh", 3).AddComponent<playSound>().triggerSound = Clip("whoosh");
		Trigger("TutorHint", 4).AddComponent<tutorNon>().Swipe = Obj("SwipeHintShort", false);
		var tutorial = Trigger("Tutor", 5).AddComponent<tutor>();
		tutorial.Swipe = Obj("SwipeHint", false);
		tutorial.camerSpeed = 2;
		tutorial.speedcrate = 3;
		tutorial.player = player;
		tutorial.expSound = Clip("tutor");
		// The tutorial's deactivate timer is 1 second and starts only when the script is enabled.
		Deactivate(tutorial.gameObject, 1);
		// The board at z 8 is both the tutorial's first cut object and the top piece's
		// boardBottom, so the two scripts point to the same board.
		tutorial.objectCut = Board("Board", 8);
		var top = Piece("BoardTop", 9).AddComponent<wallRuinTop>();
		top.boardSound = Clip("board top");
		top.boardBottom = tutorial.objectCut;
		// Cutting the top board uses the "BoardPopup" template, which carries a score of 5.
		top.GUIScore = Popup("Board", 5);
		tutorial.objectCut2 = top.gameObject;
		var headless = Obj("Headless", y: 1, z: 10);
		headless.AddComponent<Renderer>();
		headless.AddComponent<headlessForSecond>();
		Piece("Vanish", 11).AddComponent<deactivateontouch>();
		var bomb = Piece("Bomb", 13).AddComponent<Explosion>();
		bomb.boardSound = Clip("bomb board");
		bomb.expSound = Clip("explosion");
		bomb.Exp = Obj("ExplosionFx", false);
		bomb.ExpPlayer = Obj("ExplosionFlash", false);
		var lever = Piece("Lever", 15).AddComponent<leverTrigger>();
		lever.hitSound = Clip("lever");
		lever.someDoor = Obj("Door", y: 3, z: 15);
		lever.someDoor.AddComponent<Rigidbody>().isKinematic = true;
		// The spin popup is built by hand because it uses ScoreGUISpin, not ScoreGUI, and carries
		// a sound. Its score is 95.
		var spin = Obj("SpinPopup", tag: "popup");
		spin.AddComponent<GUIText>();
		var spinScore = spin.AddComponent<ScoreGUISpin>();
		spinScore.expSound = Clip("spin");
		spinScore.counter = 95;
		spin.AddComponent<destroy>().destroyTime = 2;
		Engine.Prefab(spin);
		lever.someDoor.AddComponent<superScore>().GUIScore = spin.GetComponent<GUIText>();
		var four = Obj("FourThingsScore", y: 5, z: 17).AddComponent<p>();
		four.fourThings = Board("FourThings", 17);

		// All five stars share one StarPopup. Each star's four signal fields point to the board at
		// the star's own z.
		float[] starAt = { 19, 21, 32, 34, 43 };
		var starPopup = Popup("Star", 273);
		for (int k = 0; k < 5; k++)
		{
			var board = Board("StarBoard" + k, starAt[k]);
			var star = Obj("Star" + k, tag: "coin", y: 2, z: starAt[k]).AddComponent<starPick>();
			star.clip = Clip("star");
			// starNumber = 5 * (n - 1) + k gives each star its own slot. For level 3 and k = 2 it
			// is 5 * 2 + 2 = 12.
			star.starNumber = 5 * (n - 1) + k;
			star.GUIScore = starPopup;
			star.signal = star.signal2 = star.signal3 = star.signal4 = board;
			// Only the first star gets the StarsCollector trigger and the rising coin. The coin is
			// tied to the same board and rises 3 units.
			if (k == 0)
			{
				Trigger("StarsCollector", starAt[k]).AddComponent<StarsCollector>();
				var rise = Obj("RisingCoin", y: 1, z: starAt[k]).AddComponent<coinEffect>();
				rise.signal = rise.signal2 = rise.signal3 = rise.signal4 = board;
				rise.height = 3;
			}
		}

		// The hinder trigger sits at 24, 2 units before its board at 26. The trigger is disabled
		// for a 1-second deactivate timer.
		var hinderer = Trigger("Hinder", 24).AddComponent<hinder>();
		hinderer.ay = Board("HinderBoard", 26);
		hinderer.player = player;
		hinderer.addSpeed = 4;
		Deactivate(hinderer.gameObject, 1);
		var turn = Obj("Turn", y: 6, z: 28).AddComponent<cuttoTurn>();
		turn.hinder = Board("TurnBoard", 28);
		turn.player = player;
		turn.addSpeed = 3;
		turn.xRo = turn.y = 0;
		Deactivate(turn.gameObject, 0.5f);
		var boost = Obj("Boost", y: 6, z: 30).AddComponent<getSpeed>();
		boost.signal = boost.signal2 = boost.signal3 = boost.signal4 = Board("SpeedBoard", 30);
		boost.player = player;
		boost.expSound = Clip("speed up");
		boost.addSpeed = 3;
		Deactivate(boost.gameObject, 1);
		var energy = Trigger("Energy", 36).AddComponent<energyPick>();
		energy.pickupSound = Clip("energy");
		energy.player = player.transform;
		energy.torch = Obj("Torch", false);

		// The gate's box is widened to 2 deep, spanning z 39.5 to 41.5. Its door has a
		// non-kinematic Rigidbody, so it moves by whatever velocity scripts give it.
		var gate = Trigger("Gate", 40.5f).AddComponent<ThingTrigger>();
		gate.GetComponent<BoxCollider>().size = new Vector3(4, 4, 2);
		gate.expSound = Clip("gate");
		gate.Door = Obj("GateDoor", y: 5, z: 40);
		gate.Door.AddComponent<Rigidbody>();
		var enemy = Obj("Enemy", tag: "Enemy", z: 41);
		enemy.AddComponent<BoxCollider>().isTrigger = true;
		enemy.AddComponent<Rigidbody>().isKinematic = true;
		enemy.AddComponent<CharacterController>();
		Sound(enemy, "kill");
		enemy.AddComponent<Animation>();
		var body = Obj("EnemyBody", y: 5, z: 41).AddComponent<Renderer>();
		body.materials = new[] { new Material(), new Material(), new Material(), new Material() };
		var near = enemy.AddComponent<nearZ>();
		near.other = player.transform;
		near.range = 8;
		near.sound = Clip("growl");
		var death = enemy.AddComponent<Damage>();
		death.RawBlood = blood;
		// Each body part is 0.5 deep: head 37.75 to 38.25, core 38.35 to 38.85, left arm 38.95 to
		// 39.45 and right arm 39.55 to 40.05. That leaves 0.1 gaps, which a 0.5-deep ball can
		// still bridge.
		var head = Piece("Head", 38, depth: 0.5f).AddComponent<BodypartHead>();
		Sound(head.gameObject, "head cut");
		head.bloodPrefab = blood;
		head.GUIScore = Popup("Head", 154);
		head.body = body.gameObject;
		head.complete = enemy;
		death.head = head.gameObject;
		var core = Piece("Core", 38.6f, depth: 0.5f).AddComponent<BodypartCore>();
		Sound(core.gameObject, "core cut");
		core.bloodPrefab = blood;
		core.GUIScore = Popup("Core", 93);
		core.body = body.gameObject;
		core.complete = enemy;
		core.head = head.gameObject;
		core.mNumber = 1;
		core.clip = Clip("core");
		var left = Piece("LeftArm", 39.2f, depth: 0.5f).AddComponent<BodypartLeftArm>();
		Sound(left.gameObject, "arm cut");
		left.bloodPrefab = blood;
		left.GUIScore = Popup("Arm", 77);
		left.body = body.gameObject;
		left.mNumber = 2;
		var right = Piece("RightArm", 39.8f, depth: 0.5f).AddComponent<BodypartRightArm>();
		Sound(right.gameObject, "arm cut");
		right.bloodPrefab = blood;
		// Both arms share the "ArmPopup" template with a score of 77.
		right.GUIScore = left.GUIScore;
		right.body = body.gameObject;
		right.mNumber = 3;

		var rock = Trigger("RockFall", 45).AddComponent<RockTrigger>();
		rock.camerSpeed = 3;
		rock.player = player;
		rock.rock = Obj("Rock", y: 5, z: 45);
		rock.rock.AddComponent<Rigidbody>().isKinematic = true;
		Deactivate(rock.gameObject, 1);
		var down = Trigger("Down", 47).AddComponent<DownTrigger>();
		down.camerSpeed = 3;
		down.player = player;
		down.xRo = down.y = 0;
		Deactivate(down.gameObject, 1);
		var lift = Trigger("Elevator", 50).AddComponent<leverTriggerElevator>();
		lift.player = player;
		lift.move = 1;
		lift.someDoor = Obj("ElevatorDoor", y: 5, z: 50);
		Deactivate(lift.gameObject, 0.2f);
		var liftLever = Piece("ElevatorLever", 52).AddComponent<leverTriggerElMove>();
		liftLever.lever = lift.gameObject;
		liftLever.clip = Clip("elevator lever");
		// The elevator bottom trigger is flattened to 4 by 1 by 4 and lowered 2 units. It then
		// spans y -2.5 to -1.5 around z 49.
		var bottom = Trigger("ElevatorBottom", 49).AddComponent<leverTriggerElevatorBottom>();
		bottom.GetComponent<BoxCollider>().center = new Vector3(0, -2, 0);
		bottom.GetComponent<BoxCollider>().size = new Vector3(4, 1, 4);
		bottom.player = player;

		// The finish box is 8 tall, twice the default, and stands at z 54, just past the elevator
		// lever at 52. Every badge, flag, power and coin on it starts hidden.
		var finish = Trigger("Finish", 54, height: 8).AddComponent<LevelComplete>();
		finish.levelNumber = n;
		finish.notEnough = Obj("NotEnough", false);
		finish.loadingG = Loading();
		finish.nextL = Ui("NextLevelPanel", "Level complete", false);
		finish.AchSound = Clip("achievement");
		finish.coinCompleteSound = Clip("coins complete");
		finish.coinGetSound = Clip("coin");
		finish.Novice = Ui("NoviceBadge", "Novice", false);
		finish.Survivor = Ui("SurvivorBadge", "Survivor", false);
		finish.Champion = Ui("ChampionBadge", "Champion", false);
		finish.Master = Ui("MasterBadge", "Master", false);
		finish.Legend = Ui("LegendBadge", "Legend", false);
		finish.goodF = Ui("GoodFlag", "Good", false);
		finish.veryGoodF = Ui("VeryGoodFlag", "Very good", false);
		finish.greatF = Ui("GreatFlag", "Great", false);
		finish.brilliantF = Ui("BrilliantFlag", "Brilliant", false);
		finish.exceptionalF = Ui("ExceptionalFlag", "Exceptional", false);
		finish.blueF = Obj("BluePower", false);
		finish.yellowF = Obj("YellowPower", false);
		finish.orangeF = Obj("OrangePower", false);
		finish.redF = Obj("RedPower", false);
		finish.ball = ball;
		finish.coin1 = Obj("FinishCoin1", false);
		finish.coin2 = Obj("FinishCoin2", false);
		finish.coin3 = Obj("FinishCoin3", false);
		finish.coin4 = Obj("FinishCoin4", false);
		finish.coin5 = Obj("FinishCoin5", false);
		finish.playerz = player;
		finish.PowerUp = Ui("PowerUp", "Power up!", false);
		finish.addScoretoGPS = Obj("NewBest", false);

		// The spikes sit at x 6, so their box spans x 4 to 8. The player's default 1-wide box at x
		// 0 meets them only after moving sideways.
		var hazard = Trigger("Spikes", 20, x: 6).AddComponent<DeathEffect>();
		hazard.RawBlood = blood;
		// Off the path, where no cut piece flying at any power-up force can ever reach it: any collider loads the next level.
		var next = Obj("NextLevelGate", x: 26, y: 2, z: 19);
		next.AddComponent<BoxCollider>().isTrigger = true;
		next.AddComponent<LevelTrigger>().number = n + 1;
	}
}

using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests : Job
{
	GameObject player;
	/// <summary>
	/// Read afresh on every use, so it follows the player found by the latest Level call; it is
	/// null once the finish removes the component.
	/// </summary>
	cameramover mover => player.GetComponent<cameramover>();

	/// <summary>Level n, with the player placed at z along the path.</summary>
	void Level (int n = 1, float z = 0, float x = 0)
	{
		// Level n lives at scene index n + 3, so level 1 is scene 4, the index that RetryButton
		// and ReplayButton reload, and NextLevel goes to 5.
		Load(n + 3);
		player = Find("Player");
		player.transform.position = new Vector3(x, 0, z);
		Engine.Step();
	}

	/// <summary>
	/// Presses at the screen centre and leaves the button down until Engine.MouseUp; the cutting
	/// checks below rely on it staying down.
	/// </summary>
	static void Hold () => Engine.MouseDown(Screen.width / 2, Screen.height / 2);

	void RunTo (float z)
	{
		// Stops at the target z or after 3000 steps. A trigger that halts the player then ends the
		// loop instead of hanging the test.
		for (int i = 0; i < 3000 && player.transform.position.z < z; i++) Engine.Step();
	}

	/// <summary>
	/// A piece counts as cut once its body is no longer kinematic and its collider is solid rather
	/// than a trigger.
	/// </summary>
	static bool Loose (string piece) => !Find<Rigidbody>(piece).isKinematic && !Find<Collider>(piece).isTrigger;

	[Fact]
	public void PlayerRunsWithMusicCameraFogAndFootsteps ()
	{
		Level();
		Assert.Equal(0.07f, RenderSettings.fogDensity);
		// At 3 units a second, 1.2 seconds puts the player near z 3.6, inside the asserted 3.5 to
		// 3.7. By then fog has risen from 0.07 to 0.3.
		Engine.Run(1.2f);
		Assert.InRange(player.transform.position.z, 3.5f, 3.7f);
		Assert.Equal("Speed : 3X", Text("SpeedText"));
		Assert.NotEqual(Shown("Soundtrack1"), Shown("Soundtrack2"));
		Assert.Equal(player.transform.position, Find("Camera").transform.position);
		Assert.Equal(50, Camera.main.fieldOfView);
		Assert.Equal(0.3f, RenderSettings.fogDensity);
		Assert.True(Heard("Play concrete step 0.5") && Heard("Play whoosh 1"));
		// With forward speed 0 and up at -1, one second sinks the player about 2 units.
		mover.speed = 0;
		mover.up = -1;
		Engine.Run(1);
		Assert.InRange(player.transform.position.y, -2.1f, -1.9f);
		mover.up = 0;
		Engine.Run(0.2f);
		// Counted after a 0.2 second settle, the concrete steps must not grow during a second
		// spent standing still.
		int steps = Engine.Log.FindAll(l => l == "Play concrete step 0.5").Count;
		Engine.Run(1);
		Assert.Equal(steps, Engine.Log.FindAll(l => l == "Play concrete step 0.5").Count);
		mover.speed = 3;
		// At z 13 the footsteps switch to the wood sound.
		player.transform.position = new Vector3(0, 0, 13);
		Engine.Run(1);
		Assert.True(Heard("Play wood step 0.5"));
	}

	[Fact]
	public void OneInThreeRunsStartsTheFirstTrackAt56Seconds ()
	{
		// Reloads until the first track starts at 56 seconds, at most 60 times. At one chance in
		// three, missing all 60 has odds of (2/3)^60, about 3 in 100 billion.
		for (int i = 0; i < 60 && Find<AudioSource>("Soundtrack1").time != 56; i++) Level();
		Assert.True(Shown("Soundtrack1") && !Shown("Soundtrack2"));
	}

	[Fact]
	public void SwipeCutsBoardsLeversAndExplosives ()
	{
		Level();
		Hold();
		// Holding the button through z 13 cuts the board, its top and the lever, frees the door
		// and sets off the explosive for 5 + 95 points.
		RunTo(13);
		Engine.Step();
		Assert.True(Loose("Board") && Loose("BoardTop") && Loose("Lever"));
		Assert.True(Heard("Play board 1") && Heard("Play board top 1") && Heard("Play lever 1"));
		Assert.False(Find<Rigidbody>("Door").isKinematic);
		Assert.False(Shown("Vanish"));
		Assert.True(Shown("ExplosionFx") && Shown("ExplosionFlash") && Heard("Play bomb board 1") && Heard("Play explosion 1"));
		Assert.Equal(0.7f, Find<AudioSource>("Music").volume, 3);
		Assert.Equal(5 + 95, playerMenu.myScore);
		var board = Find("Board").transform.position;
		Engine.Run(1);
		var moved = Find("Board").transform.position - board;
		// In the next second the cut board may move at most about 3 units on each axis, and the
		// music stays at 0.7.
		Assert.True(System.Math.Abs(moved.x) <= 3.01f && System.Math.Abs(moved.y) <= 3.01f && System.Math.Abs(moved.z) <= 3.01f);
		Assert.Equal(0.7f, Find<AudioSource>("Music").volume, 3);
	}

	[Fact]
	public void NothingBreaksWithoutTheButtonHeld ()
	{
		Level();
		// Without Hold, running past the same pieces to z 16 leaves them fixed and scores nothing.
		// Vanish shows instead of the explosion.
		RunTo(16);
		Assert.False(Loose("Board") || Loose("BoardTop") || Loose("Lever"));
		Assert.True(Shown("Vanish") && !Shown("ExplosionFx"));
		Assert.Equal(0, playerMenu.myScore);
	}

	[Fact]
	public void EnemyIsCutApartAndEachPartPaysOnce ()
	{
		Level(z: 34);
		// Energy is switched off first because reaching it at z 35.2 adds 40 points, as the pickup
		// test shows, which would spoil the enemy's total.
		Find("Energy").SetActive(false);
		Engine.Run(0.2f);
		Assert.Contains("Play growl 1.2", Engine.Log);
		Hold();
		RunTo(38);
		// The five amounts sum to 471. The same total is asserted again after each part is thrown
		// back onto the Ball, so re-entry pays nothing.
		Assert.Equal(154 + 93 + 70 + 77 + 77, playerMenu.myScore);
		foreach (var part in new[] { "Head", "Core", "LeftArm", "RightArm" })
			Assert.True(Loose(part) && Find<Renderer>(part).enabled);
		// All four body materials must read a _Cutoff of 0.7 after the cut.
		for (int m = 0; m < 4; m++) Assert.Equal(0.7f, Find<Renderer>("EnemyBody").materials[m].GetFloat("_Cutoff"));
		Assert.True(Shown("Blood") && Heard("Play head cut 1") && Heard("Play core 1"));
		Assert.Null(Find("Enemy").GetComponent<CharacterController>());
		Assert.Null(Find("Enemy").GetComponent<nearZ>());
		Assert.Equal(4, GameObject.FindGameObjectsWithTag("popup").Length);
		foreach (var part in new[] { "Head", "Core", "LeftArm", "RightArm" })
		{
			Find<Collider>(part).isTrigger = true;
			Find(part).transform.position = Find("Ball").transform.position;
			Engine.Step();
		}
		Assert.Equal(154 + 93 + 70 + 77 + 77, playerMenu.myScore);
		Assert.False(Find("Enemy").GetComponent<Damage>().head.GetComponent<Collider>().isTrigger);
	}

	[Fact]
	public void PickupsAndScorePiecesPayOnce ()
	{
		// Cutting from z 14 to z 17 earns one star, recorded in both myStars and tempStar[0], plus
		// 30 + 273 = 303 points.
		Level(z: 14);
		Hold();
		RunTo(17);
		Assert.Equal((1, 1), (playerMenu.myStars, LevelComplete.tempStar[0]));
		Assert.True(Shown("HudCoin1") && !Shown("HudCoin2") && !Shown("Star0") && Heard("Play star 1"));
		Assert.False(Shown("FourThingsScore"));
		Assert.Equal(30 + 273, playerMenu.myScore);
		var coin = Find("RisingCoin");
		Assert.True(coin.transform.position.y > 1);
		Engine.MouseUp();
		mover.speed = 0;
		// With the mouse up and the player stopped, the rising coin must be hidden within two
		// seconds.
		Engine.Run(2);
		Assert.False(coin.activeSelf);
		// StarsLevel1 is still 0 here and reads 1 only once the player has run on to z 20.
		Assert.Equal(0, PlayerPrefs.GetInt("StarsLevel1"));
		mover.speed = 3;
		RunTo(20);
		Assert.Equal(1, PlayerPrefs.GetInt("StarsLevel1"));
		// Jumping to z 35.2 collects the energy: 40 more points for 343, and its object goes.
		player.transform.position = new Vector3(0, 0, 35.2f);
		Engine.Step();
		Assert.Equal(30 + 273 + 40, playerMenu.myScore);
		Assert.True(Shown("Torch") && !Find("Energy") && Heard("Play energy 1"));
	}

	[Fact]
	public void SpinningDoorGivesItsScoreOnceAndGoes ()
	{
		Level(z: 11);
		Hold();
		// Stopping right after the swing at z 11.6 separates the cut from its payout. The next
		// step pays nothing, 0.6 seconds later it pays 95, and 2.1 seconds after that it is still
		// 95 with the door gone.
		RunTo(11.6f);
		Engine.MouseUp();
		mover.speed = 0;
		Engine.Step();
		Assert.Equal(0, playerMenu.myScore);
		Engine.Run(0.6f);
		Assert.Equal(95, playerMenu.myScore);
		Assert.True(Find("Door"));
		Engine.Run(2.1f);
		Assert.Equal(95, playerMenu.myScore);
		Assert.False(Find("Door"));
	}

	[Fact]
	public void CourseTriggersStopTurnAndSpeedThePlayer ()
	{
		Level(z: 20);
		// A trigger near z 23 stops the player until the button is pressed, which sets speed 4. By
		// z 31 another trigger has set it back to 3 with the speed-up sound.
		RunTo(22.9f);
		Engine.Run(1);
		Assert.Equal(0, mover.speed);
		Hold();
		Engine.Run(0.2f);
		Assert.Equal(4, mover.speed);
		Engine.Run(1.5f);
		Assert.False(Shown("Hinder"));
		RunTo(31);
		Assert.Equal(3, mover.speed);
		Assert.True(Heard("Play speed up 1") && Loose("TurnBoard") && !Shown("Turn"));
		Engine.MouseUp();
		// The elevator near z 49 also stops the player. A press restarts at speed 3 with up 0,
		// lowers the player below -0.9 and moves the elevator door below z 50.
		player.transform.position = new Vector3(0, 0, 48);
		RunTo(49);
		Engine.Run(0.5f);
		Assert.Equal(0, mover.speed);
		Hold();
		Engine.Run(1);
		Assert.Equal((3, 0), ((int)mover.speed, mover.up));
		Assert.True(player.transform.position.y < -0.9f && Find("ElevatorDoor").transform.position.z < 50);
		// Two steps at (26, 2, 19) are enough for the exit to load Level2.
		player.transform.position = new Vector3(26, 2, 19);
		Engine.Step();
		Engine.Step();
		Assert.Equal("Level2", Application.loadedLevelName);
	}

	[Fact]
	public void GateRockAndSlopeTriggersActOnThePlayersEntry ()
	{
		Level();
		Engine.Run(1.2f);
		Assert.False(Shown("Headless"));
		// Each trigger is reached by placing the player just past it, at 39.1, 44.1 and 46.1.
		// Speed is forced to 1 before the rock and the slope, so their reset to 3 shows.
		player.transform.position = new Vector3(0, 0, 39.1f);
		Engine.Step();
		Assert.True(Heard("Play gate 1") && Find("GateDoor").transform.position.y > 5);
		player.transform.position = new Vector3(0, 0, 44.1f);
		mover.speed = 1;
		Engine.Step();
		Assert.Equal(3, mover.speed);
		float rock = Find("Rock").transform.position.z;
		Engine.Run(0.5f);
		Assert.True(Find("Rock").transform.position.z > rock);
		player.transform.position = new Vector3(0, 0, 46.1f);
		mover.speed = 1;
		Engine.Step();
		Assert.Equal(3, mover.speed);
		Engine.Run(1.2f);
		Assert.False(Shown("RockFall") || Shown("Down"));
	}

	[Fact]
	public void TutorShowsTheSwipeHintUntilItsObjectIsCut ()
	{
		Level();
		// Reaching z 4.6 shows the swipe hints and slows the player to 2. Cutting by z 6 hides the
		// hint and restores speed 3, and two seconds later the tutor is gone.
		RunTo(4.6f);
		Engine.Step();
		Assert.True(Shown("SwipeHint") && Shown("SwipeHintShort") && Heard("Play tutor 1"));
		Assert.Equal(2, mover.speed);
		Hold();
		RunTo(6);
		Assert.Equal(3, mover.speed);
		Assert.False(Shown("SwipeHint"));
		Engine.Run(2);
		Assert.False(Shown("Tutor") || Shown("SwipeHintShort"));
	}

	[Fact]
	public void HudCountsDownPausesAndBanksTheTimeBonus ()
	{
		Level();
		// The timer reads 59 after one second. Setting it to 10.9 turns the time text red and
		// shows the warning.
		Engine.Run(1);
		Assert.Equal(("LLevel1  Score : 0", "Time : 59"), (Text("ScoreText"), Text("TimeText")));
		var hud = player.GetComponent<playerMenu>();
		hud.Timer = 10.9f;
		Engine.Step();
		Assert.True(Find<Text>("TimeText").color.Equals(Color.red) && Shown("TimeWarning"));
		// A pause must freeze time, show the menu and its slider, and disable the Sword.
		bool Paused () => Time.timeScale == 0 && Shown("PauseMenu") && Shown("MusicSlider") && !player.GetComponent<Sword>().enabled;
		Engine.KeyDown(KeyCode.Escape);
		Engine.Step();
		Assert.True(Paused());
		// Escape with a press held in the same step resumes: timeScale is 1 again, both panels
		// hide, and the Ball stays above -10.
		Engine.KeyDown(KeyCode.Escape);
		Hold();
		Engine.Step();
		Engine.MouseUp();
		Assert.True(Time.timeScale == 1 && !Shown("PauseMenu") && !Shown("MusicSlider"));
		Assert.True(Find("Ball").transform.position.y > -10);
		Engine.KeyDown(KeyCode.Escape);
		Engine.Step();
		hud.ContinueButton();
		Assert.True(Time.timeScale == 1 && player.GetComponent<Sword>().enabled && !Shown("MusicSlider"));
		Engine.KeyDown(KeyCode.Escape);
		Engine.Step();
		Assert.True(Paused());
		hud.ContinueButton();
		// With score 100 and IncreaseTime cleared, the remaining 10 seconds are banked at 70 each,
		// 700, for a total of 800.
		playerMenu.myScore = 100;
		hud.IncreaseTime = false;
		Engine.Step();
		Assert.Equal("Time BONUS Points : 10 sec X 70 = 700 points", Text("RemainText"));
		Assert.Equal("Your Total Score : 800 points", Text("TotalScoreText"));
		hud.RetryButton();
		Engine.Step();
		Assert.Equal(4, Application.loadedLevel);
	}

	[Fact]
	public void PausedMenuButtonsReplayOrLeave ()
	{
		Level();
		var hud = player.GetComponent<playerMenu>();
		hud.MainMenuButton();
		hud.onPause();
		Assert.Equal(0, Time.timeScale);
		// Leaving or replaying from the pause menu must restore timeScale to 1; at 0 the next
		// scene would stay frozen.
		hud.MainMenuButton();
		Engine.Step();
		Assert.Equal(("LevelMenu", 1f), (Application.loadedLevelName, Time.timeScale));
		Level();
		player.GetComponent<playerMenu>().onPause();
		player.GetComponent<playerMenu>().ReplayButton();
		Engine.Step();
		Assert.Equal((4, 1f), (Application.loadedLevel, Time.timeScale));
	}

	[Fact]
	public void IntactEnemyKillsThePlayer ()
	{
		// Meeting the intact enemy in level 2 at z 40.1 removes the Sword, stops the player and
		// counts one interstitial. Blood shows after about 1.1 seconds, and a second later
		// GameOver loads with Level2 saved in levelVar for the retry.
		Level(2, 40.1f);
		Engine.Step();
		Assert.Null(player.GetComponent<Sword>());
		Assert.Equal(0, mover.speed);
		Assert.Equal(0.8f, Find<AudioSource>("Music").volume, 3);
		Assert.True(Heard("Play kill 1") && Heard("Animation Kill") && !Shown("Blood"));
		Assert.Equal(1, Ads);
		Engine.Run(1.1f);
		Assert.True(Shown("Blood"));
		Engine.Run(1);
		Assert.Equal(("GameOver", "Level2"), (Application.loadedLevelName, PlayerPrefs.GetString("levelVar")));
	}

	[Fact]
	public void HazardPushesThePlayerOnceAndEndsTheRun ()
	{
		// At x 6, z 20 in level 2 the hazard pushes the player once, 0.75 to 0.8 along z in a
		// single step, and the run then ends as with the enemy.
		Level(2, 20, 6);
		Engine.Step();
		float z = player.transform.position.z;
		Engine.Step();
		Assert.InRange(player.transform.position.z - z, 0.75f, 0.8f);
		Engine.Run(1);
		Assert.True(Shown("Blood"));
		Assert.Equal(1, Ads);
		Engine.Run(1);
		Assert.Equal(("GameOver", "Level2"), (Application.loadedLevelName, PlayerPrefs.GetString("levelVar")));
	}

	[Fact]
	public void DeathsInTheFirstLevelShowNoInterstitial ()
	{
		// The same two deaths in level 1 still reach GameOver, but the ad count stays 0.
		Level(1, 40.1f);
		Engine.Run(2.2f);
		Assert.Equal("GameOver", Application.loadedLevelName);
		Level(1, 20, 6);
		Engine.Run(2.2f);
		Assert.Equal(("GameOver", 0), (Application.loadedLevelName, Ads));
	}

	[Fact]
	public void FinishSavesTheRunAndShowsItsRewards ()
	{
		Level();
		Hold();
		RunTo(49);
		Engine.MouseUp();
		// Four seconds after reaching z 49 with the button held, the finish has removed the
		// cameramover, lowered the music to 0.5, and saved all five stars and the score.
		Engine.Run(4);
		Assert.True(Shown("NextLevelPanel") && !Find("PauseButton").activeSelf && Shown("NoviceBadge"));
		Assert.Null(player.GetComponent<cameramover>());
		Assert.Equal(0.5f, Find<AudioSource>("Music").volume, 3);
		Assert.True(Heard("Play coins complete 1") && Heard("Play achievement 1"));
		for (int k = 0; k < 5; k++) Assert.Equal(1, PlayerPrefs.GetInt("star" + k));
		for (int k = 1; k <= 5; k++) Assert.True(Shown("FinishCoin" + k));
		Assert.Equal((1, 1), (PlayerPrefs.GetInt("NoviceShown"), PlayerPrefs.GetInt("SavedLevel1")));
		// With no other level scored, CompleteTotal equals this level's score, which is above 4000
		// and earns GoodFlag.
		Assert.Equal(playerMenu.totalS, PlayerPrefs.GetInt("level1"));
		Assert.Equal(playerMenu.totalS, PlayerPrefs.GetInt("CompleteTotal"));
		Assert.True(playerMenu.totalS > 4000 && Shown("GoodFlag"));
		Find<LevelComplete>("Finish").NextLevel();
		Engine.Step();
		Assert.Equal(5, Application.loadedLevel);
	}

	/// <summary>
	/// Starts level 1 with the given stars marked and the given score. It zeroes the timer so no
	/// time bonus is added, puts the player at the finish at z 53.6 and runs two seconds.
	/// </summary>
	void Finish (int score, params int[] stars)
	{
		Level();
		foreach (var k in stars) LevelComplete.tempStar[k] = 1;
		playerMenu.myScore = score;
		player.GetComponent<playerMenu>().Timer = 0;
		player.transform.position = new Vector3(0, 0, 53.6f);
		Engine.Run(2);
	}

	[Fact]
	public void StarsAndBestScoreAreKeptWhenTheRunIsWorse ()
	{
		PlayerPrefs.SetInt("star0", 1);
		PlayerPrefs.SetInt("star1", 1);
		PlayerPrefs.SetInt("level1", 9000);
		PlayerPrefs.SetInt("level2", 500);
		// The stored best of 9000 beats 800, so it is kept, and CompleteTotal is 9000 + 500 from
		// level2. One star is fewer than the two stored, so star0 and star1 stay and star2 stays
		// 0.
		Finish(800, 2);
		Assert.Equal((1, 1, 0), (PlayerPrefs.GetInt("star0"), PlayerPrefs.GetInt("star1"), PlayerPrefs.GetInt("star2")));
		Assert.Equal((9000, 9500), (PlayerPrefs.GetInt("level1"), PlayerPrefs.GetInt("CompleteTotal")));
		Assert.False(Shown("NewBest"));
		// Three stars beat the stored two, so the set is replaced: star0 is cleared and star3 and
		// star4 are set.
		Finish(800, 2, 3, 4);
		Assert.Equal((0, 1, 1), (PlayerPrefs.GetInt("star0"), PlayerPrefs.GetInt("star3"), PlayerPrefs.GetInt("star4")));
		Assert.False(Shown("NoviceBadge"));
		Find<LevelComplete>("Finish").LevelMenu();
		Engine.Step();
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void ScoreFlagsFollowTheTotal ()
	{
		// Each flag is checked for the score and stars given. ChampionBadge shows, and
		// ChampionShown becomes 1, only after level9 holds 30000.
		Finish(1600);
		Assert.True(Shown("GoodFlag") && !Shown("VeryGoodFlag"));
		Finish(6000);
		Assert.True(Shown("VeryGoodFlag") && !Shown("GoodFlag"));
		Finish(9500, 0, 1, 2, 3);
		Assert.True(Shown("BrilliantFlag") && !Shown("ExceptionalFlag"));
		Finish(9500, 0, 1, 2, 3, 4);
		Assert.True(Shown("ExceptionalFlag"));
		Assert.True(PlayerPrefs.GetInt("ChampionShown") == 0 && !Shown("ChampionBadge"));
		PlayerPrefs.SetInt("level9", 30000);
		Finish(9500);
		Assert.True(Shown("ChampionBadge") && PlayerPrefs.GetInt("ChampionShown") == 1);
	}

	[Fact]
	public void PowerUpsRaiseTheCuttingForceByTier ()
	{
		Level();
		var ball = Find<Renderer>("Ball").material;
		// Each score just past a tier shows its flag and sets all three cutting forces: 3001 gives
		// 4, 5501 gives 5, 7301 gives 6 and 8501 gives 8. Each tier adds one more power-up sound.
		int[] scores = { 3001, 5501, 7301, 8501 }, forces = { 4, 5, 6, 8 };
		string[] flags = { "BluePower", "YellowPower", "OrangePower", "RedPower" };
		for (int i = 0; i < 4; i++)
		{
			playerMenu.myScore = scores[i];
			Engine.Step();
			Assert.True(Shown(flags[i]) && Shown("PowerUp"));
			Assert.Equal((forces[i], forces[i], forces[i]), (LevelComplete.xForce, LevelComplete.yForce, LevelComplete.zForce));
			Assert.Equal(i + 1, Engine.Log.FindAll(l => l == "Play power up 1").Count);
			Engine.Run(1.1f);
			Assert.False(Shown("PowerUp"));
		}
		Assert.Equal(new Color(0.27f, 0, 0, 1), ball.GetColor("_TintColor"));
		// Dropping the score back to 3001 leaves the force at 8, so within a run the tier only
		// rises.
		playerMenu.myScore = 3001;
		Engine.Step();
		Assert.Equal(8, LevelComplete.xForce);
	}
}

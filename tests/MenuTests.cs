/*
 * Loads menu scenes by index and calls their button handlers directly. It checks the scene that
 * loads, the objects shown, the sounds and links in the engine log, and the saved PlayerPrefs.
 * Most scene changes show only after one Engine.Step. The indices used are 0 for the start menu, 1
 * for level select, 2 for achievements, 3 for options, 32 for game over, 34 for how-to-play, and 4
 * onward for levels.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Job
{
	/// <summary>
	/// Screen.height - guiY turns a GUI y, counted down from the top, into the bottom-up screen y
	/// that MouseDown takes. Press and release both land before the step that handles them.
	/// </summary>
	static void Tap (float x, float guiY)
	{
		Engine.MouseDown(x, Screen.height - guiY);
		Engine.MouseUp();
		Engine.Step();
	}

	[Fact]
	public void StartMenuButtonsLoadOpenAndQuit ()
	{
		var menu = Find<firstScene>("Buttons");
		// Links, quit and the click sound are all checked through the log. playButton shows
		// Loading at once, and LevelMenu loads on the next step.
		menu.twitter();
		menu.Facebook();
		menu.buyGame();
		menu.quitButton();
		menu.playClickSound();
		Assert.Contains("OpenURL https://twitter.com/example_studio", Engine.Log);
		Assert.Contains("OpenURL https://www.facebook.com/example.studio", Engine.Log);
		Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=com.example.game", Engine.Log);
		Assert.True(Heard("Quit") && Heard("Play click 1"));
		menu.playButton();
		Assert.True(Shown("Loading"));
		Engine.Step();
		Assert.Equal("LevelMenu", Application.loadedLevelName);
		Load(0);
		Find<firstScene>("Buttons").OptionsButton();
		Engine.Step();
		Assert.Equal(3, Application.loadedLevel);
		Load(0);
		Find<firstScene>("Buttons").HowtoPlay();
		Engine.Step();
		Assert.Equal(34, Application.loadedLevel);
	}

	[Fact]
	public void DrawnStartMenuButtonsAreClickedWhereTheyAreDrawn ()
	{
		var drawn = Find<StartMenuGUI>("DrawnMenu");
		Assert.Same(drawn.backDrop, drawn.backgroundStyle.normal.background);
		var loading = Find("Loading");
		// The drawn buttons sit at x 380 in rows 90 apart from y 160, and each tap lands 35 into
		// its row. y 195 loads scene 1, y 285 loads Achievements and y 375 quits; x 100 hits
		// nothing.
		Tap(380, 160 + 90 + 35);
		Assert.Equal("Achievements", Application.loadedLevelName);
		Assert.True(loading.activeSelf);
		Load(0);
		Tap(380, 160 + 180 + 35);
		Assert.True(Heard("Quit"));
		Assert.Equal(0, Application.loadedLevel);
		Tap(100, 195);
		Assert.Equal(0, Application.loadedLevel);
		Tap(380, 195);
		Assert.Equal(1, Application.loadedLevel);
		// The missing-skin message appears only after gSkin is nulled and a frame is drawn.
		Assert.DoesNotContain("Log StartMenuGUI: GUI Skin Object Missing!", Engine.Log);
		Load(0);
		Find<StartMenuGUI>("DrawnMenu").gSkin = null;
		Engine.Step();
		Assert.Contains("Log StartMenuGUI: GUI Skin Object Missing!", Engine.Log);
	}

	[Fact]
	public void LevelMenuShowsScoresCoinsAndUnlocks ()
	{
		PlayerPrefs.SetInt("level1", 5);
		PlayerPrefs.SetInt("level2", 3);
		PlayerPrefs.SetInt("level3", 20);
		PlayerPrefs.SetInt("star0", 1);
		PlayerPrefs.SetInt("star3", 1);
		PlayerPrefs.SetInt("CoinsPurchased", 10);
		PlayerPrefs.SetInt("SavedLevel1", 1);
		Load(1);
		// Totals trace as 5 + 3 + 20 = 28 score and 2 stars of found gold, so 10 bought plus 2
		// gives 12 total gold.
		Assert.Equal(new[] { "28", "2", "10", "12", "Best Score: 5" },
			new[] { Text("TotalScore"), Text("FoundGold"), Text("PurchasedCoins"), Text("TotalGold"), Text("BestScore1") });
		Assert.True(Shown("Star0") && Shown("Star3") && !Shown("Star1") && Shown("StarLocked1") && Shown("StarLocked139"));
		// These scores open levels 1 to 4 and leave 5 locked; StarLocked139 shows the star slots
		// reach index 139.
		for (int i = 1; i <= 4; i++) Assert.True(Shown("Level" + i) && !Shown("LevelLocked" + i));
		Assert.True(!Shown("Level5") && Shown("LevelLocked5"));
	}

	[Fact]
	public void LevelGatesOpenAtTheirScore ()
	{
		PlayerPrefs.SetInt("level3", 14);
		PlayerPrefs.SetInt("level4", 20);
		PlayerPrefs.SetInt("level16", 1);
		PlayerPrefs.SetInt("level7", 9);
		PlayerPrefs.SetInt("level14", 8);
		Load(1);
		// level3 at 14 keeps Level4 shut, where 20 opened it above. With level4 at 20 and level16
		// at 1, Level5 and Level17 show. The unlock values read 9 and 8 from level7 and level14,
		// and the third is 0.
		Assert.False(Shown("Level4"));
		Assert.True(Shown("Level5") && Shown("Level17"));
		Assert.Equal((9, 8, 0), (MenuLevelLock.oneUnlock, MenuLevelLock.twoUnlock, MenuLevelLock.threeUnlock));
	}

	[Fact]
	public void LevelPagesTurnAndShowTheirLocks ()
	{
		PlayerPrefs.SetInt("level7", 40);
		Load(1);
		var pages = Find<flipperUI>("Pages");
		// Each NextLevels call moves one page on and wraps after the fourth. The button label
		// names the page after the one now shown.
		string[] labels = { "15 - 21", "22 - 28", "1 - 7", "7 - 14" };
		string[] panels = { "Levels8to14", "Levels15to21", "Levels22to28", "Levels1to7" };
		for (int i = 0; i < 4; i++)
		{
			pages.NextLevels();
			Engine.Step();
			Assert.Equal(labels[i], Text("NextButtonText"));
			Assert.True(Shown(panels[i]));
			// level7 at 40 clears the first lock, so LockSection1 is hidden on the second page
			// while LockSection2 still shows on the third.
			if (i == 0) Assert.False(Shown("LockSection1"));
			if (i == 1) Assert.True(Shown("LockSection2"));
		}
		pages.achButton();
		Engine.Step();
		Assert.True(Heard("Play click 1") && Application.loadedLevel == 2);
		Load(1);
		Find<flipperUI>("Pages").ClickTest();
		Engine.Step();
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void LevelLaunchShowsTheInterstitialOnlyTheFirstTime ()
	{
		Load(1);
		// The first launch counts one interstitial and loads level 3 at scene 6. The second launch
		// loads level 1 at scene 4 and leaves the count at 1.
		Find<LevelSelection>("LevelButton3").levelLoader();
		Assert.True(Shown("Loading"));
		Engine.Step();
		Assert.Equal((1, 6), (Ads, Application.loadedLevel));
		Load(1);
		Find<LevelSelection>("LevelButton1").levelLoader();
		Engine.Step();
		Assert.Equal((1, 4), (Ads, Application.loadedLevel));
	}

	[Fact]
	public void MenuLinksOpenPagesAndGoHome ()
	{
		Load(1);
		var links = Find<menuButtoncode>("Links");
		links.draviVex();
		links.privacy();
		links.terms();
		Assert.Contains("OpenURL https://studio.example/", Engine.Log);
		Assert.Contains("OpenURL http://studio.example/privacy-policy/", Engine.Log);
		Assert.Contains("OpenURL http://studio.example/terms-of-service/", Engine.Log);
		var loading = Find("Loading");
		links.ClickTest();
		Engine.Step();
		Assert.True(loading.activeSelf);
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void AchievementsShowTotalsAndBadges ()
	{
		PlayerPrefs.SetInt("level1", 5);
		PlayerPrefs.SetInt("level2", 3);
		PlayerPrefs.SetInt("level28", 33992);
		PlayerPrefs.SetInt("star0", 1);
		PlayerPrefs.SetInt("star139", 1);
		Load(2);
		Assert.Equal(("Total Score: 34000", "2"), (Text("TotalScore"), Text("GoldCoins")));
		Assert.True(Shown("Novice") && !Shown("GreyNovice") && Shown("Survivor") && !Shown("GreySurvivor"));
		Assert.True(!Shown("Champion") && Shown("GreyChampion"));
		Find<Achievements>("Achievements").LevelMenu();
		Engine.Step();
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void BadgesNeedMoreThanTheirThresholds ()
	{
		PlayerPrefs.SetInt("level1", 4);
		PlayerPrefs.SetInt("level2", 2);
		PlayerPrefs.SetInt("level5", 100001);
		Load(2);
		Assert.True(Shown("GreyNovice") && Shown("GreySurvivor") && !Shown("Legend"));
		Assert.True(Shown("Champion") && Shown("Master"));
		PlayerPrefs.SetInt("level5", 276001);
		Load(2);
		Assert.True(Shown("Legend") && !Shown("GreyLegend"));
	}

	[Fact]
	public void OptionsSaveEffectsVolumeAndShowSettings ()
	{
		Load(3);
		var options = Find<MainMenuButton>("Options");
		Assert.Equal(1, Find<Slider>("EffectsSlider").value);
		// The value is saved under musicVolume, and after a reload the EffectsSlider shows that
		// 0.4.
		options.MusicVolume(0.4f);
		Assert.Equal(0.4f, PlayerPrefs.GetFloat("musicVolume"));
		options.ActivateScreen();
		Assert.True(Shown("Settings"));
		options.deactiveSet();
		Assert.False(Shown("Settings"));
		options.playClickSound();
		Assert.True(Heard("Play click 1"));
		Load(3);
		Assert.Equal(0.4f, Find<Slider>("EffectsSlider").value);
		Find<MainMenuButton>("Options").credits();
		Engine.Step();
		Assert.Equal("Credits", Application.loadedLevelName);
		Load(3);
		var loading = Find("Loading");
		Find<MainMenuButton>("Options").ClickTest();
		Engine.Step();
		Assert.True(loading.activeSelf && Application.loadedLevel == 0);
	}

	[Fact]
	public void ResetGameClearsProgressButKeepsPurchases ()
	{
		Load(3);
		foreach (var key in new[] { "level1", "level28", "NoviceShown", "LegendShown", "star0", "star139", "CoinsPurchased", "SavedLevel3" })
			PlayerPrefs.SetInt(key, 7);
		// Progress keys drop to 0, while CoinsPurchased and SavedLevel3 keep their 7.
		Find<MainMenuButton>("Options").ResetGame();
		foreach (var key in new[] { "level1", "level28", "NoviceShown", "LegendShown", "star0", "star139" })
			Assert.Equal(0, PlayerPrefs.GetInt(key));
		Assert.Equal((7, 7), (PlayerPrefs.GetInt("CoinsPurchased"), PlayerPrefs.GetInt("SavedLevel3")));
	}

	[Fact]
	public void MusicSlidersShowAndSaveTheirVolumes ()
	{
		PlayerPrefs.SetFloat("stVolume", 0.3f);
		Load(3);
		Assert.Equal(0.3f, Find<Slider>("SoundtrackSliderBar").value);
		// The 0.6 is saved, and both the Track source and its slider read 0.75. trackVolume then
		// saves and shows whatever the source holds.
		Find<MusicSlider>("SoundtrackSlider").SoundtrackVolume(0.6f);
		Assert.Equal(0.6f, PlayerPrefs.GetFloat("stVolume"));
		Assert.Equal(0.75f, Find<AudioSource>("Track").volume);
		Assert.Equal(0.75f, Find<Slider>("TrackSlider").value);
		Find<AudioSource>("Track").volume = 0.5f;
		Find<MusicVolume>("Track").trackVolume();
		Assert.Equal(0.5f, PlayerPrefs.GetFloat("trackVolume"));
		Assert.Equal(0.5f, Find<Slider>("TrackSlider").value);
		PlayerPrefs.SetFloat("musicVolume", 0.5f);
		// In a level, a saved musicVolume of 0.5 plays Music at 0.7 and 0 silences it. The level's
		// own slider writes stVolume.
		Load(4);
		Assert.Equal(0.7f, Find<AudioSource>("Music").volume, 3);
		PlayerPrefs.SetFloat("musicVolume", 0);
		Load(4);
		Assert.Equal(0, Find<AudioSource>("Music").volume);
		Find<controlMusic>("MusicSlider").MusicVolume(0.2f);
		Assert.Equal(0.2f, PlayerPrefs.GetFloat("stVolume"));
	}

	[Fact]
	public void CoinsShopSetsPurchasedCoins ()
	{
		Load(1);
		var shop = Find<BuyCoinsButton>("Shop");
		shop.CoinInterface();
		Assert.True(Shown("CoinInterface"));
		// CoinsPurchased becomes 15. With no stars, both purchased and total gold read 15 after a
		// reload.
		shop.BuyCoin15();
		shop.CoinInterfaceClose();
		Assert.False(Shown("CoinInterface"));
		Assert.Equal(15, PlayerPrefs.GetInt("CoinsPurchased"));
		Load(1);
		Assert.Equal(("15", "15"), (Text("PurchasedCoins"), Text("TotalGold")));
	}

	[Fact]
	public void GameOverRetriesTheSavedLevel ()
	{
		PlayerPrefs.SetString("levelVar", "Level3");
		// RetryLevel loads the scene named by the saved levelVar; the other two buttons load fixed
		// menus.
		Load(32);
		Find<GameOverScript>("GameOver").RetryLevel();
		Engine.Step();
		Assert.Equal("Level3", Application.loadedLevelName);
		Load(32);
		Find<GameOverScript>("GameOver").MainMenu();
		Engine.Step();
		Assert.Equal("StartMenu", Application.loadedLevelName);
		Load(32);
		Find<GameOverScript>("GameOver").LevelMenu();
		Engine.Step();
		Assert.Equal("LevelMenu", Application.loadedLevelName);
	}

	[Fact]
	public void LevelBestLabelShowsTheSavedScore ()
	{
		PlayerPrefs.SetInt("level1", 42);
		Load(1);
		Assert.Equal("Score: 42", Text("Level1Best"));
	}
}

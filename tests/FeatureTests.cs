/*
 * Drives the game end to end through the helpers imported from Play: each test begins with Start,
 * ToMenu or ToLevel, passes text steps to Do (waits in seconds, calls of a method by class and
 * name with an optional argument, key presses, enter and exit steps between two named objects, and
 * touch positions), then asserts on the active scene, on which objects show, on component state
 * and on the lines the game prints. Printed lines carry prefixes such as [ad], [url], [sound],
 * [callback], [log] and [quit]. Clear drops earlier output, so Ads and Printed only hold what came
 * after it. Some tests set static NoFill or NoAd flags to make an ad network come back empty.
 */
using System.Linq;
using ChartboostSDK;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;
using static Play;

// One test for each thing the game does, through the scenes as the player builds them.
public class FeatureTests
{
	/// <summary>
	/// These are the exact [ad] lines for an interstitial from each of the three networks, and
	/// later checks compare Ads() against them in order.
	/// </summary>
	const string AdMob = "[ad] AdMob interstitial YOUR_ADMOB_INTERSTITIAL_AD_UNIT_ID", Chartboost = "[ad] Chartboost interstitial Default", UnityAds = "[ad] Unity Ads video";

	[Fact]
	public void StartGoesFromSplashThroughLoadingToTheMenuWithOnePersistentManager()
	{
		Start();
		// After 1.3 seconds the splash has handed over to the Loading scene.
		Do("wait 1.3");
		Assert.Equal("Loading", Engine.ActiveScene);
		Do("wait 2");
		// A z angle other than zero shows that the spinner has turned while loading.
		Assert.NotEqual(0, Find("Spinner").transform.localRotation.eulerAngles.z);
		// The time elapsed is now 1.3 + 2 + 8.2 = 11.5 seconds, the same wait the level selection
		// test uses to reach the menu.
		Do("wait 8.2");
		Assert.Equal("MainMenu", Engine.ActiveScene);
		// Exactly one live object carries all of GameController, SounController and AdInitializer,
		// so the scene changes have neither lost nor duplicated the persistent manager.
		Assert.Single(Engine.Live(), o => o.GetComponent<GameController>() != null && o.GetComponent<SounController>() != null && o.GetComponent<AdInitializer>() != null);
		Assert.True(GameController.Instance != null && SounController.Instance != null);
	}

	[Fact]
	public void AdsStartUpReadsTheSettingsCachesChartboostAndShowsTheBanner()
	{
		Start();
		// A tenth of a second is enough for start-up to show the banner, cache a Chartboost
		// interstitial and get Unity Ads ready.
		Do("wait 0.1");
		Assert.Contains("[ad] AdMob banner shown", Printed());
		Assert.True(ChartboostSDK.Chartboost.hasInterstitial(CBLocation.Default));
		Assert.True(Advertisement.isReady());
		Assert.Equal(Brand.PELSALIA, AdInitializer.ApplicationUploadBrand);
	}

	[Fact]
	public void BannerIsShownInTheMenuAndTheAdsTestSceneAndHiddenInTheGameTwoSecondsAfterStart()
	{
		ToMenu();
		Clear();
		// By 6.9 seconds after a level is chosen the banner is not yet hidden, and by 7.2 seconds
		// it is.
		Do("call LevelSelection.LevelSelect 1", "wait 6.9");
		Assert.DoesNotContain("[ad] AdMob banner hidden", Printed());
		Do("wait 0.3");
		// Taking the last line that mentions the banner checks its latest state rather than any
		// earlier one.
		Assert.Equal("[ad] AdMob banner hidden", Printed().Last(l => l.Contains("banner")));
		Do("call InGameUIClicks.Home", "wait 2.1");
		Assert.Equal("[ad] AdMob banner shown", Printed().Last(l => l.Contains("banner")));
		// The banner is hidden by hand first, so a later shown line proves that opening the ads
		// test scene shows it again.
		Do("call AdInitializer.HideBannerViewNonStatic", "call MainMenuHandler.LoadAdsTestSceneWithLoadingScreen", "wait 2.2");
		Assert.Equal("[ad] AdMob banner shown", Printed().Last(l => l.Contains("banner")));
	}

	[Fact]
	public void EachMomentAlternatesAdMobAndChartboostAndBackToMenuShowsUnityAds()
	{
		ToMenu();
		foreach (string moment in new[] { "ShowGamePlayStartAdd", "ShowGamePausedAdd", "ShowGameCompleteScreenAdd", "ShowGameFaillScreenAdd" })
		{
			Clear();
			// Each moment starts again at AdMob, and its static and NonStatic forms advance the
			// same alternation, so the three calls give AdMob, Chartboost, AdMob.
			Do("call AdInitializer." + moment, "call AdInitializer." + moment + "NonStatic", "call AdInitializer." + moment);
			Assert.Equal(new[] { AdMob, Chartboost, AdMob }, Ads());
		}
		Clear();
		Do("call AdInitializer.ShowBackToMainMenuScreenAddNonStatic", "call AdInitializer.ShowRandomIntertetial");
		// Going back to the menu gives Unity Ads, while ShowRandomIntertetial may pick either
		// AdMob or Chartboost, so only membership is checked for it.
		Assert.Equal(UnityAds, Ads()[0]);
		Assert.Contains(Ads()[1], new[] { AdMob, Chartboost });
	}

	[Fact]
	public void FallbacksGoFromAdMobToChartboostToUnityAdsAndBackToAdMob()
	{
		ToMenu();
		Clear();
		// With no AdMob fill, a request for AdMob falls through to Chartboost.
		InterstitialAd.NoFill = true;
		Do("call AdInitializer.ShowAdmobIntestetial");
		Assert.Equal(new[] { Chartboost }, Ads());
		// Chartboost's cache is reset and set to have no ad, so the next AdMob request passes both
		// networks and reaches Unity Ads.
		ChartboostSDK.Chartboost.Reset();
		ChartboostSDK.Chartboost.NoAd = true;
		Clear();
		Do("call AdInitializer.ShowAdmobIntestetial");
		Assert.Equal(new[] { UnityAds }, Ads());
		InterstitialAd.NoFill = false;
		// AdMob fills again but Unity Ads cannot, so a Chartboost request goes Chartboost (no ad),
		// then Unity Ads (no fill), then AdMob.
		Advertisement.NoFill = true;
		Clear();
		Do("call AdInitializer.ShowChartboost");
		Assert.Equal(new[] { AdMob }, Ads());
		// With all three networks empty the chain shows nothing at all.
		InterstitialAd.NoFill = true;
		Clear();
		Do("call AdInitializer.ShowChartboost");
		Assert.Empty(Ads());
	}

	[Fact]
	public void RewardedVideosPlayWithAndWithoutACallback()
	{
		ToMenu();
		Clear();
		// The first call passes no callback and the second passes one.
		Do("call AdInitializer.ShowUnityAdIncentivized", "call AdInitializer.ShowUnityAdIncentivized callback");
		Assert.Contains("[log] The ad was successfully shown.", Printed());
		// On a successful show the callback receives True, and that is the last line printed.
		Assert.Equal("[callback] True", Printed().Last());
		Do("call AdInitializer.ShowChartboostRewardedVideo", "call AdInitializer.ShowChartboostRewardedVideo");
		// The two incentivized calls each play the rewardedVideoZone, and the two
		// ShowChartboostRewardedVideo calls give first a Unity Ads video, then a Chartboost
		// rewarded video.
		Assert.Equal(new[] { "[ad] Unity Ads rewardedVideoZone", "[ad] Unity Ads rewardedVideoZone", UnityAds, "[ad] Chartboost rewarded video Default" }, Ads());
		Advertisement.NoFill = true;
		// When Unity Ads cannot fill, the callback receives False.
		Do("call AdInitializer.ShowUnityAdIncentivized callback");
		Assert.Equal("[callback] False", Printed().Last());
	}

	[Fact]
	public void LinksOpenTheStorePagesAndSocialSites()
	{
		ToMenu();
		Clear();
		Do("call MainMenuButtons.MoreAppsButtonClick", "call MainMenuButtons.RateUsButtonClick", "call MainMenuButtons.FBButtonClick",
			"call MainMenuButtons.TwitterButtonClick", "call MainMenuButtons.GPlusButtonClick", "call LevelSelection.FbClick", "call LevelSelection.TwitterClick", "call MainMenuButtons.MoreAppsCBButtonClick");
		// Eight clicks give six links: GPlusButtonClick opens none, and MoreAppsCBButtonClick
		// shows Chartboost's more-apps page instead, which is checked next.
		Assert.Equal(new[] {
			"[url] " + AdInitializer.MORE_APPS_URL_PELSALIA,
			"[url] https://play.google.com/store/apps/details?id=com.example.cargarage",
			"[url] https://www.facebook.com/ExamplePublisherPage/", "[url] https://twitter.com/?lang=en",
			"[url] https://www.facebook.com/ExamplePublisherPage/", "[url] https://twitter.com/?lang=en" }, Printed().Where(l => l.StartsWith("[url]")));
		Assert.Equal("[ad] Chartboost more apps Default", Printed().Last());
	}

	[Fact]
	public void EscapeInTheMenuShowsAnInterstitialAndQuits()
	{
		ToMenu();
		Clear();
		Do("key Escape");
		Assert.Equal(new[] { AdMob }, Ads());
		// [log] lines are skipped, so after the AdMob interstitial the last other output must be
		// [quit].
		Assert.Equal("[quit]", Printed().Last(l => !l.StartsWith("[log]")));
		Assert.True(Engine.QuitRequested);
	}

	[Fact]
	public void LevelSelectionUnlocksSavedLevelsAndSwitchesPanels()
	{
		Start();
		// Progress of 3 is saved before the menu appears, so levels 1 to 3 unlock and Level4 stays
		// locked.
		PlayerPrefs.SetString("GameLevels", "3");
		Do("wait 11.5", "call LevelSelection.PlayClick");
		Assert.True(Shown("LevelPanel") && !Shown("MainMenuPanel"));
		Assert.Equal(new[] { true, true, true, false }, Enumerable.Range(1, 4).Select(i => Get<Button>("Level" + i).interactable));
		// Seven active objects named Lock remain.
		Assert.Equal(7, Engine.Live().Count(o => o.name == "Lock" && o.activeInHierarchy));
		Do("call LevelSelection.SettingClick");
		Assert.True(Shown("SettingsPanel"));
		Do("call LevelSelection.BackFromSetting", "call LevelSelection.backFromLevel");
		Assert.True(!Shown("SettingsPanel") && !Shown("LevelPanel") && Shown("MainMenuPanel"));
		// Going back from the level panel shows a Unity Ads video, which is the latest advert.
		Assert.Equal(UnityAds, Ads().Last());
	}

	[Fact]
	public void ChoosingALevelLoadsTheGameWithItsObjectiveTasksAndMarker()
	{
		ToMenu();
		// 0.1 seconds after a level is chosen the Loading overlay is up, and at 5.5 seconds in all
		// the Game scene runs with only Level2 active.
		Do("call LevelSelection.LevelSelect 2", "wait 0.1");
		Assert.True(Shown("Loading"));
		Do("wait 5.4");
		Assert.Equal("Game", Engine.ActiveScene);
		Assert.True(Shown("Level2") && !Shown("Level1") && Shown("ObjectivePanel"));
		Assert.Equal("Level 2: repair the car (Light, Sticker)", Get<Text>("ObjectiveText").text);
		Assert.Equal(new[] { "Light", "Sticker", "" }, new[] { "Task1", "Task2", "Task3" }.Select(t => Get<Text>(t).text));
		// The marker starts on the first task's spot, which for level 2 is LightSpot.
		Assert.Equal(Find("LightSpot").transform.position, Find("Marker").transform.position);
	}

	[Fact]
	public void InGamePanelsOpenCloseAndPauseStopsTime()
	{
		ToMenu();
		Do("call LevelSelection.LevelSelect 1", "wait 5.5");
		// Until the objective is confirmed, the joystick image is off and no pause button shows.
		Assert.False(Get<Image>("Joystick").enabled || Shown("PauseButton"));
		Do("call InGameUIClicks.LevelObjectiveOK");
		Assert.True(Get<Image>("Joystick").enabled && Shown("PauseButton") && Shown("TaskButton") && !Shown("ObjectivePanel"));
		Do("call InGameUIClicks.TaskPanelActive");
		Assert.True(Shown("TaskPanel"));
		Do("call InGameUIClicks.TaskPanelInActive");
		Assert.False(Shown("TaskPanel"));
		Clear();
		Do("call InGameUIClicks.PauseUI");
		Assert.Equal(new[] { AdMob }, Ads());
		// Pausing shows AdMob, sets timeScale to 0 and turns off the camera's AudioSource.
		Assert.True(Shown("LevelPause") && Time.timeScale == 0 && !Get<AudioSource>("Main Camera").enabled);
		float bar = Get<Image>("TimerBar").fillAmount;
		// Time.deltaTime is the frame time times timeScale, so ten seconds of waiting at timeScale
		// 0 add nothing, and the timer bar must not move.
		Do("wait 10");
		Assert.Equal(bar, Get<Image>("TimerBar").fillAmount);
		Do("call InGameUIClicks.Resume");
		Assert.True(!Shown("LevelPause") && Time.timeScale == 1 && Get<AudioSource>("Main Camera").enabled);
	}

	[Fact]
	public void ToolBoxShowsTheToolMenuWhileThePlayerIsInIt()
	{
		ToLevel(1);
		// Entering the tool box shows ToolMenu and hides the box's mesh, and exiting reverses
		// both.
		Do("enter Player ToolBox");
		Assert.True(Shown("ToolMenu") && !Get<MeshRenderer>("ToolBox").enabled);
		Do("exit Player ToolBox");
		Assert.True(!Shown("ToolMenu") && Get<MeshRenderer>("ToolBox").enabled);
	}

	[Fact]
	public void PickingAToolShowsOnlyThatToolAndRestoresTheAnimationAfterward()
	{
		ToLevel(1);
		// Item 2 is the Engine tool: only that item becomes active, the hood opens to 310 degrees
		// about x, and the animator switches to the Pickup controller.
		Do("call ItemPicker.ActiveItem 2");
		Assert.Equal(new[] { "Engine" }, Find("Player").GetComponent<ItemPicker>().items.Where(i => i.activeSelf).Select(i => i.name));
		// The angle is compared to one decimal place because it comes back through eulerAngles'
		// float trigonometry.
		Assert.Equal(310f, Find("EngineHood").transform.localRotation.eulerAngles.x, 1);
		Assert.Equal("Pickup", Get<Animator>("Player").runtimeAnimatorController.name);
		// After OnActiveItemExit, PickupAnim shows at 0.3 seconds and is gone by 0.45 seconds, and
		// the Idle controller is back.
		Do("call ItemPicker.OnActiveItemExit", "wait 0.3");
		Assert.True(Shown("PickupAnim"));
		Do("wait 0.15");
		Assert.False(Shown("PickupAnim"));
		Assert.Equal("Idle", Get<Animator>("Player").runtimeAnimatorController.name);
	}

	[Fact]
	public void TheMarkerAsksForTheRightToolAndStartsTheRepairWithIt()
	{
		ToLevel(1);
		// With no tool picked, the marker asks for one, and leaving it closes the message.
		Do("enter Player Marker");
		Assert.Equal("Please Select a Tool", Get<Text>("MessageText").text);
		Assert.True(Shown("MessagePanel"));
		Do("exit Player Marker");
		Assert.False(Shown("MessagePanel"));
		// Item 1 is not the tool for level 1's first spot, so the player stays and a Wrong Tool
		// message shows.
		Do("call ItemPicker.ActiveItem 1", "enter Player Marker");
		Assert.Equal("Wrong Tool", Get<Text>("MessageText").text);
		Assert.True(Shown("Player") && Shown("MessagePanel"));
		// Item 0 starts the wheel repair: SecondPlayer with only the Wheel active replaces the
		// player, WheelCamera takes over from the main camera, the marker hides, and taskcompNO
		// already reads 1.
		Do("exit Player Marker", "call ItemPicker.ActiveItem 0", "enter Player Marker");
		Assert.True(!Shown("Player") && Shown("WheelCamera") && Shown("TaskWorkingPanel") && !Shown("Marker") && !Shown("MessagePanel"));
		Assert.False(Get<Camera>("Main Camera").enabled);
		Assert.Equal(new[] { "Wheel" }, Find("SecondPlayer").GetComponent<AtivateItems>().items.Where(i => i.activeInHierarchy).Select(i => i.name));
		Assert.Equal(1, Find("Level1").GetComponent<LevelOrganizer>().taskcompNO);
	}

	[Fact]
	public void RepairFillsTheBarInTenTicksThenFinishesTheTask()
	{
		ToLevel(2);
		// On level 2, item 4 at the marker starts the Light task.
		Do("call ItemPicker.ActiveItem 4", "enter Player Marker", "call StartTaskTimer.StartTask", "wait 0.55");
		// At 0.55 seconds the bar holds one tenth, and the player's Anim float is 0.8.
		Assert.Equal(0.1f, Get<Image>("TaskBar").fillAmount, 3);
		Assert.Equal(0.8f, Get<Animator>("Player").GetFloat("Anim"));
		Assert.Contains("[sound] Light", Printed());
		// The bar goes from 0.1 at 0.55 seconds to 0.9 at 16.55 seconds, eight tenths in 16
		// seconds or about two seconds a tick, so the tenth tick comes before the completion check
		// at 18.55 seconds.
		Do("wait 16");
		Assert.Equal(0.9f, Get<Image>("TaskBar").fillAmount, 3);
		Do("wait 2");
		Assert.Equal(" Task Completed", Get<Text>("MessageText").text);
		// When the task finishes, the car lights turn on, the player and main camera come back,
		// the task camera and SecondPlayer go away, Check1 is set and the bar returns to 0.
		Assert.True(Shown("CarLights") && Shown("Player") && !Shown("SecondPlayer") && !Shown("LightCamera") && Get<Camera>("Main Camera").enabled);
		Assert.True(Find("Check1").activeSelf && !Shown("TaskWorkingPanel") && Get<Image>("TaskBar").fillAmount == 0);
		// The marker moves on to the next task's spot.
		Assert.Equal(Find("StickerSpot").transform.position, Find("Marker").transform.position);
		Repair("Sticker");
		// The sticker task shows the plate and gives it the NewPlate material.
		Assert.True(Shown("Plate"));
		Assert.Equal("NewPlate", Get<MeshRenderer>("Plate").material.name);
	}

	[Fact]
	public void LastTaskCompletesTheLevelAndPaintsTheCar()
	{
		ToLevel(1);
		// After the wheel, Paint is the last task on level 1, and item 1 is its tool.
		Repair("Wheel");
		Assert.False(Shown("LevelComplete"));
		Clear();
		Do("call ItemPicker.ActiveItem 1", "enter Player Marker", "call StartTaskTimer.StartTask", "wait 0.6");
		// The paint colour is read from PaintLight 0.6 seconds into the task, and the car body
		// must end with that same colour.
		Color colour = Get<Light>("PaintLight").color;
		Assert.Contains("[sound] Paint", Printed());
		Do("wait 18");
		Assert.Equal(colour, Get<MeshRenderer>("CarBody").material.color);
		Assert.Contains("[sound] LevelComplete", Printed());
		Assert.Equal(new[] { AdMob }, Ads());
		// Finishing the level shows LevelComplete with AdMob, but no rate prompt on level 1.
		Assert.True(Shown("LevelComplete") && !Shown("RateUs"));
	}

	[Fact]
	public void RateUsPopsUpOnLevelThree()
	{
		ToLevel(3);
		// Level 3's Engine repair finishes the level and brings up the rate prompt.
		Repair("Engine");
		Assert.True(Shown("RateUs"));
		// RateYes opens the store page, and RateNo closes the prompt.
		Do("call GameSceneManager.RateYes", "call GameSceneManager.RateNo");
		Assert.Contains("[url] https://play.google.com/store/apps/details?id=com.example.cargarage", Printed());
		Assert.False(Shown("RateUs"));
	}

	[Fact]
	public void NextUnlocksTheNextLevelReplayReloadsAndHomeGoesToTheMenu()
	{
		ToLevel(1);
		Repair("Wheel");
		Repair("Paint");
		Do("call InGameUIClicks.Next", "wait 5.5");
		// Next after level 1 saves "2" as the level reached and loads Level2 in the Game scene.
		Assert.Equal("2", PlayerPrefs.GetString("GameLevels"));
		Assert.True(Shown("Level2") && Engine.ActiveScene == "Game");
		// Replay reloads the same level, with its objective panel showing again.
		Do("call InGameUIClicks.Replay", "wait 5.5");
		Assert.True(Shown("Level2") && Shown("ObjectivePanel"));
		Clear();
		// Home reaches the menu with no wait and shows a Unity Ads video.
		Do("call InGameUIClicks.Home");
		Assert.Equal("MainMenu", Engine.ActiveScene);
		Assert.Equal(new[] { UnityAds }, Ads());
	}

	[Fact]
	public void TimeOutFailsTheLevelAndStopsTime()
	{
		ToLevel(1);
		Clear();
		// The level has not failed at 115 seconds but has by 121 seconds, and it fails with an
		// AdMob interstitial, the fail sound and timeScale 0.
		Do("wait 115");
		Assert.False(Shown("LevelFail"));
		Do("wait 6");
		Assert.True(Shown("LevelFail") && Time.timeScale == 0);
		Assert.Equal(new[] { AdMob }, Ads());
		Assert.Contains("[sound] LevelFail", Printed());
		Assert.Equal(0.7f, Get<Image>("TimerBar").fillAmount, 3);
	}

	[Fact]
	public void EscapeFromAPausedGameGoesBackWithTimeRunningSoALevelLoads()
	{
		ToLevel(1);
		Do("call InGameUIClicks.PauseUI");
		Clear();
		// Escape from a paused game reaches the menu with one advert, and the following 5.5 second
		// load only succeeds if the pause's timeScale of 0 was undone.
		Do("key Escape");
		Assert.Equal("MainMenu", Engine.ActiveScene);
		Assert.Single(Ads());
		Do("call LevelSelection.LevelSelect 1", "wait 5.5");
		Assert.Equal("Game", Engine.ActiveScene);
	}

	[Fact]
	public void AdsTestSceneOpensAndReturnsThroughTheInGameLoadingScene()
	{
		ToMenu();
		Do("call MainMenuHandler.LoadAdsTestSceneWithLoadingScreen", "wait 0.1");
		Assert.Equal("AdsTestScene", Engine.ActiveScene);
		// Back from the ads test scene passes through PELSALIAInGameLoading, which hands over to
		// the menu within 0.1 seconds.
		Do("call AdsTestSceneHandler.BackButtonPressed");
		Assert.Equal("PELSALIAInGameLoading", Engine.ActiveScene);
		Do("wait 0.1");
		Assert.Equal("MainMenu", Engine.ActiveScene);
		Do("call MainMenuHandler.LoadAdsTestSceneWithLoadingScreen", "wait 0.1");
		Clear();
		// Escape inside the ads test scene also returns to the menu with exactly one advert.
		Do("key Escape");
		Assert.Equal("MainMenu", Engine.ActiveScene);
		Assert.Single(Ads());
	}

	[Fact]
	public void OneSoundControllerPlaysAClipPerEventUnlessItsSourceIsOff()
	{
		ToLevel(1);
		// Only one SounController exists after going through the menu into a level.
		Assert.Single(Engine.Live(), o => o.GetComponent<SounController>() != null);
		Clear();
		foreach (string play in new[] { "mainSound", "ButtonClickSound", "LevelCompSound", "levelFailSound", "wheelSound", "PaintSound", "engineSound", "HammerSound", "lightSound", "StickerSound" })
			Do("call SounController." + play);
		// Each sound call prints its own clip, in the order of the calls.
		Assert.Equal(new[] { "MainMenu", "ButtonClick", "LevelComplete", "LevelFail", "Wheel", "Paint", "Engine", "Hammer", "Light", "Sticker" }.Select(c => "[sound] " + c), Printed().Where(l => l.StartsWith("[sound]")));
		// With the controller's AudioSource disabled, a sound call prints nothing.
		SounController.Instance.GetComponent<AudioSource>().enabled = false;
		Clear();
		Do("call SounController.ButtonClickSound");
		Assert.Empty(Printed());
	}

	[Fact]
	public void CamerasFollowThePlayerAndTouchesPanPinchAndRotate()
	{
		ToLevel(1);
		Repair("Wheel");
		// After the wheel repair the main camera sits at WheelSpot plus (0, 8, -10).
		Assert.Equal(Find("WheelSpot").transform.position + new Vector3(0, 8, -10), Find("Main Camera").transform.position);
		Transform map = Find("MapCamera").transform;
		// One finger moving right from x 100 to x 200 pans the map camera to a negative x.
		Do("touch 100 100", "touch 200 100");
		Assert.True(map.position.x < 0);
		// Two fingers spreading from 200 pixels apart to 400 pixels apart leave an orthographic
		// size of 2.5.
		Do("touch 500 360 700 360", "touch 400 360 800 360");
		Assert.Equal(2.5f, Get<Camera>("MapCamera").orthographicSize, 3);
		// A vertical pair of touches after the horizontal pair turns the map to 270 degrees about
		// z.
		Do("touch 600 260 600 460");
		Assert.Equal(270f, map.rotation.eulerAngles.z, 1);
	}
}

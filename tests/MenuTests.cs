/*
 * Drives the menu scene through LiveMenu's public methods, taps, Escape presses and frames. It
 * checks which objects are active, animation speeds and times, PlayerPrefs values and the lines in
 * Engine.said. Menu() rebuilds scene 0 and runs one frame. Engine.Load keeps PlayerPrefs in memory
 * and leaves statics alone, so values set between two Menu() calls reach the second menu's Start.
 * Each test begins with no prefs file, so the first Menu() is a first run.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void StartStoresDefaultsOnFirstRunAndLoadsSavedStock()
	{
		Menu();
		// A first run is expected to store levels 2 to 6 as the string "false".
		foreach (string level in new[] { "LEVEL2", "LEVEL3", "LEVEL4", "LEVEL5", "LEVEL6" })
			Assert.Equal("false", PlayerPrefs.GetString(level));
		Assert.Equal("True", PlayerPrefs.GetString("MusicOn"));
		Assert.Equal("True", PlayerPrefs.GetString("SoundOn"));
		Assert.True(Active("SoundButton") && Active("MusicButton"));
		Assert.False(Active("SoundButtonoff") || Active("MusicButtonoff"));
		Assert.Equal(24, StatsControl.noOfArrows);
		Assert.Equal(24, PlayerPrefs.GetInt("noOfArrowss"));

		// These are set in memory without Save. The next Menu() still reads them, because Load
		// does not drop prefs already loaded.
		PlayerPrefs.SetInt("noOfArrowss", 30);
		PlayerPrefs.SetInt("totalCoins", 5);
		PlayerPrefs.SetInt("noOfSwords", 2);
		PlayerPrefs.SetInt("noOfHealthKit", 3);
		Menu();
		Assert.Equal(new[] { 30, 5, 2, 3 }, new[] { StatsControl.noOfArrows, StatsControl.noOfCoins, StatsControl.noOfSwords, StatsControl.noOfHealthkit });
	}

	[Fact]
	public void SettingsOpensPanelsForwardAndClosesThemBackward()
	{
		LiveMenu menu = Menu();
		string[] panels = { "SettingButton SettingAnim", "MoreButton MoreAnim", "ShareButton ShareAnim", "SoundButton SoundAnim", "SoundButtonoff SoundAnim", "MusicButton MusicAnim", "MusicButtonoff MusicAnim" };
		// The indexer makes each state on first use and then keeps it, so these are the same
		// objects that the menu's animations change.
		AnimationState[] states = panels.Select(panel => Obj(panel.Split(' ')[0]).animation[panel.Split(' ')[1]]).ToArray();
		menu.levelLoad();
		foreach (AnimationState state in states)
			Assert.Equal((1f, 0f), (state.speed, state.normalizedTime));
		Assert.True(Obj("MoreButton").animation.IsPlaying("MoreAnim"));
		// Each frame adds 1/60 to a playing clip's time. After 60 frames the time is about 1,
		// which need not pass the > 1 stop, so a 61st frame makes sure every clip has stopped.
		Frames(61);
		menu.levelLoad();
		foreach (AnimationState state in states)
			Assert.Equal((-1f, 1f), (state.speed, state.normalizedTime));
	}

	[Fact]
	public void SoundFlipsMusicOnAndMusicFlipsSoundOn()
	{
		LiveMenu menu = Menu();
		menu.sound();
		Assert.Equal("False", PlayerPrefs.GetString("MusicOn"));
		Assert.True(Active("SoundButtonoff") && !Active("SoundButton"));
		// Only the first call is expected to say the click; the second call leaves Engine.said
		// empty.
		Assert.Contains("Menu plays buttonClick at volume 0.1", Engine.said);
		Engine.said.Clear();
		menu.sound();
		Assert.Equal("True", PlayerPrefs.GetString("MusicOn"));
		Assert.True(Active("SoundButton") && !Active("SoundButtonoff"));
		Assert.Empty(Engine.said);

		menu.music();
		Assert.Equal("False", PlayerPrefs.GetString("SoundOn"));
		Assert.True(Active("MusicButtonoff") && !Active("MusicButton"));
		menu.music();
		Assert.Equal("True", PlayerPrefs.GetString("SoundOn"));
		Assert.True(Active("MusicButton") && !Active("MusicButtonoff"));
	}

	[Fact]
	public void EscapeTogglesTheQuitDialogUnlessThePanelsMove()
	{
		LiveMenu menu = Menu();
		// GetKeyUp is true only in the next frame, because Frame clears the keys at its end.
		Engine.Press(KeyCode.Escape);
		Engine.Frame();
		Assert.True(Active("quitDialog"));
		Assert.False(Active("MoreButton") || Active("ShareButton") || Active("SoundButton") || Active("MusicButton") || Active("generalButton"));
		Engine.Press(KeyCode.Escape);
		Engine.Frame();
		Assert.False(Active("quitDialog"));
		Assert.True(Active("MoreButton") && Active("ShareButton") && Active("SoundButton") && Active("MusicButton"));

		// Escape while the panels animate is expected to change nothing. The 61 frames then let
		// the clips stop.
		menu.levelLoad();
		Engine.Press(KeyCode.Escape);
		Engine.Frame();
		Assert.False(Active("quitDialog"));
		Frames(61);

		menu.sound();
		Engine.Press(KeyCode.Escape);
		Engine.Frame();
		Assert.False(Active("SoundButtonoff"));
		menu.no();
		Engine.Frame();
		Assert.False(Active("quitDialog"));
		Assert.True(Active("SoundButtonoff") && !Active("SoundButton"));

		menu.yes();
		Assert.True(Engine.quit);
	}

	[Fact]
	public void StoreButtonOpensStoreAndLevelSelectionGoesBackToIt()
	{
		LiveMenu menu = Menu();
		// Taps are in GUI coordinates on a 1280 by 720 screen. (100, 100) is expected to miss the
		// store button, and (850, 480) to hit it.
		Engine.Tap(100, 100);
		Engine.Frame();
		Assert.False(Active("storeGrafix"));
		Engine.Tap(850, 480);
		Engine.Frame();
		Assert.True(Active("storeGrafix") && Active("storeCam"));
		Assert.False(Active("menuBtns") || Active("playerCam"));
		Assert.Contains("banner hidden", Engine.said);

		// From the store, StoreBtnFunc opens level selection, and back and Escape both return to
		// the store.
		menu.StoreBtnFunc();
		Assert.True(Active("selectionIMG") && Active("playerCam"));
		Assert.False(Active("storeGrafix"));
		menu.back();
		Assert.True(Active("storeGrafix") && !Active("selectionIMG"));
		menu.StoreBtnFunc();
		Engine.Press(KeyCode.Escape);
		Engine.Frame();
		Assert.True(Active("storeGrafix") && !Active("selectionIMG"));

		menu.StoreBtnFunc();
		// LiveMenu.isLevelSelect is static and survives the rebuild, so the new menu is expected
		// to open on level selection. GameTest resets this flag for each test.
		Menu();
		Assert.True(Active("selectionIMG"));
	}

	[Theory]
	[InlineData(1)]
	[InlineData(3)]
	public void LevelMapLocksClearsAndBlinksTheHighestUnlockedLevel(int highest)
	{
		// Unlocks levels 2 up to highest. With highest set to 1, all five levels are locked.
		for (int level = 2; level <= 6; level++)
			PlayerPrefs.SetString("LEVEL" + level, level <= highest ? "true" : "false");
		Menu().StoreBtnFunc();
		// The highest unlocked level is expected to swap its plain and hover images every 18
		// frames (0.3 seconds at scale 1). Four checks cover two full cycles.
		for (int blink = 0; blink < 4; blink++) {
			for (int level = 1; level <= 5; level++) {
				Assert.Equal(level < highest, Active("level" + level + "clear"));
				Assert.True(level >= highest || !Active("level" + level) && !Active("level" + level + "hover"));
				Assert.True(level == 1 || Active("level" + level + "lock") == level > highest);
			}
			Assert.Equal(blink % 2 == 0, Active("level" + highest));
			Assert.Equal(blink % 2 == 1, Active("level" + highest + "hover"));
			Frames(18);
		}
	}

	[Fact]
	public void StoryStepsThroughSlidesThenLoadsLevel1()
	{
		LiveMenu menu = Menu();
		menu.StoryFunc();
		Assert.True(Active("oneImg") && Active("TwoImg") && Active("ThreeImg") && Active("nextbtn"));
		menu.next();
		Assert.True(Active("previousbtn") && Obj("TwoImg").animation.IsPlaying("11Anim1"));
		menu.next();
		Assert.True(Active("letsAttackAnim") && !Active("nextbtn"));
		menu.previous();
		Assert.True(Active("nextbtn") && !Active("letsAttackAnim"));
		Assert.Equal((-1f, 1f), (Obj("ThreeImg").animation["11Anim1"].speed, Obj("ThreeImg").animation["11Anim1"].normalizedTime));
		menu.next();
		// levelLoad1 stores "han" under "pehliBar", after which StoryFunc is expected to skip the
		// slides.
		menu.levelLoad1();
		Assert.Equal("han", PlayerPrefs.GetString("pehliBar"));
		Frames(5);
		Assert.Equal(1, Application.loadedLevel);

		Menu().StoryFunc();
		Assert.False(Active("oneImg"));
		Frames(5);
		Assert.Equal(1, Application.loadedLevel);
	}

	[Theory]
	[InlineData("levelLoad2", 2)]
	[InlineData("levelLoad3", 4)]
	[InlineData("levelLoad4", 5)]
	[InlineData("levelLoad5", 7)]
	public void LevelButtonsLoadTheirScenesBehindTheLoadingBar(string button, int scene)
	{
		LiveMenu menu = Menu();
		Store.weaponCount = 3;
		typeof(LiveMenu).GetMethod(button).Invoke(menu, null);
		Assert.True(Active("loadingImg"));
		// Engine.Frame adds 0.25 to progress at the end of each frame and loads in the frame that
		// begins at 1. So a load begun before frame 1 reads 0.5 in frame 3 and finishes in frame
		// 5.
		Frames(3);
		// Expects 1.02 times the progress of 0.5 that the third frame's scripts see, compared to
		// four decimal places.
		Assert.Equal(0.5f * 1.02f, Obj("LoadingBarFG").transform.localScale.x, 4);
		Frames(2);
		Assert.Equal(scene, Application.loadedLevel);
		// Only levelLoad3, which loads scene 4, is expected to clear the weapon count.
		Assert.Equal(scene == 4 ? 0 : 3, Store.weaponCount);
	}

	[Fact]
	public void MoreGamesOpensDeveloperPageAndLoadStartsIndicator()
	{
		LiveMenu menu = Menu();
		menu.moregames();
		Assert.Contains("opened https://play.google.com/store/apps/developer?id=Example+Studio", Engine.said);
		// Load is a coroutine, so one MoveNext runs it only up to its first yield.
		menu.Load().MoveNext();
		Assert.Contains("Large activity indicator started", Engine.said);
	}

	[Fact]
	public void AdsShowBannerEachStartInterstitialOnceAndShare()
	{
		// Sets the private static flag back to true, because neither Engine.Reset nor GameTest
		// resets it.
		typeof(adsInitialize).GetField("once", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, true);
		Menu();
		Menu();
		Assert.Equal(2, Engine.said.Count(line => line == "banner shown at top"));
		// Two menu starts show the banner twice but the interstitial only once.
		Assert.Single(Engine.said, "interstitial shown");

		adsInitialize ads = Obj("Ads").GetComponent<adsInitialize>();
		Engine.said.Clear();
		ads.share();
		Assert.Equal("Ads plays buttonClick at volume 0.1", Engine.said[0]);
		Assert.EndsWith(": https://play.google.com/store/apps/details?id=com.example.archer.clash", Engine.said[1]);
		// With MusicOn set to "true", the share is expected to say only its one line, with no
		// click.
		PlayerPrefs.SetString("MusicOn", "true");
		Engine.said.Clear();
		ads.share();
		Assert.Single(Engine.said);
	}
}

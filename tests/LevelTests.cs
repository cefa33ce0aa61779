/*
 * Checks level scenes from Scenes.Build by driving Engine frames and reading objects by name. It
 * covers the HUD labels, the wave order, the enemy's camera, chase and clips, and the spinning
 * pickups. Statics that the HUD reads are set before Scene, whose single frame runs Start. Text
 * reads a named object's label and throws when the object or its Text is missing.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests : GameTest
{
	static string Text(string name)
	{
		return Obj(name).GetComponent<Text>().text;
	}

	[Fact]
	public void HudSetsEnemyTargetPerSceneAndShowsStock()
	{
		// Set before Scene so that the HUD's Start sees them.
		StatsControl.noOfEnemies = 3;
		StatsControl.noOfCoins = 7;
		StatsControl.noOfArrows = 24;
		StatsControl.noOfSwords = 2;
		StatsControl.noOfHealthkit = 1;
		GameController.gemCounter = 1;
		Scene(1);
		Assert.Equal("3/15", Text("noOfEnemiesText"));
		Assert.Equal(new[] { "7", "7", "24", "24", "2", "1", "1" }, new[] { "coinsText", "coinsTextForStore", "arrowsText", "arrowsTextForStore", "swordText", "healtKitText", "healtKitTextForStore" }.Select(Text));

		// Each pair is a scene and its expected target. Only scene 3 is expected to keep the count
		// of 3; the other scenes show 0.
		foreach (int[] target in new[] { new[] { 2, 15 }, new[] { 4, 15 }, new[] { 5, 12 }, new[] { 7, 10 }, new[] { 3, 10 } }) {
			StatsControl.noOfEnemies = 3;
			Scene(target[0]);
			Assert.Equal((target[0] == 3 ? "3/" : "0/") + target[1], Text("noOfEnemiesText"));
		}
		GameController.gemCounter = 0;
		Scene(1);
		Assert.Equal("0/15", Text("noOfEnemiesText"));
	}

	[Theory]
	[InlineData(2, 4, true)]
	[InlineData(1, 4, false)]
	[InlineData(7, 8, false)]
	public void FellingEachWaveActivatesTheNextUntilTheLast(int scene, int waves, bool complete)
	{
		Scene(scene);
		for (int wave = 1; wave <= waves; wave++) {
			Assert.True(Obj("Wave" + wave).activeSelf);
			Assert.True(wave == waves || !Obj("Wave" + (wave + 1)).activeSelf);
			// Destroy acts at once here, so the next two frames already find the enemy gone.
			Object.Destroy(Obj("Enemy" + wave));
			Frames(2);
			Assert.Equal(wave, PlayerPrefs.GetInt("waveis"));
			Assert.Contains(wave.ToString(), Engine.said);
		}
		Assert.DoesNotContain(Engine.objects, obj => obj.name.StartsWith("Wave") && obj.name != "Waves");
		Assert.Equal(complete, GameController.missionComplete);
	}

	[Fact]
	public void EnemyStartShowsItsCameraSlowedThenChasesWithRun()
	{
		Scene(1);
		GameObject enemy = Obj("Enemy1");
		// Scene's one frame has already run the enemy's Start, which is expected to slow time to
		// 0.2.
		Assert.Equal(0.2f, Time.timeScale);
		Assert.True(Active("SwordmanCam"));
		Assert.True(enemy.GetComponent<PatrolBehaviornewlivemenu>().enabled);
		Assert.True(enemy.animation.IsPlaying("ARCH_Run"));
		Frames(360);
		Assert.Equal(1f, Time.timeScale);
		Assert.True(GameController.isGUI);
		// Find skips inactive objects, so null means the camera was turned off.
		Assert.Null(GameObject.Find("SwordmanCam"));
		Assert.InRange(enemy.transform.position.z, 2f, 9f);
	}

	// The first enemy of a scene that is built but not started yet, placed z units from the player.
	static GameObject EnemyAt(int scene, float z)
	{
		// Loads without running a frame, so the position is set before Start and Update first see
		// it.
		Engine.Load(scene);
		Obj("Enemy1").transform.position = new Vector3(0, 0, z);
		return Obj("Enemy1");
	}

	[Fact]
	public void InScene3EnemyChasesOnlyWithin18Units()
	{
		GameObject enemy = EnemyAt(3, 20);
		Frames(30);
		Assert.Equal(1f, Time.timeScale);
		Assert.False(enemy.GetComponent<PatrolBehaviornewlivemenu>().enabled || enemy.animation.IsPlaying("ARCH_Run"));
		Assert.Equal(20f, enemy.transform.position.z);
		enemy.transform.position = new Vector3(0, 0, 15);
		Frames(2);
		Assert.True(enemy.GetComponent<PatrolBehaviornewlivemenu>().enabled && enemy.animation.IsPlaying("ARCH_Run"));
	}

	// The clips that the enemy plays, in turn, over the given frames.
	static List<string> Clips(GameObject enemy, int frames)
	{
		List<string> clips = new List<string>();
		for (; frames > 0; frames--) {
			// A state exists only once its clip has been used. A playing clip is recorded when it
			// differs from the last one recorded.
			foreach (AnimationState state in enemy.animation)
				if (enemy.animation.IsPlaying(state.name) && clips.LastOrDefault() != state.name)
					clips.Add(state.name);
			Engine.Frame();
		}
		return clips;
	}

	[Fact]
	public void EnemyRunsInThenSwingsThrustsAndIdles()
	{
		Scene(1);
		GameObject enemy = Obj("Enemy1");
		Assert.Equal(new[] { "ARCH_Run", "ARCH_SwingLeft", "ARCH_thrust", "ARCH_Idle" }, Clips(enemy, 900));
		// The enemy is expected to end just under 2 units from the player at the origin, where the
		// chase stops.
		Assert.InRange(enemy.transform.position.z, 1.9f, 2f);
	}

	[Fact]
	public void DyingEnemyNeitherSwingsNorThrusts()
	{
		GameObject enemy = EnemyAt(1, 1);
		enemy.animation.Play("ARCH_Dying");
		Assert.Equal(new[] { "ARCH_Dying" }, Clips(enemy, 600));
	}

	[Fact]
	public void SendEnemy8SendsItsEnemyInWhenItsOwnerDies()
	{
		Scene(1);
		Frames(5);
		Assert.False(Obj("Enemy1b").activeSelf);
		Obj("Enemy1").animation.Play("ARCH_Dying");
		Engine.Frame();
		Assert.True(Obj("Enemy1b").activeSelf);
	}

	[Fact]
	public void CoinAndGemTurnThreeDegreesAFrame()
	{
		Scene(1);
		Frames(9);
		// Scene already ran one frame before these nine, so ten frames at 3 degrees give 30.
		Assert.Equal(30f, Obj("Coin").transform.eulerAngles.z);
		Assert.Equal(30f, Obj("Gem").transform.eulerAngles.y);
	}
}

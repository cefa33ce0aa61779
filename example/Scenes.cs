/*
 * Builds each scene's objects by hand, before the scene's first frame. Build picks Menu for scene
 * 0 and Level for every other scene, and Engine.Load calls it after destroying the previous
 * scene's objects. The game's scripts and the tests later look these objects up by name, so the
 * names here must match theirs. The menu's GameObject fields and the HUD's Text fields are filled
 * by reflection, with one new object for each public field, named after that field.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds each scene as its scene file would: 0 is the menu, 1 to 8 are the levels.
/// </summary>
public static class Scenes
{
	// Objects that the menu turns on itself, beside the hover and clear images.
	static readonly string[] startInactive = { "loadingImg", "storeGrafix", "storeCam", "oneImg", "TwoImg", "ThreeImg", "nextbtn", "previousbtn", "letsAttackAnim", "selectionIMG", "quitDialog" };

	public static void Build(int level)
	{
		if (level == 0)
			Menu();
		else
			Level(level);
	}

	/// <summary>
	/// Sets the parent before the active flag. A child under an inactive parent stays inactive in
	/// the hierarchy, whatever its own flag says.
	/// </summary>
	static GameObject Make(string name, GameObject parent = null, bool active = true)
	{
		GameObject obj = new GameObject(name);
		if (parent != null)
			obj.transform.parent = parent.transform;
		obj.SetActive(active);
		return obj;
	}

	static void Menu()
	{
		LiveMenu menu = Make("Menu").AddComponent<LiveMenu>();
		menu.gameObject.AddComponent<AudioSource>();
		menu.buttonClick = new AudioClip { name = "buttonClick" };
		menu.mySkin = new GUISkin { customStyles = new[] { new GUIStyle() } };
		foreach (FieldInfo field in typeof(LiveMenu).GetFields().Where(field => field.FieldType == typeof(GameObject))) {
			string name = field.Name;
			// An object starts inactive when it is listed above or when its name ends like
			// "level3hover" or "level3clear".
			GameObject obj = Make(name, null, !(startInactive.Contains(name) || name.EndsWith("hover") || name.EndsWith("clear")));
			obj.AddComponent<Animation>();
			field.SetValue(menu, obj);
		}
		// Moves objects such as "level3" and "level3lock" under selectionIMG, so they are hidden
		// whenever selectionIMG is.
		foreach (GameObject obj in Engine.objects.Where(obj => obj.name.StartsWith("level") && char.IsDigit(obj.name[5])))
			obj.transform.parent = menu.selectionIMG.transform;
		menu.LoadingBarFG.transform.parent = menu.loadingImg.transform;
		adsInitialize ads = Make("Ads").AddComponent<adsInitialize>();
		ads.gameObject.AddComponent<AudioSource>();
		ads.buttonClick = menu.buttonClick;
	}

	static void Level(int level)
	{
		Make("ArcherPlayer");
		StatsControl stats = Make("HUD").AddComponent<StatsControl>();
		stats.gameController = Make("GameController").AddComponent<GameController>();
		foreach (FieldInfo field in typeof(StatsControl).GetFields().Where(field => field.FieldType == typeof(Text)))
			field.SetValue(stats, Make(field.Name, stats.gameObject).AddComponent<Text>());
		EnemyWaypointsActivation waves = Make("Waves").AddComponent<EnemyWaypointsActivation>();
		// Scene 7 gets eight waves, and every other level gets four.
		waves.EnemyCollection = new GameObject[level == 7 ? 8 : 4];
		for (int i = 0; i < waves.EnemyCollection.Length; i++) {
			// Only Wave1 starts active. The enemies in later waves neither Start nor Update until
			// their wave is turned on.
			waves.EnemyCollection[i] = Make("Wave" + (i + 1), waves.gameObject, i == 0);
			GameObject enemy = Enemy("Enemy" + (i + 1), waves.EnemyCollection[i], true);
			// Wave1 also holds Enemy1b, which starts inactive. The SendEnemy8 on Enemy1 refers to
			// it.
			if (i == 0)
				enemy.AddComponent<SendEnemy8>().enemy = Enemy("Enemy1b", waves.EnemyCollection[i], false);
		}
		Make("Coin").AddComponent<SelfRotate>();
		Make("Gem").AddComponent<SelfRotate1>();
	}

	// An enemy 10 units from the player, its chase off until EnemyNormal11 turns it on.
	static GameObject Enemy(string name, GameObject wave, bool active)
	{
		GameObject enemy = Make(name, wave, active);
		enemy.transform.position = new Vector3(0, 0, 10);
		enemy.AddComponent<EnemyNormal11>().myCam = Make("SwordmanCam", enemy, false);
		// Starts disabled. Engine skips disabled behaviours for Start and Update.
		enemy.AddComponent<PatrolBehaviornewlivemenu>().enabled = false;
		enemy.AddComponent<CapsuleCollider>();
		enemy.AddComponent<Animation>();
		return enemy;
	}
}

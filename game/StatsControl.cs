/*
 * Holds game-wide item and enemy counts in static fields shared by all scripts. Start sets the
 * enemy goal for the loaded scene, and Update copies the counts into the linked UI texts every
 * frame.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class StatsControl : MonoBehaviour {
		
	[System.NonSerialized]
	public static int noOfEnemiesTotal;
	[System.NonSerialized]
	public static int noOfEnemies;
	[System.NonSerialized]
	public static int noOfCoins;
	[System.NonSerialized]
	public static int noOfArrows = 2;
	[System.NonSerialized]
	public static int noOfSwords;
	[System.NonSerialized]
	public static int noOfHealthkit;

	public Text noOfEnemiesText;
	public Text coinsText;
	public Text coinsTextForStore;
	public Text arrowsText;
	public Text arrowsTextForStore;
	public Text swordText;
	public Text healtKitText;
	public Text healtKitTextForStore;
	public GameController gameController;

	[System.NonSerialized]
	public static bool isActive = false;

	public void Start () {

		isActive = false;
		// For each level
		if (Application.loadedLevel == 1) {
			// This guards only the reset of noOfEnemies; the total is still set to 15.
			if(GameController.gemCounter == 0)
			noOfEnemies = 0;
			noOfEnemiesTotal = 15;
		} else if (Application.loadedLevel == 2) {
			noOfEnemies = 0;
			noOfEnemiesTotal = 15;
		} else if (Application.loadedLevel == 4) {
			noOfEnemies = 0;
			noOfEnemiesTotal = 15;
		} else if (Application.loadedLevel == 5) {
			noOfEnemies = 0;
			noOfEnemiesTotal = 12;
		} else if (Application.loadedLevel == 7) {
			noOfEnemies = 0;
			noOfEnemiesTotal = 10;
		}
	}


	public void Update () {
		
		// Chained assignment gives the store label and the main label the same string.
		coinsTextForStore.text =  coinsText.text = noOfCoins.ToString ();
		arrowsTextForStore.text = arrowsText.text = noOfArrows.ToString ();
		swordText.text = noOfSwords.ToString ();
		healtKitTextForStore.text = healtKitText.text = noOfHealthkit.ToString ();
		// With 4 of 15 this shows "4/15".
		noOfEnemiesText.text = noOfEnemies + "/" + noOfEnemiesTotal;
	}
}

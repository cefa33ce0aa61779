using UnityEngine;

/// <summary>
/// Level state that the HUD, the waves, the enemies and the menu share through statics.
/// </summary>
public class GameController : MonoBehaviour {

	[System.NonSerialized]
	public static bool isGUI;
	[System.NonSerialized]
	public static bool missionComplete;
	[System.NonSerialized]
	public static int gemCounter;
}

/*
 * Holds one static weapon count, which outlives scene loads because loading destroys objects, not
 * statics.
 */
using UnityEngine;

public class Store : MonoBehaviour {

	[System.NonSerialized]
	public static int weaponCount;
}

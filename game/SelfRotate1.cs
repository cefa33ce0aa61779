using UnityEngine;

public class SelfRotate1 : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	
	}
	
	// Update is called once per frame
	void Update () {
		// Turns 3 degrees about local Y every frame, so spin speed follows frame rate.
		transform.Rotate (0, 3, 0);
	}
}

using UnityEngine;

public class SelfRotate : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	
	}
	
	// Update is called once per frame
	void Update () {
		// Turns 3 degrees about local Z every frame, so at 60 fps that is 180 degrees a second.
		transform.Rotate (0, 0, 3);
	}
}

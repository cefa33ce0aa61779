using UnityEngine;

/// <summary>
/// The chase: EnemyNormal11 enables it while the enemy is 2 units or more from the player.
/// </summary>
public class PatrolBehaviornewlivemenu : MonoBehaviour {

	public float speed = 3;
	Transform player;

	void Start () {
		player = GameObject.Find("ArcherPlayer").transform;
	}

	// Moves toward the player at speed units a second.
	void Update () {
		Vector3 way = player.position - transform.position;
		transform.position += way * (speed * Time.deltaTime / way.magnitude);
	}
}

using UnityEngine;

public class SendEnemy8 : MonoBehaviour {

	public GameObject enemy;
	
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Checked every frame; once set active, the enemy stays active after the clip ends.
		if (gameObject.animation.IsPlaying ("ARCH_Dying"))
		{
				enemy.SetActive(true);
		}
	}
}

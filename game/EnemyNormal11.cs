/*
 * Drives an enemy that runs at the player until within 2 units, then plays one swing, a thrust and
 * an idle clip. Outside level 3 it also shows a camera in slow motion when the scene starts.
 * Update checks the distance every frame. SwingLeft schedules Thrust, and Thrust sets a flag that
 * the next Update picks up.
 */
using UnityEngine;
[System.Serializable]
public class EnemyNormal11 : MonoBehaviour
{
	public float dist;

	public GameObject myCam;

	public Transform player;

	public bool check;

	[System.NonSerialized]
	public static bool isTrigger;

	public bool isThrust;

	public bool isSwing;

	public GameController gameController;

	public virtual void Start()
	{
		player = GameObject.Find("ArcherPlayer").transform;
		check = true;
		isThrust = false;
		isSwing = true;
		isTrigger = false;
		if (Application.loadedLevel != 3)
		{
			Invoke("myCamActive", 0);
		}
	}

	public virtual void Update()
	{
		dist = (player.position - transform.position).magnitude;
		if (dist >= 2)
		{
			if (!gameObject.animation.IsPlaying("ARCH_Dying"))
			{
				// On level 3 the enemy starts running only once the player is within 18 units.
				if (Application.loadedLevel == 3 && dist <= 18)
				{
					gameObject.GetComponent<PatrolBehaviornewlivemenu>().enabled = true;
					gameObject.animation["ARCH_Run"].speed = 1.3f;
					gameObject.animation.Blend("ARCH_Run", 0.3f, 0.3f);
				}
				else if (Application.loadedLevel != 3)
				{
					gameObject.GetComponent<PatrolBehaviornewlivemenu>().enabled = true;
					gameObject.animation["ARCH_Run"].speed = 1.3f;
					gameObject.animation.Blend("ARCH_Run", 0.3f, 0.3f);
				}
			}
		}
		else
		{
			isTrigger = true;
			gameObject.GetComponent<PatrolBehaviornewlivemenu>().enabled = false;
			// Only Start sets isSwing to true, so each enemy swings once.
			if (isSwing)
			{
				if (!gameObject.animation.IsPlaying("ARCH_Dying"))
				{
					Invoke("SwingLeft", 0);
				}
				isSwing = false;
			}
		}
		// Thrust sets this flag; the thrust clip plays and idle follows one second later.
		if (isThrust && !gameObject.animation.IsPlaying("ARCH_Dying"))
		{
			gameObject.animation.CrossFade("ARCH_thrust", 0.4f, PlayMode.StopAll);
			Invoke("idleanim", 1f);
			isThrust = false;
		}
		if (check)
		{
			check = false;
		}
	}

	public virtual void myCamActive()
	{
		// Invoke delays use scaled time, so the 1.2 s delay lasts about 6 real seconds at 0.2.
		Time.timeScale = 0.2f;
		myCam.SetActive(true);
		Invoke("myCamDeactive", 1.2f);
	}

	public virtual void myCamDeactive()
	{
		Destroy(GameObject.Find("SwordmanCam"));
		GameController.isGUI = true;
		Time.timeScale = 1;
	}

	public virtual void SwingLeft()
	{
		gameObject.animation.CrossFade("ARCH_SwingLeft", 0.3f);
		// Thrust follows once the swing clip has run.
		Invoke("Thrust", gameObject.animation["ARCH_SwingLeft"].length);
	}

	public virtual void Thrust()
	{
		isThrust = true;
	}

	public virtual void idleanim()
	{
		if (!gameObject.animation.IsPlaying("ARCH_Dying"))
		{
			gameObject.animation.CrossFade("ARCH_Idle", 0.4f);
		}
	}
}

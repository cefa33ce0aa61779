/*
 * Steps through enemy groups in order: when the active group has no CapsuleCollider left, it is
 * destroyed, the next is activated and its index saved to PlayerPrefs under "waveis". Most levels
 * stop after four groups, level 7 after eight, and level 8 never advances.
 */
using UnityEngine;

[System.Serializable]
public class EnemyWaypointsActivation : MonoBehaviour {

	public GameObject[] EnemyCollection;
	public int EnemyCollectionActive;

	[System.NonSerialized]
	public static bool isEnd;
	
	void Start () {
	
		// Static, so resetting it here lets the end step run once per scene load.
		isEnd = true;

		PlayerPrefs.SetInt( "waveis", 0 );
		PlayerPrefs.Save();
	
	}

	void Update () {

		if( (Application.loadedLevel != 7) && (Application.loadedLevel != 8) ) {

			if( EnemyCollectionActive < 4 ) {

				if( EnemyCollection[EnemyCollectionActive].GetComponentsInChildren(typeof(CapsuleCollider)).Length == 0 && EnemyCollection[EnemyCollectionActive].activeSelf ) {
			
					Destroy( EnemyCollection[EnemyCollectionActive] );
					EnemyCollectionActive++;

					// Index 4 means the last group is cleared, so no fifth group is activated.
					if( EnemyCollectionActive != 4 )
						EnemyCollection[EnemyCollectionActive].SetActive( true );
	
					print( EnemyCollectionActive );

					PlayerPrefs.SetInt( "waveis", EnemyCollectionActive );
					PlayerPrefs.Save();
				}

			}
			else {

				if( isEnd ) {
					// Levels 1, 3, 5 and 6 end without flagging the mission complete.
					if( (Application.loadedLevel != 1) && (Application.loadedLevel != 3) && (Application.loadedLevel != 5) && (Application.loadedLevel != 6) )
						GameController.missionComplete = true;

					isEnd = false;
				}

			}

		}
		else {

			if( Application.loadedLevel == 7 ) {

				// The bound is checked first, so at index 8 the array is never read.
				if( EnemyCollectionActive < 8 && EnemyCollection[EnemyCollectionActive].GetComponentsInChildren(typeof(CapsuleCollider)).Length == 0 && EnemyCollection[EnemyCollectionActive].activeSelf ) {
			
					Destroy( EnemyCollection[EnemyCollectionActive] );
					EnemyCollectionActive++;

					if( EnemyCollectionActive < EnemyCollection.Length )
						EnemyCollection[EnemyCollectionActive].SetActive( true );
	
					print( EnemyCollectionActive );

					PlayerPrefs.SetInt( "waveis", EnemyCollectionActive );
					PlayerPrefs.Save();
				}

			}

		}
	}

}

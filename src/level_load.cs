/*
 * Chooses which groups of objects are activated for the current level from the "level" key. The
 * five button handlers only store 11 to 15, and loadlevel, run by Start, activates every object in
 * the matching array. Any other value, including 0 for an unset key, activates nothing.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class level_load : MonoBehaviour {
	/// <summary>
	/// The arrays start empty, so a level whose array is left unfilled activates nothing.
	/// </summary>
	public GameObject[] air = new GameObject[0];
	public GameObject[] water = new GameObject[0];
	public GameObject[] drift = new GameObject[0];
	public GameObject[] race = new GameObject[0];
	public GameObject[] freeee = new GameObject[0];

	void Start () {
		loadlevel ();



	}

	public void airport(){
		PlayerPrefs.SetInt ("level", 11);

	}
	public void waterfornt(){
		PlayerPrefs.SetInt ("level", 12);

	}
	public void racetrack(){
		PlayerPrefs.SetInt ("level", 13);

	}
	public void driftarea(){
		PlayerPrefs.SetInt ("level", 14);

	}
	public void free(){
		PlayerPrefs.SetInt ("level", 15);

	}
	public void loadlevel(){
		switch (PlayerPrefs.GetInt ("level")) 
		{
		case 11:



			for (int i = 0; i < air.Length; ++i) 
			{
				air [i].SetActive (true);
			}


			break;
		case 12:
			
		
			for (int i = 0; i < water.Length; ++i) 
			{
				water [i].SetActive (true);
			}

		
			break;

		case 13:
		
			
			for (int i = 0; i < race.Length; ++i) 
			{
				race [i].SetActive (true);
			}
			break;
		
		case 15:
			for (int i = 0; i < freeee.Length; ++i) 
			{
				freeee [i].SetActive (true);
			}
			break;
	case 14:
			for (int i = 0; i < drift.Length; ++i) 
			{
				drift [i].SetActive (true);
			}

			break;
		}


	}
}

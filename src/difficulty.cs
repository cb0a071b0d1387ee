/*
 * Saves easy, normal or hard as 1, 2 or 3 under the difficulty key, and on Start maps the stored
 * value to a DriftMode on the canvas's DriftManager.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class difficulty : MonoBehaviour
{
	public GameObject canvas;

	void Start()
	{
		load_diff ();
	}

	public void easy()
	{
		PlayerPrefs.SetInt("difficulty", 1);
	}
	public void normal()
	{
		PlayerPrefs.SetInt("difficulty", 2);
	}
	public void hard()
	{
		PlayerPrefs.SetInt("difficulty", 3);
	}

	/// <summary>
	/// An unset key reads as 0 and leaves driftMode unchanged.
	/// </summary>
	public void load_diff ()
	{

		if (PlayerPrefs.GetInt("difficulty") == 1)
		{
			canvas.GetComponent<DriftManager>().driftMode = DriftMode.Normal;
		}

		if (PlayerPrefs.GetInt("difficulty") == 2)
		{
			canvas.GetComponent<DriftManager>().driftMode = DriftMode.Power;
		}

		if (PlayerPrefs.GetInt("difficulty") == 3)
		{
			canvas.GetComponent<DriftManager>().driftMode = DriftMode.DelayPower;
		}

	}

}

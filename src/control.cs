/*
 * Saves the steering choice under the PlayerPrefs key control (1 for steer, 0 for arrow) and
 * applies it to RCC_Settings on Start; a missing key reads as 0.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class control : MonoBehaviour
{
	public GameObject canvas;

	void Start()
	{
		control_check();
	}

	public void steer()
	{
		PlayerPrefs.SetInt("control", 1);
	}
	public void arrow()
	{
		PlayerPrefs.SetInt("control", 0);
	}
	public void control_check()
	{

		if (PlayerPrefs.GetInt("control") == 1)
		{
			RCC_Settings.Instance.useAccelerometerForSteering = false;
			RCC_Settings.Instance.useSteeringWheelForSteering = true;
		}

		if (PlayerPrefs.GetInt("control") == 0)
		{
			RCC_Settings.Instance.useAccelerometerForSteering = false;
			RCC_Settings.Instance.useSteeringWheelForSteering = false;
		}

	}
	}

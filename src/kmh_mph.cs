/*
 * Applies the "unit" key at Start: 0, also when unset, shows kmhb and selects KMH; anything else
 * shows mphb and MPH. kmh and mph store the choice and set the units.
 */
using UnityEngine;

public class kmh_mph : MonoBehaviour {
	public GameObject kmhb;
	public GameObject mphb;
	void Start () {

		if (PlayerPrefs.GetInt ("unit") == 0) {
			kmhb.SetActive (true);
			mphb.SetActive (false);
			RCC_Settings.Instance.units = RCC_Settings.Units.KMH;

		} else {
			kmhb.SetActive (false);
			mphb.SetActive (true);
			RCC_Settings.Instance.units = RCC_Settings.Units.MPH;
		}

	}

	public void kmh(){
		RCC_Settings.Instance.units = RCC_Settings.Units.KMH;
		PlayerPrefs.SetInt ("unit", 0);

	}
	public void mph(){
		RCC_Settings.Instance.units = RCC_Settings.Units.MPH;
		PlayerPrefs.SetInt ("unit", 1);		
	}
}

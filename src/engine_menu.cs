/*
 * Sets up and edits the engine options of the car at parent's first child: rev limit, drive layout
 * and gear count. Start reads the saved values into the car and into the Toggle, Dropdown and
 * Slider, and caches the car's name. change_wheel_type uses that name to store the drive layout
 * per car, while the rev and gear keys are shared by all cars. Each handler writes PlayerPrefs
 * first, then the car.
 */
using UnityEngine;
using UnityEngine.UI;

public class engine_menu : MonoBehaviour {

	public GameObject parent;
	public GameObject cutter;
	public GameObject wheel_type;
	public GameObject count;
	public GameObject inertia ;


	public GameObject count_text;

	private RCC_CarControllerV3.WheelType wheeltype;
	private string car_name;

	public void Start(){

		car_name = parent.transform.GetChild (0).gameObject.name;

		// A stored 1 selects 7500 RPM with the toggle off. Any other value, including a missing
		// key, selects 5450 with the toggle on, so the toggle being on means the lower limit.
		if (PlayerPrefs.GetInt ("cutter") == 1) {
			parent.transform.GetChild (0).GetComponent<RCC_CarControllerV3> ().maxEngineRPM = 7500;
			cutter.GetComponent<Toggle> ().isOn = false;
		} else {
			
			parent.transform.GetChild (0).GetComponent<RCC_CarControllerV3> ().maxEngineRPM = 5450;
			cutter.GetComponent<Toggle> ().isOn = true;


		}

		wheel_type.GetComponent<Dropdown>().value = PlayerPrefs.GetInt (car_name + "wheel_type");


		// Values 0, 1 and 2 map to RWD, FWD and AWD; any other stored value leaves wheeltype as it
		// was.
		switch (PlayerPrefs.GetInt (car_name + "wheel_type")) 
		{
		case 0:
			wheeltype = RCC_CarControllerV3.WheelType.RWD;
			break;
		case 1:
			wheeltype = RCC_CarControllerV3.WheelType.FWD;
			break;
		case 2:
			wheeltype = RCC_CarControllerV3.WheelType.AWD;
			break;

		}





		parent.transform.GetChild (0).gameObject.GetComponent<RCC_CarControllerV3> ()._wheelTypeChoise = wheeltype;
		// A missing or zero count becomes 5. TorqueCurve then runs again below, after totalGears
		// is assigned.
		if (PlayerPrefs.GetInt ("count") == 0) {
			PlayerPrefs.SetInt ("count", 5);
			parent.transform.GetChild (0).GetComponent<RCC_CarControllerV3> ().TorqueCurve ();
		}

		count.GetComponent<Slider>().value = PlayerPrefs.GetInt ("count");
		parent.transform.GetChild (0).GetComponent<RCC_CarControllerV3> ().totalGears = PlayerPrefs.GetInt ("count");
		parent.transform.GetChild (0).GetComponent<RCC_CarControllerV3> ().TorqueCurve ();






	}

	public void change_wheel_type(){
		// car_name is set only in Start. If this runs before Start, car_name is null and the key
		// becomes just "wheel_type".
		PlayerPrefs.SetInt (car_name + "wheel_type", this.wheel_type.GetComponent<Dropdown> ().value);

		if (this.wheel_type.GetComponent<Dropdown> ().value == 0) {
			wheeltype = RCC_CarControllerV3.WheelType.RWD;

		} else if (this.wheel_type.GetComponent<Dropdown> ().value == 1) {
			wheeltype = RCC_CarControllerV3.WheelType.FWD;
		} else if (this.wheel_type.GetComponent<Dropdown> ().value == 2) {

			wheeltype = RCC_CarControllerV3.WheelType.AWD;
		}


		parent.transform.GetChild (0).gameObject.GetComponent<RCC_CarControllerV3> ()._wheelTypeChoise = wheeltype;
	}
	public void change_cutter(){

		if (cutter.GetComponent<Toggle> ().isOn) {
			PlayerPrefs.SetInt ("cutter", 0);
			parent.transform.GetChild (0).GetComponent<RCC_CarControllerV3> ().maxEngineRPM = 5450;
		

		} else {
		

			PlayerPrefs.SetInt ("cutter", 1);
			parent.transform.GetChild (0).GetComponent<RCC_CarControllerV3> ().maxEngineRPM = 7500f;
		}
			
	}

	public void change_count(){
		PlayerPrefs.SetInt ("count", (int)count.GetComponent<Slider>().value);
		// For example, a slider value of 6 shows "Gear Count :::6".
		count_text.GetComponent<Text> ().text = "Gear Count :::"+count.GetComponent<Slider> ().value.ToString ();
		count_text.SetActive (true);
		count_text.GetComponent<fade> ().fading ();
		parent.transform.GetChild (0).GetComponent<RCC_CarControllerV3> ().totalGears = PlayerPrefs.GetInt ("count");
		parent.transform.GetChild (0).GetComponent<RCC_CarControllerV3> ().TorqueCurve ();
	}
}

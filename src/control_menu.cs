/*
 * Loads saved driving-assist settings into the car at parent's first child, which must carry an
 * RCC_CarControllerV3, and into the menu controls. It then writes each later control change back
 * to PlayerPrefs and to that car. Start runs first and fills in defaults. Each handler re-reads
 * the first child, so it acts on whatever car sits there at the time. Every assist uses an int
 * key, where only 1 means on, and a float key for its strength; Start shows its second object,
 * which holds a Slider, only when the assist is on.
 */
using UnityEngine;
using UnityEngine.UI;

public class control_menu : MonoBehaviour {
	public GameObject parent;
	public GameObject max;
	public GameObject abs,abs1;
	public GameObject esp,esp1;
	public GameObject tcs,tcs1;
	public GameObject steer,steer1;
	public GameObject traction,traction1;

	/// <summary>
	/// Set in Start and set again at the top of every handler, never kept between calls as the only
	/// source.
	/// </summary>
	private GameObject car;

	public void Start(){

	
		car = parent.transform.GetChild (0).gameObject;


		// PlayerPrefs.GetInt returns 0 for a missing key, so 0 counts as unset and becomes 35; a
		// saved limit of 0 therefore reads back as 35 on the next Start.
		if (PlayerPrefs.GetInt ("maxangle") == 0) {
			PlayerPrefs.SetInt ("maxangle", 35);	

	
		}
		// Sets the world rotation of both front wheels to yaw -limit with pitch and roll zeroed;
		// for example, a limit of 35 turns them to y = -35.
		car.GetComponent<RCC_CarControllerV3> ().FrontLeftWheelTransform.eulerAngles = new Vector3 (0f, -PlayerPrefs.GetInt ("maxangle"), 0f);
		car.GetComponent<RCC_CarControllerV3> ().FrontRightWheelTransform.eulerAngles = new Vector3 (0f, -PlayerPrefs.GetInt ("maxangle"), 0f);
		car.GetComponent<RCC_CarControllerV3> ().highspeedsteerAngle = PlayerPrefs.GetInt ("maxangle");
		max.GetComponent<Slider> ().value = PlayerPrefs.GetInt ("maxangle");


		//ABS
		if (PlayerPrefs.GetInt("abs") == 1) {
			// Only a stored 1 enables ABS; a missing key reads as 0 and takes the off branch
			// below.
			abs.GetComponent<Toggle> ().isOn = true;
			car.GetComponent<RCC_CarControllerV3> ().ABS = true;
			abs1.SetActive (true);
			// The 0.25 default is written only here, when the assist starts enabled, and it also
			// replaces a saved strength of exactly 0.
			if (PlayerPrefs.GetFloat ("abss") == 0) {
				PlayerPrefs.SetFloat ("abss", 0.25f);
			}
			abs1.GetComponent<Slider> ().value = PlayerPrefs.GetFloat ("abss");
			car.GetComponent<RCC_CarControllerV3> ().ABSThreshold = PlayerPrefs.GetFloat ("abss");


		} else {
			// When off, the strength key is neither read nor written, so it may stay unset.
			abs.GetComponent<Toggle> ().isOn = false;
			car.GetComponent<RCC_CarControllerV3> ().ABS = false;
			abs1.SetActive (false);
		
		}
	
		//ESP
		if (PlayerPrefs.GetInt("esp") == 1) {
			esp.GetComponent<Toggle> ().isOn = true;
			car.GetComponent<RCC_CarControllerV3> ().ESP = true;
			esp1.SetActive (true);
			// ESP uses the same default rule as ABS, again 0.25.
			if (PlayerPrefs.GetFloat ("espp") == 0) {
				PlayerPrefs.SetFloat ("espp", 0.25f);
			}
			esp1.GetComponent<Slider> ().value = PlayerPrefs.GetFloat ("espp");
			car.GetComponent<RCC_CarControllerV3> ().ESPStrength = PlayerPrefs.GetFloat ("espp");

		} else {
			esp.GetComponent<Toggle> ().isOn = false;
			car.GetComponent<RCC_CarControllerV3> ().ESP = false;
			esp1.SetActive (false);

		}
		//TCS
		if (PlayerPrefs.GetInt("tcs") == 1) {
			tcs.GetComponent<Toggle> ().isOn = true;
			car.GetComponent<RCC_CarControllerV3> ().TCS = true;
			tcs1.SetActive (true);
			if (PlayerPrefs.GetFloat ("tcss") == 0) {
				PlayerPrefs.SetFloat ("tcss", 0.25f);
			}
			tcs1.GetComponent<Slider> ().value = PlayerPrefs.GetFloat ("tcss");
			car.GetComponent<RCC_CarControllerV3> ().TCSStrength = PlayerPrefs.GetFloat ("tcss");

		} else {
			tcs.GetComponent<Toggle> ().isOn = false;
			car.GetComponent<RCC_CarControllerV3> ().TCS = false;
			tcs1.SetActive (false);

		}
		//steerhelper
		if (PlayerPrefs.GetInt("steer") == 1) {
			steer.GetComponent<Toggle> ().isOn = true;
			car.GetComponent<RCC_CarControllerV3> ().steeringHelper = true;
			steer1.SetActive (true);

			// The steering helper, and the traction helper below, default to 0.1 rather than 0.25.
			if (PlayerPrefs.GetFloat ("steerr") == 0) {
				PlayerPrefs.SetFloat ("steerr", 0.1f);
			}
			steer1.GetComponent<Slider> ().value = PlayerPrefs.GetFloat ("steerr");
			car.GetComponent<RCC_CarControllerV3> ().steerHelperStrength = PlayerPrefs.GetFloat ("steerr");
		} else {
			steer.GetComponent<Toggle> ().isOn = false;
			car.GetComponent<RCC_CarControllerV3> ().steeringHelper = false;
			steer1.SetActive (false);

		}
		//traction
		if (PlayerPrefs.GetInt("traction") == 1) {
			traction.GetComponent<Toggle> ().isOn = true;
			car.GetComponent<RCC_CarControllerV3> ().tractionHelper = true;
			traction1.SetActive (true);

			if (PlayerPrefs.GetFloat ("tractionn") == 0) {
				PlayerPrefs.SetFloat ("tractionn", 0.1f);
			}
			traction1.GetComponent<Slider> ().value = PlayerPrefs.GetFloat ("tractionn");
			car.GetComponent<RCC_CarControllerV3> ().tractionHelperStrength = PlayerPrefs.GetFloat ("tractionn");
		} else {
			traction.GetComponent<Toggle> ().isOn = false;
			car.GetComponent<RCC_CarControllerV3> ().tractionHelper = false;
			traction1.SetActive (false);
		}
	}

    /// <summary>
    /// Saves the steering limit from the slider and applies it the way Start does; the int cast
    /// truncates, so 34.7 is stored as 34.
    /// </summary>
    public void maxx(){

		car = parent.transform.GetChild (0).gameObject;
		PlayerPrefs.SetInt ("maxangle", (int)max.GetComponent<Slider> ().value);
		car.GetComponent<RCC_CarControllerV3> ().highspeedsteerAngle = PlayerPrefs.GetInt ("maxangle");
		car.GetComponent<RCC_CarControllerV3> ().FrontLeftWheelTransform.eulerAngles = new Vector3 (0f, -PlayerPrefs.GetInt ("maxangle"), 0f);
		car.GetComponent<RCC_CarControllerV3> ().FrontRightWheelTransform.eulerAngles = new Vector3 (0f, -PlayerPrefs.GetInt ("maxangle"), 0f);

	}
	/// <summary>
	/// Runs when the ABS toggle changes. It stores 1 or 0 under "abs" and switches ABS on the car
	/// to match.
	/// </summary>
	public void abss1(){
		Debug.Log ("asdas1");
		car = parent.transform.GetChild (0).gameObject;
		if (abs.GetComponent<Toggle> ().isOn) 
		{
			PlayerPrefs.SetInt ("abs", 1);
			car.GetComponent<RCC_CarControllerV3> ().ABS = true;

			abs1.SetActive (true);

			// If "abss" was never written (ABS was off at Start and the slider never moved),
			// GetFloat returns 0 and the slider is set to 0, not 0.25.
			abs1.GetComponent<Slider> ().value = PlayerPrefs.GetFloat ("abss");

		} else 
		{
			PlayerPrefs.SetInt ("abs", 0);
			car.GetComponent<RCC_CarControllerV3> ().ABS = false;
		}

		
	}
	/// <summary>
	/// Saves the ABS strength and hands it to the car at once, as Start does with the saved value.
	/// </summary>
	public void abss2(){
		car = parent.transform.GetChild (0).gameObject;
		PlayerPrefs.SetFloat ("abss", abs1.GetComponent<Slider>().value);
		car.GetComponent<RCC_CarControllerV3> ().ABSThreshold = PlayerPrefs.GetFloat ("abss");
	}
	/// <summary>
	/// Does for ESP what abss1 does for ABS, using the "esp" flag and the "espp" strength key.
	/// </summary>
	public void espp1(){
		
		car = parent.transform.GetChild (0).gameObject;
		if (esp.GetComponent<Toggle> ().isOn) {
			PlayerPrefs.SetInt ("esp", 1);
			car.GetComponent<RCC_CarControllerV3> ().ESP = true;
			esp1.SetActive (true);

			esp1.GetComponent<Slider> ().value = PlayerPrefs.GetFloat ("espp");

		} else 
		{
			PlayerPrefs.SetInt ("esp", 0);
			car.GetComponent<RCC_CarControllerV3> ().ESP = false;
		}


	}
	/// <summary>
	/// Saves the ESP slider value, then applies the stored value as ESPStrength.
	/// </summary>
	public void espp2(){
		car = parent.transform.GetChild (0).gameObject;
		PlayerPrefs.SetFloat ("espp", esp1.GetComponent<Slider>().value);
		car.GetComponent<RCC_CarControllerV3> ().ESPStrength = PlayerPrefs.GetFloat ("espp");
	}
	/// <summary>
	/// Does for TCS what abss1 does for ABS, using "tcs" and "tcss".
	/// </summary>
	public void tcss1(){

		car = parent.transform.GetChild (0).gameObject;
		if (tcs.GetComponent<Toggle> ().isOn) {
			PlayerPrefs.SetInt ("tcs", 1);
			car.GetComponent<RCC_CarControllerV3> ().TCS = true;

			tcs1.SetActive (true);

			tcs1.GetComponent<Slider> ().value = PlayerPrefs.GetFloat ("tcss");

		} else 
		{
			PlayerPrefs.SetInt ("tcs", 0);
			car.GetComponent<RCC_CarControllerV3> ().TCS = false;
		}


	}
	/// <summary>
	/// Saves the TCS slider value and applies it as TCSStrength.
	/// </summary>
	public void tcss2(){
		car = parent.transform.GetChild (0).gameObject;
		PlayerPrefs.SetFloat ("tcss", tcs1.GetComponent<Slider>().value);
		car.GetComponent<RCC_CarControllerV3> ().TCSStrength = PlayerPrefs.GetFloat ("tcss");
	}
	/// <summary>
	/// Does for the steering helper what abss1 does for ABS, using "steer" and "steerr".
	/// </summary>
	public void steerr1(){

		car = parent.transform.GetChild (0).gameObject;
		if (steer.GetComponent<Toggle> ().isOn) {
			PlayerPrefs.SetInt ("steer", 1);
			car.GetComponent<RCC_CarControllerV3> ().steeringHelper = true;

			steer1.SetActive (true);

			steer1.GetComponent<Slider> ().value = PlayerPrefs.GetFloat ("steerr");

		} else 
		{
			PlayerPrefs.SetInt ("steer", 0);
			car.GetComponent<RCC_CarControllerV3> ().steeringHelper = false;
		}
			

	}
	/// <summary>
	/// Saves the steering-helper slider value and applies it as steerHelperStrength.
	/// </summary>
	public void steerr2(){
		car = parent.transform.GetChild (0).gameObject;
		PlayerPrefs.SetFloat ("steerr", steer1.GetComponent<Slider>().value);
		car.GetComponent<RCC_CarControllerV3> ().steerHelperStrength = PlayerPrefs.GetFloat ("steerr");

	}
	/// <summary>
	/// Does for the traction helper what abss1 does for ABS, using "traction" and "tractionn".
	/// </summary>
	public void tractionn1(){

		car = parent.transform.GetChild (0).gameObject;
		if (traction.GetComponent<Toggle> ().isOn) {
			PlayerPrefs.SetInt ("traction", 1);
			car.GetComponent<RCC_CarControllerV3> ().tractionHelper = true;

			traction1.SetActive (true);

			traction1.GetComponent<Slider> ().value = PlayerPrefs.GetFloat ("tractionn");

		} else 
		{
			PlayerPrefs.SetInt ("traction", 0);
			car.GetComponent<RCC_CarControllerV3> ().tractionHelper = false;
		}


	}
	/// <summary>
	/// Like the other strength handlers, it writes the key before reading it back, so the car gets
	/// exactly the stored value.
	/// </summary>
	public void tractionn2(){
		car = parent.transform.GetChild (0).gameObject;
		PlayerPrefs.SetFloat ("tractionn", traction1.GetComponent<Slider>().value);
		car.GetComponent<RCC_CarControllerV3> ().tractionHelperStrength = PlayerPrefs.GetFloat ("tractionn");

	}

}

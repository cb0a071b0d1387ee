/*
 * Applies stored preferences to the car's NOS and turbo flags, and lets two handlers toggle each
 * flag. In both preference keys, 0 means the feature is on and 1 means it is off. Start applies
 * the stored values once, and nitro and turbo each flip their own key. Each toggle shows one of
 * two fading text objects and hides the other.
 */
using UnityEngine;

public class nitro_turbo : MonoBehaviour {
    public GameObject parent;
    public GameObject nos_text;
    public GameObject nos_text2;
    public GameObject turbo_text;
    public GameObject turbo_text2;
    /// <summary>
    /// Cached first child of parent, which is expected to carry an RCC_CarControllerV3.
    /// </summary>
    GameObject car;
    // Use this for initialization
    public void Start()
    {
        car = parent.transform.GetChild(0).gameObject;
        // GetInt returns 0 for a missing key, so both features start enabled.
        if (PlayerPrefs.GetInt("usenitro") == 0)
        {
            car.GetComponent<RCC_CarControllerV3>().useNOS = true;
        }
        else
        {
            car.GetComponent<RCC_CarControllerV3>().useNOS = false;
        }
        if (PlayerPrefs.GetInt("useturbo") == 0)
        {
            car.GetComponent<RCC_CarControllerV3>().useTurbo = true;
        }
        else
        {
            car.GetComponent<RCC_CarControllerV3>().useTurbo = false;
        }
    }
    public void nitro()
    {
        // The car is looked up again on each call, so whatever is currently the first child gets
        // the change.
        car = parent.transform.GetChild(0).gameObject;
        if(PlayerPrefs.GetInt("usenitro")==0)
        {
            // Going from 0 to 1 turns NOS off, and nos_text announces that.
            PlayerPrefs.SetInt("usenitro", 1);
            car.GetComponent<RCC_CarControllerV3>().useNOS = false;
            nos_text.SetActive(true);
            nos_text.GetComponent<fade>().fading();
            nos_text2.SetActive(false);
        }
        else
        {
            PlayerPrefs.SetInt("usenitro",0);
            car.GetComponent<RCC_CarControllerV3>().useNOS = true;
            nos_text2.SetActive(true);
            nos_text2.GetComponent<fade>().fading();
            nos_text.SetActive(false);
        }
    }
    public void turbo()
    {
        car = parent.transform.GetChild(0).gameObject;
        if(PlayerPrefs.GetInt("useturbo")==0)
        {
            // This mirrors nitro, and turbo_text pairs with the off state.
            PlayerPrefs.SetInt("useturbo",1);
            car.GetComponent<RCC_CarControllerV3>().useTurbo = false;
            turbo_text.SetActive(true);
            turbo_text.GetComponent<fade>().fading();
            turbo_text2.SetActive(false);
        }
        else
        {
            PlayerPrefs.SetInt("useturbo",0);
            car.GetComponent<RCC_CarControllerV3>().useTurbo = true;
            turbo_text2.SetActive(true);
            turbo_text2.GetComponent<fade>().fading();
            turbo_text.SetActive(false);
        }
    }
}

/*
 * Sells engine inertia upgrades for the car that is parent's first child and shows how many have
 * been bought. check finds the car by its instance name, loads its saved upgrade, sets
 * engineInertia to that value plus 1, and lights step1 to step3 to match. SetPower adds 0.33 for
 * 250 coins, saves the new offset, and calls check again so the car and the display take it up.
 * The engineInertia of cars outside the seven listed names is left alone.
 */
using UnityEngine;

public class upgradebuttom : MonoBehaviour
{
    public GameObject parent;
    public GameObject step1;
    public GameObject step2;
    public GameObject step3;
    /// <summary>
    /// Current inertia of the shown car. It is saved as the offset above 1, so a car with no saved
    /// value reads 0 and starts at 1.
    /// </summary>
    float inertia;
    // Start is called before the first frame update
    void Start()
    {
        // Applies the saved inertia to whichever car is present when this starts.
        check();
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void SetPower()
    {
        // Reloads inertia for the current car first, since the car under parent can change between
        // presses.
        check();
        // Each branch matches an instantiated car by name, including the (Clone) suffix Unity
        // adds, and keeps its offset under its own update- key.
        if (parent.transform.GetChild(0).gameObject.name == "1-m3(Clone)")
        {
            // Allows at most three purchases per car: inertia goes from 1 to 1.33, 1.66 and about
            // 1.99, and a fourth would reach about 2.32, which fails the below-2.0 test. The sum
            // is computed as a double because 0.33 is a double literal.
            if (inertia + 0.33 < 2.0 &&PlayerPrefs.GetInt("coin")>=250)
            {
                inertia = inertia + 0.33f;
                // Stores only the bought part, for example 0.33 after the first purchase, because
                // check adds the base 1 back when loading.
                PlayerPrefs.SetFloat("update-1-m3", inertia - 1f);
                PlayerPrefs.SetInt("coin", PlayerPrefs.GetInt("coin") - 250);
                // Reapplies the new value to the car and redraws the step indicators.
                check();
            }
        }
        else if (parent.transform.GetChild(0).gameObject.name == "2-m3(Clone)")
        {
            if (inertia + 0.33 < 2.0 && PlayerPrefs.GetInt("coin") >= 250)
            {
                inertia = inertia + 0.33f;
                PlayerPrefs.SetFloat("update-2-m3", inertia - 1f);
                PlayerPrefs.SetInt("coin", PlayerPrefs.GetInt("coin") - 250);
                check();
            }
        }
        else if (parent.transform.GetChild(0).gameObject.name == "3-m3(Clone)")
        {
            if (inertia + 0.33 < 2.0 && PlayerPrefs.GetInt("coin") >= 250)
            {
                inertia = inertia + 0.33f;
                PlayerPrefs.SetFloat("update-3-m3", inertia - 1f);
                PlayerPrefs.SetInt("coin", PlayerPrefs.GetInt("coin") - 250);
                check();
            }
        }
        else if (parent.transform.GetChild(0).gameObject.name == "5-m4(Clone)")
        {
            if (inertia + 0.33 < 2.0 && PlayerPrefs.GetInt("coin") >= 250)
            {
                inertia = inertia + 0.33f;
                PlayerPrefs.SetFloat("update-5-m4", inertia - 1f);
                PlayerPrefs.SetInt("coin", PlayerPrefs.GetInt("coin") - 250);
                check();
            }
        }
        else if (parent.transform.GetChild(0).gameObject.name == "6-m5(Clone)")
        {
            if (inertia + 0.33 < 2.0 && PlayerPrefs.GetInt("coin") >= 250)
            {
                inertia = inertia + 0.33f;
                PlayerPrefs.SetFloat("update-6-m5", inertia - 1f);
                PlayerPrefs.SetInt("coin", PlayerPrefs.GetInt("coin") - 250);
                check();
            }
        }
        else if (parent.transform.GetChild(0).gameObject.name == "7-m5(Clone)")
        {
            if (inertia + 0.33 < 2.0 && PlayerPrefs.GetInt("coin") >= 250)
            {
                inertia = inertia + 0.33f;
                PlayerPrefs.SetFloat("update-7-m5", inertia - 1f);
                PlayerPrefs.SetInt("coin", PlayerPrefs.GetInt("coin") - 250);
                check();
            }
        }
        else if (parent.transform.GetChild(0).gameObject.name == "16-z4(Clone)")
        {
            if (inertia + 0.33 < 2.0 && PlayerPrefs.GetInt("coin") >= 250)
            {
                inertia = inertia + 0.33f;
                PlayerPrefs.SetFloat("update-16-z4", inertia - 1f);
                PlayerPrefs.SetInt("coin", PlayerPrefs.GetInt("coin") - 250);
                check();
            }
        }
    }

    /// <summary>
    /// Loads the current car's inertia from PlayerPrefs (default 0, which gives 1), writes it to
    /// engineInertia and sets the three step indicators. If the car name matches no branch, inertia
    /// keeps its previous value and the car is not touched.
    /// </summary>
    public void check()
    {
        if (parent.transform.GetChild(0).gameObject.name == "1-m3(Clone)")
        {
            inertia = PlayerPrefs.GetFloat("update-1-m3") + 1f;
            parent.transform.GetChild(0).gameObject.GetComponent<RCC_CarControllerV3>().engineInertia = inertia;
        }
        else if (parent.transform.GetChild(0).gameObject.name == "2-m3(Clone)")
        {
            inertia = PlayerPrefs.GetFloat("update-2-m3") + 1f;
            parent.transform.GetChild(0).gameObject.GetComponent<RCC_CarControllerV3>().engineInertia = inertia;
        }
        else if (parent.transform.GetChild(0).gameObject.name == "3-m3(Clone)")
        {
            inertia = PlayerPrefs.GetFloat("update-3-m3") + 1f;
            parent.transform.GetChild(0).gameObject.GetComponent<RCC_CarControllerV3>().engineInertia = inertia;
        }
        else if (parent.transform.GetChild(0).gameObject.name == "5-m4(Clone)")
        {
            inertia = PlayerPrefs.GetFloat("update-5-m4") + 1f;
            parent.transform.GetChild(0).gameObject.GetComponent<RCC_CarControllerV3>().engineInertia = inertia;
        }
        else if (parent.transform.GetChild(0).gameObject.name == "6-m5(Clone)")
        {
            inertia = PlayerPrefs.GetFloat("update-6-m5") + 1f;
            parent.transform.GetChild(0).gameObject.GetComponent<RCC_CarControllerV3>().engineInertia = inertia;
        }
        else if (parent.transform.GetChild(0).gameObject.name == "7-m5(Clone)")
        {
            inertia = PlayerPrefs.GetFloat("update-7-m5") + 1f;
            parent.transform.GetChild(0).gameObject.GetComponent<RCC_CarControllerV3>().engineInertia = inertia;
        }
        else if (parent.transform.GetChild(0).gameObject.name == "16-z4(Clone)")
        {
            inertia = PlayerPrefs.GetFloat("update-16-z4") + 1f;
            parent.transform.GetChild(0).gameObject.GetComponent<RCC_CarControllerV3>().engineInertia = inertia;
        }
        // The four bands cover the reachable values 1, 1.33, 1.66 and about 1.99, lighting 0 to 3
        // steps. Each band is tested on its own, and a value outside all of them leaves the
        // indicators as they were.
        if (inertia >= 1&& inertia<=1.2f)
        {
            Debug.Log("1");
            step1.SetActive(false);
            step2.SetActive(false);
            step3.SetActive(false);
        }

        if (inertia >= 1.33f&& inertia <= 1.45f)
        {
            Debug.Log("2");

            step1.SetActive(true);
            step2.SetActive(false);
            step3.SetActive(false);
        }

        if (inertia >= 1.66f&& inertia <= 1.8f)
        {
            Debug.Log("3");

            step1.SetActive(true);
            step2.SetActive(true);
            step3.SetActive(false);
        }

        if (inertia >= 1.99f&& inertia <= 2f)
        {
            Debug.Log("4");

            step1.SetActive(true);
            step2.SetActive(true);
            step3.SetActive(true);
        }
    }

}

/*
 * Lets a dropdown choose which wheels drive the car under parent's first child and remembers the
 * choice for each car. Start reads the current car's saved dropdown index into the dropdown and
 * applies it. change_type maps the dropdown value to a WheelType, saves the raw index under the
 * car's name plus wheel_type, and sets _wheelTypeChoise. Only seven car names are handled; any
 * other car gets neither a saved value nor a change.
 */
using UnityEngine;
using UnityEngine.UI;

public class wheel_type : MonoBehaviour
{
    public GameObject dropdown;
    public GameObject parent;
    private RCC_CarControllerV3.WheelType wheeltype;
    /// <summary>
    /// Used only by Start; change_type declares its own local index, which hides this field.
    /// </summary>
    private int index ;
    // Start is called before the first frame update
    public void Start()
    {
        // The keys are instance names with the (Clone) suffix included, so a car that was never
        // set reads 0, which maps to RWD.
        if (parent.transform.GetChild(0).gameObject.name == "1-m3(Clone)")
        {
            index=PlayerPrefs.GetInt("1-m3(Clone)wheel_type");
        }
        else if (parent.transform.GetChild(0).gameObject.name == "2-m3(Clone)")
        {
            index = PlayerPrefs.GetInt("2-m3(Clone)wheel_type");
        }
        else if (parent.transform.GetChild(0).gameObject.name == "3-m3(Clone)")
        {
            index = PlayerPrefs.GetInt("3-m3(Clone)wheel_type");
        }
        else if (parent.transform.GetChild(0).gameObject.name == "5-m4(Clone)")
        {
            index = PlayerPrefs.GetInt("5-m4(Clone)wheel_type");
        }
        else if (parent.transform.GetChild(0).gameObject.name == "6-m5(Clone)")
        {
            index = PlayerPrefs.GetInt("6-m5(Clone)wheel_type");
        }
        else if (parent.transform.GetChild(0).gameObject.name == "7-m5(Clone)")
        {
            index = PlayerPrefs.GetInt("7-m5(Clone)wheel_type");
        }
        else if (parent.transform.GetChild(0).gameObject.name == "16-z4(Clone)")
        {
            index = PlayerPrefs.GetInt("16-z4(Clone)wheel_type");
        }
        // For an unlisted car, index keeps its previous value, which is 0 if it was never set.
        dropdown.GetComponent<Dropdown>().value = index;
        // Calls change_type directly so the loaded choice reaches the car; this also writes the
        // same index back to PlayerPrefs.
        change_type();
    }

    public void change_type()
    {
        int index = dropdown.GetComponent<Dropdown>().value;
        // Maps 0 to RWD, 1 to FWD and 2 to AWD, and any other value also gives RWD. The raw index
        // is what gets saved, so 3 is stored as 3 and applied as RWD.
        switch (index)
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
            default:
                wheeltype = RCC_CarControllerV3.WheelType.RWD;
                break;
        
        }
        // The car's name picks the save key here; the WheelType assignment is the same in every
        // branch.
        if (parent.transform.GetChild(0).gameObject.name == "1-m3(Clone)")
        {
            PlayerPrefs.SetInt("1-m3(Clone)wheel_type", index);
            parent.transform.GetChild(0).gameObject.GetComponent<RCC_CarControllerV3>()._wheelTypeChoise = wheeltype;
        }
        else if (parent.transform.GetChild(0).gameObject.name == "2-m3(Clone)")
        {
            PlayerPrefs.SetInt("2-m3(Clone)wheel_type", index);
            parent.transform.GetChild(0).gameObject.GetComponent<RCC_CarControllerV3>()._wheelTypeChoise = wheeltype;
        }
        else if (parent.transform.GetChild(0).gameObject.name == "3-m3(Clone)")
        {
            PlayerPrefs.SetInt("3-m3(Clone)wheel_type", index);
            parent.transform.GetChild(0).gameObject.GetComponent<RCC_CarControllerV3>()._wheelTypeChoise = wheeltype;
        }
        else if (parent.transform.GetChild(0).gameObject.name == "5-m4(Clone)")
        {
            PlayerPrefs.SetInt("5-m4(Clone)wheel_type", index);
            parent.transform.GetChild(0).gameObject.GetComponent<RCC_CarControllerV3>()._wheelTypeChoise = wheeltype;
        }
        else if (parent.transform.GetChild(0).gameObject.name == "6-m5(Clone)")
        {
            PlayerPrefs.SetInt("6-m5(Clone)wheel_type", index);
            parent.transform.GetChild(0).gameObject.GetComponent<RCC_CarControllerV3>()._wheelTypeChoise = wheeltype;
        }
        else if (parent.transform.GetChild(0).gameObject.name == "7-m5(Clone)")
        {
            PlayerPrefs.SetInt("7-m5(Clone)wheel_type", index);
            parent.transform.GetChild(0).gameObject.GetComponent<RCC_CarControllerV3>()._wheelTypeChoise = wheeltype;
        }
        else if (parent.transform.GetChild(0).gameObject.name == "16-z4(Clone)")
        {
            PlayerPrefs.SetInt("16-z4(Clone)wheel_type", index);
            parent.transform.GetChild(0).gameObject.GetComponent<RCC_CarControllerV3>()._wheelTypeChoise = wheeltype;
        }
    }
}

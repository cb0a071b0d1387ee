/*
 * Drives a suspension tuning menu for the car under parent. Start loads per-car PlayerPrefs and
 * fills defaults for zero values. It then applies them to both wheels of each axle and sets eight
 * sliders to match. Each handler reads one slider, applies its value to the two wheel colliders of
 * one axle and saves it under the same car_name key, so the setting carries over to later loads.
 * The spring and damper handlers share fspring and rspring with Start. Start must therefore run
 * first for a handler to keep the other half of the axle's spring.
 */
using UnityEngine;
using UnityEngine.UI;

public class sus_menu : MonoBehaviour
{
    public GameObject parent;
    /// <summary>
    /// Set only in Start, so Start must run before any handler saves. Keys are this car_name followed
    /// by a suffix such as "f_camber".
    /// </summary>
    string car_name;



    /// <summary>
    /// Fetched again from parent's first child in every handler. car_name keeps the name read in
    /// Start, so a swapped car is tuned under the earlier car's keys.
    /// </summary>
    GameObject car;
    /// <summary>
    /// Per-axle spring state. Spring and damper handlers modify one field and reassign the whole
    /// struct, so the other field keeps its last value.
    /// </summary>
    JointSpring fspring;
    JointSpring rspring;
    /// <summary>
    /// Slider objects. Each must carry a Slider component, which is read in Start and in its
    /// handler.
    /// </summary>
    public GameObject fdis;
    public GameObject rdis;
    public GameObject fcam;
    public GameObject rcam;
    public GameObject FrontSpringSlider;
    public GameObject RearSpringSlider;
    public GameObject fdam;
    public GameObject rdam;
    // Start is called before the first frame update
    public void Start()
    {
        // Uses the same defaults as prefs.apply_suspension: 0.135 travel, 35000 spring and 4500
        // damper. Camber has no default and reads 0 when missing.
        car = parent.transform.GetChild(0).gameObject;
        car_name = car.name;
        if (PlayerPrefs.GetFloat(car_name + "f_sus_distance") == 0) { PlayerPrefs.SetFloat(car_name + "f_sus_distance", 0.135f); }
        car.GetComponent<RCC_CarControllerV3>().FrontLeftWheelCollider.gameObject.GetComponent<WheelCollider>().suspensionDistance = PlayerPrefs.GetFloat(car_name + "f_sus_distance");
        car.GetComponent<RCC_CarControllerV3>().FrontRightWheelCollider.gameObject.GetComponent<WheelCollider>().suspensionDistance = PlayerPrefs.GetFloat(car_name + "f_sus_distance");


        if (PlayerPrefs.GetFloat(car_name + "r_sus_distance") == 0) { PlayerPrefs.SetFloat(car_name + "r_sus_distance", 0.135f); }
        car.GetComponent<RCC_CarControllerV3>().RearLeftWheelCollider.gameObject.GetComponent<WheelCollider>().suspensionDistance = PlayerPrefs.GetFloat(car_name + "r_sus_distance");
        car.GetComponent<RCC_CarControllerV3>().RearRightWheelCollider.gameObject.GetComponent<WheelCollider>().suspensionDistance = PlayerPrefs.GetFloat(car_name + "r_sus_distance");



        // Camber is read as an int here, so a saved value always reaches the wheels as a whole
        // number.
        car.GetComponent<RCC_CarControllerV3>().FrontLeftWheelCollider.gameObject.GetComponent<RCC_WheelCollider>().camber = PlayerPrefs.GetInt(car_name + "f_camber");
        car.GetComponent<RCC_CarControllerV3>().FrontRightWheelCollider.gameObject.GetComponent<RCC_WheelCollider>().camber = PlayerPrefs.GetInt(car_name + "f_camber");

        car.GetComponent<RCC_CarControllerV3>().RearRightWheelCollider.gameObject.GetComponent<RCC_WheelCollider>().camber = PlayerPrefs.GetInt(car_name + "r_camber");
        car.GetComponent<RCC_CarControllerV3>().RearLeftWheelCollider.gameObject.GetComponent<RCC_WheelCollider>().camber = PlayerPrefs.GetInt(car_name + "r_camber");





        if (PlayerPrefs.GetFloat(car_name + "f_sus_spring") == 0) { PlayerPrefs.SetFloat(car_name + "f_sus_spring", 35000); }
        // Spring and damper share one JointSpring struct per axle. The collider gets a copy, so
        // the struct is assigned again after each part changes, and the handlers below keep
        // whatever the other part already holds. Both start from the collider's own spring.
        fspring = car.GetComponent<RCC_CarControllerV3>().FrontLeftWheelCollider.gameObject.GetComponent<WheelCollider>().suspensionSpring;
        fspring.spring = PlayerPrefs.GetFloat(car_name + "f_sus_spring");
        car.GetComponent<RCC_CarControllerV3>().FrontLeftWheelCollider.gameObject.GetComponent<WheelCollider>().suspensionSpring = fspring;
        car.GetComponent<RCC_CarControllerV3>().FrontRightWheelCollider.gameObject.GetComponent<WheelCollider>().suspensionSpring = fspring;


        if (PlayerPrefs.GetFloat(car_name + "r_sus_spring") == 0) { PlayerPrefs.SetFloat(car_name + "r_sus_spring", 35000); }
        rspring = car.GetComponent<RCC_CarControllerV3>().RearLeftWheelCollider.gameObject.GetComponent<WheelCollider>().suspensionSpring;
        rspring.spring = PlayerPrefs.GetFloat(car_name + "r_sus_spring");
        car.GetComponent<RCC_CarControllerV3>().RearLeftWheelCollider.gameObject.GetComponent<WheelCollider>().suspensionSpring = rspring;
        car.GetComponent<RCC_CarControllerV3>().RearRightWheelCollider.gameObject.GetComponent<WheelCollider>().suspensionSpring = rspring;


        if (PlayerPrefs.GetFloat(car_name + "f_sus_damper") == 0) { PlayerPrefs.SetFloat(car_name + "f_sus_damper", 4500); }
        fspring.damper = PlayerPrefs.GetFloat(car_name + "f_sus_damper");
        car.GetComponent<RCC_CarControllerV3>().FrontLeftWheelCollider.gameObject.GetComponent<WheelCollider>().suspensionSpring = fspring;
        car.GetComponent<RCC_CarControllerV3>().FrontRightWheelCollider.gameObject.GetComponent<WheelCollider>().suspensionSpring = fspring;


        if (PlayerPrefs.GetFloat(car_name + "r_sus_damper") == 0) { PlayerPrefs.SetFloat(car_name + "r_sus_damper", 4500); }
        rspring.damper = PlayerPrefs.GetFloat(car_name + "r_sus_damper");
        car.GetComponent<RCC_CarControllerV3>().RearLeftWheelCollider.gameObject.GetComponent<WheelCollider>().suspensionSpring = rspring;
        car.GetComponent<RCC_CarControllerV3>().RearRightWheelCollider.gameObject.GetComponent<WheelCollider>().suspensionSpring = rspring;



        // Sliders are set after the wheels, from the stored values. A Slider clamps to its range,
        // so a saved value outside it shows as the nearest end while the wheels keep the saved
        // value.
        fdis.GetComponent<Slider>().value = PlayerPrefs.GetFloat(car_name + "f_sus_distance");
        rdis.GetComponent<Slider>().value = PlayerPrefs.GetFloat(car_name + "r_sus_distance");
        fcam.GetComponent<Slider>().value = PlayerPrefs.GetInt(car_name + "f_camber");
        rcam.GetComponent<Slider>().value = PlayerPrefs.GetInt(car_name + "r_camber");
        FrontSpringSlider.GetComponent<Slider>().value = PlayerPrefs.GetFloat(car_name + "f_sus_spring");
        RearSpringSlider.GetComponent<Slider>().value = PlayerPrefs.GetFloat(car_name + "r_sus_spring");
        fdam.GetComponent<Slider>().value = PlayerPrefs.GetFloat(car_name + "f_sus_damper");
        rdam.GetComponent<Slider>().value = PlayerPrefs.GetFloat(car_name + "r_sus_damper");

    }



    /// <summary>
    /// Applies the front slider value as suspension travel on both front colliders and saves it.
    /// For example, 0.2 on the slider gives both front wheels 0.2 and stores 0.2 under car_name +
    /// "f_sus_distance".
    /// </summary>
    public void fdiss()
    {
        car = parent.transform.GetChild(0).gameObject;
        car.GetComponent<RCC_CarControllerV3>().FrontLeftWheelCollider.gameObject.GetComponent<WheelCollider>().suspensionDistance = fdis.GetComponent<Slider>().value;
        car.GetComponent<RCC_CarControllerV3>().FrontRightWheelCollider.gameObject.GetComponent<WheelCollider>().suspensionDistance = fdis.GetComponent<Slider>().value;
        // Saved under the car_name from Start. A distance of 0 is replaced by 0.135 on the next
        // load.
        PlayerPrefs.SetFloat(car_name + "f_sus_distance", fdis.GetComponent<Slider>().value);
    }




    /// <summary>
    /// Rear counterpart of fdiss, using the rear colliders and the r_sus_distance key.
    /// </summary>
    public void rdiss()
    {
        car = parent.transform.GetChild(0).gameObject;
        car.GetComponent<RCC_CarControllerV3>().RearLeftWheelCollider.gameObject.GetComponent<WheelCollider>().suspensionDistance = rdis.GetComponent<Slider>().value;
        car.GetComponent<RCC_CarControllerV3>().RearRightWheelCollider.gameObject.GetComponent<WheelCollider>().suspensionDistance = rdis.GetComponent<Slider>().value;
        PlayerPrefs.SetFloat(car_name + "r_sus_distance", rdis.GetComponent<Slider>().value);
    }





    /// <summary>
    /// The wheels get the exact slider value, but the saved value is truncated to an int. A value
    /// of 2.7 is applied as 2.7 now and reloaded as 2 on the next Start.
    /// </summary>
    public void fcamm()
    {

        car = parent.transform.GetChild(0).gameObject;
        car.GetComponent<RCC_CarControllerV3>().FrontLeftWheelCollider.gameObject.GetComponent<RCC_WheelCollider>().camber = fcam.GetComponent<Slider>().value;
        car.GetComponent<RCC_CarControllerV3>().FrontRightWheelCollider.gameObject.GetComponent<RCC_WheelCollider>().camber = fcam.GetComponent<Slider>().value;

        PlayerPrefs.SetInt(car_name + "f_camber", (int)fcam.GetComponent<Slider>().value);


    }


    /// <summary>
    /// Same as fcamm for the rear axle, with the same truncation when saving.
    /// </summary>
    public void rcamm()
    {

        car = parent.transform.GetChild(0).gameObject;
        car.GetComponent<RCC_CarControllerV3>().RearRightWheelCollider.gameObject.GetComponent<RCC_WheelCollider>().camber = rcam.GetComponent<Slider>().value;
        car.GetComponent<RCC_CarControllerV3>().RearLeftWheelCollider.gameObject.GetComponent<RCC_WheelCollider>().camber = rcam.GetComponent<Slider>().value;
        PlayerPrefs.SetInt(car_name + "r_camber", (int)rcam.GetComponent<Slider>().value);


    }




    /// <summary>
    /// Changes only the spring field of fspring. The damper set by Start or fdamm stays, because
    /// the whole struct is reassigned to both front colliders.
    /// </summary>
    public void OnFrontSpringChanged()
    {
        car = parent.transform.GetChild(0).gameObject;
        fspring.spring = FrontSpringSlider.GetComponent<Slider>().value;
        car.GetComponent<RCC_CarControllerV3>().FrontLeftWheelCollider.gameObject.GetComponent<WheelCollider>().suspensionSpring = fspring;
        car.GetComponent<RCC_CarControllerV3>().FrontRightWheelCollider.gameObject.GetComponent<WheelCollider>().suspensionSpring = fspring;
        PlayerPrefs.SetFloat(car_name + "f_sus_spring", FrontSpringSlider.GetComponent<Slider>().value);

    }



    /// <summary>
    /// Rear counterpart of OnFrontSpringChanged, updating rspring and the r_sus_spring key.
    /// </summary>
    public void OnRearSpringChanged()
    {

        car = parent.transform.GetChild(0).gameObject;
        rspring.spring = RearSpringSlider.GetComponent<Slider>().value;
        car.GetComponent<RCC_CarControllerV3>().RearLeftWheelCollider.gameObject.GetComponent<WheelCollider>().suspensionSpring = rspring;
        car.GetComponent<RCC_CarControllerV3>().RearRightWheelCollider.gameObject.GetComponent<WheelCollider>().suspensionSpring = rspring;
        PlayerPrefs.SetFloat(car_name + "r_sus_spring", RearSpringSlider.GetComponent<Slider>().value);

    }



    /// <summary>
    /// Changes only fspring.damper, keeping the stiffness last set by Start or
    /// OnFrontSpringChanged, then saves the raw slider value. A 0 saved here is replaced by 4500 on
    /// the next load.
    /// </summary>
    public void fdamm()
    {
        car = parent.transform.GetChild(0).gameObject;
        fspring.damper = fdam.GetComponent<Slider>().value;
        car.GetComponent<RCC_CarControllerV3>().FrontLeftWheelCollider.gameObject.GetComponent<WheelCollider>().suspensionSpring = fspring;
        car.GetComponent<RCC_CarControllerV3>().FrontRightWheelCollider.gameObject.GetComponent<WheelCollider>().suspensionSpring = fspring;
        PlayerPrefs.SetFloat(car_name + "f_sus_damper", fdam.GetComponent<Slider>().value);

    }



    /// <summary>
    /// Rear counterpart of fdamm. A saved 0 likewise becomes 4500 when Start or
    /// prefs.apply_suspension next reads it.
    /// </summary>
    public void rdamm()
    {
        car = parent.transform.GetChild(0).gameObject;
        rspring.damper = rdam.GetComponent<Slider>().value;
        car.GetComponent<RCC_CarControllerV3>().RearLeftWheelCollider.gameObject.GetComponent<WheelCollider>().suspensionSpring = rspring;
        car.GetComponent<RCC_CarControllerV3>().RearRightWheelCollider.gameObject.GetComponent<WheelCollider>().suspensionSpring = rspring;
        PlayerPrefs.SetFloat(car_name + "r_sus_damper", rdam.GetComponent<Slider>().value);

    }






}

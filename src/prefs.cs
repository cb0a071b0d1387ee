/*
 * Copies saved tuning settings from PlayerPrefs onto the RCC_CarControllerV3 of the first child of
 * the object named "parent". This runs once per frame for the first 61 frames in which the
 * "create_menu" pref is 0. Each pass runs suspension, nitro/turbo, drivetrain and steering aids in
 * that order, and rebuilds the torque curve after each. Many numeric keys treat a stored zero as
 * unset and replace it with a default that is also written back. Suspension and wheel-type keys
 * start with the car object's name, while the rest are shared by every car. car_name is set by
 * apply_suspension before apply_drivetrain reads it.
 */
using UnityEngine;

public class prefs : MonoBehaviour
{



    public GameObject parent;
    /// <summary>
    /// Prefix for per-car keys. It is refreshed from the car's name in apply_suspension and again
    /// at the end of apply_drivetrain.
    /// </summary>
    string car_name;
    GameObject car;
    /// <summary>
    /// Hold the front and rear JointSpring values between the spring and damper steps of
    /// apply_suspension.
    /// </summary>
    JointSpring fspring;
    JointSpring rspring;
    /// <summary>
    /// Counts apply passes. Update stops after 61 passes, with frames going from 0 through 60.
    /// </summary>
    int frames = 0;
    /// <summary>
    /// Left unchanged when the stored wheel type is outside 0–2, so the previous pass's choice is
    /// applied again.
    /// </summary>
    RCC_CarControllerV3.WheelType wheeltype;



    // Start is called before the first frame update
    void Start()
    {

        // Replaces any Inspector value with the active object named "parent". Its first child is
        // taken as the car in every step.
        parent = GameObject.Find("parent");


    }


    // Update is called once per frame
    void Update()
    {

        // While create_menu is 0, every frame reapplies all settings until frames reaches 61.
        // TorqueCurve is re-run after each group, so it runs on the latest values.
        if (PlayerPrefs.GetInt("create_menu") == 0 && frames < 61)
        {

            apply_suspension();
            parent.transform.GetChild(0).GetComponent<RCC_CarControllerV3>().TorqueCurve();
            apply_nitro_turbo();
            parent.transform.GetChild(0).GetComponent<RCC_CarControllerV3>().TorqueCurve();
            apply_drivetrain();
            parent.transform.GetChild(0).GetComponent<RCC_CarControllerV3>().TorqueCurve();
            apply_steering_aids();
            parent.transform.GetChild(0).GetComponent<RCC_CarControllerV3>().TorqueCurve();
            // Counts passes whatever the apply steps changed. Once it reaches 61, nothing else
            // resets it, so Update does no further work.
            frames++;



        }


    }






    void apply_steering_aids()
    {
        car = parent.transform.GetChild(0).gameObject;

        // A stored 0 counts as unset. It becomes 35 and is saved, so the front wheels are turned
        // to Y = -35 degrees and highspeedsteerAngle gets 35.
        if (PlayerPrefs.GetInt("maxangle") == 0)
        {
            PlayerPrefs.SetInt("maxangle", 35);
        }
        car.GetComponent<RCC_CarControllerV3>().FrontLeftWheelTransform.eulerAngles = new Vector3(0, -PlayerPrefs.GetInt("maxangle"), 0);
        car.GetComponent<RCC_CarControllerV3>().FrontRightWheelTransform.eulerAngles = new Vector3(0, -PlayerPrefs.GetInt("maxangle"), 0);
        car.GetComponent<RCC_CarControllerV3>().highspeedsteerAngle = PlayerPrefs.GetInt("maxangle");



        // Each aid follows the same rule: exactly 1 turns it on, and any other value, including a
        // missing key, turns it off. When it is on, a strength of 0 is replaced by its default
        // (0.25 here) and saved before being applied.
        if (PlayerPrefs.GetInt("abs") == 1)
        {
            car.GetComponent<RCC_CarControllerV3>().ABS = true;
            if (PlayerPrefs.GetFloat("abss") == 0) { PlayerPrefs.SetFloat("abss", 0.25f); }
            car.GetComponent<RCC_CarControllerV3>().ABSThreshold = PlayerPrefs.GetFloat("abss");

        }
        else
        {
            car.GetComponent<RCC_CarControllerV3>().ABS = false;
        }





        if (PlayerPrefs.GetInt("esp") == 1)
        {
            car.GetComponent<RCC_CarControllerV3>().ESP = true;
            if (PlayerPrefs.GetFloat("espp") == 0) { PlayerPrefs.SetFloat("espp", 0.25f); }
            car.GetComponent<RCC_CarControllerV3>().ESPStrength = PlayerPrefs.GetFloat("espp");

        }
        else
        {
            car.GetComponent<RCC_CarControllerV3>().ESP = false;
        }




        if (PlayerPrefs.GetInt("tcs") == 1)
        {
            car.GetComponent<RCC_CarControllerV3>().TCS = true;
            if (PlayerPrefs.GetFloat("tcss") == 0) { PlayerPrefs.SetFloat("tcss", 0.25f); }
            car.GetComponent<RCC_CarControllerV3>().TCSStrength = PlayerPrefs.GetFloat("tcss");

        }
        else
        {
            car.GetComponent<RCC_CarControllerV3>().TCS = false;
        }





        // The steering and traction helpers default to 0.1 rather than 0.25 when their strength
        // reads 0.
        if (PlayerPrefs.GetInt("steer") == 1)
        {
            car.GetComponent<RCC_CarControllerV3>().steeringHelper = true;
            if (PlayerPrefs.GetFloat("steerr") == 0) { PlayerPrefs.SetFloat("steerr", 0.1f); }
            car.GetComponent<RCC_CarControllerV3>().steerHelperStrength = PlayerPrefs.GetFloat("steerr");
        }
        else
        {
            car.GetComponent<RCC_CarControllerV3>().steeringHelper = false;
        }



        if (PlayerPrefs.GetInt("traction") == 1)
        {
            car.GetComponent<RCC_CarControllerV3>().tractionHelper = true;
            if (PlayerPrefs.GetFloat("tractionn") == 0) { PlayerPrefs.SetFloat("tractionn", 0.1f); }
            car.GetComponent<RCC_CarControllerV3>().tractionHelperStrength = PlayerPrefs.GetFloat("tractionn");

        }
        else
        {
            car.GetComponent<RCC_CarControllerV3>().tractionHelper = false;
        }





    }

    /// <summary>
    /// Reads car_name before refreshing it, so it relies on apply_suspension having set it earlier
    /// in the same pass.
    /// </summary>
    void apply_drivetrain()
    {
        // 0 or a missing key selects RWD, 1 selects FWD and 2 selects AWD.
        switch (PlayerPrefs.GetInt(car_name + "wheel_type"))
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

        parent.transform.GetChild(0).gameObject.GetComponent<RCC_CarControllerV3>()._wheelTypeChoise = wheeltype;

        car_name = parent.transform.GetChild(0).gameObject.name;





        // Sets the rev limit: "cutter" equal to 1 gives 7500 RPM, and anything else gives 5450.
        if (PlayerPrefs.GetInt("cutter") == 1)
        {
            parent.transform.GetChild(0).GetComponent<RCC_CarControllerV3>().maxEngineRPM = 7500;
        }
        else
        {
            parent.transform.GetChild(0).GetComponent<RCC_CarControllerV3>().maxEngineRPM = 5450;
        }





        // With no saved gear count, the default of 5 is stored. The curve is rebuilt again after
        // totalGears is set, so it reflects the final count.
        if (PlayerPrefs.GetInt("count") == 0)
        {
            PlayerPrefs.SetInt("count", 5);
            parent.transform.GetChild(0).GetComponent<RCC_CarControllerV3>().TorqueCurve();
        }

        parent.transform.GetChild(0).GetComponent<RCC_CarControllerV3>().totalGears = PlayerPrefs.GetInt("count");
        parent.transform.GetChild(0).GetComponent<RCC_CarControllerV3>().TorqueCurve();

    }

    void apply_nitro_turbo()
    {
        car = parent.transform.GetChild(0).gameObject;
        // The sense is inverted here. 0, which is also what a missing key reads as, enables NOS,
        // and any other value disables it. Turbo follows the same rule.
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

    void apply_suspension()
    {
        // Refreshes car and car_name first. The rest of the pass, including apply_drivetrain, uses
        // this name for its keys.
        car = parent.transform.GetChild(0).gameObject;
        car_name = car.name;
        // Travel defaults to 0.135 per axle when the stored value is 0, and the same value goes to
        // both wheels of that axle.
        if (PlayerPrefs.GetFloat(car_name + "f_sus_distance") == 0) { PlayerPrefs.SetFloat(car_name + "f_sus_distance", 0.135f); }
        car.GetComponent<RCC_CarControllerV3>().FrontLeftWheelCollider.gameObject.GetComponent<WheelCollider>().suspensionDistance = PlayerPrefs.GetFloat(car_name + "f_sus_distance");
        car.GetComponent<RCC_CarControllerV3>().FrontRightWheelCollider.gameObject.GetComponent<WheelCollider>().suspensionDistance = PlayerPrefs.GetFloat(car_name + "f_sus_distance");


        if (PlayerPrefs.GetFloat(car_name + "r_sus_distance") == 0) { PlayerPrefs.SetFloat(car_name + "r_sus_distance", 0.135f); }
        car.GetComponent<RCC_CarControllerV3>().RearLeftWheelCollider.gameObject.GetComponent<WheelCollider>().suspensionDistance = PlayerPrefs.GetFloat(car_name + "r_sus_distance");
        car.GetComponent<RCC_CarControllerV3>().RearRightWheelCollider.gameObject.GetComponent<WheelCollider>().suspensionDistance = PlayerPrefs.GetFloat(car_name + "r_sus_distance");



        // Camber has no default, so a missing key gives 0. It is stored as an int, so only whole
        // values reach the wheels.
        car.GetComponent<RCC_CarControllerV3>().FrontLeftWheelCollider.gameObject.GetComponent<RCC_WheelCollider>().camber = PlayerPrefs.GetInt(car_name + "f_camber");
        car.GetComponent<RCC_CarControllerV3>().FrontRightWheelCollider.gameObject.GetComponent<RCC_WheelCollider>().camber = PlayerPrefs.GetInt(car_name + "f_camber");

        car.GetComponent<RCC_CarControllerV3>().RearRightWheelCollider.gameObject.GetComponent<RCC_WheelCollider>().camber = PlayerPrefs.GetInt(car_name + "r_camber");
        car.GetComponent<RCC_CarControllerV3>().RearLeftWheelCollider.gameObject.GetComponent<RCC_WheelCollider>().camber = PlayerPrefs.GetInt(car_name + "r_camber");





        // Spring stiffness defaults to 35000 and damper to 4500 per axle when the stored value is
        // 0.
        if (PlayerPrefs.GetFloat(car_name + "f_sus_spring") == 0) { PlayerPrefs.SetFloat(car_name + "f_sus_spring", 35000); }
        // JointSpring is a struct, so each collider receives a copy. Spring and damper both live
        // in fspring, which starts from the collider's own spring and is reassigned after each
        // change so the wheels carry both.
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

    }
}

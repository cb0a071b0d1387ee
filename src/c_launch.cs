/*
 * Applies tuning settings stored in PlayerPrefs to the RCC_CarControllerV3 on parent's first
 * child. Update runs four steps in a fixed order (suspension, nitro and turbo, drivetrain,
 * steering aids) and calls TorqueCurve after each, but only in frames where the create_menu flag
 * is 1. Each step reads its keys and copies the values onto the controller or its wheel colliders.
 * For many keys, a value read as zero counts as unset and a default is written back, so a setting
 * saved as exactly 0 is replaced on the next pass.
 */
using UnityEngine;



public class c_launch : MonoBehaviour

{

    /// <summary>
    /// Start replaces whatever is assigned in the inspector with a lookup by name. Every step then
    /// uses the child at index 0, so the car must be that first child.
    /// </summary>
    public GameObject parent;

    private string car_name;

    /// <summary>
    /// This is re-read from parent's first child at the start of the steps that use it, so a car
    /// swapped in between passes is picked up.
    /// </summary>
    private GameObject car;

    /// <summary>
    /// These are copies of a collider's suspension spring struct: front from the front-left
    /// collider, rear from the rear-left one. An edit reaches the wheels only when the copy is
    /// assigned back.
    /// </summary>
    private JointSpring fspring, rspring;



    /// <summary>
    /// The counter advances only in frames where the settings are applied, so frames with
    /// create_menu at 0 do not use up any of the 61 passes.
    /// </summary>
    int frames=0;



    /// <summary>
    /// The field keeps its value between calls. A c_wheel_type outside 0 to 2 therefore reapplies
    /// the last mapped type, or the enum's default value on the first call.
    /// </summary>
    RCC_CarControllerV3.WheelType wheeltype;

    // Start is called before the first frame update

    void Start()

    {

        // GameObject.Find searches active objects by name. If none matches, parent becomes null
        // and every later step dereferences it.
        parent = GameObject.Find("parent");





    }



    // Update is called once per frame

    void Update()

    {

        // The counter stops after 61 frames (0 to 60). It is never reset, so reopening the menu
        // later does not reapply anything.
        if (PlayerPrefs.GetInt("create_menu") == 1 && frames<61)
        {
            apply_suspension();
            // TorqueCurve runs after each step, so it sees the controller state that step left
            // behind. The last call comes after all four steps.
            parent.transform.GetChild(0).GetComponent<RCC_CarControllerV3>().TorqueCurve();
            apply_nitro_turbo();
            parent.transform.GetChild(0).GetComponent<RCC_CarControllerV3>().TorqueCurve();
            apply_drivetrain();
            parent.transform.GetChild(0).GetComponent<RCC_CarControllerV3>().TorqueCurve();
            apply_steering_aids();
            parent.transform.GetChild(0).GetComponent<RCC_CarControllerV3>().TorqueCurve();
            frames++;
        }



    }
    void apply_steering_aids()
    {
        car = parent.transform.GetChild(0).gameObject;


        // A stored maxangle of 0 counts as unset and becomes 35, so a zero steering limit cannot
        // be kept.
        if (PlayerPrefs.GetInt("maxangle") == 0)
        {
            PlayerPrefs.SetInt("maxangle", 35);
        }
        // eulerAngles is a world-space rotation, so both front wheel transforms turn to -maxangle
        // about the world Y axis whatever the car's heading. With the default angle that is (0,
        // -35, 0).
        car.GetComponent<RCC_CarControllerV3>().FrontLeftWheelTransform.eulerAngles = new Vector3(0, -PlayerPrefs.GetInt("maxangle"), 0);
        car.GetComponent<RCC_CarControllerV3>().FrontRightWheelTransform.eulerAngles = new Vector3(0, -PlayerPrefs.GetInt("maxangle"), 0);
        car.GetComponent<RCC_CarControllerV3>().highspeedsteerAngle = PlayerPrefs.GetInt("maxangle");

        // Every aid below follows the same rule. A flag of 1 turns the aid on and sets its
        // strength, first writing the default if the stored strength is 0. Any other flag value,
        // including unset, turns it off and leaves the controller's strength untouched.
        if (PlayerPrefs.GetInt("abs") == 1)
        {
            car.GetComponent<RCC_CarControllerV3>().ABS = true;
            if (PlayerPrefs.GetFloat("abss") == 0)
            {
                PlayerPrefs.SetFloat("abss", .25f);
            }
            car.GetComponent<RCC_CarControllerV3>().ABSThreshold = PlayerPrefs.GetFloat("abss");
        }
        else
        {
            car.GetComponent<RCC_CarControllerV3>().ABS = false;
        }
        if (PlayerPrefs.GetInt("esp") == 1)
        {
            car.GetComponent<RCC_CarControllerV3>().ESP = true;
            if (PlayerPrefs.GetFloat("espp") == 0)
            {
                PlayerPrefs.SetFloat("espp", .25f);
            }
            car.GetComponent<RCC_CarControllerV3>().ESPStrength = PlayerPrefs.GetFloat("espp");
        }
        else
        {
            car.GetComponent<RCC_CarControllerV3>().ESP = false;
        }
        if (PlayerPrefs.GetInt("tcs") == 1)
        {
            car.GetComponent<RCC_CarControllerV3>().TCS = true;
            if (PlayerPrefs.GetFloat("tcss") == 0)
            {
                PlayerPrefs.SetFloat("tcss", .25f);
            }
            car.GetComponent<RCC_CarControllerV3>().TCSStrength = PlayerPrefs.GetFloat("tcss");
        }
        else
        {
            car.GetComponent<RCC_CarControllerV3>().TCS = false;
        }

        // The steering and traction helpers default to 0.1, not the 0.25 used for ABS, ESP and
        // TCS.
        if (PlayerPrefs.GetInt("steer") == 1)
        {
            car.GetComponent<RCC_CarControllerV3>().steeringHelper = true;
            if (PlayerPrefs.GetFloat("steerr") == 0)
            {
                PlayerPrefs.SetFloat("steerr", .1f);
            }
            car.GetComponent<RCC_CarControllerV3>().steerHelperStrength = PlayerPrefs.GetFloat("steerr");
        }
        else
        {
            car.GetComponent<RCC_CarControllerV3>().steeringHelper = false;
        }
        if (PlayerPrefs.GetInt("traction") == 1)
        {
            car.GetComponent<RCC_CarControllerV3>().tractionHelper = true;
            if (PlayerPrefs.GetFloat("tractionn") == 0)
            {
                PlayerPrefs.SetFloat("tractionn", .1f);
            }
            car.GetComponent<RCC_CarControllerV3>().tractionHelperStrength = PlayerPrefs.GetFloat("tractionn");
        }
        else
        {
            car.GetComponent<RCC_CarControllerV3>().tractionHelper = false;
        }
    }
    void apply_drivetrain()
    {
        // 0 maps to RWD, 1 to FWD and 2 to AWD. There is no default case.
        switch (PlayerPrefs.GetInt("c_wheel_type"))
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




        // A c_cutter of 1 gives a 7500 rpm ceiling. Any other value, including unset, gives 5000.
        if (PlayerPrefs.GetInt("c_cutter") == 1)
        {
            parent.transform.GetChild(0).GetComponent<RCC_CarControllerV3>().maxEngineRPM = 7500;
        }
        else
        {
            parent.transform.GetChild(0).GetComponent<RCC_CarControllerV3>().maxEngineRPM = 5000;
        }
        // An unset gear count defaults to 5, as c_engine saves it under "c_count".
        if (PlayerPrefs.GetInt("c_count") == 0)
        {
            PlayerPrefs.SetInt("c_count", 5);
            parent.transform.GetChild(0).GetComponent<RCC_CarControllerV3>().TorqueCurve();

        }

        // With the default, totalGears becomes 5. A stored value is used as is, with no range
        // check.
        parent.transform.GetChild(0).GetComponent<RCC_CarControllerV3>().totalGears = PlayerPrefs.GetInt("c_count");
        parent.transform.GetChild(0).GetComponent<RCC_CarControllerV3>().TorqueCurve();

    }
    void apply_nitro_turbo()
    {
        car = parent.transform.GetChild(0).gameObject;
        // A stored 0, which includes an unset key, turns NOS on and any other value turns it off.
        // useturbo below follows the same rule.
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



        car = parent.transform.GetChild(0).gameObject;
        // Distance defaults to 0.135 when unset and goes to both wheels of an axle, so left and
        // right always match here.
        if (PlayerPrefs.GetFloat("c_f_sus_distance") == 0)
        {
            PlayerPrefs.SetFloat("c_f_sus_distance", 0.135f);
        }

        car.GetComponent<RCC_CarControllerV3>().FrontLeftWheelCollider.gameObject.GetComponent<WheelCollider>().suspensionDistance = PlayerPrefs.GetFloat("c_f_sus_distance");

        car.GetComponent<RCC_CarControllerV3>().FrontRightWheelCollider.gameObject.GetComponent<WheelCollider>().suspensionDistance = PlayerPrefs.GetFloat("c_f_sus_distance");
        if (PlayerPrefs.GetFloat("c_r_sus_distance") == 0)
        {
            PlayerPrefs.SetFloat("c_r_sus_distance", 0.135f);
        }
        car.GetComponent<RCC_CarControllerV3>().RearLeftWheelCollider.gameObject.GetComponent<WheelCollider>().suspensionDistance = PlayerPrefs.GetFloat("c_r_sus_distance");

        car.GetComponent<RCC_CarControllerV3>().RearRightWheelCollider.gameObject.GetComponent<WheelCollider>().suspensionDistance = PlayerPrefs.GetFloat("c_r_sus_distance");




        // Camber is read with GetInt, so only whole numbers come through. It has no default, so an
        // unset key gives 0.
        car.GetComponent<RCC_CarControllerV3>().FrontLeftWheelCollider.gameObject.GetComponent<RCC_WheelCollider>().camber = PlayerPrefs.GetInt("c_f_camber");
        car.GetComponent<RCC_CarControllerV3>().FrontRightWheelCollider.gameObject.GetComponent<RCC_WheelCollider>().camber = PlayerPrefs.GetInt("c_f_camber");

        car.GetComponent<RCC_CarControllerV3>().RearRightWheelCollider.gameObject.GetComponent<RCC_WheelCollider>().camber = PlayerPrefs.GetInt("c_r_camber");
        car.GetComponent<RCC_CarControllerV3>().RearLeftWheelCollider.gameObject.GetComponent<RCC_WheelCollider>().camber = PlayerPrefs.GetInt("c_r_camber");




        if (PlayerPrefs.GetFloat("c_f_sus_spring") == 0)
        {
            PlayerPrefs.SetFloat("c_f_sus_spring", 35000);


        }
        // JointSpring is a struct. Only the field set here changes; the other fields keep the
        // collider's own values.
        fspring = car.GetComponent<RCC_CarControllerV3>().FrontLeftWheelCollider.gameObject.GetComponent<WheelCollider>().suspensionSpring;
        // Both front wheels receive this one copy, so the right wheel takes every other spring
        // field from the left wheel.
        fspring.spring = PlayerPrefs.GetFloat("c_f_sus_spring");
        car.GetComponent<RCC_CarControllerV3>().FrontLeftWheelCollider.gameObject.GetComponent<WheelCollider>().suspensionSpring = fspring;

        car.GetComponent<RCC_CarControllerV3>().FrontRightWheelCollider.gameObject.GetComponent<WheelCollider>().suspensionSpring = fspring;

        if (PlayerPrefs.GetFloat("c_r_sus_spring") == 0)
        {
            PlayerPrefs.SetFloat("c_r_sus_spring", 35000);
        }
        // The rear pair follows the same sequence with rspring, read from the rear-left collider.
        rspring = car.GetComponent<RCC_CarControllerV3>().RearLeftWheelCollider.gameObject.GetComponent<WheelCollider>().suspensionSpring;
        rspring.spring = PlayerPrefs.GetFloat("c_r_sus_spring");
        car.GetComponent<RCC_CarControllerV3>().RearLeftWheelCollider.gameObject.GetComponent<WheelCollider>().suspensionSpring = rspring;

        car.GetComponent<RCC_CarControllerV3>().RearRightWheelCollider.gameObject.GetComponent<WheelCollider>().suspensionSpring = rspring;


        if (PlayerPrefs.GetFloat("c_f_sus_damper") == 0)
        {
            PlayerPrefs.SetFloat("c_f_sus_damper", 4500);


        }
        // The damper is set on the copy that already holds the spring value, so this second
        // assignment gives each front wheel both values.
        fspring.damper = PlayerPrefs.GetFloat("c_f_sus_damper");
        car.GetComponent<RCC_CarControllerV3>().FrontLeftWheelCollider.gameObject.GetComponent<WheelCollider>().suspensionSpring = fspring;

        car.GetComponent<RCC_CarControllerV3>().FrontRightWheelCollider.gameObject.GetComponent<WheelCollider>().suspensionSpring = fspring;

        if (PlayerPrefs.GetFloat("c_r_sus_damper") == 0)
        {
            PlayerPrefs.SetFloat("c_r_sus_damper", 4500);
        }
        rspring.damper = PlayerPrefs.GetFloat("c_r_sus_damper");
        car.GetComponent<RCC_CarControllerV3>().RearLeftWheelCollider.gameObject.GetComponent<WheelCollider>().suspensionSpring = rspring;

        car.GetComponent<RCC_CarControllerV3>().RearRightWheelCollider.gameObject.GetComponent<WheelCollider>().suspensionSpring = rspring;



    }

}

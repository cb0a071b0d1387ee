/*
 * Drives the suspension sliders for the car on parent's first child. On enable, it applies the
 * saved distance, spring and damper values to the wheel colliders and positions the sliders. Each
 * slider handler pushes its slider's value onto one axle and saves it. Keys read as zero get
 * defaults of 0.135, 35000 and 4500. Start fills fspring and rspring, and the spring and damper
 * handlers edit those same structs, so they rely on Start having run, and each edit keeps the
 * other value last set on that axle.
 */
using UnityEngine;



using UnityEngine.UI;



public class c_suspension : MonoBehaviour

{

    /// <summary>
    /// The car must be child 0. Every method reads that child without a check.
    /// </summary>
    public GameObject parent;



    private string car_name;



    private GameObject car;



    /// <summary>
    /// These persist between calls. The spring and damper handlers change one field in place and
    /// assign the whole struct, so the other fields come from Start's read or from the previous
    /// handler.
    /// </summary>
    private JointSpring fspring, rspring;



    /// <summary>
    /// Each of these must carry a Slider component. The handlers use its value directly, limited
    /// only by the slider's own range.
    /// </summary>
    public GameObject fdis, rdis, fcam, rcam, fspr, rspr, fdam, rdam;





    /// <summary>
    /// On first activation Unity calls OnEnable and then Start, so the body runs twice. It runs
    /// once more on every later enable, reapplying the saved values each time.
    /// </summary>
    void OnEnable()

    {

        Start();

    }



    // Start is called before the first frame update



    void Start()

    {

        car = parent.transform.GetChild(0).gameObject;

        // A zero distance counts as unset and becomes 0.135, so a slider saved at exactly 0 is
        // overwritten on the next enable.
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



        // Spring and damper default to 35000 and 4500. As with distance, a saved 0 is replaced.
        if (PlayerPrefs.GetFloat("c_f_sus_spring") == 0)

        {

            PlayerPrefs.SetFloat("c_f_sus_spring", 35000);



        }

        // Only the spring or damper value being set is taken from prefs. The other fields of the
        // struct keep the collider's own values.
        fspring = car.GetComponent<RCC_CarControllerV3>().FrontLeftWheelCollider.gameObject.GetComponent<WheelCollider>().suspensionSpring;
        fspring.spring = PlayerPrefs.GetFloat("c_f_sus_spring");

        car.GetComponent<RCC_CarControllerV3>().FrontLeftWheelCollider.gameObject.GetComponent<WheelCollider>().suspensionSpring = fspring;



        car.GetComponent<RCC_CarControllerV3>().FrontRightWheelCollider.gameObject.GetComponent<WheelCollider>().suspensionSpring = fspring;



        if (PlayerPrefs.GetFloat("c_r_sus_spring") == 0)

        {

            PlayerPrefs.SetFloat("c_r_sus_spring", 35000);

        }

        // Rear values come from the rear-left collider's struct and are copied to both rear
        // wheels.
        rspring = car.GetComponent<RCC_CarControllerV3>().RearLeftWheelCollider.gameObject.GetComponent<WheelCollider>().suspensionSpring;
        rspring.spring = PlayerPrefs.GetFloat("c_r_sus_spring");

        car.GetComponent<RCC_CarControllerV3>().RearLeftWheelCollider.gameObject.GetComponent<WheelCollider>().suspensionSpring = rspring;



        car.GetComponent<RCC_CarControllerV3>().RearRightWheelCollider.gameObject.GetComponent<WheelCollider>().suspensionSpring = rspring;





        if (PlayerPrefs.GetFloat("c_f_sus_damper") == 0)

        {

            PlayerPrefs.SetFloat("c_f_sus_damper", 4500);



        }

        // Assigning fspring again carries the spring value set above together with the damper, so
        // both front wheels end with both saved values.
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



        // The sliders read keys with car_name as a prefix, while the values above are stored under
        // the plain keys. car_name is never assigned in this class.
        fdis.GetComponent<Slider>().value = PlayerPrefs.GetFloat(car_name + "c_f_sus_distance");

        rdis.GetComponent<Slider>().value = PlayerPrefs.GetFloat(car_name + "c_r_sus_distance");

        fspr.GetComponent<Slider>().value = PlayerPrefs.GetFloat(car_name + "c_f_sus_spring");

        rspr.GetComponent<Slider>().value = PlayerPrefs.GetFloat(car_name + "c_r_sus_spring");

        fdam.GetComponent<Slider>().value = PlayerPrefs.GetFloat(car_name + "c_f_sus_damper");



        rdam.GetComponent<Slider>().value = PlayerPrefs.GetFloat(car_name + "c_r_sus_damper");



    }



    /// <summary>
    /// Writes the front distance slider's value to both front colliders and saves it under the
    /// plain key that Start reads.
    /// </summary>
    public void fdiss()



    {

        car = parent.transform.GetChild(0).gameObject;

        car.GetComponent<RCC_CarControllerV3>().FrontLeftWheelCollider.gameObject.GetComponent<WheelCollider>().suspensionDistance = fdis.GetComponent<Slider>().value;



        car.GetComponent<RCC_CarControllerV3>().FrontRightWheelCollider.gameObject.GetComponent<WheelCollider>().suspensionDistance = fdis.GetComponent<Slider>().value;

        PlayerPrefs.SetFloat("c_f_sus_distance", fdis.GetComponent<Slider>().value);

    }

    public void rdiss()

    {

        car = parent.transform.GetChild(0).gameObject;

        car.GetComponent<RCC_CarControllerV3>().RearLeftWheelCollider.gameObject.GetComponent<WheelCollider>().suspensionDistance = rdis.GetComponent<Slider>().value;



        car.GetComponent<RCC_CarControllerV3>().RearRightWheelCollider.gameObject.GetComponent<WheelCollider>().suspensionDistance = rdis.GetComponent<Slider>().value;

        PlayerPrefs.SetFloat("c_r_sus_distance", rdis.GetComponent<Slider>().value);

    }

    /// <summary>
    /// Only the spring field of the stored fspring changes, so the front damper stays at whatever
    /// Start or fdamm last put there. If Start has not run, the other fields are the struct's zero
    /// defaults.
    /// </summary>
    public void fsprr()

    {

        car = parent.transform.GetChild(0).gameObject;

        fspring.spring = fspr.GetComponent<Slider>().value;

        car.GetComponent<RCC_CarControllerV3>().FrontLeftWheelCollider.gameObject.GetComponent<WheelCollider>().suspensionSpring = fspring;



        car.GetComponent<RCC_CarControllerV3>().FrontRightWheelCollider.gameObject.GetComponent<WheelCollider>().suspensionSpring = fspring;

        PlayerPrefs.SetFloat("c_f_sus_spring", fspr.GetComponent<Slider>().value);

    }

    /// <summary>
    /// This is the rear-axle counterpart of fsprr, using rspring.
    /// </summary>
    public void rsprr()

    {

        car = parent.transform.GetChild(0).gameObject;

        rspring.spring = rspr.GetComponent<Slider>().value;



        car.GetComponent<RCC_CarControllerV3>().RearLeftWheelCollider.gameObject.GetComponent<WheelCollider>().suspensionSpring = rspring;



        car.GetComponent<RCC_CarControllerV3>().RearRightWheelCollider.gameObject.GetComponent<WheelCollider>().suspensionSpring = rspring;

        PlayerPrefs.SetFloat("c_r_sus_spring", rspr.GetComponent<Slider>().value);

    }

    /// <summary>
    /// Only the damper changes here, and the spring value already held in fspring is written back
    /// with it.
    /// </summary>
    public void fdamm()

    {

        car = parent.transform.GetChild(0).gameObject;

        fspring.damper = fdam.GetComponent<Slider>().value;



        car.GetComponent<RCC_CarControllerV3>().FrontLeftWheelCollider.gameObject.GetComponent<WheelCollider>().suspensionSpring = fspring;



        car.GetComponent<RCC_CarControllerV3>().FrontRightWheelCollider.gameObject.GetComponent<WheelCollider>().suspensionSpring = fspring;

        PlayerPrefs.SetFloat("c_f_sus_damper", fdam.GetComponent<Slider>().value);

    }

    public void rdamm()

    {

        car = parent.transform.GetChild(0).gameObject;

        rspring.damper = rdam.GetComponent<Slider>().value;



        car.GetComponent<RCC_CarControllerV3>().RearLeftWheelCollider.gameObject.GetComponent<WheelCollider>().suspensionSpring = rspring;



        car.GetComponent<RCC_CarControllerV3>().RearRightWheelCollider.gameObject.GetComponent<WheelCollider>().suspensionSpring = rspring;

        PlayerPrefs.SetFloat("c_r_sus_damper", rdam.GetComponent<Slider>().value);

    }



}

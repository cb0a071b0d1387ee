/*
 * Swaps the tire model on a wheel, with one instance on each wheel. Start spawns the tires prefab
 * at the saved tire_index as the wheel's child. next and previous, called on any instance, forward
 * to all four wheels of the car under parent's first child. Each wheel then destroys its tire,
 * steps its own index with wraparound, spawns the new tire and saves the index.
 */
using UnityEngine;

public class tire_ins : MonoBehaviour
{
    public GameObject tires;
    private GameObject tire;
    public int index;
    private string wheel_name;
    public GameObject parent;
    void Start()
    {
        wheel_name = gameObject.name;
        // Every wheel starts from the same saved value, so their separate indexes stay in step
        // when next or previous moves them together.
        index = PlayerPrefs.GetInt("tire_index");
        tire = Instantiate(tires.GetComponent<tires>().tire[index], transform.position,transform.rotation);
        // The parent is set after Instantiate, so the tire keeps the wheel's world position and
        // rotation.
        tire.transform.parent = gameObject.transform;
        rotatetire();
    }

    public void next()
    {
        parent.transform.GetChild(0).gameObject.GetComponent<RCC_CarControllerV3>().FrontLeftWheelTransform.gameObject.GetComponent<tire_ins>().nextinstire();
        parent.transform.GetChild(0).gameObject.GetComponent<RCC_CarControllerV3>().FrontRightWheelTransform.gameObject.GetComponent<tire_ins>().nextinstire();
        parent.transform.GetChild(0).gameObject.GetComponent<RCC_CarControllerV3>().RearLeftWheelTransform.gameObject.GetComponent<tire_ins>().nextinstire();
        parent.transform.GetChild(0).gameObject.GetComponent<RCC_CarControllerV3>().RearRightWheelTransform.gameObject.GetComponent<tire_ins>().nextinstire();
    }

    public void previous()
    {
        parent.transform.GetChild(0).gameObject.GetComponent<RCC_CarControllerV3>().FrontLeftWheelTransform.gameObject.GetComponent<tire_ins>().preinstire();
        parent.transform.GetChild(0).gameObject.GetComponent<RCC_CarControllerV3>().FrontRightWheelTransform.gameObject.GetComponent<tire_ins>().preinstire();
        parent.transform.GetChild(0).gameObject.GetComponent<RCC_CarControllerV3>().RearLeftWheelTransform.gameObject.GetComponent<tire_ins>().preinstire();
        parent.transform.GetChild(0).gameObject.GetComponent<RCC_CarControllerV3>().RearRightWheelTransform.gameObject.GetComponent<tire_ins>().preinstire();

    }

    public void nextinstire()
    {
        desttire();
        // Wraps forward: the last index goes to 0, so with 11 prefabs index 10 becomes 0.
        if (index != tires.GetComponent<tires>().tire.Length-1)
        {
            index = index + 1;
        }
        else
        {
            index = 0;
        }
        tire = Instantiate(tires.GetComponent<tires>().tire[index], transform.position,transform.rotation);
        tire.transform.parent = gameObject.transform;
        rotatetire();
        PlayerPrefs.SetInt("tire_index", index);
    }


    public void preinstire()
    {
        desttire();
        if (index != 0)
        {
            index = index - 1;
        }
        else
        {
            index = tires.GetComponent<tires>().tire.Length-1;
        }
        tire = Instantiate(tires.GetComponent<tires>().tire[index], transform.position,transform.rotation);
        tire.transform.parent = gameObject.transform;
        rotatetire();
        PlayerPrefs.SetInt("tire_index", index);
    }

    private void desttire()
    {
        // Expects the tire to be child 0. Destroy takes effect only at the end of the frame, so
        // without the detach the old tire would still be child 0 for a second call in the same
        // frame.
        Transform child =  transform.GetChild(0);
        child.parent = null;
        Destroy(child.gameObject);
    }
    private void rotatetire()
    {
        // Right-side wheels, named br or fr, get their tire turned 180 degrees about its local up
        // axis.
        if(wheel_name == "br" ||wheel_name == "fr")
        {
            tire.transform.Rotate(0f, 180f, 0f);
        }
    }
}

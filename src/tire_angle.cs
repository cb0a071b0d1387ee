/*
 * Each frame, sets the objects named fl and fr to a world yaw equal to the negated slider value,
 * and resets both to zero rotation when disabled.
 */
using UnityEngine;
using UnityEngine.UI;

public class tire_angle : MonoBehaviour
{
    void Update()
    {
        GameObject.Find("fl").transform.eulerAngles = new Vector3(0,  -GetComponent<Slider>().value, 0);
        GameObject.Find("fr").transform.eulerAngles = new Vector3(0 , -GetComponent<Slider>().value , 0);
    }

    private void OnDisable()
    {
        GameObject.Find("fl").transform.eulerAngles = new Vector3(0,0,0);
        GameObject.Find("fr").transform.eulerAngles = new Vector3(0, 0 , 0);
    }
}

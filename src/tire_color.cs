/*
 * Recolors a tire material at random.
 */
using UnityEngine;

public class tire_color : MonoBehaviour
{

    public Material color_of_tire;
    public bool colorable = true;
    public GameObject parent;

    public void change()
    {
        // Reaches the first child of the car's front-left wheel through parent and sets its
        // tire_color material to a random HSV color.
        parent.transform
            .GetChild(0)
            .gameObject.
            GetComponent<RCC_CarControllerV3>()
            .FrontLeftWheelTransform
            .GetChild(0)
            .gameObject
            .GetComponent<tire_color>()
            .color_of_tire.color = Random.ColorHSV();
    }












}

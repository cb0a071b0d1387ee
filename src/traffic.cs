/*
 * Stores the traffic choice in PlayerPrefs: 1 for on, 0 for off.
 */
using UnityEngine;


public class traffic : MonoBehaviour
{

    public void traffic_on()
    {
        PlayerPrefs.SetInt("traffic", 1);
    }


    public void traffic_off()
    {
        PlayerPrefs.SetInt("traffic", 0);
    }


}

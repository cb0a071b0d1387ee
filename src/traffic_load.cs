using UnityEngine;

public class traffic_load : MonoBehaviour
{
    public GameObject traf;
    public GameObject WaypointRoot;
    // Start is called before the first frame update
    void Start()
    {


        // Unset reads as 0, so traffic stays off until traffic_on is chosen.
        if (PlayerPrefs.GetInt("traffic") == 0)
        {
            WaypointRoot.SetActive(false);
            hide_traffic();
        }


    }

    void hide_traffic()
    {

        traf.SetActive(false);


    }





}

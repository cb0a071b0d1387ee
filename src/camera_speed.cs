/*
 * Sets the OrbitCamera's spedy value every frame according to which menu panel is active. It
 * checks cars, set, tun and go in that order, so the first active one wins. The cars panel gives
 * 0.001, the other three give 0.002, and no active panel gives 0.02.
 */
using UnityEngine;
public class camera_speed : MonoBehaviour
{
    public GameObject Cam, cars, set, tun, go;

    void Update()
    {
        if (cars.activeSelf)
        {
            open_cars();
        }
        else if (set.activeSelf)
        {
            open_sett();
        }
        else if (tun.activeSelf)
        {
            open_tunn();
        }
        else if (go.activeSelf)
        {
            open_go();
        }
        else
        {
            Cam.GetComponent<OrbitCamera>().spedy = 0.02f;
        }
    }
    public void open_cars()
    {
        Cam.GetComponent<OrbitCamera>().spedy = 0.001f;
    }
    public void open_sett()
    {
        Cam.GetComponent<OrbitCamera>().spedy = 0.002f;
    }
    public void open_tunn()
    {
        Cam.GetComponent<OrbitCamera>().spedy = 0.002f;
    }
    public void open_go()
    {
        Cam.GetComponent<OrbitCamera>().spedy = 0.002f;
    }
}

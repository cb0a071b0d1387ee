using UnityEngine;

/// <summary>
/// Scores the drifts of the car under parent (its first child). While the car slides at speed a
/// drift is under way; its points grow with speed and time, by the drift mode's rule, and are added
/// to driftscore when the slide ends or isDrifting is cleared from outside.
/// </summary>
public class DriftManager : MonoBehaviour
{
    public GameObject parent;
    public DriftMode driftMode = DriftMode.Normal;
    public bool isDrifting;
    public float driftscore;

    /// <summary>
    /// Points a second for each unit of speed, so that a minute or three of sliding reaches the
    /// chapters' goals of 25000 to 100000.
    /// </summary>
    const float factor = 10f;
    bool drifting;
    float drifttime;
    float driftpoints;

    void Update()
    {
        RCC_CarControllerV3 car = parent.transform.GetChild(0).GetComponent<RCC_CarControllerV3>();
        bool sliding = car.driftingNow && car.speed > 0;
        if (drifting && (!sliding || !isDrifting))
        {
            driftscore += driftpoints;
            driftpoints = 0;
            drifting = false;
            isDrifting = false;
        }
        else if (sliding)
        {
            if (!drifting)
            {
                drifting = true;
                isDrifting = true;
                drifttime = 0;
            }
            drifttime += Time.deltaTime;
            // Delay scores a slide only after its first second, Power only while the gas is held.
            bool delay = driftMode == DriftMode.Delay || driftMode == DriftMode.DelayPower;
            bool power = driftMode == DriftMode.Power || driftMode == DriftMode.DelayPower;
            if ((!delay || drifttime > 1f) && (!power || car.gasInput > 0))
            {
                driftpoints += car.speed * Time.deltaTime * factor;
            }
        }
    }
}

/*
 * Counts down from the saved minute and second values in FixedUpdate and ends the round through
 * lap. Each step sets lap.done once this object's DriftManager score passes driftgoal. At 0:00 it
 * stops drifting on the lap canvas's DriftManager, and past zero it sets lap.timemode and calls
 * lap.check. The countdown runs in every mode; mode 2 only shows it.
 */
using UnityEngine;
using UnityEngine.UI;

public class timer : MonoBehaviour
{
    public int min, sec;
    public GameObject timerWarning;
    public int driftgoal;
    public GameObject timetext;
    private int drift_stopped=0;
    public GameObject lab;
    private int time=0;
    private bool driftmode2 = false;
    
    void Start()
    {
        min = PlayerPrefs.GetInt("minute");
        sec = PlayerPrefs.GetInt("second");
        driftgoal = PlayerPrefs.GetInt("driftgoal");
        if(PlayerPrefs.GetInt("driftmode")==2)
        {
            driftmode2 = true;
            timetext.transform.parent.gameObject.SetActive(true);
            timerWarning.SetActive(false);
        }
        else
        {
            timetext.transform.parent.gameObject.SetActive(false);
            timerWarning.SetActive(false);
        }
    }

    void FixedUpdate()
    {
        if(ok())
        {
            lab.GetComponent<lap>().done = true;
        }
        if (driftmode2 == true)
        {
            // Numbers are not zero-padded, so one minute five seconds shows as "1 : 5".
            timetext.GetComponent<Text>().text = min.ToString() + " : " + sec.ToString();
        }
        // time counts fixed steps, and 50 steps make one second at Unity's default 0.02 s fixed
        // timestep.
        if (time == 50)
        {
            sec--;
            time = 0;
        }
        // drift_stopped makes the drifting stop run only once when the clock reaches 0:00.
        if (min==0&&sec==0 && drift_stopped==0)
        {
            lab.GetComponent<lap>().canvas.GetComponent<DriftManager>().isDrifting = false;
            drift_stopped = 1;
        }
        // Borrows a minute, so 1:00 becomes 0:59; from 0:00, min drops to -1, which ends the
        // round.
        if (sec<0)
        {
            sec = 59;
            min--;
            if (min<0)
            {
                lab.GetComponent<lap>().timemode = true;
                lab.GetComponent<lap>().check();
            }
        }
        time++;
    }
    /// <summary>
    /// True only when driftscore strictly exceeds driftgoal; an equal score does not count.
    /// </summary>
    public bool ok()
    {
        if (gameObject.GetComponent<DriftManager>().driftscore > driftgoal)
        {
            return true;
        }
        return false;
    }
}

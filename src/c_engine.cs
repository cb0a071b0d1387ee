/*
 * Handlers for UI controls that tune an engine: each saves its value to PlayerPrefs, and the
 * cutter, gear count and wheel layout also write to the RCC_CarControllerV3 on parent's first
 * child. The torque and RPM buttons only step private counters, refresh a label and save the
 * value; they never touch the controller. Counters start from the defaults below, not from saved
 * values.
 */
using UnityEngine;
using UnityEngine.UI;

public class c_engine : MonoBehaviour {
    public GameObject parent;
    public GameObject auto;
    public GameObject cutter;
    public GameObject wheel_type;
    public GameObject count;
    public GameObject etorque;
    public GameObject btorque;
    public GameObject LowestRpmText;
    public GameObject HighestRpmText;

    public void change_cutter() {
        // The saved flag is 0 while the toggle is on (RPM capped at 5000) and 1 while off (7500).
        if (cutter.GetComponent<Toggle>().isOn) {
            PlayerPrefs.SetInt("c_cutter", 0);
            parent.transform.GetChild(0).GetComponent<RCC_CarControllerV3>().maxEngineRPM = 5000;
                }
        else {
            PlayerPrefs.SetInt("c_cutter", 1);
            parent.transform.GetChild(0).GetComponent<RCC_CarControllerV3>().maxEngineRPM = 7500;
        }
    }
    public void change_count() {
        // The slider value is truncated, so 4.7 becomes 4 gears; totalGears is then read back from
        // PlayerPrefs.
        PlayerPrefs.SetInt("c_count",(int)count.GetComponent<Slider>().value);
        parent.transform.GetChild(0).GetComponent<RCC_CarControllerV3>().totalGears = PlayerPrefs.GetInt("c_count");
    }
    /// <summary>
    /// Keeps the last chosen layout between calls.
    /// </summary>
    RCC_CarControllerV3.WheelType wheeltype;
    public void change_wheel_type() {
        // Saved under the key c_launch reads. A dropdown index above 2 keeps the layout chosen
        // before.
        PlayerPrefs.SetInt("c_wheel_type", this.wheel_type.GetComponent<Dropdown>().value);
        if (this.wheel_type.GetComponent<Dropdown>().value == 0)
        {
            wheeltype = RCC_CarControllerV3.WheelType.RWD;
        }
        else if (this.wheel_type.GetComponent<Dropdown>().value == 1)
        {
            wheeltype = RCC_CarControllerV3.WheelType.FWD;
        }
        else if (this.wheel_type.GetComponent<Dropdown>().value == 2)
        {
            wheeltype = RCC_CarControllerV3.WheelType.AWD;
        }
        parent.transform.GetChild(0).gameObject.GetComponent<RCC_CarControllerV3>()._wheelTypeChoise = wheeltype;
    }
    /// <summary>
    /// Defaults that each up/down step starts from.
    /// </summary>
    int engine_torque = 5000;
    int brake_torque = 75000;
    int l_rpm = 1000;
    int h_rpm = 7000;
    public void e_torque_up() {
        // The bound is checked before stepping, so 9500 becomes 10000, the highest value; the down
        // guard at 4500 gives a lowest value of 4000.
        if (engine_torque <= 9500) {
            engine_torque += 500;
            // A newline is appended after the number in every label update.
            etorque.GetComponent<Text>().text = engine_torque.ToString() + "\n";
            PlayerPrefs.SetInt("c_etor", engine_torque);
        }
    }
    public void b_torque_up() {
        // Reachable range is 1000 to 150500.
        if (brake_torque <= 150000) {
            brake_torque += 500;
            btorque.GetComponent<Text>().text = brake_torque.ToString() + "\n";
            PlayerPrefs.SetInt("c_btor", brake_torque);
        }
    }
    public void lowest_rpm_up() {
        // Up steps 200 but down steps 250, so up then down from 1000 ends at 950; the highest
        // value is 2200.
        if (l_rpm <= 2000) {
            l_rpm += 200;
            LowestRpmText.GetComponent<Text>().text = l_rpm.ToString() + "\n";
            PlayerPrefs.SetInt("c_lrpm", l_rpm);
        }
    }
    public void highest_rpm_up() {
        // Highest value is 9200.
        if (h_rpm <= 9000) {
            h_rpm += 200;
            HighestRpmText.GetComponent<Text>().text = h_rpm.ToString() + "\n";
            PlayerPrefs.SetInt("c_hrpm", h_rpm);
        }
    }
    public void e_torque_down() {
        if (engine_torque >= 4500) {
            engine_torque -= 500;
            etorque.GetComponent<Text>().text = engine_torque.ToString() + "\n";
            PlayerPrefs.SetInt("c_etor", engine_torque);
        }
    }
    public void b_torque_down() {
        if (brake_torque >= 1500) {
            brake_torque -= 500;
            btorque.GetComponent<Text>().text = brake_torque.ToString() + "\n";
            PlayerPrefs.SetInt("c_btor", brake_torque);
        }
    }
    public void lowest_rpm_down() {
        // Can fall as low as 250.
        if (l_rpm >= 500) {
            l_rpm -= 250;
            LowestRpmText.GetComponent<Text>().text = l_rpm.ToString() + "\n";
            PlayerPrefs.SetInt("c_lrpm", l_rpm);
        }
    }
    public void highest_rpm_down() {
        // Can fall as low as 3750.
        if (h_rpm >= 4000) {
            h_rpm -= 250;
            HighestRpmText.GetComponent<Text>().text = h_rpm.ToString() + "\n";
            PlayerPrefs.SetInt("c_hrpm", h_rpm);
        }
    }
}

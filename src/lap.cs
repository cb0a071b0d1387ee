using UnityEngine;

/// <summary>
/// The chapter's finish: check() shows the success panel when the goal was beaten (done), else,
/// when the time ran out (timemode), the failure panel.
/// </summary>
public class lap : MonoBehaviour
{
    public bool done;
    public bool timemode;
    public GameObject canvas;
    public GameObject success;
    public GameObject fail;

    public void check()
    {
        if (done)
        {
            success.SetActive(true);
        }
        else if (timemode)
        {
            fail.SetActive(true);
        }
    }

    /// <summary>
    /// Crossing the line checks the lap, so in the untimed chapters a beaten goal wins there.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            check();
        }
    }
}

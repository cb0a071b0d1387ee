/*
 * Clears the create_menu flag each time this object is enabled.
 */
using UnityEngine;

public class next_pre_exit2 : MonoBehaviour
{
    void OnEnable()
    {
        PlayerPrefs.SetInt("create_menu", 0);
    }
}

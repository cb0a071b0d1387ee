/*
 * Holds the tire prefab list that tire_ins picks from, and loads the saved tire_index.
 */
using UnityEngine;

public class tires : MonoBehaviour
{
    public int index;
    public GameObject[] tire = new GameObject[11];

    void Start()
    {
        index = PlayerPrefs.GetInt("tire_index");
    }
}

/*
 * Copies this component's enabled state to every object in array: enabling it activates them all,
 * and disabling it deactivates them.
 */
using UnityEngine;

public class useless : MonoBehaviour
{
    public GameObject[] array = new GameObject[0];
    void OnEnable()
    {
        for (int i = 0; i < array.Length; i++)
        {
            array[i].SetActive(true);
        }
    }

    void OnDisable()
    {
        for (int i = 0; i < array.Length; i++)
        {
            array[i].SetActive(false);
        }
    }
}

using UnityEngine;
public class car_change : MonoBehaviour
{
    public GameObject[] cars = new GameObject[0];

    public int index;

    public GameObject ins_point, parent;

    /// <summary>
    /// Brings out the saved car, so the garage and the world show the one chosen.
    /// </summary>
    void Start()
    {
        index = PlayerPrefs.GetInt("car_index");
        change_car();
    }


    /// <summary>
    /// Swaps the displayed car for cars[index] at the spawn point and saves the choice.
    /// </summary>
    public void change_car()
    {
        // Requires "parent" to have a child. If it has none, GetChild throws.
        Transform old_car = parent.transform.GetChild(0);

        // Destroy only takes effect at the end of the frame. The old car is detached first so the
        // new one becomes child 0 straight away.
        old_car.parent = null;
        Destroy(old_car.gameObject);


        GameObject car = Instantiate(cars[index], ins_point.transform.position, ins_point.transform.rotation);
        car.transform.parent = parent.transform;

        // The index is not range-checked. An index outside cars throws before this save.
        PlayerPrefs.SetInt("car_index", index);
    }

}

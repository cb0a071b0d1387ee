using UnityEngine;

/// <summary>
/// The garage camera, on a pivot at the car: it turns about the vertical axis, one turn in 1/spedy
/// seconds. camera_speed sets spedy by the open panel.
/// </summary>
public class OrbitCamera : MonoBehaviour
{
    public float spedy = 0.02f;

    void Update()
    {
        transform.Rotate(0f, spedy * 360f * Time.deltaTime, 0f);
    }
}

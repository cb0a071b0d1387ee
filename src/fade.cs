using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows a message and fades it: fading() makes the object's Text opaque, then its alpha falls to 0
/// over two seconds of frames. The object stays active.
/// </summary>
public class fade : MonoBehaviour
{
    const float seconds = 2f;
    bool on;

    public void fading()
    {
        Color color = GetComponent<Text>().color;
        color.a = 1f;
        GetComponent<Text>().color = color;
        on = true;
    }

    void Update()
    {
        if (on)
        {
            Color color = GetComponent<Text>().color;
            color.a = System.Math.Max(0f, color.a - Time.deltaTime / seconds);
            on = color.a > 0;
            GetComponent<Text>().color = color;
        }
    }
}

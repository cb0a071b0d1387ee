using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Sets this object's audio volume from the saved "music" key at start.
/// </summary>
public class volume2 : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        gameObject.GetComponent<AudioSource>().volume = PlayerPrefs.GetFloat("music");
    }
}

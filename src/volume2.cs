using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Sets this object's audio volume at start from "sound_music", which volume.change_music saves.
/// </summary>
public class volume2 : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        gameObject.GetComponent<AudioSource>().volume = PlayerPrefs.GetFloat("sound_music");
    }
}

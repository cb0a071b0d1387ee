using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Sound settings: the mute toggle plus music and sfx sliders, all stored in PlayerPrefs.
/// </summary>
public class volume : MonoBehaviour
{
    //initializing variables
    public AudioSource[] sources;
    public GameObject master;
    public GameObject music;
    public GameObject sfx;
    public GameObject camera;

    void Start()
    {
        //Checking if game is muted and updating the value of master
        if (PlayerPrefs.GetFloat("sound_mute", 1)==0)
        {
            master.GetComponent<Toggle>().isOn = true;
        }
        else
        {
            master.GetComponent<Toggle>().isOn = false;
        }
        // Applied at once so the listener volume and slider visibility match the saved state.
        mute();

        //Checking value of music and sfx and updating the slider accordingly
        music.GetComponent<Slider>().value = PlayerPrefs.GetFloat("sound_music");
        sfx.GetComponent<Slider>().value = PlayerPrefs.GetFloat("sound_sfx");

    }

    public void change_music()
    {
        PlayerPrefs.SetFloat("sound_music",music.GetComponent<Slider>().value);
        camera.GetComponent<AudioSource>().volume = music.GetComponent<Slider>().value;
    }

    public void mute()
    {
        //Checking if game is not muted and enabling the sliders and storing the change in PlayerPreferences
        if (!master.GetComponent<Toggle>().isOn)
        {
            enable();
            PlayerPrefs.SetFloat("sound_mute", 1);
            AudioListener.volume = 1;
        }
        else
        {
            //Disabling the sliders and storing the change in PlayerPreferences
            disable();
            AudioListener.volume = 0;
            PlayerPrefs.SetFloat("sound_mute", 0);
        }
    }
   
    public void disable()
    {
        music.SetActive(false);
        sfx.SetActive(false);
    }

    public void enable()
    {
        music.SetActive(true);
        sfx.SetActive(true);
    }
}

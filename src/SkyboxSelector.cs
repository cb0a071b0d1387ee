/*
 * Saves a sky choice as an int under the "sky" PlayerPref and maps a stored 1–4 to one of four
 * skybox materials on RenderSettings. The Select methods only store the number. The visible sky
 * changes when load_sky next runs, which happens in Start.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SkyboxSelector : MonoBehaviour
{

    public Material none;
    public Material gunduz;
    public Material gece;
    public Material col;

    public GameObject light;
    // Start is called before the first frame update
    void Start()
    {

        load_sky();

    }



    public void SelectNoSky()
    {
        PlayerPrefs.SetInt("sky", 1);

    }
    public void SelectDaySky()
    {
        PlayerPrefs.SetInt("sky", 2);

    }
    public void SelectNightSky()
    {
        PlayerPrefs.SetInt("sky", 3);

    }
    public void SelectColorSky()
    {
        PlayerPrefs.SetInt("sky", 4);

    }

    public void LoadFirstWorld()
    {



        // Integer division picks the world from the level pref. Level 15 gives 1 and loads scene
        // 1, while level 9 or 23 gives 0 or 2 and loads nothing.
        int lvl = PlayerPrefs.GetInt("level");
        int yer = lvl / 10;


        if (yer == 1)
        {

            SceneManager.LoadScene(1);


        }







    }



    public void load_sky()
    {
        // A missing key reads as 0, which matches no case, so the scene keeps its current skybox.
        switch (PlayerPrefs.GetInt("sky"))
        {

            case 1:
                sky_none();
                break;

            case 2:
                sky_gunduz();
                break;
            case 3:
                sky_gece();
                break;
            case 4:
                sky_col();
                break;

        }

    }



    void sky_gunduz()
    {

        RenderSettings.skybox = gunduz;
    }
    void sky_gece()
    {

        RenderSettings.skybox = gece;
        light.SetActive(false);
    }

    void sky_col()
    {
        RenderSettings.skybox = col;
    }

    void sky_none()
    {
        RenderSettings.skybox = none;
    }

}

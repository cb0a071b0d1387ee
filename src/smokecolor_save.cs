using UnityEngine;

/// <summary>
/// Keeps the tire-smoke colour in a shared material and pushes it to the four wheel smoke particle
/// systems of the current car.
/// </summary>
public class smokecolor_save : MonoBehaviour
{
    public GameObject car;
    public GameObject parent;
    public Color color;
    public Material color_material;
    int frames=0;

    /// <summary>
    /// Re-reads the colour and re-finds "parent" after a scene load, since the old reference
    /// belongs to the unloaded scene.
    /// </summary>
    void OnLevelWasLoaded(int level)
    {
        color = color_material.color;
        parent = GameObject.Find("parent");
        frames = 0;
    }

    void Start()
    {
        color = color_material.color;
        


    }

    // Update is called once per frame
    void Update()
    {
        // Applies the colour for 30 frames, long enough for the car under parent to exist; a load,
        // a new car or a new colour starts them again.
        if(frames < 30)
        {
            parent.transform.GetChild(0).GetComponent<RCC_CarControllerV3>().FrontLeftWheelCollider.transform.GetChild(0).GetComponent<ParticleSystem>().startColor = color;
            parent.transform.GetChild(0).GetComponent<RCC_CarControllerV3>().FrontRightWheelCollider.transform.GetChild(0).GetComponent<ParticleSystem>().startColor = color;
            parent.transform.GetChild(0).GetComponent<RCC_CarControllerV3>().RearLeftWheelCollider.transform.GetChild(0).GetComponent<ParticleSystem>().startColor = color;
            parent.transform.GetChild(0).GetComponent<RCC_CarControllerV3>().RearRightWheelCollider.transform.GetChild(0).GetComponent<ParticleSystem>().startColor = color;
            frames++;
        }
    }

    public void changecar()
    {
        color = color_material.color;
        car = parent.transform.GetChild(0).gameObject;
        frames = 0;
    }

    public void changecolor()
    {
        // Writing to the material first makes the new colour persist wherever that material is
        // used.
        color_material.color = Random.ColorHSV();
        color = color_material.color;
        frames = 0;




    }
}

/*
 * For its first 61 frames, points the dashboard's currentCarController at the controller on
 * parent's first child, so a car placed there early is picked up.
 */
using UnityEngine;






public class for_canvas : MonoBehaviour



{



    public GameObject parent, canvas;



    int frames=0;



    void Update()



    {



        if(frames<61)
        {
            canvas.GetComponent<RCC_DashboardInputs>().currentCarController = parent.transform.GetChild(0).GetComponent<RCC_CarControllerV3>();

            frames++;
        }



    }



}

/*
 * Turns the create_menu flag off or on. c_launch applies the saved settings only while the flag is
 * 1.
 */
using UnityEngine;



public class next_pre_exit : MonoBehaviour



{



    public void off()



    {



        PlayerPrefs.SetInt("create_menu", 0);



    }



    public void onn()



    {



        PlayerPrefs.SetInt("create_menu", 1);



    }



}

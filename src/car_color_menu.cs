/*
 * change forwards the call to the change_material component on parent's first child, which must
 * have one.
 */
using UnityEngine;



public class car_color_menu : MonoBehaviour



{



    public GameObject parent;



    public Shader car;



    public void change()



    {



        parent.transform.GetChild(0).gameObject.GetComponent<change_material>().change();



    }



    public void f_i()



    {



        foreach (Material mat in parent.transform.GetChild(0).gameObject.GetComponent<change_material>().materials)



        {



        }



    }



}

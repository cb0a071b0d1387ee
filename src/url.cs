/*
 * Opens urll with Application.OpenURL when open_url runs, unless urll is empty.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class url : MonoBehaviour
{
    public string urll;    

    public void open_url()
    {
        if (urll != string.Empty)
        {
            Application.OpenURL(urll);
        }
    }

}

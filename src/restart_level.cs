using UnityEngine;
using UnityEngine.SceneManagement;

public class restart_level : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }


    /// <summary>
    /// Runs every physics step while a Player-tagged collider stays inside, and reloads the current
    /// scene.
    /// </summary>
    private void OnTriggerStay(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {

            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
        }

    }


}

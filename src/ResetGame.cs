using UnityEngine;
using UnityEngine.SceneManagement;

public class ResetGame : MonoBehaviour          
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Used on the winner screens to return to the menu.
        if (Input.GetKeyDown(KeyCode.Return))
        {
            SceneManager.LoadScene("Menu");
        }
    }
}

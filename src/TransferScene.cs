using UnityEngine;
using UnityEngine.SceneManagement;

public class TransferScene : MonoBehaviour
{

    // Use this for initialization
    private AudioSource audioSource; //sound source

    void Start()
    {
        audioSource = GetComponent<AudioSource>(); //retrieve the sound source from the mp3
        audioSource.Play(); //play the sound
    }

    // Update is called once per frame
    void Update()
    {
        // Returns to the menu once the clip finishes; if the clip never starts, this loads on the
        // very first frame.
        if (!audioSource.isPlaying) //checks the limit of the mp3's length
        {
            SceneManager.LoadScene("Menu"); //transfer scene to the same menu
        }
    }
}

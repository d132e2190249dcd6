using UnityEngine;

/// <summary>
/// Toggles the menu music when Enter is pressed with the cursor on item 2.
/// </summary>
public class MusicToggle : MonoBehaviour
{

    public bool paused; // flag to check if music has been paused
    private AudioSource music; // for noises

    // Use this for initialization
    void Start()
    {
        paused = false; // update music to active
        music = GetComponent<AudioSource>(); // get music to use the sound
        music.Play(); // play music
    }

    // Update is called once per frame
    void Update()
    {

        // Depends on an object named "Cursor" carrying a CursorMovement component.
        if (GameObject.Find("Cursor").GetComponent<CursorMovement>().location == 2)
        {
            if (Input.GetKeyDown(KeyCode.Return)) // Check if player pressed enter to toggle music on or off by accessing the cursor location
            {
                if (paused == false) // if music has not been paused, pause it
                {
                    music.Pause();
                    paused = true;
                }
                else //else if the music has been paused, play it
                {
                    // Play after Pause resumes from where the music stopped.
                    music.Play();
                    paused = false;
                }
            }
        }
    }
}

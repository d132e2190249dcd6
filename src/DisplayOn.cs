using UnityEngine;

/// <summary>
/// Shows this sprite only while the music is playing.
/// </summary>
public class DisplayOn : MonoBehaviour
{
    private Renderer displaySprite; // make the sprite apply to the renderer of the object

    // Use this for initialization
    void Start()
    {
        displaySprite = GetComponent<Renderer>(); // update sprite value found in the renderer
    }

    // Update is called once per frame
    void Update()
    {
        // Reads the same flag as DisplayOff, so exactly one of the two sprites is visible at a
        // time.
        if (!GameObject.Find("Menu Music").GetComponent<MusicToggle>().paused) // if music is not paused
        {

            displaySprite.enabled = true; // sprite is turned image is turned on
        }
        else
        {
            displaySprite.enabled = false; // sprite is turned off
        }
    }
}

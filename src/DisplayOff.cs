using UnityEngine;

/// <summary>
/// Shows this sprite only while the menu music is paused; it is the inverse of DisplayOn.
/// </summary>
public class DisplayOff : MonoBehaviour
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

        // Requires an object named "Menu Music" that has a MusicToggle, or this throws every
        // frame.
        if (GameObject.Find("Menu Music").GetComponent<MusicToggle>().paused) // Check if music is currently flagged as paused, this is encapsulated into the musicToggle class
        {
            displaySprite.enabled = true; // sprite is turned on
        }
        else
        {
            displaySprite.enabled = false; // sprite is turned off
        }
    }
}

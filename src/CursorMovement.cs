using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Main menu cursor: 0 starts the game, 1 toggles the info bubble and 2 (handled by MusicToggle)
/// toggles the music.
/// </summary>
public class CursorMovement : MonoBehaviour
{

    public int location;
    public GameObject background;
    public GameObject text;
    public Renderer rendBack;
    public Renderer rendText;
    private bool display;

    /// <summary>
    /// The cursor's y position for each location, top to bottom.
    /// </summary>
    float[] yCords = { -1f, -2.5f, -4f };

    // Use this for initialization
    void Start()
    {
        rendText = text.GetComponent<Renderer>();
        rendBack = background.GetComponent<Renderer>();

        rendText.enabled = false;    // hide bubble text
        rendBack.enabled = false; // hide nav bar bubble
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.UpArrow)) //check if player pressed up arrow key
        {
            // Moving up from the top item wraps around to the bottom item, 2.
            if (location == 0) //confirm location is top selection
            {

                location = 2; //move to bottom selection
            }
            else
            {
                location--; // decrease x by 1 where each selection point is -1.5f +-0.015f
            }
        }

        if (Input.GetKeyDown(KeyCode.DownArrow)) //check if player pressed down arrow key
        {
            // Moving down from the bottom item wraps around to the top item, 0.
            if (location == 2) //confirm location is bottom selection
            {

                location = 0; //move to top selection
            }
            else
            {
                location++; // increase x by 1 where each selection point is -1.5f +-0.015f
            }
        }

        // Updating the cursor location based on user input
        Vector3 temp = transform.position;
        if (location == 0)
        {
            temp.y = yCords[0];
        }
        else if (location == 1)
        {
            temp.y = yCords[1];
        }
        else
        {
            temp.y = yCords[2];
        }
        transform.position = temp;


        // GetKeyDown makes each Enter press flip the bubble only once.
        if (location == 1 && Input.GetKeyDown(KeyCode.Return)) //If the location is info and the player hits enter, update display to show info
        {
            if (display == false)
            {
                display = true;
            }
            else
            {
                display = false;
            }
        }
        // GetKey rather than GetKeyDown, so holding Enter while moving onto Start also loads the
        // scene.
        if (location == 0 && Input.GetKey(KeyCode.Return))
        {
            SceneManager.LoadScene("Character Selection Window");
        }


        if (display == true) //check see if user loading the info, and update visible bubblespeak
        {
            rendText.enabled = true;
            rendBack.enabled = true;
        }
        else
        {
            rendText.enabled = false;
            rendBack.enabled = false;
        }
    }
}

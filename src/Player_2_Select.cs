using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Player 2's copy of the selector, using the arrow keys and columns shifted 2 units right of
/// Player 1's.
/// </summary>
public class Player_2_Select : MonoBehaviour {
    public int xLocation; //x location of 2d array for president selection array
    public int yLocation; //y location of 2d array for president selection array
    public int selectedPresident; //President value in the 2d array
    /// <summary>
    /// Column positions sit 2 units right of Player 1's so both cursors stay visible on the same
    /// cell.
    /// </summary>
    float[] xCords = { -3.5f, -0.5f, 2.5f, 5.5f }; // Cursor x potential cursor locations
    float[] yCords = { 2.255f, -0.755f }; // Cursor y potential cursor locations
    private int[,] presidentAr = { { 0, 1, 2, 3 }, { 4, 5, 6, 7 } }; //Used last years naming protocol for ICONS 2d array of president selected

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

        // Up and Down both toggle between the two rows.
        if (Input.GetKeyDown(KeyCode.UpArrow))
        {
            if (yLocation == 0)
            {
                yLocation = 1;
            }
            else
            {
                yLocation = 0;
            }
        }

        if (Input.GetKeyDown(KeyCode.DownArrow))
        {
            if (yLocation == 0)
            {
                yLocation = 1;
            }
            else
            {
                yLocation = 0;
            }
        }

        if (Input.GetKeyDown(KeyCode.LeftArrow))
        {
            // Left and right wrap around across columns 0 to 3.
            if (xLocation == 0)
            {
                xLocation = 3;
            }
            else
            {
                xLocation--;
            }
        }

        if (Input.GetKeyDown(KeyCode.RightArrow))
        {
            if (xLocation == 3)
            {
                xLocation = 0;
            }
            else
            {
                xLocation++;
            }
        }

        
        Vector3 temp = transform.position;
        
        temp.y = yCords[yLocation];
        temp.x = xCords[xLocation];
        transform.position = temp;
        // Same row-major mapping as Player 1, so both players share the index space 0 to 7.
        selectedPresident = presidentAr[yLocation, xLocation];
    }
}

using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Moves Player 1's cursor over a 2-row by 4-column grid with WASD and maps the cell to a character
/// index.
/// </summary>
public class Player_1_Select : MonoBehaviour {
    public int xLocation;//x location of the 2d array representing the character selection space
    public int yLocation;//y location of the 2d array representing the character selection space
    public int selectedPresident; //presidentNumber representing the pointer of the selection location
    /// <summary>
    /// Column screen positions; the entry order must match xLocation 0 to 3.
    /// </summary>
    float[] xCords = { -5.5f, -2.5f, 0.5f, 3.5f }; //x points representing display point to move to compared to the point in the integer array
    float[] yCords = { 2.255f, -0.755f }; //y points representing display point to move to compared to the point in the integer array
    /// <summary>
    /// Row-major grid: selectedPresident = presidentAr[y, x], so row 1 column 2 gives 6.
    /// </summary>
    private int[,] presidentAr = { { 0, 1, 2, 3 }, { 4, 5, 6, 7 } }; //2d array representing the taken characters. 


    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        //Checks the player input for selection screen functionality
        if (Input.GetKeyDown(KeyCode.W))
        {
            // With only two rows, W and S both just toggle the row between 0 and 1.
            if (yLocation == 0)
            {
                yLocation = 1;
            }
            else
            {
                yLocation = 0;
            }
        }

        if (Input.GetKeyDown(KeyCode.S))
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

        if (Input.GetKeyDown(KeyCode.A))
        {
            // Pressing left from column 0 wraps around to column 3.
            if (xLocation == 0)
            {
                xLocation = 3;
            }
            else
            {
                xLocation--;
            }
        }

        if (Input.GetKeyDown(KeyCode.D))
        {
            // Pressing right from column 3 wraps around to column 0.
            if (xLocation == 3)
            {
                xLocation = 0;
            }
            else
            {
                xLocation++;
            }
        }

        // Only Player 1's Enter starts the battle, and the scene loads no matter where Player 2's
        // cursor is.
        if (Input.GetKeyDown(KeyCode.Return))
        {
            SceneManager.LoadScene("Battlefield");
        }

        // Motions made to cursor location
        Vector3 temp = transform.position;
        
        // Indexing happens every frame, so xLocation outside 0 to 3 or yLocation outside 0 to 1
        // set from the inspector throws IndexOutOfRange here.
        temp.y = yCords[yLocation];
        temp.x = xCords[xLocation];
        transform.position = temp;
        selectedPresident = presidentAr[yLocation, xLocation];
    }
}

using UnityEngine;

/// <summary>
/// Mirrors P1_Show_Selected for Player 2, following the "Player 2 Selector" object instead.
/// </summary>
public class P2_Show_Selected : MonoBehaviour {
    public Sprite[] sprites; //all sprites
    private int presidentNum; // num in player two character's array to represent the location of the sprite in the sprites[] corresponding to the current player selection
    private SpriteRenderer myRend; //player render sprite


    // Use this for initialization
    void Start()
    {
        // The indices 0 to 7 from the selector are used directly as positions in this array, so at
        // least eight sprites must load from this folder.
        sprites = Resources.LoadAll<Sprite>("All President Icons");
        myRend = GetComponent<SpriteRenderer>();
    }

    void Update()
    {
        //loop checks if player two is hovering over each available characters slot
        for (int x = 0; x < 8; x++)
        {
            //check selection Player 2 has currently hovering over slelector object on the selection screen
            if (GameObject.Find("Player 2 Selector").GetComponent<Player_2_Select>().selectedPresident == x)
            {
                // presidentNum keeps its last value when no slot matches, so the display never
                // shows an index the grid did not produce.
                presidentNum = x;
            }
            //update sprite rendering of character display
            GetComponent<SpriteRenderer>().sprite = sprites[presidentNum];
        }
    }
}

using UnityEngine;

/// <summary>
/// Shows the icon for whatever Player 1's selector is hovering over, reading the selector's index
/// every frame.
/// </summary>
public class P1_Show_Selected : MonoBehaviour {
    public Sprite[] sprites; //all sprites
    private int presidentNum; // num in player one character's array to represent the location of the sprite in the sprites[] corresponding to the current player selection
    private SpriteRenderer myRend; //player render sprite


	// Use this for initialization
	void Start () {
        // Loads every sprite in the resources folder, so the array order has to match the
        // selector's indices 0 to 7.
        sprites = Resources.LoadAll<Sprite>("All President Icons");
        myRend = GetComponent<SpriteRenderer>();
    }
	
    void Update() {
        // The loop bound 8 matches the eight slots in the selector's 2x4 grid; an index outside 0
        // to 7 leaves the previous icon shown.
        for(int x=0; x<8; x++)
        {
            //check selection Player 1 has currently hovering over slelector object on the selection screen
            if (GameObject.Find("Player 1 Selector").GetComponent<Player_1_Select>().selectedPresident == x)
            {
                presidentNum = x;
            }
            //update sprite rendering of character display
            GetComponent<SpriteRenderer>().sprite = sprites[presidentNum];
        }
    }
}

using UnityEngine;

/// <summary>
/// Logs collisions from objects whose tag equals threat and changes no state.
/// </summary>
public class ReturnIfHit : MonoBehaviour {
    public string threat; //name of the element this script should be checking

    void OnCollisionEnter2D(Collision2D col) // nom nom nom, Collision code checks if the collision is a player with the tag of the character and the source with the tag of the object. 
    {
        if (col.gameObject.tag  == threat) //checking if current threat : just for debugging
        {
            Debug.Log("I have been hit hit"); //debug lol : used as a BOTW logo joke
        }
    }
}

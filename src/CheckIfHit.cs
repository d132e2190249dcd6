using UnityEngine;

/// <summary>
/// Flags a melee or projectile hitbox as having touched the named enemy object, for PlayerHealth to
/// poll.
/// </summary>
public class CheckIfHit : MonoBehaviour {

    // Class used to check if the player has been hit by the opponents attacks

    public string enemy; //the players enemy
    public string objectsName; //the name of the hit box being checked and passed in the editor, will either be the punch or kick game object
    public bool attackLanded; //attack has been checked whether it has landed # class is only for melee

    // Update is called once per frame
    void Update () {
        // set attack false to check each loop
        attackLanded = false;
    }

    void OnCollisionEnter2D(Collision2D col) // nom nom nom, Collision code checks if the collision in this instance is a player with the tag of the character and the source with the tag of the object. sets attack to true
    {
        Debug.Log("Before if statement: " + attackLanded);
        // Matches on the GameObject name, not its tag, so the enemy field must equal the
        // opponent's name exactly.
        if (col.gameObject.name == enemy)
        {
            Debug.Log(objectsName + " Hit");
            Debug.Log("Before set true: " + attackLanded);
            attackLanded = true;
            Debug.Log("After set true: " + attackLanded);
        }
    }
}

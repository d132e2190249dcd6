using UnityEngine;

/// <summary>
/// Applies damage by polling the opponent's hitbox flags once per frame.
/// </summary>
public class PlayerHealth : MonoBehaviour {

    public float currentHealth; //current state of health
    public float startingHealth = 100f; //used to make class modifiable. i.e any character could have a set max health between 50-100
    public float damageFromHit =5f; // how much damage each hit does, the same for every hit

    public GameObject enemyPunch; //used to obtain the enemy punch box from the inspector
    public GameObject enemyKick; //used to obtain the enemy kick box from the inspector
    public string enemyRangeObject; // ranged attacks can appear and disappear. Using an id that can be not up at the moment will trip an exception if not referenced correctly. This contains the inspector name given to the enemy range projectile.

	// Use this for initialization
	void Start () {
        currentHealth = startingHealth;
	}
	
	// Update is called once per frame
	void Update () {
        // Once health reaches 0 or below no further hits apply.
        if (currentHealth > 0) //check if player is dead.
        {
            if (enemyPunch.GetComponent<CheckIfHit>().attackLanded) //check for collision of a punch
            {
                // Each flagged hit subtracts damageFromHit once per frame, so 20 hits take 100
                // health to 0.
                currentHealth = currentHealth - damageFromHit;
                Debug.Log("I see Punch Landed");
            }
            if (enemyKick.GetComponent<CheckIfHit>().attackLanded) //check for collision of a kick
            {
                currentHealth = currentHealth - damageFromHit;
                Debug.Log("I see Kick Landed");
            }
            // Looked up by name because the projectile is created and destroyed at runtime and an
            // inspector reference would go stale.
            if (GameObject.Find(enemyRangeObject) != null) //check if the range object exists
            {
                if (GameObject.Find(enemyRangeObject).GetComponent<CheckIfHit>().attackLanded) // check if projectile was collided with checkifHit.cs class
                {
                    currentHealth = currentHealth - damageFromHit;
                    Debug.Log("I see Range Landed");
                }
            }
        }
    }
}

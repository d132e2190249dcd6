using UnityEngine;

/// <summary>
/// Sends TakeDamage or HealDamage to a collider tagged threat.
/// </summary>
public class damage : MonoBehaviour {
    public bool isDamaging;
    public float damageAcc = 10f;
    public string threat;

	
    /// <summary>
    /// The engine calls this when a 3D collider comes in.
    /// </summary>
    private void OnTriggerEnter(Collider col) // nom nom nom, Collision code checks if the collision is a player with the tag of the character and the source with the tag of the object
    {
        if(col.tag == threat) //checking if current threat
        {
            // SendMessage reaches private methods such as HealthBar.TakeDamage and logs an error
            // if no receiver exists.
            col.SendMessage(isDamaging ? "TakeDamage": "HealDamage", damageAcc) ; //passing message to health script class within col -> path
        }
    } //method that takes the col and the damagesource amount : used to make the health bar shall we say "reactive" i allows projectiles, and melee to be utilized similarly
}

using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Spawns a projectile on the fire key and moves it along x until it travels despawnDistance from
/// the fire point.
/// </summary>
public class Ranged_Fire : MonoBehaviour {
    public float projectilesAllowed = 1f; //defines how many projectiles can be on screen at one time
    public float projectilesOnScreen; // check to see how many bullets are up currently #must be used with projectilesAllowed logic #counter
    public float damage = 10f; // damage per shot #not currently used
    public float projectileVelocity = 10f; // bullet speed
    public float despawnDistance = 50f; // when the projectiles current forward distance reaches (startingpoint + despawnDistance) despawn the bullet
    public float xMovement;
    public LayerMask whatToHit;

    public Transform Character_Location; //position of the player, used to calculate the shooting direction
    public Transform firePoint; //point where the bullet should spawn
    public GameObject projectilePrefab; // the projectile prefab, should be bound to the player, has a circle collider
    public Transform projectileSpawnLocation; // coordinates to spawn the bullet
    private RaycastHit hit; // hit function of where the projectiles trajectory wouldve hit, used for debugging

    public KeyCode fireKey; // key used to fire the projectile

    private float TimeToFire; //fire cooldown
    private List<GameObject> Projectiles = new List<GameObject>(); //holds the projectile list to be deleted when despawn distance is hit, could be used for other functions in the future
    

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        if (Input.GetKeyDown(fireKey) && Character_Location.GetComponent<PlayerController>().isGrounded) //check keypress and confirm the char being checked is using this class and is grounded
        {
            //finds the trajectory of the bullet for raycast purposes
            Vector3 fire = firePoint.position;
            Vector3 bulletTrajectory = fire - Character_Location.position;
            // With projectilesAllowed at 1, a new shot is refused until the current projectile
            // despawns.
            if (projectilesOnScreen < projectilesAllowed) // if there are less projectiles on screen then the limit, spawn the bullet
            {
                Debug.Log("shooting");
                // Spawns at this object's position, not at firePoint.
                GameObject nextProj = Instantiate(projectilePrefab, transform.position, Quaternion.identity); // instanciate the object
                Projectiles.Add(nextProj); // store the projectile for deletion later on
                projectilesOnScreen++; // updates on screen function

                //debugs ray given the fire location a trajectory normalized and given a scalar multiplier to increase the dist of the ray to be drawn longer ##SOLELY DEBUG
                Debug.DrawRay(fire, bulletTrajectory.normalized*100, Color.red, 5);
                Debug.Log("I Shot");
            }
            
        }
        // Moves the oldest live projectile; the next one moves once it despawns.
        if (projectilesOnScreen >= 1) // if there is anything on the map then check the size of transform
        {
            //fire the projectile in the transformified game object
            GameObject currentProj = Projectiles[0];
            // The sign of xMovement sets the direction; per frame the projectile moves xMovement *
            // projectileVelocity * deltaTime, for example 1 * 10 * 0.016 = 0.16 units.
            Vector3 movement = new Vector3(xMovement, 0.0f) * Time.deltaTime * projectileVelocity;
            currentProj.transform.Translate(movement);

            //Check if despawn distance has been hit
            if(currentProj.transform.position.x >= (firePoint.position.x + despawnDistance) || currentProj.transform.position.x <= (firePoint.position.x + (despawnDistance*-1)))
            {
            Destroy(currentProj);
            // Remove the projectile from the list and decrement the counter together so
            // Projectiles[0] and the count stay in sync.
            Projectiles.Remove(currentProj);
                projectilesOnScreen--;
            }
        }
	}
}

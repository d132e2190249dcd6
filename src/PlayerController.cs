/*
 * Drives one fighter from configurable keys: each frame it samples the ground, sets the
 * Rigidbody2D velocity, and starts timed coroutines that swap the sprite and briefly enable the
 * punch or kick collider. Those hit boxes carry the CheckIfHit component that the opponent's
 * PlayerHealth reads, and Ranged_Fire reads isGrounded here to decide whether shooting is allowed.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PlayerController : MonoBehaviour
{
    public float moveSpeed; //Max amount the player can wak
    public float jumpForce;
    public KeyCode left;
    public KeyCode right;
    public KeyCode jump;
    public KeyCode punch;
    public KeyCode kick;
    public KeyCode range;

    public GameObject punchBox;
    public GameObject kickBox;

    public Sprite idleSprite;
    public Sprite jumpSprite;
    public Sprite kickSprite;
    public Sprite punchSprite;
    public Sprite rangedSprite;

    private SpriteRenderer myRend;
    private Rigidbody2D theRB;

    public Transform groundCheckPoint;//where the player is checking to ground for being ground.
    public float groundCheckRadius;
    public LayerMask whatIsGround;
    /// <summary>
    /// Public and refreshed every frame by Update; Ranged_Fire only fires while this is true.
    /// </summary>
    public bool isGrounded;

    // Use this for initialization
    void Start()
    {
        theRB = GetComponent<Rigidbody2D>();

        myRend = GetComponent<SpriteRenderer>();

        // Hit boxes start disabled, so they can register collisions only inside an attack's 0.25
        // second window.
        punchBox.GetComponent<BoxCollider2D>().enabled = false;
        kickBox.GetComponent<BoxCollider2D>().enabled = false;
    }

    // Update is called once per frame
    void Update()
    {
        isGrounded = Physics2D.OverlapCircle(groundCheckPoint.position, groundCheckRadius, whatIsGround);

        if (!isGrounded)
        {
            // A new coroutine starts on every airborne frame; each one sets jumpSprite and puts
            // idleSprite back 0.5 seconds after it began.
            StartCoroutine(Display_Jump());
        }

        // Left is checked first, so holding both directions moves left; with neither held, x
        // velocity drops to 0 while y is kept, so gravity and jumps carry on.
        if (Input.GetKey(left))
        {
            theRB.velocity = new Vector2(-moveSpeed, theRB.velocity.y);
        }
        else if (Input.GetKey(right))
        {
            theRB.velocity = new Vector2(moveSpeed, theRB.velocity.y);
        }
        else
        {
            theRB.velocity = new Vector2(0, theRB.velocity.y);
        }

        if (Input.GetKeyDown(jump) && isGrounded)
        {
            // Replaces vertical velocity with jumpForce rather than adding to it.
            theRB.velocity = new Vector2(theRB.velocity.x, jumpForce);
        }

        if (Input.GetKeyDown(kick))
        {
            StartCoroutine(Display_Kick());
        }

        if (Input.GetKeyDown(punch))
        {
            StartCoroutine(Display_Punch());
        }

        if (Input.GetKeyDown(range) && isGrounded)
        {
            StartCoroutine(Display_Range());
        }

    }

    IEnumerator Display_Kick()
    {
        GetComponent<SpriteRenderer>().sprite = kickSprite;
        kickBox.GetComponent<BoxCollider2D>().enabled = true;
        // These coroutines are not cancelled, so overlapping attacks each restore idleSprite when
        // their own timer ends.
        yield return new WaitForSeconds(.25f);
        kickBox.GetComponent<BoxCollider2D>().enabled = false;
        GetComponent<SpriteRenderer>().sprite = idleSprite;
    }
    
    IEnumerator Display_Punch()
    {
        GetComponent<SpriteRenderer>().sprite = punchSprite;
        punchBox.GetComponent<BoxCollider2D>().enabled = true;
        yield return new WaitForSeconds(.25f);
        punchBox.GetComponent<BoxCollider2D>().enabled = false;
        GetComponent<SpriteRenderer>().sprite = idleSprite;
    }

    IEnumerator Display_Range()
    {
        GetComponent<SpriteRenderer>().sprite = rangedSprite;
        yield return new WaitForSeconds(.5f);
        GetComponent<SpriteRenderer>().sprite = idleSprite;
    }

    IEnumerator Display_Jump()
    {
        GetComponent<SpriteRenderer>().sprite = jumpSprite;
        yield return new WaitForSeconds(.5f);
        GetComponent<SpriteRenderer>().sprite = idleSprite;
    }

}

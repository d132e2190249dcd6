using UnityEngine;

public class Zoom : MonoBehaviour
{

    // Use this for initialization
    Vector3 temp; //current position
    public float speed = 5; //speed multiplier to be able to be greater if needed
    float position = 150; //initial pos

    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

        temp = transform.localPosition;
        // Drops by a fixed 0.084 per frame, so the timing depends on frame rate; the speed field
        // is not used.
        position -= 0.084f;
        // Moves for about (150 - 10) / 0.084 ≈ 1667 frames, then stops.
        if (position > 10) //if greater than 10, so it doesnt overlap current axis
        {
            temp.z -= 0.084f; //move by amount for necessary length of the mp3
        }

        transform.localPosition = temp; //update camera position
    }
}

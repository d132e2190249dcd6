using UnityEngine;

public class updateHpBar : MonoBehaviour
{
    // Use this for initialization
    Vector3 temp;
    public float speed = 5;
    float hpLimit = 1;

    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

        // Shrinks the bar by a fixed amount each frame, about 1 / 0.00019721 ≈ 5071 frames to
        // empty, independent of real health.
        temp = transform.localScale;
        hpLimit -= 0.00019721f;
        if (hpLimit > 0)
        {
            temp.x -= 0.00019721f;
        }

        transform.localScale = temp; // bye health bar
    }
}

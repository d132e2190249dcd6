using UnityEngine;
using UnityEngine.UI;

public class timer : MonoBehaviour
{
    public Text timerText;
    public float myTimerThing = 60;
    // Use this for initialization
    void Start()
    {
        timerText = GetComponent<Text>();
    }

    // Update is called once per frame
    void Update()
    {
        // Keeps counting while the value is 0 or more, so it stops at a small negative number that
        // "f0" can display as "-0".
        if (myTimerThing >= 0)
        {
            myTimerThing -= Time.deltaTime;
            timerText.text = myTimerThing.ToString("f0");
        }
    }
}

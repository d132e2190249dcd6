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
        // Keeps counting while the value is 0 or more; the text stops at "0".
        if (myTimerThing >= 0)
        {
            myTimerThing -= Time.deltaTime;
            timerText.text = Mathf.Max(myTimerThing, 0).ToString("f0");
        }
    }
}

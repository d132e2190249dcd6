/*
 * Each frame copies the named fighter's PlayerHealth.currentHealth into the attached Text as a
 * whole-number percent, so 95 shows "95%"; negative health leaves the last text in place.
 */
using UnityEngine;
using UnityEngine.UI;

public class updateTextHp : MonoBehaviour
{

    public float myHP;
    public Text hpText;
    public string charName;

    // Use this for initialization
    void Start()
    {
        hpText = GetComponent<Text>();

    }

    // Update is called once per frame
    void Update()
    {
        myHP = GameObject.Find(charName).GetComponent<PlayerHealth>().currentHealth;
        if (myHP >= 0)
        {
            if (myHP < 0)
            {
                myHP = 0;
            }
            hpText.text = myHP.ToString("f0") + '%';
        }
    }
}

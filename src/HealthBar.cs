using UnityEngine;
using UnityEngine.UI;

public class HealthBar : MonoBehaviour {
    public Image currentHealthBar; //the image that houses the current health bar
    public Text RatioText; // small test explaining how much more healthyou have

    private float hitpoint = 100f; // curent amount of hitpoints of the character
    private float maxHitpoint = 100f; // maxhitpoint of the character

    // Use this for initialization
    void Start () {
        UpdateHealthBar();
	}

    /// <summary>
    /// Scales the bar on x by the health ratio; 75 of 100 gives scale 0.75 and shows "75%".
    /// </summary>
    private void UpdateHealthBar() // checks the percent of health the character has and updates it to the scale of the health bar
    {
        float ratio = hitpoint / maxHitpoint; // equations to find the ratio of the player health converting to percentage
        currentHealthBar.rectTransform.localScale = new Vector3(ratio, 1, 1); // update the rectangle
        RatioText.text = (ratio * 100).ToString() + '%'; //used here for debugging but shows in game similar to UI game visaulization, modified class can forsake this
    }


    private void TakeDamage(float damage) // used for debugging but passed from the damage script accoring to damageAcc variable in that class
    {
        hitpoint -= damage;
        // Clamps health to 0 so the bar never scales negative.
        if (hitpoint < 0)
        {
            hitpoint = 0; 
            Debug.Log("DEADED!");
        }
        UpdateHealthBar();
    }
    private void HealDamage(float heal)
    {
        hitpoint += heal; //Heal
        // Clamps health to the maximum so the bar never grows past full width.
        if (hitpoint > maxHitpoint)
        {
            hitpoint = maxHitpoint;
            Debug.Log("WARMOGS LOL");
        }
        UpdateHealthBar();
    }
}

/*
 * Ends a match by loading a win scene once either named fighter's PlayerHealth.currentHealth is 0
 * or less; char1 is checked first, so if both reach 0 together, Player 2 wins.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SceneChange : MonoBehaviour
{
    public string char1;
    public string char2;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

        if (GameObject.Find(char1).GetComponent<PlayerHealth>().currentHealth <= 0)
        {
            SceneManager.LoadScene("Player 2 wins");
        }

        else if (GameObject.Find(char2).GetComponent<PlayerHealth>().currentHealth <= 0)
        {
            SceneManager.LoadScene("Player 1 wins");
        }


    }
}

/*
 * Shows the last run's score in this object's Text, then resets the shared Score.score to zero.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameOver : MonoBehaviour {

    private Text scoreText;
    private int highs;


	// Use this for initialization
	void Start () {
        scoreText = GetComponent<Text>();
        scoreText.text = Score.score.ToString();
        Score.score = 0;

    }
	

}

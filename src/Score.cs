/*
 * Holds the run's score in a static field shared by every script. Each frame, Update shows the
 * score in this Text and saves a new high score to PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;

public class Score : MonoBehaviour {

    public static int score = 0;
    private int highScore;
    private Text scoreText;

	// Use this for initialization
	void Start () {
        scoreText = GetComponent<Text>();
        // The high score is read once at Start. Update then raises it in memory while the run
        // beats it.
        highScore = PlayerPrefs.GetInt("highscore");
	}
	
	// Update is called once per frame
	void Update () {
        scoreText.text = score.ToString();
        // Because of >=, the high score is also saved on every frame when the score only ties it.
        if (score >= highScore)
        {
            highScore = score;
            PlayerPrefs.SetInt("highscore", highScore);
            PlayerPrefs.Save();
        }
	}

    /// <summary>
    /// Being static, AddPoint lets PlayerScript add points without a reference to this component.
    /// </summary>
    public static void AddPoint(int addScore)
    {
        score += addScore;
    }
}

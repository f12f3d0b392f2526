/*
 * Shows the saved "highscore" PlayerPrefs value in this object's Text. GetInt returns 0 when the
 * key has never been saved.
 */
using UnityEngine;
using UnityEngine.UI;

public class HighScore : MonoBehaviour
{
    private Text highscoreText;
    
	// Use this for initialization
	void Start ()
    {
        highscoreText = GetComponent<Text>();
        highscoreText.text = PlayerPrefs.GetInt("highscore").ToString();
	
	}

}

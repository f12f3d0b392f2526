using UnityEngine;

public class Mover : MonoBehaviour {
    public float speed = 8.5f;
    /// <summary>
    /// Static and shared by every mover; set by the player's first tap and cleared on death, so it
    /// gates all scrolling.
    /// </summary>
    public static bool start = false;
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

        if (start)
        {
            transform.Translate(speed * Time.deltaTime, 0, 0);
        }
	}


    void OnTriggerEnter2D(Collider2D collider)
    {
    }
}

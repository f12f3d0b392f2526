using UnityEngine;

public class GroundMover : MonoBehaviour {

    public float speed;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
        // Only scrolls once the first tap has set the shared start flag.
        if (Mover.start)
        {
            transform.Translate(speed * Time.deltaTime, 0, 0);
        }
	}

    void OnTriggerEnter2D(Collider2D collider)
    {
    }

}

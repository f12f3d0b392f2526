/*
 * Handles menu buttons. Each frame it checks a mouse click, using a raycast, and a new first
 * touch, using an overlap test. It then loads a scene or quits, depending on the name of the
 * collider's object. Names must match exactly, including case.
 */
using UnityEngine;

public class StartScreen : MonoBehaviour {
    private AudioClip clip;
    private AudioSource source;
    

	// Use this for initialization
	void Start () {
        // An AudioSource must be on this object, because the mouse path plays it on every hit.
        source = GetComponent<AudioSource>();
	}
	
	// Update is called once per frame
	void Update () {

        if (Input.GetMouseButtonDown(0))
        {
             // ScreenToWorldPoint turns the pixel position into world space. A raycast with a zero
             // direction then returns the collider that contains that point, if any.
             Vector3 mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
             RaycastHit2D hit = Physics2D.Raycast(mousePos, Vector2.zero);

            if (hit.collider != null)
            {
                // The sound plays for any collider that is hit, even one whose name matches no
                // button.
                source.Play();
                if (hit.collider.name == "Play")
                {
                    Application.LoadLevel("Play1");
                    
                }
                else if (hit.collider.name == "Score")
                {
                    Application.LoadLevel("gameover");
                }
                else if (hit.collider.name == "Refresh")
                {
                    Application.LoadLevel("play1");
                }
                else if (hit.collider.name == "home")
                {
                    Application.LoadLevel("start");
                }
                else if (hit.collider.name == "exit")
                {
                    Application.Quit();
                }
            }
        }

        // The touch path uses only touch 0, and unlike the mouse path it plays no sound.
        if (Input.touchCount > 0)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Began)
            {
                Vector3 touchPos = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
                Vector2 touchPos2D = new Vector2(touchPos.x, touchPos.y);
                // OverlapPoint returns a collider at that point or null, so it does the same job
                // as the zero-length raycast above.
                var hit = Physics2D.OverlapPoint(touchPos2D);

                // Returning here is harmless, because nothing follows the touch block in Update.
                if (hit == null)
                {
                    return;
                }

                if (hit.transform.gameObject.name == "Play")
                {
                    Application.LoadLevel("Play1");

                }
                else if (hit.transform.gameObject.name == "Score")
                {
                    Application.LoadLevel("gameover");
                }
                else if (hit.transform.gameObject.name == "Refresh")
                {
                    Application.LoadLevel("play1");
                }
                else if (hit.transform.gameObject.name == "home")
                {
                    Application.LoadLevel("start");
                }
                else if (hit.transform.gameObject.name == "exit")
                {
                    Application.Quit();
                }
            }
        }
       
	}
}

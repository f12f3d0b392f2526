/*
 * Makes the camera follow the Player-tagged object horizontally, keeping the x gap measured at
 * Start. For example, camera x 2 and player x -1 give an offset of 3. If no Player is found, the
 * camera stays put.
 */
using UnityEngine;

public class CameraTracksPlayer : MonoBehaviour {
    private Transform Player;
    private float offset;

    void Start()
    {
        GameObject go = GameObject.FindGameObjectWithTag("Player");
        if (go == null)
        { 
            return;
        }
        Player = go.transform;
        offset = (transform.position.x - Player.position.x);
    }

    // Update is called once per frame
    void Update()
    {
        if (Player != null)
        {
            Vector3 newPosition = transform.position;
            newPosition.x = (Player.position.x + offset);
            transform.position = newPosition;
        }
    }
}

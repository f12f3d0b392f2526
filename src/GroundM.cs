/*
 * Moves a Ground-tagged object 10.5678 units to the right when it enters this trigger, so the
 * ground keeps reappearing ahead.
 */
using UnityEngine;

public class GroundM : MonoBehaviour {

	void OnTriggerEnter2D (Collider2D collider) {
        if (collider.gameObject.tag == "Ground")  
        {
            float width = ((BoxCollider2D)collider).size.x;
            Vector3 pos = collider.transform.position;
            pos.x += 10.5678f;
            collider.transform.position = pos;
        }
    }
}

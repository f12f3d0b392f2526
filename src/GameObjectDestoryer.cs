/*
 * Destroys every object that enters this trigger, except objects tagged Ground.
 */
using UnityEngine;

public class GameObjectDestoryer : MonoBehaviour {

    void OnTriggerEnter2D(Collider2D collider)
    {
        if (collider.gameObject.tag != "Ground")
        {
            Destroy(collider.gameObject);
        }
    }
}

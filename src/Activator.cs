/*
 * Makes visible every Renderer on or under an object whose 2D collider enters this trigger.
 */
using UnityEngine;

public class Activator : MonoBehaviour
{

    void OnTriggerEnter2D(Collider2D collider)
    {
        Renderer[] subs = collider.GetComponentsInChildren<Renderer>();

        foreach (Renderer sub in subs)
        {
            sub.enabled = true ;
        }
    }
}

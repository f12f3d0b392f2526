/*
 * Scatters the level's tagged obstacles and the boost item to random heights once, when the scene
 * starts. Start finds each group by tag and sets a new y inside that group's range. The x and z
 * positions stay as placed in the scene.
 */
using UnityEngine;

public class BGMove : MonoBehaviour {
    /// <summary>
    /// The pipe range, -3.5 to 3.9, is shared by PipeObject, BadPipe, BoostPipe and GoldPipe
    /// objects and the Boost item.
    /// </summary>
    private float pipeMax = 3.9f;
    private float pipeMin = -3.5f;
    /// <summary>
    /// The Bottom range, -15.9 to -11.6, lies well below the Top range, -4.8 to -2.9. Both are
    /// written with the larger value first, so Start passes them to Random.Range as (min, max).
    /// </summary>
    private float bottomMax = -11.6f;
    private float bottomMin = -15.9f;
    private float topMax = -2.9f;
    private float topMin = -4.8f;

	// Use this for initialization
	void Start () {
        GameObject[] pipeHolder = GameObject.FindGameObjectsWithTag("PipeObject");
        GameObject[] bottomHolder = GameObject.FindGameObjectsWithTag("Bottom");
        GameObject[] topHolder = GameObject.FindGameObjectsWithTag("Top");
        GameObject[] badPipeHolder = GameObject.FindGameObjectsWithTag("BadPipe");
        GameObject[] boostPipeHolder = GameObject.FindGameObjectsWithTag("BoostPipe");
        GameObject[] goldPipeHolder = GameObject.FindGameObjectsWithTag("GoldPipe");
        // Exactly one Boost-tagged object is expected in the scene when Start runs, because the
        // next line reads its transform without a null check.
        GameObject boost = GameObject.FindGameObjectWithTag("Boost");


        Vector3 boostCurrPos = boost.transform.position;
        // Vector3 is a struct, so the position is copied, edited and assigned back. Changing the y
        // of the copy alone would leave the object where it was.
        boostCurrPos.y = Random.Range(pipeMin, pipeMax);
        boost.transform.position = boostCurrPos;

        // FindGameObjectsWithTag returns an empty array when no object has the tag, so each loop
        // simply does nothing in that case.
        foreach (GameObject pipe in pipeHolder)
	    {
	        Vector3 currPos = pipe.transform.position;
            currPos.y = Random.Range(pipeMin, pipeMax);
            pipe.transform.position = currPos;
	    }

        foreach (GameObject pipe in bottomHolder)
        {
            Vector3 currPos = pipe.transform.position;
            currPos.y = Random.Range(bottomMin, bottomMax);
            pipe.transform.position = currPos;
        }

        foreach (GameObject pipe in topHolder)
        {
            Vector3 currPos = pipe.transform.position;
            currPos.y = Random.Range(topMin, topMax);
            pipe.transform.position = currPos;
        }

        foreach (GameObject pipe in badPipeHolder)
        {
            Vector3 currPos = pipe.transform.position;
            currPos.y = Random.Range(pipeMin, pipeMax);
            pipe.transform.position = currPos;
        }

        foreach (GameObject pipe in boostPipeHolder)
        {
            Vector3 currPos = pipe.transform.position;
            currPos.y = Random.Range(pipeMin, pipeMax);
            pipe.transform.position = currPos;
        }

        foreach (GameObject pipe in goldPipeHolder)
        {
            Vector3 currPos = pipe.transform.position;
            currPos.y = Random.Range(pipeMin, pipeMax);
            pipe.transform.position = currPos;
        }
 
    }

    void OnTriggerEnter2D(Collider2D collider)
    {
        
    }
}

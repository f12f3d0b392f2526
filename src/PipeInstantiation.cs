/*
 * Spawns obstacles along x as the main camera advances. Each time the camera passes a moving
 * threshold, one object is placed posXDif (11) units beyond the previous one at a random height.
 * Output cycles through runs of 3, 5, 7 and 9 pipes. Each run ends with a boost or a Bad, which is
 * followed by a further run of 5 or 6 objects.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;
using ChartboostSDK;

public class PipeInstantiation : MonoBehaviour
{
    float refWidth;
    float lastX;
    int count;
    int index = 0;
    /// <summary>
    /// Pipe run lengths, cycled in order by index; the first run uses arr[0].
    /// </summary>
    int[] arr = new int[4] { 3, 5, 7, 9 };
    public GameObject pipe;
    public GameObject boost;
    public GameObject Bad ;
    public GameObject Gold;
    /// <summary>
    /// Counts boost/Bad spawns since the last coin flip; when it reaches 2, the next kind is chosen
    /// at random again.
    /// </summary>
    int powerPackCount;
    /// <summary>
    /// Remaining length of the run after a boost or Bad; Random.Range(5, 7) on ints excludes 7,
    /// giving 5 or 6.
    /// </summary>
    int boostRange;
    /// <summary>
    /// True means the next power pack is a boost, false means a Bad.
    /// </summary>
    bool isBoostBad;
    bool isBoost;
    bool isBad;

    bool isGold;

    float maxY = 3.9f;
    float minY = -3.5f;
    float posXDif = 11f;
    // Use this for initialization
    void Start()
    {
        count = arr[0];

      

        if (Random.Range(0, 2) == 0)
        {
            isBoostBad = false;
        }
        else
        {
            isBoostBad = true;
        }
        isBoost = false;
        float width = Camera.main.orthographicSize * 3.0f;
        // Scales by aspect ratio; for example, orthographicSize 5 at 1920x1080 gives 15 * 1.778 ≈
        // 26.7.
        refWidth = width * ((float)Screen.width / (float)Screen.height);
        lastX = refWidth;

       
    }

// Update is called once per frame
void Update () {
       
            // lastX then grows by posXDif, so this fires when the camera is refWidth behind the
            // new spawn x, and objects appear that far ahead; being an if, it spawns at most one
            // object per frame.
            if (GameObject.FindGameObjectWithTag("MainCamera").transform.position.x > lastX - refWidth + posXDif)
        {
                lastX = lastX + posXDif;
                Vector3 temp = new Vector3(lastX, Random.Range(minY, maxY), 3.4f);



            if (!isBoost && !isBad)
            {
                // Pipe phase: count pipes are placed before the next power pack.
                if (count > 0)
                {
                     Instantiate(pipe, temp, transform.rotation);
                    count--;
                }
                else
                {
                    // This is checked before the increment, so the first two packs follow the coin
                    // flip in Start, and every second pack after that flips again.
                    if (powerPackCount == 2)
                    {
                        if (Random.Range(0, 2) == 0)
                        {
                            isBoostBad = false;
                        }
                        else
                        {
                            isBoostBad = true;
                        }
                        powerPackCount = 0;
                    }
                    if (isBoostBad)
                    {
                        Instantiate(boost, temp, transform.rotation);
                        isBoost = true;
                        boostRange = Random.Range(5, 7);
                        // Setting the opposite flag makes boosts and Bads alternate between
                        // re-randomizations.
                        isBoostBad = false;
                        powerPackCount++;
                    }
                    else
                    {
                        Instantiate(Bad, temp, transform.rotation);
                        isBad = true;
                        isBoostBad = true;
                        powerPackCount++;
                        boostRange = Random.Range(5, 7);
                    }
                    // Advances the run-length cycle 3, 5, 7, 9 and wraps back to 3.
                    index = (index + 1) % 4;
                    count = arr[index];
                }
            }
            else if (isBoost && boostRange > 0)
            {
                Instantiate(pipe, temp, transform.rotation);
                boostRange--;
                if (boostRange == 0)
                {
                    isBoost = false;
                }
            }
            else if (isBad && boostRange > 0)
            {
                Instantiate(Bad, temp, transform.rotation);
                boostRange--;
                // The run ends at 1, not 0: a range of 5 yields four more Bads and leaves
                // boostRange at 1, which the next pack overwrites.
                if (boostRange == 1)
                {
                    isBad = false;
                }
            }
       
        }
    }
    }

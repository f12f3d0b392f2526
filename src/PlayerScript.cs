/*
 * Controls the player. A tap or click turns on gravity, starts the shared Mover scroll and
 * requests a jump. FixedUpdate then sets the jump velocity from maxHeight and maxDistance. Trigger
 * contacts add points, cost lives or end the run, and lives are tracked through HideHealth.
 */
using UnityEngine;

public class PlayerScript : MonoBehaviour
{
    public float maxHeight = 1.5f; //jump: max height
    public float maxDistance = .5f; //jump: max distance

    //jump: start velocities
    private bool flap = false;
    private bool dead = false;
    private float vertSpeed, horSpeed, gravity, totalTime;
    private Vector2 boostPos;

    private Rigidbody2D rigid;
    /// <summary>
    /// Starting with 10 lives, life icons are hidden at 9, 7 and 4 lives, and the game ends at 0.
    /// </summary>
    private int lives = 10;

    public AudioClip hit;
    private AudioSource hitSource;

    public AudioClip fly;
    private AudioSource flySource;

    public AudioClip point;
    private AudioSource pointSource;

    public AudioClip healthPoint;
    private AudioSource healthSource;

    void Start ()
    {
        rigid = GetComponent<Rigidbody2D>();
        // Each sound gets its own AudioSource, so each volume below is that sound's alone.
        hitSource = gameObject.AddComponent<AudioSource>();
        pointSource = gameObject.AddComponent<AudioSource>();
        healthSource = gameObject.AddComponent<AudioSource>();
        flySource =  gameObject.AddComponent<AudioSource>();
        // With gravity switched off, the player hangs still until the first tap, and Update
        // switches gravity on then.
        rigid.gravityScale = 0;
    }

    void Update()
    {
        // Input counts either as a left mouse click or as a first touch that has just begun.
        if (!dead && (Input.GetMouseButtonDown(0) ||
            (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began)))
        {
            flySource.PlayOneShot(fly, 1);
            flySource.volume = .5f;
            rigid.gravityScale = 1;
            Mover.start = true;
            // The jump is only flagged here, and FixedUpdate applies it in the next physics step.
            flap = true;
        }
    }

    //jump: START VELOCITIES
    void FixedUpdate ()
    {
        if (flap)
        {
            flap = false;
            gravity = Physics2D.gravity.magnitude; //jump: calculate with script -negative gravity value
            // The launch speed comes from v0 = sqrt(2gh). With g 9.81 and height 1.5, v0 is about
            // 5.42, the airtime is about 1.105 s, and the horizontal speed is 0.5 / 1.105, about
            // 0.45. This holds because gravityScale is 1 after the first tap.
            vertSpeed = Mathf.Sqrt(2 * gravity * maxHeight); //jump: v0
            totalTime = 2 * vertSpeed / gravity; //jump: total player time
            horSpeed = maxDistance / totalTime; //jump: distance traveled = speed * time
            // Assigning the velocity replaces any downward speed, so every flap gives the same
            // arc.
            rigid.velocity = new Vector2(horSpeed, vertSpeed);
        }
    }

    void OnTriggerEnter2D(Collider2D collider)
    {
        // Tag checks are exact strings. PipeObject, BadPipe, Top and Bottom score 1, GoldPipe
        // scores 2, Pipe costs a life, and Ground or sky ends the run.
        if (collider.tag == ("PipeObject") || collider.tag == ("BadPipe") || collider.tag == ("Top") || collider.tag == ("Bottom"))
        {
            pointSource.PlayOneShot(point, 1);
            pointSource.volume = .2f;
            Score.AddPoint(1);
        }
        else if (collider.tag == ("GoldPipe"))
        {
            pointSource.PlayOneShot(point, 1);
            pointSource.volume = .2f;
            Score.AddPoint(2);
        }
        else if (collider.tag == ("Pipe"))
        {
            hitSource.PlayOneShot(hit, 1);
            hitSource.volume = .35f;
            HideHealth(1);

        }
        else if (collider.tag == ("Ground") || collider.tag == ("sky"))
        {
            healthSource.PlayOneShot(healthPoint, 1);
            Mover.start = false;
            // Stopping Mover.start first keeps the shared static from carrying "running" into the
            // next scene.
            Application.LoadLevel("gameover");
        }
    }

    private void HideHealth(int dec)
    {
        //decrement
        lives-=dec;
        // The lives <= 0 check must come first, or the icon branches would catch lives that have
        // run out.
        if (lives <= 0 )
        {
            Mover.start = false;
            Application.LoadLevel("gameover");
        }
        else if (lives <= 4)
        {
            // FindGameObjectWithTag only finds active objects. Once an icon is hidden, later hits
            // in the same band get null, and SetActive then throws. The empty catch absorbs that,
            // so at 8 lives nothing further happens.
            try
            {
                GameObject.FindGameObjectWithTag("SecondLife").SetActive(false);
            }
            catch { }
        }
        else if (lives <= 7 )
        {
            try
            {
                GameObject.FindGameObjectWithTag("ThirdLife").SetActive(false);
            }
            catch { }
        }
        else if (lives <= 9)
        {
            try
            {
                GameObject.FindGameObjectWithTag("FourthLife").SetActive(false);
            }
            catch { }
        }
    }

}

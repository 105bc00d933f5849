using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Moves left until x reaches 0.12, then aims at the player and later fires straight along its
/// rotated left axis.
/// </summary>
public class trackbullet : MonoBehaviour
{
    damage health;
    public int check;
    public GameObject player;
    float angle;
    bool stage;
    bool stage2;
    public Vector3 vcr;
    float speed;
    public GameObject bullet;

    // Start is called before the first frame update
    void Start()
    {
        health = GameObject.Find("player").GetComponent<damage>();
        stage = false;
        //setting velocity & finding the player
        speed = 20f;
        player = GameObject.FindGameObjectWithTag("Player");
        stage2 = false;
    }

    // Update is called once per frame
    void Update()
    {
        //If bullet doesn't get close enough, keep moving forward
        if(transform.position.x > 0.12f)
        {
            transform.Translate(Vector3.left * speed * Time.deltaTime);
        }
        //If the bullet is close enough, continue to track down the player
        else
        {
            //set time to wait until shooting
            Invoke("wait", 1 + (3.5f-transform.position.y)*(0.5f));
            //The optimization approach (shortest distance vector) is used
            //tracking down part
            if (!stage2)
            {
                //rotate towards player until shooting
                track();
                //(shortest distance approach)
                vcr = player.transform.position - transform.position;
            }
        }
        
        //shooting part
        if(stage)
        {
            // Once set, this stops turning, so the bullet keeps the last aimed heading.
            stage2 = true;
            //If shooting, move straight
            transform.Translate(Vector3.left * speed * Time.deltaTime);
        }
        
        if(transform.position.x < -20)
        {
            Destroy(gameObject);
        }
    }

    void track()
    {
        //angle for bullet to look towards player
        Vector2 diff = player.transform.position - transform.position;
        angle = Mathf.Atan2(diff.y, diff.x) * Mathf.Rad2Deg;
        // The sprite travels along its local left, so 180 degrees is subtracted to point that side
        // at the player.
        transform.rotation = Quaternion.AngleAxis(angle -180f, Vector3.forward);
    }

    void wait()
    {
        stage = true;
    }

    public void OnTriggerEnter2D(Collider2D collision)
    {
        // The type check limits hits to the capsule collider, so other Player-tagged colliders are
        // ignored.
        if (collision.tag == "Player" && collision.GetType().ToString() == "UnityEngine.CapsuleCollider2D")
        {
            health.getflag = true;
        }
    }
}

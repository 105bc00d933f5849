/*
 * A fast projectile that turns toward the player when spawned, waits about 0.2 seconds, then flies
 * along its local left axis at 100 units per second. It is destroyed once x drops below -20.
 * Touching the player's capsule collider sets the damage flag.
 */
using UnityEngine;

public class speedshot : MonoBehaviour
{
    damage health;
    private bool canshot;
    private float speed;
    private float angle;
    public GameObject player;
    // Start is called before the first frame update
    void Start()
    {
        health = GameObject.Find("player").GetComponent<damage>();
        canshot = false;
        speed = 100;
        player = GameObject.FindGameObjectWithTag("Player");
        // The aim is taken once, at spawn, so the shot keeps that direction even if the player
        // moves.
        track();
    }

    // Update is called once per frame
    void Update()
    {
        // canbeshot is queued on every frame, so canshot turns true 0.2 seconds after the first
        // frame and stays true.
        Invoke("canbeshot", 0.2f);
        if (canshot)
        {
            shot();
        }
        if (transform.position.x < -20)
        {
            Destroy(this.gameObject);
        }
    }


    void track()
    {
        Vector2 direction = player.transform.position - transform.position;
        angle = Mathf.Atan2(direction.y, direction.x) * Mathf.Rad2Deg;
        // Rotating by angle - 180 points the local left axis at the player, which is the axis shot
        // moves along.
        transform.rotation = Quaternion.AngleAxis(angle - 180, Vector3.forward);
    }
    void shot()
    {

        transform.Translate(Vector3.left* speed * Time.deltaTime);
    }
    void canbeshot()
    {
        canshot = true;
    }
    public void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "Player" && collision.GetType().ToString() == "UnityEngine.CapsuleCollider2D")
        {
            health.getflag = true;
        }
    }
}

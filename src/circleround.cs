/*
 * Moves a projectile left at 20 units per second until it passes x = -8.46. From then on, it turns
 * each frame using the angle to the boss. One second later, it also starts moving by a step
 * proportional to its offset from the boss, until x exceeds 5.5 and it is destroyed. Touching the
 * player's capsule collider sets the player's damage flag.
 */
using UnityEngine;

public class circleround : MonoBehaviour
{
    damage health;

    private float angle;
    public GameObject boss;
    private Vector3 vec;
    public bool stage;
    private float speed;
    // Start is called before the first frame update
    void Start()
    {
        health = GameObject.Find("player").GetComponent<damage>();

        speed = 20;
        boss = GameObject.FindGameObjectWithTag("boss");
        stage = false;
    }

    // Update is called once per frame
    void Update()
    {
        vec = boss.transform.position - transform.position;
        if (transform.position.x > -8.46f)
        {
            shot();
        }
        else
        {
            // wait is queued again on every frame past the line, so stage turns true one second
            // after the first of those frames.
            Invoke("wait",1f);
            track();
        }
        if (stage == true)
        {
            // The step grows with distance from the boss. At 5 units away it covers 0.1 × 20 × 5 =
            // 10 units per second.
            transform.Translate(vec * speed * Time.deltaTime * -0.1f);
            if (transform.position.x > 5.5f)
            { Destroy(this.gameObject); }
        }
    }
    void shot()
    {
        transform.Translate(Vector3.left * speed * Time.deltaTime);
    }
    
    void circle()
    {
      
    }
    void wait()
    {
        stage=true;
    }
    void track()
    {

        Vector2 direction = boss.transform.position - transform.position;
        angle = Mathf.Atan2(direction.y, direction.x) * Mathf.Rad2Deg;
        transform.rotation = Quaternion.AngleAxis(angle - 180, Vector3.forward);
    }
    public void OnTriggerEnter2D(Collider2D collision)
    {
        // Only the player's CapsuleCollider2D counts as a hit. The damage itself is applied later,
        // in damage.Update.
        if (collision.tag == "Player" && collision.GetType().ToString() == "UnityEngine.CapsuleCollider2D")
        {
            health.getflag = true;
        }
    }

}

using UnityEngine;

public class bulletcontrol : MonoBehaviour
{
    private int speed;
    damage health ;


    // Start is called before the first frame update
    void Start()
    {
         health = GameObject.Find("player").GetComponent<damage>();

        speed = 18;
    }

    // Update is called once per frame
    void Update()
    {
        // Moves left at 18 units/s and is removed past x -40.
        if (transform.position.x > -40)
            transform.Translate(Vector3.left * Time.deltaTime * speed);
        else
            Destroy(this.gameObject);
    }
    public void OnTriggerEnter2D(Collider2D collision)
    {
        // Only the player's capsule collider counts, so other colliders tagged Player don't hurt.
        // Damage is applied later in damage.Update.
        if (collision.tag == "Player" && collision.GetType().ToString() == "UnityEngine.CapsuleCollider2D")
        {
            health.getflag = true;
        }
    }
}

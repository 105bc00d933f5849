/*
 * Drives the first boss form. It slides left until x is 6.99 or less, and loses one shared boss
 * health per skill-tagged trigger. When that health is exactly 3, it hides itself and spawns the
 * boss2 prefab at its own position.
 */
using UnityEngine;

public class bossControl : MonoBehaviour
{
    public bosshealth health;
    public float speed;
    public GameObject boss2;
    private bool canboss2;
    // Start is called before the first frame update
    void Start()
    {
        health = GameObject.Find("bosshealth").GetComponent<bosshealth>();
        canboss2 = true;

        transform.Translate(Vector3.left * Time.deltaTime * speed);
    }

    // Update is called once per frame
    void Update()
    {
        if (transform.position.x > 6.99f)
        {
            transform.Translate(Vector3.left * Time.deltaTime * speed);
        }
        
        // This is an exact comparison. Starting from 6 with one point lost per hit, it becomes
        // true after the third hit.
        if (health.Gethealth == 3)
        {
            this.gameObject.SetActive(false);
            // canboss2 limits the spawn to a single boss2 even if this Update runs again.
            if (canboss2)
            {
                Instantiate(boss2,transform.position,Quaternion.identity);
            }
                canboss2 = false;
        }
    }
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.CompareTag("skill"))
        {
            health.Gethealth -= 1;
        }

    }
}

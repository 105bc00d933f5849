/*
 * Drives the second boss form. It bobs vertically around a point 2 units above where it spawned,
 * and loses one shared boss health per skill-tagged trigger. At zero health it shows the victory
 * object, hides the boss attack and deactivates itself.
 */
using UnityEngine;

public class boss2 : MonoBehaviour
{
    public GameObject vic;
    private Vector3 centre;
    private Vector3 bob;
    public float zhenFu;
    public float HZ =1f;
    public bosshealth health;
    public bossControl boss1;
    public GameObject bullet2;


    // Start is called before the first frame update
    void Start()
    {
        health = GameObject.Find("bosshealth").GetComponent<bosshealth>();
        bullet2 = GameObject.Find("bossattack");
        zhenFu = 2;
        centre = transform.position+new Vector3(0,2f,0);
    }

    // Update is called once per frame
    void Update()
    {
        if (health.Gethealth <= 0)
        {
            GameObject.Find("Canvas").transform.Find("victory").gameObject.SetActive(true);
            bullet2.SetActive(false);
            this.gameObject.SetActive(false);
        }
        bob = centre;
        // This is a sine wave with a period of 2/HZ seconds. With HZ 1 and zhenFu 2, y swings from
        // centre.y - 2 to centre.y + 2 and back every 2 seconds.
        bob.y = Mathf.Sin(Time.fixedTime * Mathf.PI * HZ) * zhenFu +centre.y;
        transform.position = bob;
    }
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.CompareTag("skill"))
        {
            health.Gethealth -= 1;
        }
            
    }

}

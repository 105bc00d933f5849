/*
 * Manages player health, the life icons and death. Hazards only set flag through getflag. The next
 * Update turns a set flag into one point of damage, refreshes the icons and clears the flag, so
 * several hits in the same frame count once. Each hit plays the injure sound and disables the
 * player's capsule collider for one second. Reaching zero hides both bullet spawners and the
 * player, and shows the game-over object.
 */
using UnityEngine;

public class damage : MonoBehaviour
{
    public bool flag;
    public GameObject over;
    public GameObject one;
    public GameObject two;
    public GameObject three;
    public GameObject bullet1;
    public GameObject bullet2;
    public CapsuleCollider2D player;
    public bool getflag
    {
        get { return flag; }
        set 
        {
            flag = value; 
        }
    }
    public float maxHealth;
    public float health;
    /// <summary>
    /// Health resets to 3 each time the object is enabled. On the first enable this happens before
    /// Start.
    /// </summary>
    private void OnEnable( )
    {
        maxHealth = 3;
        health = maxHealth;
    }
    public float Gethealth
    {
        get { return health; }
        set {  health = value; }
    }
    
    // Start is called before the first frame update
    void Start()
    {
        flag = false;
        player = GameObject.Find("player").GetComponent<CapsuleCollider2D>();
    }

    // Update is called once per frame
    void Update()
    {
        if (flag == true)
        {
            TakeDamage(1);
            life();
            flag = false;
        }
        ORmode();
    }

    public void TakeDamage(float damage)
    {
        Soundmanager.Playinjure();
        health-= damage;
        // Hazards only register against this capsule collider, so turning it off gives one second
        // in which no new hit is flagged. wakeplayer turns it back on.
        player.enabled = false;
        Invoke("wakeplayer", 1f);

        if (health <= 0)
            die();
    }
    public void die()
    {
        bullet1.SetActive(false);
        bullet2.SetActive(false);
        over.SetActive(true);
        this.gameObject.SetActive(false);
    }
    void wakeplayer()
    {
        player.enabled = true;
    }
    void life()
    {
        // The >= lets the 1000 health from ORmode still show three icons. A value between whole
        // numbers, such as 2.5, matches no branch and leaves the icons unchanged.
        if (health >= 3)
        {
            three.SetActive(true);
            two.SetActive(true);
            one.SetActive(true);
        }
           
        if (health == 2)
        {
            three.SetActive(false);
            two.SetActive(true);
            one.SetActive(true);
        }
            

        if (health == 1)
        {
            three.SetActive(false);
            two.SetActive(false);
            one.SetActive(true);
        }
           

        if (health < 1)
        {
            three.SetActive(false);
            two.SetActive(false);
            one.SetActive(false);
        }

    }
    void ORmode()
    {
        // When O and R come to be held together, health below 10 becomes 1000 and otherwise
        // maxHealth.
        if (Input.GetKey(KeyCode.O) && Input.GetKey(KeyCode.R) && (Input.GetKeyDown(KeyCode.O) || Input.GetKeyDown(KeyCode.R)))
        {
            // Pressing the pair again switches back, because 1000 is not below 10: health drops to
            // maxHealth, which is 3.
            if (health < 10)
                health = 1000f;
            else
                health = maxHealth;
        }
    }
}

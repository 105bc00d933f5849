using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class playerattack : MonoBehaviour
{
    public damage health;
    public angercotrol anger;
    public bool isattack;
    public float time;
    private Animator Ani;
    private PolygonCollider2D colli2D;
    // Start is called before the first frame update
    void Start()
    {
        Ani = GameObject.FindGameObjectWithTag("Player").GetComponent<Animator>();
        colli2D = GetComponent<PolygonCollider2D>();
    }

    // Update is called once per frame
    void Update()
    {
        attack();
    }
    void attack()
    {
        if (Input.GetKeyDown(KeyCode.J))
        {
            Soundmanager.Playattack();
            // The hitbox stays on for time seconds after the latest J press.
            colli2D.enabled = true;
            Ani.SetTrigger("attack");
            StopAllCoroutines();
            StartCoroutine(disableHitBox());
        }
    }
    IEnumerator disableHitBox()
    {

        yield return new WaitForSeconds(time);
        colli2D.enabled = false;
    }
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.CompareTag("CanBreak"))
        {
            Destroy(collision.gameObject);
            // Breaking an obstacle gives 4 anger at full health, plus 2 per lost point.
            anger.GetAnger += 4 + 2 * (health.maxHealth - health.Gethealth);
        }
    }
}

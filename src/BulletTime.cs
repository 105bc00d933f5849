using UnityEngine;

public class BulletTime : MonoBehaviour
{
    public angercotrol scripts;
    public damage scripts2;
    public float a;
    void Start()
    {
        scripts = GameObject.FindWithTag("Control").GetComponent<angercotrol>();
        scripts2 = GameObject.FindWithTag("Player").GetComponent<damage>();
        
    }

    // Update is called once per frame
    void Update()
    {
        a = scripts.GetAnger;
    }
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.CompareTag("Player"))
        {
            // The near-miss reward grows as health drops: 4 at 3 health, 6 at 2 and 8 at 1. The
            // setter caps the total at MaxAnger.
            scripts.GetAnger += 4 + 2*(scripts2.maxHealth-scripts2.Gethealth);
        }
    }
}

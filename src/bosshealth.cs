/*
 * Holds the boss's shared health, starting at 6, which both boss forms reduce through Gethealth.
 * Each frame it fills the boss health bar to health/6. At 3 or less, it swaps the first boss name
 * for the second.
 */
using UnityEngine;
using UnityEngine.UI;

public class bosshealth : MonoBehaviour
{
    private float health;
    private float Maxhealth;
    public float Gethealth
    {
        get { return health; }
        set { health = value; }
    }
    private Image healthbar;
    public GameObject bossname1;
    public GameObject bossname2;
    // Start is called before the first frame update
    void Start()
    {
        Maxhealth = 6;
        health = Maxhealth;
        // The bar is looked up by name under Canvas2, so both objects must exist when Start runs.
        healthbar = GameObject.Find("Canvas2").transform.Find("bosshealthbar").GetComponent<Image>();
    }

    // Update is called once per frame
    void Update()
    {
        if (health <= 3)
        {
            bossname1.SetActive(false);
            bossname2.SetActive(true);
        }
        healthbar.fillAmount = health / Maxhealth;
    }
}

/*
 * Mirrors the damage script's health onto three icon objects every frame, showing one, two or
 * three icons for health 1, 2 or 3.
 */
using UnityEngine;

public class healthview : MonoBehaviour
{
    public damage scripts;
    public GameObject one;
    public GameObject two;
    public GameObject three;
    // Start is called before the first frame update
    void Start()
    {
      
    }

    // Update is called once per frame
    void Update()
    {

        life();
    }
    void life()
    {
        // Only exact matches change the icons. Any other value, such as 0 or 1000, leaves them as
        // they were.
        if (scripts.Gethealth == 3)
        {
            three.SetActive(true);
            two.SetActive(true);
            one.SetActive(true);
        }
           
        if (scripts.Gethealth == 2)
        {
            three.SetActive(false);
            two.SetActive(true);
            one.SetActive(true);
        }
            

        if (scripts.Gethealth == 1)
        {
            three.SetActive(false);
            two.SetActive(false);
            one.SetActive(true);
        }
           

    }
}

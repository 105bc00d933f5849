/*
 * Fires boss projectiles forever from a coroutine started in Start. Every 1.5 × waittime seconds,
 * it picks a random index and spawns the bullet prefab for that index at the matching spawn point.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class bossattack : MonoBehaviour
{
    public GameObject[] bullet = new GameObject[7];
   
    public GameObject[] point = new GameObject[7];
    public float waittime;
    public int x;
    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine(clone());
    }

    // Update is called once per frame
    void Update()
    {
     
    }

    IEnumerator clone()
    {
        while (true)
        {
            yield return new WaitForSeconds(waittime * 1.5f);
            // The integer Random.Range excludes its upper bound, so x runs from 0 to 4. Only the
            // first five of the seven slots are ever used.
            x = Random.Range(0, 5);
            if (x != 3)
            {
                Instantiate(bullet[x], point[x].transform.position, Quaternion.identity);
            }
            else
            {
                // Index 3 instead spawns a vertical column of five copies, 1.5 units apart, from
                // the point up to 6 units above it.
                Instantiate(bullet[3], point[3].transform.position + new Vector3(0, 0.0f, 0), Quaternion.identity);
                Instantiate(bullet[3], point[3].transform.position + new Vector3(0, 1.5f, 0), Quaternion.identity);
                Instantiate(bullet[3], point[3].transform.position + new Vector3(0, 3f, 0), Quaternion.identity);
                Instantiate(bullet[3], point[3].transform.position + new Vector3(0, 4.5f, 0), Quaternion.identity);
                Instantiate(bullet[3], point[3].transform.position + new Vector3(0, 6f, 0), Quaternion.identity);
            }
            
        }
    }
}

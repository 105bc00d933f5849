/*
 * Spawns the normal wave of obstacles from a coroutine and counts each spawn. playercontrol turns
 * the count into a stage, and bosscreate starts the boss once the count passes 30. For stages 1 to
 * 3, it uses the prefab and point whose index equals the stage. From stage 4 on, it picks index 1
 * to 4 at random.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class bulletcloner : MonoBehaviour
{
    public GameObject[] bullet = new GameObject[7];
    private int x;
    public GameObject[] point = new GameObject[7];
    public playercontrol scripts;
    public int count;
    public int Getcount
    {
        get { return count; }
        set { count = value; }

    }
    public float waittime;
    // Start is called before the first frame update
    void Start()
    {
        count = 0;
        StartCoroutine(clone());
    }

    IEnumerator clone()
    {
        while (true)
        {
            // The base gap is 1.5 × waittime. In stage 3, an extra waittime comes before each
            // spawn and 0.2 × waittime after it. With waittime 1, that gives one bullet every 1.5
            // + 1 + 0.2 = 2.7 seconds.
            yield return new WaitForSeconds(waittime*1.5f);
            if (scripts.Getstage <= 3)
            {
                if (scripts.stage == 3)
                {
                    yield return new WaitForSeconds(waittime * 1f);
                }
                Instantiate(bullet[scripts.Getstage], point[scripts.Getstage].transform.position, Quaternion.identity);
                count++;
                if (scripts.stage == 3)
                {
                    yield return new WaitForSeconds(waittime*0.2f);
                }
            }
            else
            {
                // Range(1, 5) yields 1 to 4, so index 0 is never picked here. Index 3 gets an
                // extra waittime of delay before it appears.
                x = Random.Range(1, 5);
                if (x == 3)
                {
                    yield return new WaitForSeconds(waittime * 1f);
                }
                Instantiate(bullet[x], point[x].transform.position, Quaternion.identity);
                count++;
                if (scripts.stage == 3)
                {
                    yield return new WaitForSeconds(waittime * 0.2f);
                }
            }
        }
    }
}

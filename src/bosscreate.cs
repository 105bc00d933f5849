/*
 * Moves the level from the normal wave to the boss fight. Once the bullet cloner has spawned more
 * than 30 bullets, it sets Scene to 2 and the camera gamemanager's bgnumber to 1. In scene 2 it
 * turns off the normal spawner, turns on the boss attack, boss health and boss UI objects, and
 * spawns boss1 once. BGM reads Scene through GetScene to choose its music.
 */
using UnityEngine;

public class bosscreate : MonoBehaviour
{
    public gamemanager script1;
    public GameObject bulletctr;
    public bulletcloner scripts;
    public int Scene;
    public GameObject boss1;
    public GameObject bossattack;
    
    public GameObject bosshealth;
    public GameObject bosshealthbar;
    public GameObject bossname1;
    
    public int GetScene
    {
        get { return Scene;}
        set { Scene = value;}
    }
    bool hasboss;
    // Start is called before the first frame update
    void Start()
    {
        script1 = Camera.main.GetComponent<gamemanager>();
        
        hasboss = false;
    }

    // Update is called once per frame
    void Update()
    {
        
        // This check runs every frame, so Scene is set to 2 again on each frame while the count
        // stays above 30.
        if (scripts.Getcount > 30)
        {
            Scene = 2;
            script1.bgnumber = 1;
            
        }
        switch (Scene)
        {
            case 1:
                {
                    break;
                }
            case 2:
                {
                    // hasboss keeps boss1 from being instantiated again on later frames in scene
                    // 2.
                    if (!hasboss)
                    {
                        bulletctr.SetActive(false);
                        bossattack.SetActive(true);
                        bosshealth.SetActive(true);

                        bosshealthbar.SetActive(true);
                        bossname1.SetActive(true);
                        Instantiate(boss1,new Vector3(9.94f,-1.78f,0),Quaternion.identity);
                        hasboss = true;
                    }
                    break;
                }
        }
    }

}

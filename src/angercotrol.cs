/*
 * Keeps the player's anger meter. Each frame it shows Anger as a fraction of MaxAnger on the bar
 * image. When Space is pressed with a full meter, it plays the shot sound, fires one player bullet
 * and empties the meter. Other scripts add anger through GetAnger.
 */
using UnityEngine;
using UnityEngine.UI;

public class angercotrol : MonoBehaviour
{
    public GameObject bulletbyplayer;
    public GameObject Player;
    public Image Bar;
    public float Anger;
    public float MaxAnger;
   
    /// <summary>
    /// The setter caps anger at MaxAnger. Writing Anger directly skips this cap.
    /// </summary>
    public float GetAnger
    {
        get
        {
            return Anger;
        }
        set
        {
            if (value > MaxAnger)
                value = MaxAnger;
            Anger = value;
        }
    }
    void Start()
    {
       
    }

    // Update is called once per frame
    void Update()
    {
        Barfiller();
        shot();
    }

    void Barfiller()
    {
        Bar.fillAmount = Anger / MaxAnger;
    }

    void shot()
    {
        if (Input.GetKeyDown(KeyCode.Space))
        {
            // A full meter means Anger exactly equals MaxAnger, which the GetAnger cap makes
            // reachable. A negative Anger also allows a shot.
            if (Anger == MaxAnger || Anger <0)
            {
                Soundmanager.Playshot();
                // The bullet spawns one unit to the right of the player.
                Instantiate(bulletbyplayer,Player.transform.position+new Vector3(1f,0,0),Quaternion.identity);
                Anger = 0;
            }
          
        }
    }
}

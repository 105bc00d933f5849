/*
 * Controls the player's jumps and fast drop, and derives the difficulty stage from how many
 * bullets the cloner has spawned. Update records W and S presses as flags, and FixedUpdate applies
 * them to the Rigidbody2D. Touching a Ground-tagged object restores both the ground jump and the
 * air jump.
 */
using UnityEngine;

public class playercontrol : MonoBehaviour
{
    private Rigidbody2D rbody;
    public bool isGround;
    private bool twojump;
    public bool canJump;
    private bool canland;
    public int jumpforce;
    public int landforce;
    Animator Ani;
    public int Getstage
    {
        get { return stage;}
        set { stage = value;}
    }
    public bulletcloner scripts;
    public int stage;
    // Start is called before the first frame update
    void Start()
    {
        Ani = GetComponent<Animator>();
        canJump = false;
        canland = false;
        stage = 1;
        twojump = false;
        jumpforce = 16;
        landforce = -30;
        isGround = false;
        rbody = GetComponent<Rigidbody2D>();
    }

    // Update is called once per frame
    void Update()
    {
        
        // Counts 7 to 12 give stage 2, 13 to 17 give stage 3, and 18 or more give stage 4. Below
        // 7, the stage stays at 1 from Start.
        if (scripts.Getcount > 17)
        {
            stage = 4;
        }
        else if (scripts.Getcount > 12)
        {
            stage = 3;
        }
        else if (scripts.Getcount > 6)
        {
            stage = 2;
        }

        if (Input.GetKeyDown(KeyCode.S))
        {
            // The fast drop only works from stage 3 on.
            if (stage >= 3)
                canland = true;
        }

        if (Input.GetKeyDown(KeyCode.W))
        {
            // canJump stays true until a jump succeeds. A W press in the air with no jump left is
            // therefore kept and fires on the next ground contact.
            canJump = true;
        }
    }
    private void FixedUpdate()
    {
        Jump();
        if (canland)
        {
            land();
            canland = false;
        }
    }

    public void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.transform.tag == "Ground")
        {
            isGround = true;
            twojump = true;
        }
    }

    void Jump()
    {
        if (canJump == true)
        {
            if (isGround == true)
            {
                rbody.velocity = new Vector3(rbody.velocity.x, jumpforce);
                canJump = false;
                isGround = false;

            }
            else
            {
                // The air jump is locked in stage 1, and it is available once per ground contact.
                if (twojump == true && stage != 1)
                {
                    rbody.velocity = new Vector3(rbody.velocity.x, jumpforce);
                    twojump = false;
                    canJump = false;

                }
            }
        }

    }

    
    void land()
    {
        // Sets vertical speed to landforce (-30) and keeps the horizontal speed.
        rbody.velocity = new Vector2(rbody.velocity.x, landforce);
    }
    

}

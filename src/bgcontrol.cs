/*
 * Scrolls a background tile left at 5 units per second in physics steps. Once the tile passes x =
 * -16.9, it sets canCreat on the camera's gamemanager so the next tile is spawned, then destroys
 * itself.
 */
using UnityEngine;

public class bgcontrol : MonoBehaviour
{
    private float speed;
    private gamemanager script;
    void Start()
    {
        speed = 5.0f;
        script = Camera.main.GetComponent<gamemanager>();
        
    }

    void FixedUpdate()
    {
        if (this.transform.position.x >= -16.9f)
        {
            this.transform.Translate(speed * Time.fixedDeltaTime * Vector3.left);
        }
        else
        {
            script.GetcanCreat =true;
            Destroy(this.gameObject);
        }
        
    }
}

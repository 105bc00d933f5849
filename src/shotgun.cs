using UnityEngine;

public class shotgun : MonoBehaviour
{
    public float Speed;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Moves right until x 14, clearing bullets and breakable objects it touches.
        if(transform.position.x<14f)
        transform.Translate(Vector3.right*Speed*Time.deltaTime);
        else
            Destroy(this.gameObject);
    }
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.CompareTag("bullet")|| collision.gameObject.CompareTag("CanBreak"))
        {
            Destroy(collision.gameObject);
        }
    }
}

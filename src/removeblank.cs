using UnityEngine;

public class removeblank : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Removes itself 5 seconds after spawning.
        Destroy(this.gameObject,5.0f);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}

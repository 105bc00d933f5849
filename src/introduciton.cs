using UnityEngine;
using UnityEngine.SceneManagement;

public class introduciton : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        exit();
    }
    void exit()
    {
        // Escape returns to the scene at build index 0.
        if (Input.GetKeyDown(KeyCode.Escape))
            SceneManager.LoadScene(0);
    }

}

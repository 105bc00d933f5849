using UnityEngine;
using UnityEngine.SceneManagement;

public class Mainmenu : MonoBehaviour
{
    /// <summary>
    /// Build index 1 is the game and 2 is the introduction. 0 is the menu that other scripts return
    /// to.
    /// </summary>
    public void PlayGame()
    {
        SceneManager.LoadScene(1);
    }

    public void QuitGame()
    {
        Application.Quit();
    }
    public void Introduction()
    {
        SceneManager.LoadScene(2);
    }
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}

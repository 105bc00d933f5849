/*
 * Runs level-wide controls from the main camera. Escape loads scene 0, and P toggles
 * Time.timeScale between 0 and 1. FixedUpdate spawns a background tile at x = 16.9 whenever
 * canCreat is true, then clears it. bgcontrol sets it again when its tile leaves the screen, so
 * one tile scrolls at a time.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class gamemanager : MonoBehaviour
{
    bool ispause;
    public int bgnumber;
    public int Getbgnumber
    {
        get { return bgnumber; }
        set { bgnumber = value; }
    }
    public void Update()
    {
        exit();
        if (Input.GetKeyDown(KeyCode.P))
        {
            // A timeScale of 0 stops FixedUpdate and scaled WaitForSeconds, but Update still runs,
            // so P can resume the game.
            if(Time.timeScale == 0)
            {
                Time.timeScale = 1;
            }
            else
            {
                Time.timeScale = 0;
            }
        }
    }
    private int x;
    private GameObject[] bgArray;
    private bool canCreat;
    public boss2 scripts;
    public GameObject victory;
    public bossControl boss1;
    public bosscreate scene;
    public bool GetcanCreat
    {
        get { return canCreat; }
        set { canCreat = value; }
    }
    void Start()
    {
        bgnumber = 0;
        canCreat = true;
        // Only the first prefab from the Resources BG folder is used, so the folder must contain
        // at least one.
        bgArray = Resources.LoadAll<GameObject>("BG");
    }

    void FixedUpdate()
    {
        if (canCreat)
        {
            GameObject bg = Instantiate(bgArray[0], new Vector3(16.9f, 0, 5), Quaternion.identity);

            // Adds the scroller when the prefab lacks one, so the tile still moves and later sets
            // canCreat again.
            if (bg.GetComponent<bgcontrol>() == null)
            {
                bg.AddComponent<bgcontrol>();
            }
            canCreat = false;
        }

    }
    void exit()
    {
        if(Input.GetKeyDown(KeyCode.Escape))
            SceneManager.LoadScene(0);
    }
    void Pause()
    {
        Time.timeScale = 0f;
        ispause = true;
    }
    void resume()
    {
        Time.timeScale = 1f;
        ispause = false;
    }
}

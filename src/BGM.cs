/*
 * Switches between two background music objects every frame, based on the scene number held by
 * bosscreate. Scene 1 plays the first track, and any other value plays the second.
 */
using UnityEngine;

public class BGM : MonoBehaviour
{
    public GameObject bgm1;
    public GameObject bgm2;
    public bosscreate scripts;
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (scripts.GetScene == 1)
        {
            bgm1.SetActive(true);
            bgm2.SetActive(false);
        }
        else
        {
            bgm1.SetActive(false);
            bgm2.SetActive(true);
        }
    }
}

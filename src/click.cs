using UnityEngine;

public class click : MonoBehaviour
{
    public static AudioSource audioSource;
    public static AudioClip Click;
    // Start is called before the first frame update
    void Start()
    {
        audioSource = GetComponent<AudioSource>();
        // Loaded by name from a Resources folder.
        Click = Resources.Load<AudioClip>("点击音效");
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            Playclick();
        }
    }
    /// <summary>
    /// Static so any script can call it. It needs this Start to have run first to set the source.
    /// </summary>
    public static void Playclick()
    {
        audioSource.PlayOneShot(Click);
    }
}

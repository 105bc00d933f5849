/*
 * Holds one AudioSource and four sound-effect clips in static fields, so any script can play a
 * sound through the static Play methods without holding a reference. Start must run before any
 * Play call. It fills the source from this object's AudioSource component and loads each clip by
 * name from a Resources folder.
 */
using UnityEngine;

public class Soundmanager : MonoBehaviour
{
    public static AudioSource audioSource;
    public static AudioClip move;
    public static AudioClip shot;
    public static AudioClip injure;
    public static AudioClip attack;
    // Start is called before the first frame update
    void Start()
    {
        audioSource = GetComponent<AudioSource>();
        move = Resources.Load<AudioClip>("跳跃2");
        shot = Resources.Load<AudioClip>("技能3");
        injure = Resources.Load<AudioClip>("受伤1");
        attack = Resources.Load<AudioClip>("技能1");
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public static void Playmove()
    {
        // PlayOneShot lets effects overlap on the one source instead of cutting each other off.
        audioSource.PlayOneShot(move);
    }
    public static void Playshot()
    {
        audioSource.PlayOneShot(shot);
    }
    public static void Playinjure()
    {
        audioSource.PlayOneShot(injure);
    }
    public static void Playattack()
    {
        audioSource.PlayOneShot(attack);
    }
}

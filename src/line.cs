using UnityEngine;

public class line : MonoBehaviour
{
    private bosshealth scripts;
    private GameObject boss;
    public GameObject player;
    private float angle;
    public GameObject speedbullet;
    // Start is called before the first frame update
    void Start()
    {
        scripts = GameObject.Find("bosshealth").GetComponent<bosshealth>();

        player = GameObject.FindGameObjectWithTag("Player");
        // Lives one second. Its destruction spawns a speedbullet at a fixed point, unless the scene is
        // unloading.
        Invoke("Destroy", 1f);
    }

    // Update is called once per frame
    void Update()
    {
        boss = GameObject.FindWithTag("boss");
        track();
        // Each frame it follows the boss, one unit to its left, while aiming at the player.
        transform.position = boss.transform.position + new Vector3(-1f, 0f, 0f);

    }

    private void OnDestroy()
    {
        if (gameObject.scene.isLoaded)
            Instantiate(speedbullet, new Vector3(4.9f, -1.94f, 0), Quaternion.identity);

    }
    void track()
    {
        Vector2 direction = player.transform.position - transform.position;
        angle = Mathf.Atan2(direction.y, direction.x) * Mathf.Rad2Deg;
        // Subtracting 180 points the local left axis at the player.
        transform.rotation = Quaternion.AngleAxis(angle - 180, Vector3.forward);
    }
    void Destroy()
    {
        Destroy(this.gameObject);
    }
}

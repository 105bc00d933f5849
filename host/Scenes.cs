// Host: stands in for Unity's saved scenes. Builds each scene's objects, sets the fields that the
// inspector would set and registers the blank placeholder assets.
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>
    /// Game time at which the game scene was last built; Screen subtracts it so the shown time
    /// starts at zero each game.
    /// </summary>
    public static float started;

    /// <summary>
    /// The order of Add fixes the build indexes: Menu 0, Game 1, Introduction 2. Each clip is an
    /// empty AudioClip carrying only its path as name. Resources.Add takes the bg object out of the
    /// scene, so it never runs itself and only its copies appear.
    /// </summary>
    public static void Register()
    {
        SceneManager.buildSettings.Add(Menu);
        SceneManager.buildSettings.Add(Game);
        SceneManager.buildSettings.Add(Introduction);
        foreach (string clip in new[] { "跳跃2", "技能3", "受伤1", "技能1", "点击音效" })
            Resources.Add(clip, new AudioClip { name = clip });
        Resources.Add("BG/bg", new GameObject("bg"));
    }

    /// <summary>
    /// The parent is set before the position, so x and y are world coordinates that Transform
    /// stores relative to the parent. For example, attack at -4.5 under the player at -6 keeps an
    /// offset of 1.5.
    /// </summary>
    static GameObject Make(string name, float x = 0, float y = 0, Transform parent = null, string tag = "Untagged")
    {
        GameObject obj = new GameObject(name);
        obj.tag = tag;
        obj.transform.SetParent(parent);
        obj.transform.position = new Vector3(x, y);
        return obj;
    }

    /// <summary>
    /// Defaults to a trigger. Only colliders with trigger false are landed on by a falling body,
    /// and the overlap test treats every collider as a box of this size centred on its object.
    /// </summary>
    static T Box<T>(GameObject obj, float width, float height, bool trigger = true) where T : Collider2D
    {
        T box = obj.AddComponent<T>();
        box.size = new Vector2(width, height);
        box.isTrigger = trigger;
        return box;
    }

    /// <summary>
    /// Templates live under the prefabs holder, which is switched off, so they never start, update
    /// or collide. Instantiate copies them to the root with no parent, where the copy is active.
    /// </summary>
    static GameObject Prefab(Transform holder, string name, string tag, float width, float height)
    {
        GameObject obj = Make(name, 0, 0, holder, tag);
        Box<Collider2D>(obj, width, height);
        return obj;
    }

    /// <summary>
    /// Always seven slots, filled pairwise from xy and left null past the last pair. Five pairs
    /// give point0 to point4 with slots 5 and 6 null, the same length as the bullet arrays.
    /// </summary>
    static GameObject[] Points(Transform parent, params float[] xy)
    {
        GameObject[] points = new GameObject[7];
        for (int i = 0; i < xy.Length / 2; i++)
            points[i] = Make("point" + i, xy[2 * i], xy[2 * i + 1], parent);
        return points;
    }

    static void Menu()
    {
        Make("Mainmenu").AddComponent<Mainmenu>();
        GameObject clicker = Make("click");
        clicker.AddComponent<AudioSource>();
        clicker.AddComponent<click>();
    }

    static void Introduction()
    {
        Make("introduction").AddComponent<introduciton>();
    }

    /// <summary>
    /// AddComponent sends OnEnable at once, before the fields below are set, but Start waits for
    /// the next frame. So the fields assigned here are in place before Start runs.
    /// </summary>
    static void Game()
    {
        started = Time.time;
        Transform prefabs = Make("prefabs").transform;
        prefabs.gameObject.SetActive(false);
        GameObject block = Prefab(prefabs, "block", "CanBreak", 1, 1);
        block.AddComponent<bulletcontrol>();
        GameObject bullet = Prefab(prefabs, "bullet", "bullet", 1, 0.5f);
        bullet.AddComponent<bulletcontrol>();
        // A 2 by 8 trigger child of the bullet template. Instantiate copies children too, so each
        // bullet copy carries its own zone.
        Box<Collider2D>(Make("zone", 0, 0, bullet.transform), 2, 8).gameObject.AddComponent<BulletTime>();
        GameObject track = Prefab(prefabs, "trackbullet", "bullet", 0.5f, 0.5f);
        track.AddComponent<trackbullet>();
        GameObject blank = Make("blank", 0, 0, prefabs);
        blank.AddComponent<removeblank>();
        GameObject skill = Prefab(prefabs, "skill", "skill", 1, 6);
        skill.AddComponent<shotgun>().Speed = 10;
        GameObject phase2 = Prefab(prefabs, "boss2", "boss", 3, 4);
        phase2.AddComponent<boss2>();
        GameObject phase1 = Prefab(prefabs, "boss1", "boss", 3, 4);
        bossControl boss1 = phase1.AddComponent<bossControl>();
        boss1.speed = 2;
        boss1.boss2 = phase2;
        GameObject circle = Prefab(prefabs, "circleround", "bullet", 0.5f, 0.5f);
        circle.AddComponent<circleround>();
        GameObject speed = Prefab(prefabs, "speedshot", "bullet", 3, 1);
        speed.AddComponent<speedshot>();
        GameObject aim = Make("line", 0, 0, prefabs);
        aim.AddComponent<line>().speedbullet = speed;

        // Tagged MainCamera so that Camera.main, which searches by that tag, finds it.
        GameObject camera = Make("Main Camera", 0, 0, null, "MainCamera");
        camera.AddComponent<Camera>();
        camera.AddComponent<gamemanager>();
        // Solid ground 2 high, centred at -4.5, has its top at -3.5. The bottom of the player's
        // 2-high box at -2.5 already sits there, so the player starts standing.
        Box<Collider2D>(Make("ground", 0, -4.5f, null, "Ground"), 40, 2, false);

        GameObject canvas = Make("Canvas");
        GameObject victory = Make("victory", 0, 0, canvas.transform);
        GameObject over = Make("gameover", 0, 0, canvas.transform);
        victory.SetActive(false);
        over.SetActive(false);
        GameObject one = Make("one", 0, 0, canvas.transform);
        GameObject two = Make("two", 0, 0, canvas.transform);
        GameObject three = Make("three", 0, 0, canvas.transform);
        Image bar = Make("angerbar", 0, 0, canvas.transform).AddComponent<Image>();
        Transform canvas2 = Make("Canvas2").transform;
        GameObject healthbar = Make("bosshealthbar", 0, 0, canvas2);
        healthbar.AddComponent<Image>();
        GameObject name1 = Make("bossname1", 0, 0, canvas2);
        GameObject name2 = Make("bossname2", 0, 0, canvas2);
        healthbar.SetActive(false);
        name1.SetActive(false);
        name2.SetActive(false);

        GameObject player = Make("player", -6, -2.5f, null, "Player");
        player.AddComponent<Rigidbody2D>().gravityScale = 3;
        Box<CapsuleCollider2D>(player, 1, 2, false);
        // The capsule goes off for the second of immunity; this body keeps the player on the ground.
        Box<Collider2D>(Make("body", -6, -2.5f, player.transform), 1, 2, false);
        player.AddComponent<Animator>();
        playercontrol control = player.AddComponent<playercontrol>();
        damage health = player.AddComponent<damage>();
        GameObject hitbox = Make("attack", -4.5f, -2.5f, player.transform);
        playerattack attack = hitbox.AddComponent<playerattack>();
        // The hit box starts disabled, and disabled colliders are left out of the overlap checks.
        Box<PolygonCollider2D>(hitbox, 2, 2).enabled = false;
        attack.time = 0.3f;

        angercotrol anger = Make("Control", 0, 0, null, "Control").AddComponent<angercotrol>();
        anger.bulletbyplayer = skill;
        anger.Player = player;
        anger.Bar = bar;
        // Matches the /24 that Screen prints beside the anger value.
        anger.MaxAnger = 24;
        attack.health = health;
        attack.anger = anger;

        GameObject spawner = Make("bulletctr");
        bulletcloner cloner = spawner.AddComponent<bulletcloner>();
        // Slots 0, 5 and 6 hold no template; the point array beside it has seven entries too.
        cloner.bullet = new[] { null, block, bullet, track, blank, null, null };
        cloner.point = Points(spawner.transform, 0, 0, 12, -3, 12, -2.5f, 12, 2, 12, 0);
        cloner.scripts = control;
        cloner.waittime = 1;
        // The cloner and the player control hold references to each other.
        control.scripts = cloner;

        GameObject attacks = Make("bossattack");
        // Built inactive, like bosshealth below, so their scripts neither start nor update until
        // something activates them.
        attacks.SetActive(false);
        bossattack shots = attacks.AddComponent<bossattack>();
        shots.bullet = new[] { bullet, track, circle, block, aim, null, null };
        shots.point = Points(attacks.transform, 11, -2.5f, 11, 2, 5, -2.5f, 11, -3, 6, -1.78f);
        shots.waittime = 1;

        GameObject bosshealthObject = Make("bosshealth");
        bosshealthObject.SetActive(false);
        bosshealth bosshealthScript = bosshealthObject.AddComponent<bosshealth>();
        bosshealthScript.bossname1 = name1;
        bosshealthScript.bossname2 = name2;

        bosscreate create = Make("bosscreate").AddComponent<bosscreate>();
        create.bulletctr = spawner;
        create.scripts = cloner;
        create.Scene = 1;
        create.boss1 = phase1;
        create.bossattack = attacks;
        create.bosshealth = bosshealthObject;
        create.bosshealthbar = healthbar;
        create.bossname1 = name1;

        BGM music = Make("BGM").AddComponent<BGM>();
        music.bgm1 = Make("music1");
        music.bgm2 = Make("music2");
        music.scripts = create;
        GameObject sound = Make("Soundmanager");
        sound.AddComponent<AudioSource>();
        sound.AddComponent<Soundmanager>();

        health.over = over;
        health.one = one;
        health.two = two;
        health.three = three;
        health.bullet1 = spawner;
        health.bullet2 = attacks;
        healthview view = canvas.AddComponent<healthview>();
        view.scripts = health;
        view.one = one;
        view.two = two;
        view.three = three;
    }
}

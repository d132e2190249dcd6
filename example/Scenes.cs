/*
 * Builds the objects of a scene when the engine loads it. Register maps each scene name to a
 * builder, and Engine.Frame runs that builder after clearing the old scene, so every GameObject
 * made here joins the new scene's object list. The order of creation is the order in which the
 * engine calls Start and Update and in which GameObject.Find searches. Battlefield makes both
 * fighters through Fighter and Hitbox, then hands each fighter the other's hitboxes by name, which
 * works only once all of them exist.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds each scene with just the objects that the scripts find or are handed, and the inspector
/// values they read. Sprites and sound are blank placeholders.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// The fighters' whatIsGround mask sets bit 8 (value 256), and OverlapCircle tests that bit
    /// against each collider's layer.
    /// </summary>
    const int GroundLayer = 8;

    public static void Register()
    {
        Engine.scenes["Menu"] = Menu;
        Engine.scenes["Character Selection Window"] = Selection;
        Engine.scenes["Battlefield"] = Battlefield;
        // Both endings build the same objects; only Engine.scene, printed first on the screen,
        // tells them apart.
        Engine.scenes["Player 1 wins"] = Winner;
        Engine.scenes["Player 2 wins"] = Winner;
    }

    static GameObject Make(string name, float x, float y)
    {
        GameObject thing = new GameObject(name);
        thing.transform.position = new Vector3(x, y);
        return thing;
    }

    /// <summary>
    /// The parent is set before localPosition, so the position is an offset that follows the
    /// parent. The size sets only the child's own scale, because the stub's Transform passes no
    /// scale on.
    /// </summary>
    static GameObject Child(GameObject parent, string name, float x, float y, float size)
    {
        GameObject child = new GameObject(name);
        child.transform.parent = parent.transform;
        child.transform.localPosition = new Vector3(x, y);
        child.transform.localScale = new Vector3(size, size, 1);
        return child;
    }

    static SpriteRenderer Look(GameObject thing, string sprite)
    {
        SpriteRenderer look = thing.AddComponent<SpriteRenderer>();
        look.sprite = new Sprite { name = sprite };
        return look;
    }

    static Text Label(string name, float x, float y)
    {
        return Make(name, x, y).AddComponent<Text>();
    }

    static void Menu()
    {
        CursorMovement cursor = Make("Cursor", -3, -1).AddComponent<CursorMovement>();
        cursor.background = Make("Info Bubble", 3, -2.5f);
        Look(cursor.background, "bubble");
        cursor.text = Make("Info Text", 3, -2.5f);
        Look(cursor.text, "info");
        GameObject music = Make("Menu Music", 0, 0);
        // The length is in seconds: 180 s is 10800 frames of 1/60 s, after which the engine marks
        // the source as not playing.
        music.AddComponent<AudioSource>().clip = new AudioClip { length = 180 };
        music.AddComponent<MusicToggle>();
        GameObject on = Make("Music On", 5, -4);
        Look(on, "music on");
        on.AddComponent<DisplayOn>();
        GameObject off = Make("Music Off", 5, -4);
        Look(off, "music off");
        off.AddComponent<DisplayOff>();
    }

    static void Selection()
    {
        Make("Player 1 Selector", 0, 0).AddComponent<Player_1_Select>();
        Make("Player 2 Selector", 0, 0).AddComponent<Player_2_Select>();
        GameObject one = Make("Player 1 Icon", -6, -3);
        one.AddComponent<SpriteRenderer>();
        one.AddComponent<P1_Show_Selected>();
        GameObject two = Make("Player 2 Icon", 6, -3);
        two.AddComponent<SpriteRenderer>();
        two.AddComponent<P2_Show_Selected>();
    }

    static void Battlefield()
    {
        // The ground is 100 wide and 1 tall at y -4, so its top is at -3.5. A fighter 2 tall rests
        // with its centre at -3.5 + 1 = -2.5, its start height. Having no Rigidbody2D, the ground
        // is a collider that bodies land on.
        GameObject ground = Make("Ground", 0, -4);
        ground.transform.localScale = new Vector3(100, 1, 1);
        ground.layer = GroundLayer;
        ground.AddComponent<BoxCollider2D>();
        // The fighters come before their hitboxes, so PlayerHealth reads a hitbox's flag before
        // CheckIfHit clears it in the same frame.
        GameObject one = Make("Player 1 Character", -3, -2.5f);
        GameObject two = Make("Player 2 Character", 3, -2.5f);
        Fighter(one, "Player 1", "Player 2", 1, KeyCode.A, KeyCode.D, KeyCode.W, KeyCode.F, KeyCode.G, KeyCode.H);
        Fighter(two, "Player 2", "Player 1", -1, KeyCode.LeftArrow, KeyCode.RightArrow, KeyCode.UpArrow, KeyCode.J, KeyCode.K, KeyCode.L);
        // This loop runs after both Fighter calls because GameObject.Find only sees objects
        // already made.
        foreach (GameObject fighter in new[] { one, two })
        {
            PlayerHealth health = fighter.GetComponent<PlayerHealth>();
            string enemy = fighter == one ? "Player 2" : "Player 1";
            health.enemyPunch = GameObject.Find(enemy + " Punch");
            health.enemyKick = GameObject.Find(enemy + " Kick");
            // Instantiate names a copy after its original plus "(Clone)", so this is the name the
            // enemy's shots carry.
            health.enemyRangeObject = enemy + " Projectile(Clone)";
            // The label's x doubles the fighter's start: -3 gives -6 and 3 gives 6.
            Label(fighter.tag + " HP", fighter.transform.position.x * 2, 4).gameObject.AddComponent<updateTextHp>().charName = fighter.name;
        }
        Label("Timer", 0, 4).gameObject.AddComponent<timer>();
        Make("Health Bar", 0, 3).AddComponent<updateHpBar>();
        // Walking into the heal gives Player 2 back some of the bar.
        GameObject heal = Make("Heal", 7, -3);
        // This is a 3D collider, so the engine sends it OnTriggerEnter only on the frame its box
        // starts to overlap another body's. Player 2 (1 wide, 2 tall, starting at x 3) reaches it
        // once past x 6, and has to leave and come back to meet it again.
        heal.AddComponent<BoxCollider>();
        damage healing = heal.AddComponent<damage>();
        healing.threat = "Player 2";
        SceneChange change = Make("Scene Change", 0, 0).AddComponent<SceneChange>();
        change.char1 = one.name;
        change.char2 = two.name;
    }

    /// <summary>
    /// A fighter facing side (1 right, -1 left), with its keys, hitboxes, ground check and projectile.
    /// </summary>
    static void Fighter(GameObject me, string tag, string enemy, int side, KeyCode left, KeyCode right, KeyCode jump, KeyCode punch, KeyCode kick, KeyCode range)
    {
        me.tag = tag;
        me.transform.localScale = new Vector3(1, 2, 1);
        Look(me, "idle");
        me.AddComponent<Rigidbody2D>();
        me.AddComponent<BoxCollider2D>();

        PlayerController controller = me.AddComponent<PlayerController>();
        controller.moveSpeed = 5;
        controller.jumpForce = 10;
        controller.left = left;
        controller.right = right;
        controller.jump = jump;
        controller.punch = punch;
        controller.kick = kick;
        controller.range = range;
        controller.punchBox = Hitbox(me, tag + " Punch", side, 0.25f, enemy);
        controller.kickBox = Hitbox(me, tag + " Kick", side, -0.5f, enemy);
        controller.idleSprite = new Sprite { name = "idle" };
        controller.jumpSprite = new Sprite { name = "jump" };
        controller.punchSprite = new Sprite { name = "punch" };
        controller.kickSprite = new Sprite { name = "kick" };
        controller.rangedSprite = new Sprite { name = "ranged" };
        // The point sits 1 below the centre, on the fighter's bottom edge. While the fighter
        // rests, the circle of radius 0.1 touches the ground's top at distance 0.
        controller.groundCheckPoint = Child(me, tag + " Ground Check", 0, -1, 0.1f).transform;
        controller.groundCheckRadius = 0.1f;
        controller.whatIsGround = new LayerMask { value = 1 << GroundLayer };

        me.AddComponent<PlayerHealth>();
        HealthBar bar = me.AddComponent<HealthBar>();
        GameObject image = new GameObject(tag + " Bar");
        // Adding a RectTransform replaces the plain Transform. Side 1 puts Player 1's bar at x -6,
        // and side -1 puts Player 2's at 6.
        image.AddComponent<RectTransform>().position = new Vector3(-6 * side, 3.5f);
        bar.currentHealthBar = image.AddComponent<Image>();
        bar.RatioText = Label(tag + " Ratio", -6 * side, 3);
        me.AddComponent<BoxCollider>();

        // The projectile is kept out of the scene until Ranged_Fire makes a copy of it.
        GameObject projectile = new GameObject(tag + " Projectile");
        // The constructor added it to the scene, and removing it keeps Start, Update and physics
        // off the original. The components added below still attach to it, and Instantiate copies
        // them.
        Engine.objects.Remove(projectile);
        projectile.tag = "Projectile";
        projectile.transform.localScale = new Vector3(0.5f, 0.5f, 1);
        projectile.AddComponent<BoxCollider2D>();
        CheckIfHit check = projectile.AddComponent<CheckIfHit>();
        check.enemy = enemy + " Character";
        check.objectsName = "Projectile";
        projectile.AddComponent<BoxCollider>();
        damage hurt = projectile.AddComponent<damage>();
        hurt.isDamaging = true;
        hurt.threat = enemy;

        Ranged_Fire fire = me.AddComponent<Ranged_Fire>();
        fire.fireKey = range;
        fire.firePoint = Child(me, tag + " Fire Point", 0.75f * side, 0, 0.1f).transform;
        fire.Character_Location = me.transform;
        fire.projectilePrefab = projectile;
        fire.xMovement = side;

        me.AddComponent<ReturnIfHit>().threat = "Projectile";
    }

    static GameObject Hitbox(GameObject me, string name, int side, float y, string enemy)
    {
        GameObject box = Child(me, name, 0.75f * side, y, 0.5f);
        box.AddComponent<BoxCollider2D>();
        CheckIfHit check = box.AddComponent<CheckIfHit>();
        check.enemy = enemy + " Character";
        check.objectsName = name;
        return box;
    }

    static void Winner()
    {
        Make("Reset", 0, 0).AddComponent<ResetGame>();
        // The clip lasts as long as Zoom moves the camera in.
        GameObject music = Make("Winner Music", 0, 0);
        // 28 s at 60 frames per second is 1680 frames.
        music.AddComponent<AudioSource>().clip = new AudioClip { length = 28 };
        music.AddComponent<TransferScene>();
        GameObject camera = Make("Main Camera", 0, 0);
        // Make leaves z at 0, so the camera's depth of -10 is set here.
        camera.transform.localPosition = new Vector3(0, 0, -10);
        camera.AddComponent<Zoom>();
    }
}

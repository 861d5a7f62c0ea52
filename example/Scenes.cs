using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The host's part: builds in code the objects and field values that each scene would hold, with
/// blank named sprites and clips, and registers the scenes as Unity's build settings would.
/// </summary>
public static class Scenes
{
    public static void Register()
    {
        Engine.AddScene(0, "menu", Menu);
        Engine.AddScene(1, "lvl", Map);
        Engine.AddScene(2, "pose", PoseLevel);
    }

    public static GameObject Obj(string name, GameObject parent = null, float x = 0, float y = 0, string tag = "Untagged", bool active = true)
    {
        GameObject go = new GameObject(name) { tag = tag };
        if (parent != null) go.transform.parent = parent.transform;
        go.transform.localPosition = new Vector3(x, y, 0);
        go.SetActive(active);
        return go;
    }

    public static T With<T>(this GameObject go) where T : Component, new() => go.AddComponent<T>();

    public static CircleCollider2D Collider(GameObject go, float radius = 0.5f)
    {
        CircleCollider2D collider = go.AddComponent<CircleCollider2D>();
        collider.radius = radius;
        return collider;
    }

    public static Text Text(string name, GameObject parent) => Obj(name, parent).With<Text>();

    public static Sprite[] Sprites(string prefix, int count) =>
        Enumerable.Range(0, count).Select(i => new Sprite { name = prefix + i }).ToArray();

    public static AudioClip[] Clips(string prefix, int count) =>
        Enumerable.Range(0, count).Select(i => new AudioClip { name = prefix + i }).ToArray();

    public static GameObject Prefab<T>() where T : Component, new()
    {
        GameObject go = Obj(typeof(T).Name);
        go.With<T>();
        return Engine.Prefab(go);
    }

    public static void Menu()
    {
        GameObject go = Obj("Menu");
        Menu menu = go.With<Menu>();
        menu.button = Obj("SoundButton", go);
        menu.button.With<Image>();
        menu.VkFb = new[] { Obj("VK", go, active: false), Obj("FB", go, active: false) };
        menu.sprite = Sprites("sound", 2);
        menu.buttonClick = go.With<AudioSource>();
        menu.click = new AudioClip { name = "click" };
        menu.Vk = "https://example.com/vk";
        menu.Fb = "https://example.com/fb";
        menu.rateURL = "https://example.com/rate";
        menu.show = Prefab<GBNcrossProm>();
        GameObject music = Obj("Music", tag: "sound");
        music.With<AudioSource>();
        music.With<Music>().clip = Clips("music", 2);
        Obj("MP").With<MP>().pref = Engine.Prefab(music);
    }

    /// <summary>The level menu that every scene but the menu holds.</summary>
    public static GMenu LevelMenu()
    {
        GameObject go = Obj("GMenu");
        GMenu menu = go.With<GMenu>();
        menu.ClipSource = Obj("Clips", go).With<AudioSource>();
        menu.Clip = Clips("clip", 11);
        menu.MusicButton = Obj("SoundButton", go);
        menu.MusicButton.With<Image>();
        menu.sprite = Sprites("sound", 2);
        menu.buttonClick = go.With<AudioSource>();
        menu.click = new AudioClip { name = "click" };
        menu.VkFb = new[] { Obj("VK", go, active: false), Obj("FB", go, active: false) };
        menu.showPref = Prefab<LANRIDORShow>();
        menu.crossPref = Prefab<GBNcrossProm>();
        menu.rewardPref = Prefab<GBNHZshowReward>();
        return menu;
    }

    /// <summary>Three houses, "0" to "2", costing 0, 1500 and 3000, with a waypoint below each.</summary>
    public static void Map()
    {
        LevelMenu();
        GameObject go = Obj("Map");
        go.With<AudioSource>();
        MapControll map = go.With<MapControll>();
        map.Score = Text("Score", go);
        map.sprite = Sprites("map", 6);
        map.obj = new[] { Obj("Title", go), Obj("MoneyTitle", go), Obj("LevelTitle", go) };
        map.obj[0].With<SpriteRenderer>();
        map.obj[1].With<Image>();
        map.obj[2].With<Image>();
        map.panel = new[] { Obj("MoneyPanel", go, active: false) };
        map.nideMoney = Text("NeedMoney", map.panel[0]);
        map.forLevel = Text("ForLevel", map.panel[0]);
        map.bayEffect = Obj("BuyEffect", go, active: false);
        Collider(Obj("VkFb", go, 0, 3, "VkFb"));
        map.player = Obj("Player", null, -2, -1);
        Player player = map.player.With<Player>();
        player.target = new GameObject[3];
        map.home = new GameObject[3];
        for (int i = 0; i < 3; i++)
        {
            GameObject home = map.home[i] = Obj(i.ToString(), go, 3 * i, 0, "home");
            home.With<SpriteRenderer>().color = new Color(1, 1, 1, 0.5f);
            Collider(home);
            HousMoney cost = home.With<HousMoney>();
            cost.housMoney = 1500 * i;
            cost.star = Obj("Star", home);
            cost.star.With<Animator>().enabled = false;
            ColorA pulse = home.With<ColorA>();
            pulse.enabled = false;
            pulse.thisGameObject = true;
            pulse.speed = 5;
            player.target[i] = Obj("Waypoint" + i, go, 3 * i, -1);
        }
    }

    /// <summary>The pose game: twelve slots on a wheel, eight pose buttons, and the end panel.</summary>
    public static void PoseLevel()
    {
        LevelMenu();
        GameObject go = Obj("Game");
        GControll1 game = go.With<GControll1>();
        game.Timer = Text("Timer", go);
        game.krug = Obj("Wheel", go);
        game.pozaNide = new GameObject[12];
        game.lite = new GameObject[12];
        for (int i = 0; i < 12; i++)
        {
            GameObject pose = Obj("Pose" + i, game.krug, i, 2);
            pose.With<Poza>();
            game.pozaNide[i] = Obj("Picture", pose);
            game.pozaNide[i].With<Image>().enabled = false;
            game.lite[i] = Obj("Light", pose, active: false);
        }
        game.liteNideButton = Enumerable.Range(0, 8).Select(i => Obj("Hint" + i, go, i, -4, active: false)).ToArray();
        game.sprite = Sprites("pose", 8);
        game.spritePos = Sprites("", 8).ToList();
        game.spritPos = Sprites("", 8).ToList();
        game.curPos = Obj("Model", go);
        game.curPos.With<SpriteRenderer>();
        game.effect = Obj("Effect", go, active: false);
        game.rotationSpeed = 90;
        game.targetAngle = 30;
        game.moneyPlus = Obj("MoneyPlus", go, active: false);
        MPlus plus = game.moneyPlus.With<MPlus>();
        plus.sp = Obj("Label", game.moneyPlus);
        plus.sp.With<Image>();
        plus.sprite = Sprites("plus", 2);
        plus.speed = 1;
        game.panel = new[] { EndPanel(go), Obj("Bonus", go, active: false), Obj("Shade", go, active: false) };
    }

    /// <summary>The level end panel: counter, three buttons and three falling coins.</summary>
    public static GameObject EndPanel(GameObject parent)
    {
        GameObject panel = Obj("EndPanel", parent, active: false);
        panel.With<AudioSource>();
        EndMenu end = panel.With<EndMenu>();
        end.obj = new[] { Obj("Map", panel), Obj("Replay", panel), Obj("GetMoney", panel) };
        foreach (GameObject button in end.obj) button.With<Image>();
        end.sprite = Sprites("end", 6);
        end.text = Text("Score", panel);
        end.duble = true;
        panel.With<MoneyContrll>().money = Enumerable.Range(0, 3).Select(i =>
        {
            GameObject coin = Obj("Coin" + i, panel, i, 2, active: false);
            coin.With<Image>();
            coin.With<Coint>().speed = 1;
            return coin;
        }).ToArray();
        return panel;
    }
}

/*
 * Builds in code the object trees of the workshop and contest scenes, using the Scenes helpers to
 * create objects, colliders, sprites, clips and texts. Positions and collider radii are chosen so
 * that a tap at a plain world point reaches one intended collider, since Physics2D.Raycast here
 * returns the first active collider whose radius contains the point. Workshop switches between
 * BallControll and PanelCtrlLeft, and between scissors with cutting markers and an iron. Contest
 * builds the dressing panels with ad locks, two Sudiy objects over shared judging panels, the
 * podium, and the rivals' outfits. Both start with LevelMenu and a Voice object.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using static Scenes;

/// <summary>The host's part for the workshop and the contest: their objects and field values, built in code.</summary>
public static class Levels
{
    /// <summary>
    /// Gives a stage bonus its own AudioSource, text, hidden effect and a clip named "bonus". It
    /// starts inactive.
    /// </summary>
    static GameObject Bonus(string name, GameObject parent)
    {
        GameObject go = Obj(name, parent, active: false);
        go.With<AudioSource>();
        StageScore score = go.With<StageScore>();
        score.text = Obj("Text", go);
        score.effect = Obj("Effect", go, active: false);
        score.clip = new AudioClip { name = "bonus" };
        return go;
    }

    /// <summary>
    /// Tools start at (-10, -10), more than a unit away from every dot, seam, marker and the
    /// steaming area, so until a tool is moved a tap meant for a target never reaches it.
    /// </summary>
    static GameObject Tool(string name, GameObject parent, float radius)
    {
        GameObject tool = Obj(name, parent, -10, -10);
        tool.With<AudioSource>();
        Collider(tool, radius);
        return tool;
    }

    static SpriteRenderer Picture(string name, GameObject parent) => Obj(name, parent).With<SpriteRenderer>();

    /// <summary>
    /// English clips are named "voice" followed by a number, which is why the contest theory
    /// expects names such as voice1 while the language is English.
    /// </summary>
    static void Voice(int clips)
    {
        GameObject voice = Obj("Voice");
        voice.With<AudioSource>();
        Ozvuchka ozvuchka = voice.With<Ozvuchka>();
        ozvuchka.clipRu = Clips("ru", clips);
        ozvuchka.clipEng = Clips("voice", clips);
    }

    /// <summary>Dots "0" to "78" at y 5, the steaming area at (0, -3), four seams at y 1.5, and 37 markers at y -7.</summary>
    public static void Workshop(bool cutting, bool ball)
    {
        LevelMenu();
        Voice(3);
        GameObject go = Obj("Workshop");
        // BallControll can be stored as PanelCtrlLeft, so it derives from it, and either one
        // receives the same fields below.
        PanelCtrlLeft workshop = ball ? go.With<BallControll>() : go.With<PanelCtrlLeft>();
        workshop.UIpanel = new[] { Obj("StagePanel", go, active: false) };
        // Five stage buttons, where only the first has its Scale enabled.
        workshop.butt = Enumerable.Range(0, 5).Select(i =>
        {
            GameObject button = Obj("Stage" + i, go);
            Scale scale = button.With<Scale>();
            (scale.enabled, scale.time, scale.ScaleValue) = (i == 0, 0.5f, 0.2f);
            return button.With<Image>();
        }).ToArray();
        workshop.Score = Text("Score", go);
        workshop.lenta = Picture("Ribbon", go).gameObject;
        workshop.sprite = Sprites("ribbon", 1);
        workshop.Slider = Obj("Slider", go, active: false);
        workshop.Slider.With<Slider>();
        workshop.EndPanel = EndPanel(go);

        GameObject dots = Obj("Dots", go);
        // The dot named i sits at x = -8 + 0.2i, so "0" is at -8 and "78" at 7.6. With radius
        // 0.09, neighbours 0.2 apart never overlap, so a tap reaches at most one dot.
        for (int i = 0; i < 79; i++) Collider(Obj(i.ToString(), dots, -8 + 0.2f * i, 5, "ice"), 0.09f);
        Labirint trace = Obj("Trace", go).With<Labirint>();
        trace.old = -1;
        trace.effect = Engine.Prefab(Obj("Stitch"));
        trace.boom = Engine.Prefab(Obj("Boom"));
        (trace.fire, trace.cursor, trace.dirki, trace.EndBonus) = (Obj("Fire", go, active: false), Obj("Cursor", go), Obj("Holes", go, active: false), Bonus("TraceBonus", go));

        // The steaming area is a radius-2 circle at (0, -3), covering x from -2 to 2 and y from -5
        // to -1.
        Collider(Obj("Area", go, 0, -3, "home"), 2);
        GameObject steamer = Tool("Steamer", go, 0.3f);
        Parovik steam = steamer.With<Parovik>();
        (steam.obj, steam.spd, steam.slider) = (Picture("Steam", steamer).gameObject, 10, workshop.Slider.GetComponent<Slider>());
        // The steam picture is a child of the steamer and starts hidden.
        steam.obj.SetActive(false);
        (steam.pitno, steam.bonus) = (new[] { Picture("Stain", go).gameObject }, Bonus("SteamBonus", go));

        Igla needle = Tool("igla", go, 0.2f).With<Igla>();
        (needle.bonus, needle.show) = (Bonus("SewBonus", go), new[] { Obj("SewHint", go) });
        workshop.circle = new GameObject[4];
        // Seams sit at x = -6, -3, 0 and 3 on y = 1.5. Each has a radius-0.3 circle at its own
        // origin, tagged "krug", that is also stored in workshop.circle.
        for (int k = 0; k < 4; k++)
        {
            GameObject seam = Obj("Seam" + k, go, -6 + 3 * k, 1.5f);
            Shov shov = seam.With<Shov>();
            seam.With<SpriteRenderer>();
            (shov.sprite, shov.igla) = (Sprites("seam", 3), Obj("Needle", seam, active: false));
            shov.crug = workshop.circle[k] = Obj("Circle", seam, 0, 0, "krug", false);
            Collider(shov.crug, 0.3f);
        }

        workshop.circleNojnic = Obj("Markers", go, active: false);
        GameObject last;
        if (cutting)
        {
            // Markers run from x = -9 to 5.4 in steps of 0.4 with radius 0.1. Their parent starts
            // inactive, so taps ignore them until it is shown.
            for (int i = 0; i < 37; i++) Collider(Obj("Marker", workshop.circleNojnic, -9 + 0.4f * i, -7, "circle"), 0.1f);
            Nojnic scissors = (last = Tool("Scissors", go, 0.1f)).With<Nojnic>();
            (scissors.obj, scissors.sprite, scissors.bonus) = (Picture("Cloth", go).gameObject, new Sprite { name = "cut" }, Bonus("CutBonus", go));
        }
        else
        {
            Utug iron = (last = Tool("Iron", go, 0.3f)).With<Utug>();
            (iron.slider, iron.pitno, iron.bonus) = (Obj("IronSlider", go).With<Slider>(), Picture("Pressed", go).gameObject, Bonus("IronBonus", go));
            // The pressed picture starts with alpha 0, fully transparent.
            iron.pitno.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
        }
        // The instrument order is steamer, needle, scissors or iron, then a pencil that has no
        // collider.
        workshop.instrument = new[] { steamer, needle.gameObject, last, Obj("Pencil", go, -10, -10) };

        // The pattern panel sits at x = 400, far from any point the tests tap.
        GameObject patterns = Obj("Patterns", go, 400, 0);
        ColorPanel panel = patterns.With<ColorPanel>();
        (panel.panel, panel.uzor, panel.uzorBall, panel.ball) = (Obj("List", patterns), Picture("Pattern", go).gameObject, Picture("BallPattern", go).gameObject, ball);
        (panel.fire, panel.bonus, panel.endButt, panel.endButtBall) = (Obj("EndFire", go, active: false), Bonus("PatternBonus", go), Obj("Done", go, active: false), Obj("BallDone", go, active: false));
        workshop.colorPanel = patterns;
    }

    /// <summary>Five category buttons at y 4; ten items "0" to "9" a category at y 0, the ad-locked ones with an active lock child.</summary>
    public static void Contest()
    {
        LevelMenu();
        Voice(4);
        GameObject go = Obj("Contest");
        Controll5 contest = go.With<Controll5>();
        contest.all = Enumerable.Range(0, 5).Select(i => Picture("Worn" + i, go)).ToArray();
        (contest.accesSprite, contest.shoseSprite, contest.dressSprite, contest.elementsSprite, contest.headSprite) =
            (Sprites("acc", 10), Sprites("shoes", 10), Sprites("dress", 10), Sprites("elem", 10), Sprites("head", 10));
        contest.buttonSvet = Obj("Highlight", go);
        // Of the six panels, only panel 1 starts on. The contest test expects panel 2 to replace
        // it once all five categories are dressed.
        contest.panel = Enumerable.Range(0, 6).Select(i => Obj("Panel" + i, go, active: i == 1)).ToArray();
        // Each row lists the locked item numbers of one category. For example, category 2 locks
        // items 1 and 2, and category 3 locks 1, 8 and 9.
        int[][] locked = { new[] { 2, 4 }, new[] { 2, 4 }, new[] { 1, 2 }, new[] { 1, 8, 9 }, new[] { 3, 4 } };
        contest.panelDress = Enumerable.Range(0, 5).Select(c =>
        {
            Collider(Obj(c.ToString(), go, 2 * c, 4, "button"));
            // Every category puts its items at the same points (i, 0). Only category 0's panel
            // starts active, so a tap hits the item of whichever panel is shown.
            GameObject items = Obj("Items" + c, go, active: c == 0);
            for (int i = 0; i < 10; i++)
            {
                GameObject item = Obj(i.ToString(), items, i, 0, "instr");
                Collider(item, 0.4f);
                // The Lock is the item's first child, which the contest test reads as GetChild(0).
                if (locked[c].Contains(i)) Obj("Lock", item);
            }
            return items;
        }).ToArray();

        // Judge and Results get separate Count texts but share these seven judging panels, so
        // showing or hiding a panel through one is seen by the other.
        GameObject[] judgePanels = Enumerable.Range(0, 7).Select(i => Obj("Judging" + i, go, active: false)).ToArray();
        foreach (string name in new[] { "Judge", "Results" })
        {
            Sudiy judge = Obj(name, go).With<Sudiy>();
            (judge.panel, judge.Tim, judge.sprite) = (judgePanels, Text("Count", go), Sprites("logo", 10));
            judge.logo = Enumerable.Range(0, 5).Select(i => Obj("Logo" + i, go).With<Image>()).ToArray();
        }

        // The podium is judging panel 1. The three girls hang directly under it, while Final and
        // its fire and podium objects sit one level lower and start hidden.
        GameObject podium = judgePanels[1];
        GameObject finalPanel = Obj("Final", podium, active: false);
        Final final = finalPanel.With<Final>();
        final.gerl = new[] { "Player", "Rival1", "Rival2" }.Select(n => Obj(n, podium)).ToArray();
        (final.logo, final.logoFinal, final.medal) = (Picture("Logo", finalPanel), Sprites("place", 6), Sprites("medal", 3));
        // Each girl gets her own medal picture, in the same order as gerl: player, Rival1, Rival2.
        final.gerlMedal = final.gerl.Select(g => Picture("Medal", g)).ToArray();
        (final.fire, final.panel) = (Obj("Fire", finalPanel, active: false), Obj("Podium", finalPanel, active: false));

        // The player's five worn parts draw from the contest's own sprite arrays, so a saved name
        // such as "dress1" maps to the same sprite on the podium.
        GerlPlayer player = final.gerl[0].With<GerlPlayer>();
        player.dress = Enumerable.Range(0, 5).Select(i => Picture("Part" + i, final.gerl[0])).ToArray();
        (player.accesMass, player.shoseMass, player.dressMass, player.elemMass, player.headMass) =
            (contest.accesSprite, contest.shoseSprite, contest.dressSprite, contest.elementsSprite, contest.headSprite);
        (player.final, player.logo, player.sprite) = (finalPanel, Picture("Logo", podium), Sprites("brand", 2));

        // The rival outfits are given by sprite names: Ann wears the "1" set and Kate the "2" set.
        ChanjeControll rivals = go.With<ChanjeControll>();
        rivals.cur1 = Outfit("Ann", "dress1", "shoes1", "elem1", "acc1");
        rivals.cur2 = Outfit("Kate", "dress2", "shoes2", "elem2", "acc2");
        for (int r = 1; r <= 2; r++)
        {
            GerEnemy rival = final.gerl[r].With<GerEnemy>();
            // Only the second rival has gerl2 set. The contest test sees Kate's outfit on gerl[2]
            // and dress1 on gerl[1].
            rival.gerl2 = r == 2;
            // Rivals have four parts, with no head, against the player's five.
            rival.dress = Enumerable.Range(0, 4).Select(i => Picture("Part" + i, final.gerl[r])).ToArray();
            (rival.dressMass, rival.shoseMass, rival.instrMass, rival.accesMass) = (contest.dressSprite, contest.shoseSprite, contest.elementsSprite, contest.accesSprite);
        }
    }

    /// <summary>
    /// Makes a root object carrying a GerlStart whose four Fin fields hold sprite names, not
    /// sprites.
    /// </summary>
    static GameObject Outfit(string name, string dress, string shoes, string element, string accessory)
    {
        GameObject girl = Obj(name);
        GerlStart outfit = girl.With<GerlStart>();
        (outfit.FinDress, outfit.FinShose, outfit.FinInst, outfit.FinAcces) = (dress, shoes, element, accessory);
        return girl;
    }
}

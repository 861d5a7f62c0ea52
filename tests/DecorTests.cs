/*
 * Adds a scene 6 made only of decoration components, each on its own root object with fields set
 * by tuple assignment, and steps the frame loop to fixed frame numbers. At 0.02 seconds a frame,
 * frame f is f times 0.02 seconds in. The test checks the state at each stop: fading, eye
 * blinking, scaling, swinging, arrow and slide motion, fireworks, praise, sound muting, the promo
 * sprite, and how Ctrl picks its panels on a reload.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Scenes;

public class DecorTests : Play
{
    /// <summary>
    /// Makes a root object at (x, 0), with no parent, and adds T to it.
    /// </summary>
    static T Decor<T>(string name, float x = 0) where T : Component, new() => Obj(name, null, x, 0).With<T>();

    static void Decorations()
    {
        // LevelMenu supplies the GMenu that the test later mutes with SoundOff.
        LevelMenu();
        ColorA pulse = Decor<ColorA>("Pulse");
        (pulse.UI, pulse.thisGameObject, pulse.speed) = (true, true, 51);
        pulse.gameObject.With<Image>();
        Scale scale = Decor<Scale>("Scale");
        (scale.up, scale.time, scale.ScaleValue) = (true, 0.5f, 1);
        Moove swing = Decor<Moove>("Swing");
        (swing.speed, swing.time) = (90, 1);
        Strelka arrow = Decor<Strelka>("Arrow", 5);
        (arrow.xx, arrow.speed, arrow.time) = (1, 2, 1);
        TransCanvans slide = Decor<TransCanvans>("Slide", 5);
        (slide.xx, slide.left, slide.speed, slide.time) = (1, true, 2, 1);
        Princess princess = Decor<Princess>("Princess");
        (princess.eye, princess.timer) = (Obj("Eye", active: false), 0.5f);
        Reklama promo = Decor<Reklama>("Promo");
        (promo.sprite, promo.min, promo.max) = (Sprites("promo", 10), 9, 10);
        promo.gameObject.With<Image>();
        BrowPanel browse = Decor<BrowPanel>("Browse");
        browse.MovePanel = Obj("List");
        Decor<fir>("Fir").gameObject.With<AudioSource>();
        GameObject[] Effects(string name) => Enumerable.Range(0, 3).Select(i =>
        {
            GameObject effect = Obj(name + i, active: false);
            effect.With<AudioSource>();
            return effect;
        }).ToArray();
        Decor<FireSound>("Fireworks").effect = Effects("Burst");
        Decor<finFaer>("Finale").effect = Effects("Rocket");
        Decor<Ctrl>("Ctrl").panel = Enumerable.Range(0, 3).Select(i => Obj("Panel" + i, active: false)).ToArray();
        Pohvala praise = Decor<Pohvala>("Praise");
        praise.gameObject.With<AudioSource>();
        (praise.spriteRu, praise.spriteEng, praise.clipRu, praise.clipEng) = (Sprites("ru", 2), Sprites("en", 2), Clips("ru", 2), Clips("en", 2));
        (praise.image, praise.luch) = (new[] { Obj("RuImage", active: false), Obj("EnImage", active: false) }, Obj("Rays"));
        praise.image[0].With<SpriteRenderer>();
        praise.image[1].With<SpriteRenderer>();
    }

    [Fact]
    public void DecorationsMovePulseBlinkAndAlternateOnTheFrameLoop()
    {
        Engine.AddScene(6, "decor", Decorations);
        Open(6);
        int frame = 1;
        // The count starts at 1 for the state right after Open, so To(5) runs four frames and a
        // following To(10) runs five more.
        void To(int f)
        {
            Engine.Frames(f - frame);
            frame = f;
        }
        Image pulse = Find<ColorA>().GetComponent<Image>();
        GameObject eye = Find<Princess>().eye, swing = Find<Moove>().gameObject;
        Transform arrow = Find<Strelka>().transform, slide = Find<TransCanvans>().transform;
        To(5);
        Assert.Equal(0, pulse.color.a, 3);
        To(10);
        Assert.Equal(0.2f, pulse.color.a, 3);
        // Calling UpOn at frame 10 has moved the list to y = -2 by frame 30.
        Find<BrowPanel>().UpOn();
        To(20);
        Assert.False(eye.activeSelf);
        To(25);
        Assert.Equal(1.5f, Find<Scale>().transform.localScale.x, 3);
        To(30);
        Assert.True(eye.activeSelf);
        Assert.Equal(-2, Find<BrowPanel>().MovePanel.transform.position.y, 3);
        To(45);
        Assert.False(eye.activeSelf);
        Assert.Equal(1.1f, Find<Scale>().transform.localScale.x, 3);
        // 81 equals the swing speed of 90 multiplied by 0.9 seconds, the length of 45 frames; by
        // frame 100 the swing is back within 5 degrees of 0.
        Assert.Equal(81, Angle(swing), 0);
        // Arrow and slide both start at x = 5 and at frame 45 sit one unit apart on either side of
        // it; by frame 100 both are back at 5.
        Assert.Equal((6f, 4f), (arrow.position.x, slide.position.x));
        To(100);
        Assert.InRange(Angle(swing), 0, 5);
        Assert.Equal((5f, 5f), (arrow.position.x, slide.position.x));

        GameObject[] bursts = Find<FireSound>().effect, rockets = Find<finFaer>().effect;
        // At frame 100 only the third burst is on, while all three rockets are on.
        Assert.Equal(new[] { false, false, true }, bursts.Select(e => e.activeSelf));
        Assert.All(rockets, r => Assert.True(r.activeSelf));
        Pohvala praise = Find<Pohvala>();
        // Application.systemLanguage is English unless it is set, so Pohvala shows the second
        // (English) image and plays exactly one clip from the en set.
        Assert.Equal(60, Angle(praise.luch), 0);
        Assert.True(praise.image[1].activeSelf && !praise.image[0].activeSelf);
        Assert.StartsWith("en", praise.GetComponent<AudioSource>().played.Single().name);
        To(160);
        // By frame 160 the Fireworks object has removed itself.
        Assert.Null(Find<FireSound>());
        // One frame after SoundOff, both the fir sound and the rocket sounds have volume 0.
        Find<GMenu>().SoundOff();
        To(161);
        Assert.Equal((0f, 0f), (Find<fir>().GetComponent<AudioSource>().volume, rockets[0].GetComponent<AudioSource>().volume));

        Image promo = Find<Reklama>().GetComponent<Image>();
        Assert.Equal("promo9", promo.sprite.name);
        To(260);
        Assert.Equal("promo0", promo.sprite.name);
        Assert.True(Find<Ctrl>().panel[0].activeSelf && Find<Ctrl>().panel[2].activeSelf);
        // A second load of scene 6 makes Ctrl show panel 1 instead of panels 0 and 2.
        Engine.Load(6);
        Engine.Frame();
        Assert.True(Find<Ctrl>().panel[1].activeSelf && !Find<Ctrl>().panel[0].activeSelf);
    }
}

/*
 * Runs the workshop scene through its stages in order: maze trace, spray, four seams, the Utug
 * stage and the pattern choice, each adding 500 when done. Helpers move the pointer one point per
 * frame so the game sees every position. A ball variant, registered over scene 3, scores only its
 * Utug stage and ends through BallControll.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class WorkshopTests : Play
{
    /// <summary>
    /// Holds the button and visits dots 0.2 apart along y 5 from x -8, without releasing; from and
    /// to pick part of the path.
    /// </summary>
    static void Trace(int from, int to)
    {
        Engine.Button(true);
        for (int i = from; i < to; i++) Point(-8 + 0.2f * i, 5);
    }

    /// <summary>
    /// Swings the pointer between x 0 and step each frame; step 2 counts as a fast stroke, 0.1 as
    /// too slow.
    /// </summary>
    static void Strokes(int frames, float step, float y)
    {
        for (int n = 0; n < frames; n++) Point(n % 2 * step, y);
    }

    /// <summary>
    /// Seam n sits at x -6 + 3n: -6, -3, 0 or 3.
    /// </summary>
    static void Sew(PanelCtrlLeft workshop, int seam)
    {
        workshop.Igla();
        Point(-6 + 3 * seam, 1.5f);
        Engine.Frames(2);
    }

    /// <summary>
    /// Walks markers 0.4 apart along y -7 from x -9 in one pass.
    /// </summary>
    static void Cut(int markers)
    {
        for (int i = 0; i < markers; i++) Point(-9 + 0.4f * i, -7);
        Engine.Frame();
    }

    [Fact]
    public void WorkshopRunsItsStagesAndHandsTheTotalToTheEndPanel()
    {
        Open(3);
        PanelCtrlLeft workshop = Find<PanelCtrlLeft>();
        Assert.Equal("voice1", Find<Ozvuchka>().source.played.Last().name);
        workshop.Labirint();
        Trace(0, 79);
        Release();
        // A full 79-dot trace scores 500; the stage moves on three seconds later.
        Assert.Equal(500, workshop.allScore);
        Engine.Seconds(3);
        Assert.Equal(1, workshop.stage);

        workshop.Spray();
        Strokes(203, 2, -3);
        Assert.Equal((2, 1000f), (workshop.stage, workshop.allScore));
        Assert.Equal(0, Find<Parovik>().pitno[0].GetComponent<SpriteRenderer>().color.a);
        Release();

        for (int seam = 0; seam < 4; seam++) Sew(workshop, seam);
        Engine.Seconds(4.4f);
        Assert.Equal((3, 1500f), (workshop.stage, workshop.allScore));
        // The last seam's parent shows seam2 once all four are sewn.
        Assert.Equal("seam2", workshop.circle[3].transform.parent.GetComponent<SpriteRenderer>().sprite.name);

        workshop.Utug();
        Cut(37);
        Assert.Equal((4, 2000f), (workshop.stage, workshop.allScore));

        workshop.Colors();
        ColorPanel patterns = Find<ColorPanel>();
        Engine.Seconds(6);
        // The pattern panel slides in and stops at local x 345 or less within six seconds.
        Assert.True(patterns.transform.localPosition.x <= 345 && !patterns.go);
        patterns.Uzor(new Sprite { name = "flowers" });
        Assert.Equal("flowers", patterns.uzor.GetComponent<SpriteRenderer>().sprite.name);
        patterns.EndButton();
        // The end panel shows between 2.9 and 3.1 s after EndButton with 2500, and the score text
        // follows two seconds on.
        Engine.Seconds(2.9f);
        Assert.False(workshop.EndPanel.activeSelf);
        Engine.Seconds(0.2f);
        Assert.Equal(2500, workshop.EndPanel.GetComponent<EndMenu>().score);
        Engine.Seconds(2);
        Assert.Equal("2500", workshop.Score.text);
    }

    [Fact]
    public void ToolsAreTakenOnlyInTheirOwnStage()
    {
        Open(3);
        PanelCtrlLeft workshop = Find<PanelCtrlLeft>();
        workshop.Spray();
        workshop.Igla();
        workshop.Utug();
        workshop.Colors();
        Point(0, -3);
        // Outside its stage no tool leaves x -10, and ColorPanel.go stays false.
        Assert.True(workshop.instrument.Take(3).All(t => t.transform.position.x == -10));
        Assert.False(Find<ColorPanel>().go);
        workshop.Labirint();
        Engine.Button(true);
        Point(0, -3);
        Assert.Equal(0, workshop.instrument[3].transform.position.x);
        Release();
        Assert.Equal(-10, workshop.instrument[3].transform.position.x);
    }

    [Fact]
    public void AWrongDotOrAReleaseResetsTheTrace()
    {
        Open(3);
        Labirint trace = Find<Labirint>();
        Find<PanelCtrlLeft>().Labirint();
        Trace(0, 6);
        Assert.Equal((6, 6), (trace.count, trace.eff.Count));
        Assert.False(trace.cursor.activeSelf);
        // Jumping to dot 10 skips dots, so count and effects reset and the cursor shows again.
        Point(-8 + 0.2f * 10, 5);
        Assert.Equal((0, 0), (trace.count, trace.eff.Count));
        Assert.True(trace.cursor.activeSelf);
        Trace(0, 4);
        Release();
        Assert.Equal(0, trace.count);
        Trace(0, 79);
        Assert.True(trace.EndBonus.activeSelf);
    }

    [Fact]
    public void OnlyFastStrokesInsideTheAreaFillTheSlider()
    {
        Open(3);
        PanelCtrlLeft workshop = Find<PanelCtrlLeft>();
        workshop.NextStage();
        workshop.Spray();
        Parovik steam = Find<Parovik>();
        // Strokes at y 3 are outside the area; slow ones inside show the steam but fill nothing;
        // 20 fast ones fill about a tenth.
        Strokes(20, 2, 3);
        Assert.Equal(0, steam.slider.value);
        Assert.False(steam.obj.activeSelf);
        Strokes(20, 0.1f, -3);
        Assert.Equal(0, steam.slider.value);
        Assert.True(steam.obj.activeSelf);
        Strokes(20, 2, -3);
        Assert.InRange(steam.slider.value, 0.09f, 0.1f);
    }

    [Fact]
    public void FourSeamsAnd37MarkersEndTheirStages()
    {
        Open(3);
        PanelCtrlLeft workshop = Find<PanelCtrlLeft>();
        workshop.NextStage();
        workshop.NextStage();
        for (int seam = 0; seam < 3; seam++) Sew(workshop, seam);
        // Repeating seam 0 does not count, so three seams keep the stage at 2.
        Sew(workshop, 0);
        Engine.Seconds(5);
        Assert.Equal((2, 3), (workshop.stage, Find<Igla>().count));
        Sew(workshop, 3);
        Engine.Seconds(4.4f);
        Assert.Equal(3, workshop.stage);

        workshop.Utug();
        Cut(36);
        // A new pass restarting at the first marker does not finish; 37 in one pass do.
        Cut(1);
        Assert.Equal(3, workshop.stage);
        Cut(37);
        Assert.Equal(4, workshop.stage);
    }

    [Fact]
    public void IroningFillsTheSliderAndTheBallVariantEndsThroughBallControll()
    {
        // Registering scene 3 again makes Open build the ball variant.
        Engine.AddScene(3, "workshop", () => Levels.Workshop(false, true));
        Open(3);
        BallControll workshop = Find<BallControll>();
        for (int n = 0; n < 3; n++) workshop.NextStage();
        workshop.Utug();
        Strokes(203, 2, -3);
        Assert.Equal((4, 500f), (workshop.stage, workshop.allScore));
        Assert.Equal(1, Find<Utug>().pitno.GetComponent<SpriteRenderer>().color.a);
        Release();
        workshop.Colors();
        ColorPanel patterns = Find<ColorPanel>();
        patterns.Uzor(new Sprite { name = "stars" });
        Assert.Equal("stars", patterns.uzorBall.GetComponent<SpriteRenderer>().sprite.name);
        Assert.True(patterns.endButtBall.activeSelf);
        patterns.EndButton();
        Engine.Seconds(3.1f);
        Assert.Equal(1000, workshop.EndPanel.GetComponent<EndMenu>().score);
    }
}

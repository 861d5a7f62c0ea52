/*
 * Plays the pose round of scene 2, where each asked pose must be matched by its Pos button before
 * the 30 s timer ends.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PoseTests : Play
{
    /// <summary>
    /// Number 0–7 of the pose now asked, read from the asked image's parent Poza.
    /// </summary>
    static int Asked(GControll1 game) => game.pozaNide[game.nidPose].transform.parent.GetComponent<Poza>().number;

    [Fact]
    public void RightPosesScoreTurnTheWheelAndTwelveEndTheRoundWithABonus()
    {
        Open(2);
        GControll1 game = Find<GControll1>();
        Assert.Equal(12, game.pozaNide.Select(p => p.GetComponent<Image>().sprite).Distinct().Count());
        Assert.All(game.pozaNide, p => Assert.InRange(p.transform.parent.GetComponent<Poza>().number, 0, 7));
        Assert.Equal("30", game.Timer.text);
        Assert.True(game.liteNideButton[Asked(game)].activeSelf);

        // Adding 1 modulo 8 always picks another pose, which neither advances nor scores.
        int wrong = (Asked(game) + 1) % 8;
        typeof(GControll1).GetMethod("Pos" + (wrong + 1)).Invoke(game, null);
        Assert.Equal((0, 0f, "clip1"), (game.nidPose, game.score, Find<GMenu>().ClipSource.played.Last().name));

        int asked = Asked(game);
        RightPose(game);
        Assert.Equal((1, 100f, "clip0"), (game.nidPose, game.score, Find<GMenu>().ClipSource.played.Last().name));
        Assert.Equal(("pose" + asked, (float)asked), (game.curPos.GetComponent<SpriteRenderer>().sprite.name, game.moneyPlus.transform.position.x));
        Assert.True(game.effect.activeSelf && game.moneyPlus.activeSelf && game.lite[1].activeSelf && !game.lite[0].activeSelf);
        Assert.True(game.liteNideButton[Asked(game)].activeSelf);
        Engine.Seconds(1);
        // A second later the wheel has turned 30 degrees, a twelfth of a turn, while the first
        // pose image stays at 0.
        Assert.Equal(30, Angle(game.krug), 3);
        Assert.Equal(0, Angle(game.pozaNide[0]), 3);

        RightPose(game);
        Assert.All(game.liteNideButton, b => Assert.False(b.activeSelf));
        while (game.nidPose < 12) RightPose(game);
        game.Proverka();
        Engine.Seconds(1);
        Assert.True(game.panel[1].activeSelf && game.panel[0].activeSelf);
        // Twelve poses at 100 give 1200; finishing in time adds 300 and shows panel[1], for 1500.
        Assert.Equal(1500, game.panel[0].GetComponent<EndMenu>().score);
    }

    [Fact]
    public void TheRoundEndsAfterThirtySecondsWithoutTheBonus()
    {
        Open(2);
        GControll1 game = Find<GControll1>();
        RightPose(game);
        // The round ends between 29.5 and 31 s, keeping 100 with no bonus.
        Engine.Seconds(29.5f);
        Assert.False(game.panel[0].activeSelf);
        Engine.Seconds(1.5f);
        Assert.Equal("0", game.Timer.text);
        Assert.False(game.panel[1].activeSelf);
        Assert.Equal(100, game.panel[0].GetComponent<EndMenu>().score);
    }
}

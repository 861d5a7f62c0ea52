/*
 * Tests the end-of-round panel of level 2 and the final scene 5. RoundEnds plays a number of
 * correct poses and then steps single frames until GControll1's first panel is active, so callers
 * get the EndMenu on the frame it appears. The tests follow the score count-up, the two different
 * results of Map, a reward that pays only on a local network, and the final scene's fireworks,
 * smiles and restart, all through saved PlayerPrefs values.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Scenes;

public class EndPanelTests : Play
{
    static EndMenu RoundEnds(int rightPoses)
    {
        GControll1 game = Find<GControll1>();
        for (int n = 0; n < rightPoses; n++) RightPose(game);
        while (!game.panel[0].activeSelf) Engine.Frame();
        return game.panel[0].GetComponent<EndMenu>();
    }

    [Fact]
    public void ScoreCountsUpThenFirstMapPressReplaysAndALaterOneGoesToTheMap()
    {
        PlayerPrefs.SetFloat("score", 1000);
        Open(2);
        EndMenu end = RoundEnds(3);
        // Each correct pose is worth 100, so three poses give 300.
        Assert.Equal(300, end.score);
        Engine.Frames(5);
        // The text counts up over frames: 100 after 5 frames and 300 after 15, by which point the
        // coins are all hidden again.
        Assert.Equal("100", end.text.text);
        Assert.True(end.GetComponent<MoneyContrll>().money[0].activeSelf);
        Engine.Frames(10);
        Assert.Equal("300", end.text.text);
        Assert.True(end.GetComponent<MoneyContrll>().money.All(c => !c.activeSelf));

        end.Map();
        Engine.Frames(2);
        // The first Map press replays level 2 and adds 300 to the saved 1000, giving 1300, with ct
        // = 1 and stage 0. The second press, after one more pose, goes to level 1 with 1400 saved,
        // ct back to 0 and stage 1.
        Assert.Equal((2, 1300f, 1, 0), (Application.loadedLevel, PlayerPrefs.GetFloat("score"), PlayerPrefs.GetInt("ct"), PlayerPrefs.GetInt("stage")));
        end = RoundEnds(1);
        end.Map();
        Engine.Frame();
        Assert.Equal((1, 1400f, 0, 1), (Application.loadedLevel, PlayerPrefs.GetFloat("score"), PlayerPrefs.GetInt("ct"), PlayerPrefs.GetInt("stage")));
        Assert.Equal("end Play Level 0", LastEvent);
    }

    [Fact]
    public void GetMoneyPaysOnlyOnALocalNetwork()
    {
        Open(2);
        EndMenu end = RoundEnds(0);
        // On a carrier network GetMoney shows no ad and adds nothing. On a local network it adds
        // 500 and sends the "Get MOney Game" event two frames later.
        Application.internetReachability = NetworkReachability.ReachableViaCarrierDataNetwork;
        end.GetMoney();
        Engine.Frame();
        Assert.Equal((0f, 0), (end.score, Heyzap.HZIncentivizedAd.Shown));
        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        end.GetMoney();
        Engine.Frames(2);
        Assert.Equal((500f, 1, "Get MOney Game"), (end.score, Heyzap.HZIncentivizedAd.Shown, LastEvent));
    }
}

public class FinalSceneTests : Play
{
    /// <summary>
    /// Builds the final scene from an EndControl with two heads, two babies, three salutes and a
    /// score text, a baby Smile and a mother SmileWught whose timer is set to 2.
    /// </summary>
    static void FinalScene()
    {
        LevelMenu();
        GameObject go = Obj("Final", tag: "Player");
        EndControl end = go.With<EndControl>();
        end.Head = new[] { Obj("Head0", go, active: false), Obj("Head1", go, active: false) };
        end.Baby = new[] { Obj("Baby0", go, active: false), Obj("Baby1", go, active: false) };
        end.Dress = Obj("Dress", go).With<SpriteRenderer>();
        end.BabyDress = Sprites("babydress", 2);
        end.salut = Enumerable.Range(0, 3).Select(i => Obj("Salut" + i, go, active: false)).ToArray();
        end.score = Text("Score", go);
        Obj("Baby").With<Smile>().smile = Obj("BabySmile", active: false);
        SmileWught mother = Obj("Mother").With<SmileWught>();
        mother.smile = Obj("MotherSmile", active: false);
        mother.timer = 2;
    }

    [Fact]
    public void FinalSceneShowsTheSavedResultFireworksAndSmilesThenRestartKeepsOnlySound()
    {
        Engine.AddScene(5, "final", FinalScene);
        // The saved gr and babyShop of 1 select the second head and the second baby, and the saved
        // 2500 is shown as the score.
        PlayerPrefs.SetFloat("score", 2500);
        PlayerPrefs.SetInt("gr", 1);
        PlayerPrefs.SetInt("babyShop", 1);
        Open(5);
        EndControl end = Find<EndControl>();
        GMenu menu = Find<GMenu>();
        Assert.Equal("2500", end.score.text);
        Assert.Equal(new[] { false, true, false, true }, end.Head.Concat(end.Baby).Select(o => o.activeSelf));
        Assert.Equal("babydress1", end.Dress.sprite.name);
        Assert.Equal("clip0", menu.ClipSource.played.Single().name);
        // The salutes come on one at a time: the first at once, the second after 1 second and the
        // third by 2.02 seconds.
        Assert.Equal(new[] { true, false, false }, end.salut.Select(o => o.activeSelf));
        Engine.Seconds(1);
        Assert.Equal(new[] { true, true, false }, end.salut.Select(o => o.activeSelf));
        Engine.Seconds(1.02f);
        Assert.True(end.salut[2].activeSelf);
        GameObject motherSmile = Find<SmileWught>().smile;
        Assert.True(motherSmile.activeSelf);
        // The mother smile appears together with clip10 and is hidden again one second later.
        Assert.Equal("clip10", menu.ClipSource.played.Last().name);
        Engine.Seconds(1);
        Assert.False(motherSmile.activeSelf);

        GameObject babySmile = Find<Smile>().smile;
        // The baby smile has been moved under the chosen baby, Baby1, before it shows with clip1
        // and then hides.
        Assert.Same(end.Baby[1].transform, babySmile.transform.parent);
        Engine.Seconds(1);
        Assert.True(babySmile.activeSelf);
        Assert.Equal("clip1", menu.ClipSource.played.Last().name);
        Engine.Seconds(1);
        Assert.False(babySmile.activeSelf);

        // Restart shows the default interstitial and loads level 0. Score and gr are back to 0,
        // while sV reads 1.
        end.Restart();
        Engine.Frame();
        Assert.Equal("default", Heyzap.HZInterstitialAd.Shown.Single());
        Assert.Equal((0, 0f, 0, 1f), (Application.loadedLevel, PlayerPrefs.GetFloat("score"), PlayerPrefs.GetInt("gr"), PlayerPrefs.GetFloat("sV")));
    }
}

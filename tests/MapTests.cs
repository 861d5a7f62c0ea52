/*
 * Drives the map, reached from the main menu's Play, with saved "stage", "score" and "curi" set
 * first to decide which houses are lit, what a house costs and where the player stands; saved
 * values are read back after each scene change. LevelMenuTests covers the level menu's sound
 * toggle, its links and the values it saves when leaving.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MapTests : Play
{
    [Fact]
    public void MapShowsProgressAndOpensAnAffordableHouse()
    {
        // Stage 1 leaves the first two houses opaque and the third half faded; house 1 gets a star
        // animation and a ColorA fade that lowers its alpha within three frames.
        PlayerPrefs.SetInt("stage", 1);
        PlayerPrefs.SetFloat("score", 1500);
        Open(1);
        MapControll map = Find<MapControll>();
        Assert.Equal("1500", map.Score.text);
        Assert.Equal(new[] { 1f, 1f, 0.5f }, map.home.Select(h => h.GetComponent<SpriteRenderer>().color.a));
        Assert.True(map.home[1].GetComponent<HousMoney>().star.GetComponent<Animator>().enabled);
        Assert.True(map.home[1].GetComponent<ColorA>().enabled);
        Engine.Frames(3);
        Assert.True(map.home[1].GetComponent<SpriteRenderer>().color.a < 1);

        // With 1500 points house 1 opens without the shortfall panel and scene 3 loads three
        // seconds later; the score is saved unchanged.
        Tap(3, 0);
        Assert.False(map.panel[0].activeSelf);
        Engine.Seconds(3);
        Assert.Equal(3, Application.loadedLevel);
        Assert.Equal((1, 1500f, 1f), (PlayerPrefs.GetInt("curi"), PlayerPrefs.GetFloat("score"), PlayerPrefs.GetFloat("sV")));
        Assert.Equal("begin Play Level 1", LastEvent);
    }

    [Fact]
    public void TooDearAHouseShowsTheShortfallUntilClosedAndGetMoneyAddsCoinsThenAnAd()
    {
        PlayerPrefs.SetFloat("score", 1200);
        Open(1);
        MapControll map = Find<MapControll>();
        Tap(3, 0);
        Assert.True(map.panel[0].activeSelf);
        // 1200 points are 300 short, so the house costs 1500.
        Assert.Equal(("300", "2"), (map.nideMoney.text, map.forLevel.text));
        Tap(0, 0);
        Assert.Equal(-2, map.player.transform.position.x);
        map.CloseGetMoney();
        Assert.False(map.panel[0].activeSelf);

        Tap(3, 0);
        // Each GetMoney adds 250, taking 1200 to 1700 and leaving a shortfall of 1500 - 1700 =
        // -200.
        map.GetMoney();
        map.GetMoney();
        Assert.Equal(1700, map.score);
        Assert.Equal("-200", map.nideMoney.text);
        Assert.True(map.bayEffect.activeSelf);
        // The analytics event and the incentivized ad come only when the two-second coin effect
        // ends, once for both calls.
        Engine.Seconds(1.9f);
        Assert.Equal(0, Heyzap.HZIncentivizedAd.Shown);
        Engine.Seconds(0.2f);
        Assert.False(map.bayEffect.activeSelf);
        Assert.Equal("Get MOney Map", LANRIDORFlurry.Instance.Events.Single());
        Assert.Equal(1, Heyzap.HZIncentivizedAd.Shown);
    }

    [Fact]
    public void PlayerWalksWaypointByWaypointForwardAndBack()
    {
        // A tap at x 6 walks two waypoints, about 1.6 s each, then loads scene 4 and saves
        // waypoint 2.
        PlayerPrefs.SetFloat("score", 5000);
        PlayerPrefs.SetInt("curi", 0);
        Open(1);
        Player player = Find<Player>();
        Assert.Equal(0, player.transform.position.x);
        Tap(6, 0);
        Engine.Seconds(1.6f);
        Assert.Equal((1, player.target[2]), (player.curi, player.curtarget));
        Engine.Seconds(1.6f);
        Assert.Equal((4, 2), (Application.loadedLevel, PlayerPrefs.GetInt("curi")));

        // A reloaded map places the player at saved waypoint 2, x 6; walking back at speed 4 takes
        // 0.8 s per waypoint and ends in scene 2.
        Engine.Load(1);
        Engine.Frame();
        player = Find<Player>();
        Assert.Equal(6, player.transform.position.x);
        Tap(0, 0);
        Assert.Equal(4, player.speed);
        Engine.Seconds(0.8f);
        Assert.Equal(1, player.curi);
        Engine.Seconds(0.8f);
        Assert.Equal((2, 0), (Application.loadedLevel, PlayerPrefs.GetInt("curi")));
    }

    [Fact]
    public void VkFbObjectOpensVkInRussianAndFbOtherwise()
    {
        Open(1);
        Tap(0, 3);
        Assert.Equal(("Tap FB Home", "https://example.com/fb"), (LastEvent, Application.openedURLs.Single()));
        // The same tap opens the VK link only after a reload under Russian.
        Application.systemLanguage = SystemLanguage.Russian;
        Engine.Load(1);
        Engine.Frame();
        Tap(0, 3);
        Assert.Equal(("Tap VK Home", "https://example.com/vk"), (LastEvent, Application.openedURLs.Last()));
    }
}

public class LevelMenuTests : Play
{
    [Fact]
    public void LevelMenuTogglesSoundPlaysClipsLinksAndAds()
    {
        Open(1);
        GMenu menu = Find<GMenu>();
        AudioSource music = Find<Music>().GetComponent<AudioSource>();
        Assert.Equal(new[] { "music0", "music1" }, music.played.Select(c => c.name));
        Assert.Equal(1, menu.Sound);
        Assert.Equal("sound0", menu.MusicButton.GetComponent<Image>().overrideSprite.name);
        // The first SoundOff mutes clips and music, with sprite sound1 a frame later; the second
        // toggles back and plays the click.
        menu.SoundOff();
        Engine.Frame();
        Assert.Equal((0f, 0f, "sound1"), (menu.ClipSource.volume, music.volume, menu.MusicButton.GetComponent<Image>().overrideSprite.name));
        menu.SoundOff();
        Assert.Equal("click", menu.buttonClick.played.Last().name);
        // SoundPlay picks its clip by i.
        menu.i = 3;
        menu.SoundPlay();
        Assert.Equal("clip3", menu.ClipSource.played.Last().name);

        menu.RateOn();
        menu.onVK();
        Assert.Equal(new[] { "https://example.com/rate", "https://example.com/vk" }, Application.openedURLs);

        Find<Player>().curi = 1;
        Find<MapControll>().score = 800;
        // GoToMenu saves the waypoint, the map score and the sound level before scene 0 loads.
        menu.GoToMenu();
        Engine.Frames(2);
        Assert.Equal((0, 1, 800f, 1f), (Application.loadedLevel, PlayerPrefs.GetInt("curi"), PlayerPrefs.GetFloat("score"), PlayerPrefs.GetFloat("sV")));
        Engine.Load(2);
        Engine.Frame();
        Engine.Load(2);
        Engine.Frame();
        Assert.Equal(new[] { "music0", "music1", "music0", "music1" }, music.played.Select(c => c.name));
    }

    /// <summary>
    /// Leaving for the map raises the stage to at least 1 and never lowers it: 0 becomes 1, 2 stays
    /// 2.
    /// </summary>
    [Theory]
    [InlineData(0, 1)]
    [InlineData(1, 1)]
    [InlineData(2, 2)]
    public void GoToMapSavesTheStageOnlyFromTheFurthestLevel(int saved, int expected)
    {
        PlayerPrefs.SetInt("stage", saved);
        Open(2);
        Find<GMenu>().Sound = 0;
        Find<GMenu>().GoToMap();
        Engine.Frame();
        Assert.Equal((1, expected, 0f), (Application.loadedLevel, PlayerPrefs.GetInt("stage"), PlayerPrefs.GetFloat("sV")));
        Assert.Equal("Home Button Level 0", LANRIDORFlurry.Instance.Events.First());
    }
}

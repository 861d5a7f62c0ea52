/*
 * Drives the contest scene built by Levels.Contest only by tapping world points, which works
 * because that builder puts category buttons at (2c, 4) and items at (i, 0). The first test
 * dresses all five categories and checks what is worn, the saved keys, ad locks and panel
 * switches. It then runs the judging countdown, reads the podium outfits and checks that Replay
 * reloads level 0 with the saves cleared. The theory checks where the podium places the player for
 * three sets of saved scores.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ContestTests : Play
{
    /// <summary>
    /// Category 2, for example, taps (4, 4), the button named "2".
    /// </summary>
    static void Category(int c) => Tap(2 * c, 4);
    static void Item(int i) => Tap(i, 0);

    [Fact]
    public void DressingAllFiveCategoriesLeadsToJudgingAndTheRestoredOutfitOnThePodium()
    {
        Open(4);
        Controll5 contest = Find<Controll5>();
        Item(3);
        Assert.Equal(("acc3", "acc3", "Accessrires: acc3"), (contest.all[0].sprite.name, PlayerPrefs.GetString("a"), LastEvent));
        Category(2);
        Assert.True(contest.panelDress[2].activeSelf && !contest.panelDress[0].activeSelf);
        // The highlight has moved to x = 4, the x of the category 2 button just tapped.
        Assert.Equal(4, contest.buttonSvet.transform.localPosition.x);
        // Item 1 of category 2 has a Lock child in Levels.Contest, so this tap shows a rewarded ad
        // instead of wearing the dress, and the lock is then switched off.
        Item(1);
        Assert.Equal(1, Heyzap.HZIncentivizedAd.Shown);
        Assert.False(contest.panelDress[2].transform.GetChild(1).GetChild(0).gameObject.activeSelf);
        // Once unlocked, item 1 is worn on the next tap with no second ad, replacing item 5 worn
        // just before.
        Item(5);
        Item(1);
        Engine.Frame();
        Assert.Equal(1, Heyzap.HZIncentivizedAd.Shown);
        Assert.Equal(("dress1", "dress1"), (contest.all[2].sprite.name, PlayerPrefs.GetString("d")));
        Category(1);
        Item(6);
        Category(3);
        Item(7);
        // The next panel stays off while the head category is still empty and turns on only after
        // the fifth item is chosen.
        Assert.False(contest.panel[2].activeSelf);
        Category(4);
        Item(0);
        Assert.True(contest.panel[2].activeSelf && !contest.panel[1].activeSelf);
        Assert.Equal(new[] { "a", "s", "d", "e", "h" }.Select(k => PlayerPrefs.GetString(k)), new[] { "acc3", "shoes6", "dress1", "elem7", "head0" });

        contest.Bloknot();
        Assert.True(contest.panel[0].activeSelf);
        contest.Finish();
        Assert.True(contest.panel[4].activeSelf && contest.panel[5].activeSelf && !contest.panel[2].activeSelf);
        Sudiy judge = Find<Sudiy>();
        judge.Chanje();
        Assert.True(judge.panel[3].activeSelf && judge.panel[0].activeSelf && !judge.gameObject.activeSelf);

        // The player score must be saved before Final runs, because the podium reads it from
        // PlayerPrefs.
        PlayerPrefs.SetInt("plscore", 9);
        Sudiy results = Find<Sudiy>();
        results.Final();
        Engine.Seconds(1);
        // One second in, the count shows 2, and at 3.02 seconds it shows 0, after which judging
        // has handed over to panels 1 and 5.
        Assert.Equal("2", results.Tim.text);
        Engine.Seconds(2.02f);
        Assert.Equal("0", results.Tim.text);
        Assert.True(results.panel[1].activeSelf && results.panel[5].activeSelf && !results.gameObject.activeSelf);
        Final final = Find<Final>();
        GerlPlayer player = final.gerl[0].GetComponent<GerlPlayer>();
        Assert.Equal(new[] { "acc3", "shoes6", "dress1", "elem7", "head0" }, player.dress.Select(d => d.sprite.name));
        Assert.Equal(new[] { "dress2", "shoes2", "elem2", "acc2" }, final.gerl[2].GetComponent<GerEnemy>().dress.Select(d => d.sprite.name));
        Assert.Equal("dress1", final.gerl[1].GetComponent<GerEnemy>().dress[0].sprite.name);
        Assert.True(final.fire.activeSelf && final.panel.activeSelf);

        contest.Replay();
        Engine.Frame();
        // Replay loads level 0 and clears the saved accessory along with the other outfit keys.
        Assert.Equal((0, ""), (Application.loadedLevel, PlayerPrefs.GetString("a")));
    }

    [Theory]
    [InlineData(5, 7, 4, -0.45f, "medal0", "place3", "voice1")]
    [InlineData(4, 3, 5, 3.25f, "medal1", "place4", "voice2")]
    [InlineData(2, 3, 5, -3.85f, "medal2", "place5", "voice3")]
    public void ThePodiumPlacesThePlayerByTheSavedScores(int player, int rival1, int rival2, float x, string medal, string logo, string voice)
    {
        PlayerPrefs.SetInt("plscore", player);
        PlayerPrefs.SetInt("g1Score", rival1);
        PlayerPrefs.SetInt("g2Score", rival2);
        Open(4);
        // The podium panel is switched on directly, without going through judging, before Final's
        // placement is read.
        Find<Sudiy>().panel[1].SetActive(true);
        Final final = Find<Final>();
        Assert.Equal((x, medal, logo), (final.gerl[0].transform.localPosition.x, final.gerlMedal[0].sprite.name, final.logo.sprite.name));
        Assert.Equal(voice, Find<Ozvuchka>().source.played.Last().name);
    }
}

/*
 * Checks that ad requests from GMenu show the right Heyzap ads and reach analytics. Each rewarded
 * request shows one incentivized ad a frame later, sets Sound to 0 while it runs and brings it
 * back to 1 the next frame, and its GBNHZshowReward object is then gone. Interstitial and
 * cross-promo placements are recorded by name, and their showing objects disappear between 0.48
 * and 0.52 seconds. A rate tap, starting a level and finishing it produce three Flurry events in
 * order.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class AdsTests : Play
{
    [Fact]
    public void AdsShowOnSpawnMuteDuringARewardedAdAndRemoveThemselves()
    {
        Open(2);
        GMenu menu = Find<GMenu>();
        menu.ReklamaReward();
        Engine.Frame();
        Assert.Equal((1, 0f), (Heyzap.HZIncentivizedAd.Shown, menu.Sound));
        Engine.Frame();
        Assert.Equal(1, menu.Sound);
        Assert.Null(Find<GBNHZshowReward>());

        menu.SoundOff();
        menu.ReklamaReward();
        Engine.Frames(2);
        // Sound was switched off before this second request, so it stays at 0 after the ad instead
        // of going back to 1.
        Assert.Equal((2, 0f), (Heyzap.HZIncentivizedAd.Shown, menu.Sound));

        menu.ReklamaShow();
        menu.ReklamaCross();
        Assert.Equal(new[] { "default", "crosspromo" }, Heyzap.HZInterstitialAd.Shown);
        Engine.Seconds(0.48f);
        Assert.NotNull(Find<LANRIDORShow>());
        Engine.Seconds(0.04f);
        Assert.Null(Find<LANRIDORShow>());
        Assert.Null(Find<GBNcrossProm>());
    }

    [Fact]
    public void MenuTapsLevelStartAndLevelEndReachAnalytics()
    {
        PlayerPrefs.SetInt("ct", 1);
        Engine.Load(0);
        Engine.Frame();
        Find<Menu>().RateOn();
        Find<Menu>().Play();
        Engine.Seconds(0.3f);
        Tap(0, 0);
        Engine.Seconds(1.1f);
        GControll1 game = Find<GControll1>();
        while (game.nidPose < 12) RightPose(game);
        Engine.Seconds(1.1f);
        game.panel[0].GetComponent<EndMenu>().Map();
        Assert.Equal(new[] { "Tap Rate", "begin Play Level 0", "end Play Level 0" }, LANRIDORFlurry.Instance.Events);
    }
}

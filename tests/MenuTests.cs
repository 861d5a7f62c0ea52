/*
 * Checks the main menu scene: its sound toggle and saved mute, the social button picked by
 * language, the links, the cross-promo ad and the delayed Play that carries the one Music object
 * into the map.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Play
{
    [Fact]
    public void MenuPlaysMusicTogglesSoundAndStartsTheMap()
    {
        Engine.Load(0);
        Engine.Frame();
        Menu menu = Find<Menu>();
        Music music = Find<Music>();
        Assert.Equal(1, menu.Sound);
        Assert.Equal("sound0", menu.button.GetComponent<Image>().overrideSprite.name);
        // A non-Russian language shows VkFb[1] and hides VkFb[0].
        Assert.True(menu.VkFb[1].activeSelf && !menu.VkFb[0].activeSelf);
        Assert.Equal("music0", music.GetComponent<AudioSource>().played.Single().name);

        menu.SoundOff();
        Engine.Frame();
        Assert.Equal(0, music.GetComponent<AudioSource>().volume);
        Assert.Equal("sound1", menu.button.GetComponent<Image>().overrideSprite.name);
        menu.SoundOff();
        Assert.Equal("click", menu.buttonClick.played.Last().name);

        menu.VK();
        Assert.Equal(("Tap VK", menu.Vk), (LastEvent, Application.openedURLs.Last()));
        menu.FB();
        menu.RateOn();
        Assert.Equal(("Tap Rate", menu.rateURL), (LastEvent, Application.openedURLs.Last()));
        menu.ReklamaCross();
        Assert.Equal("crosspromo", Heyzap.HZInterstitialAd.Shown.Single());
        // The cross-promo object is gone within 0.6 s of the interstitial.
        Engine.Seconds(0.6f);
        Assert.Null(Find<GBNcrossProm>());

        // Play waits between 0.18 and 0.22 s before loading scene 1, saving sV first, and the same
        // Music object switches to music1.
        menu.Play();
        Engine.Seconds(0.18f);
        Assert.Equal(0, Application.loadedLevel);
        Engine.Seconds(0.04f);
        Assert.Equal(1, Application.loadedLevel);
        Assert.Equal(1, PlayerPrefs.GetFloat("sV"));
        Assert.Same(music, Find<Music>());
        Assert.Equal("music1", music.GetComponent<AudioSource>().clip.name);
    }

    [Fact]
    public void SavedMuteAndRussianShowTheirSpritesAndMusicStaysSingle()
    {
        PlayerPrefs.SetFloat("sV", 0);
        Application.systemLanguage = SystemLanguage.Russian;
        Engine.Load(0);
        Engine.Frame();
        Menu menu = Find<Menu>();
        Assert.Equal("sound1", menu.button.GetComponent<Image>().overrideSprite.name);
        Assert.True(menu.VkFb[0].activeSelf && !menu.VkFb[1].activeSelf);
        // After the menu reloads, disabling the first Music leaves none active, so the reload kept
        // no second copy.
        GameObject music = GameObject.FindGameObjectWithTag("sound");
        Engine.Load(0);
        Engine.Frame();
        music.SetActive(false);
        Assert.Null(Find<Music>());
    }
}

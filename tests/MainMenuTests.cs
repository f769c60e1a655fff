/*
 * Checks the main menu scene: the first-launch defaults and the one-time jump to Gameplay, panel
 * navigation, mode and level choice, rewarded cash, store grants, sound settings, outside links
 * and exit, and the rotating offers. Most tests start from Menu(), which loads the scene twice so
 * that the first-launch pass is over before the menu under test opens. Console output is sent into
 * the test's log, so ad and URL calls are checked as text in that log.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MainMenuTests : SceneTest
{
    [Fact]
    public void FirstLaunch_SetsTheStartingProgressAndOpensGameplayOnce()
    {
        // Load runs without the frame that Open adds, so the defaults are checked before any
        // frame; the single frame after that must switch the scene to Gameplay.
        Host.Load("MainMenu");

        Assert.Equal(300, GameConstants.getCash());
        Assert.Equal(new[] { 1, 1, 0, 0, 0, 0 }, new[] { GameConstants.getSniperUnlock(0), GameConstants.getAssaultUnlock(0), GameConstants.getGunSniper(), GameConstants.getGunAssault(), GameConstants.getSniperLevel(), GameConstants.getAssaultLevel() });
        Assert.Equal(new[] { 1f, 1f }, new[] { PlayerPrefs.GetFloat("game Music"), PlayerPrefs.GetFloat("game Sound") });
        Assert.Equal(1, PlayerPrefs.GetInt("FirstTime"));
        Host.Frame(1f / 30f);
        Assert.Equal("Gameplay", Host.Scene);

        // With FirstTime already 1, opening the menu again keeps cash at 50 instead of resetting
        // it to 300, and stays on MainMenu.
        GameConstants.setCash(50);
        Open("MainMenu");
        Assert.Equal("MainMenu", Host.Scene);
        Assert.Equal(50, GameConstants.getCash());
    }

    [Fact]
    public void MainMenuOpens_ShowsCashHidesLoadingShowsOffersAndTheInterstitial()
    {
        MainMenu menu = Menu();

        Assert.Equal("300", menu.HeaderCash.text);
        Assert.False(Active("LoadingScreen"));
        Assert.True(Active("InAppOffers"));
        // \s+ lets the loaded and shown lines be separated by any line break or spaces, but they
        // must appear in that order.
        Assert.Matches(@"Ads: inter-on-selection loaded\s+Ads: inter-on-selection shown", log.ToString());
    }

    [Fact]
    public void MenuNavigation_OpensEachPanelAndBackClosesIt()
    {
        MainMenu menu = Menu();

        // Each pair is a button action and the panel it should open. Opening hides MainPanel and
        // Store, and Back must hide the panel and restore both, leaving the same state for the
        // next pair.
        foreach ((System.Action open, GameObject panel) in new (System.Action, GameObject)[] { (menu.PlayButton, menu.ModeMenu), (menu.WeaponsButton, menu.WeaponsMenu), (menu.UpgradesButton, menu.UpgradesMenu), (menu.StoreButton, menu.StoreMenu) })
        {
            open();
            Assert.Equal(new[] { true, false, false }, new[] { panel.activeSelf, menu.MainPanel.activeSelf, menu.Store.activeSelf });
            menu.Back();
            Assert.Equal(new[] { false, true, true }, new[] { panel.activeSelf, menu.MainPanel.activeSelf, menu.Store.activeSelf });
        }
    }

    [Fact]
    public void ModeChoice_SetsTheModeAndOpensTheLevelMenu()
    {
        MainMenu menu = Menu();
        menu.PlayButton();

        // AssaultLevels sets mode 1 and SniperLevels sets mode 0, each switching which select
        // object is active.
        menu.AssaultLevels();
        Assert.Equal(1, GameConstants.modeSelected);
        Assert.Equal(new[] { false, true, true }, new[] { menu.ModeMenu.activeSelf, menu.LevelsMenu.activeSelf, Active("AssaultSelect") });
        menu.Back();
        Assert.Equal(new[] { true, false }, new[] { menu.ModeMenu.activeSelf, menu.LevelsMenu.activeSelf });
        menu.SniperLevels();
        Assert.Equal(0, GameConstants.modeSelected);
        Assert.Equal(new[] { true, false }, new[] { Active("SniperSelect"), Active("AssaultSelect") });
    }

    /// <summary>
    /// A level counts as unlocked only when its Image and Button are both on and its first child is
    /// inactive.
    /// </summary>
    static bool[] Unlocked(GameObject[] levels)
    {
        return levels.Select(l => l.GetComponent<Image>().enabled && l.GetComponent<Button>().interactable && !l.transform.GetChild(0).gameObject.activeSelf).ToArray();
    }

    static bool[] Highlighted(GameObject[] levels)
    {
        return levels.Select(l => l.GetComponent<Animator>().enabled).ToArray();
    }

    [Fact]
    public void LevelSelect_UnlocksTheReachedLevelsAndGoesHunting()
    {
        MainMenu menu = Menu();
        menu.PlayButton();
        menu.AssaultLevels();
        LevelSelectController levels = Find<LevelSelectController>();

        // With no progress, only the first of the five assault levels is unlocked, and that same
        // level is the one highlighted.
        Assert.Equal(new[] { true, false, false, false, false }, Unlocked(levels.AssaultLevels));
        Assert.Equal(new[] { true, false, false, false, false }, Highlighted(levels.AssaultLevels));
        levels.SelectLevel(0);
        Assert.Equal(0, GameConstants.getAssaultLevelSelected());
        levels.GoHunt();
        // GoHunt shows the loading screen; 3 frames later the scene is Gameplay, and selected
        // index 0 reads "Assault Level: 1".
        Assert.True(menu.LoadingScreen.gameObject.activeSelf);
        Wait(0.1f);
        Assert.Equal("Gameplay", Host.Scene);
        Assert.Equal("Assault Level: 1", TextOf("LevelText"));
    }

    [Fact]
    public void LevelMenu_UnlocksOneLevelMoreAfterIncrementSniperLevel()
    {
        MainMenu menu = Menu();
        // Raising the reached sniper level from 0 to 1 unlocks two levels and moves the highlight
        // to the newest, index 1; selecting level 0 moves the highlight there.
        GameConstants.incrementSniperLevel();
        menu.PlayButton();
        menu.SniperLevels();
        LevelSelectController levels = Find<LevelSelectController>();

        Assert.Equal(new[] { true, true, false, false, false }, Unlocked(levels.SniperLevels));
        Assert.Equal(new[] { false, true, false, false, false }, Highlighted(levels.SniperLevels));
        levels.SelectLevel(0);
        Assert.Equal(0, GameConstants.getSniperLevelSelected());
        Assert.Equal(new[] { true, false, false, false, false }, Highlighted(levels.SniperLevels));
    }

    [Fact]
    public void VideoForCash_AddsTwoHundred()
    {
        MainMenu menu = Menu();

        menu.getRewardedVideo();
        // 300 starting coins plus the 200 reward gives 500, in storage and in the header.
        Assert.Equal(500, GameConstants.getCash());
        Assert.Equal("500", menu.HeaderCash.text);
    }

    [Fact]
    public void StoreGrants_CashGunsNoAdsFromTheNextLaunchAndThePrefs()
    {
        MainMenu menu = Menu();

        menu.SetCashOnPurchaseCoins();
        // 300 plus 10000 purchased coins gives 10300.
        Assert.Equal("10300", menu.HeaderCash.text);
        menu.UnlockAllGuns();
        // For each of the five indices, the sniper and assault unlocks must both be 1, so their
        // sum is 2.
        Assert.All(Enumerable.Range(0, 5), i => Assert.Equal(2, GameConstants.getSniperUnlock(i) + GameConstants.getAssaultUnlock(i)));
        menu.UnlimitedHealth();
        menu.UnlimitedBullets();
        Assert.Equal(new[] { 1, 1 }, new[] { PlayerPrefs.GetInt("PlayerHealthCheck"), PlayerPrefs.GetInt("PlayerBulletCheck") });
        // The offers stay on until the menu is opened again, and from that opening they are
        // hidden.
        menu.RemoceAds();
        Assert.True(Active("InAppOffers"));
        Open("MainMenu");
        Assert.False(Active("InAppOffers"));
    }

    [Fact]
    public void SoundAndMusic_SetVolumesAndPrefs()
    {
        MainMenu menu = Menu();

        menu.TurnOffMusic();
        menu.TurnOffSound();
        Assert.Equal(new[] { 0f, 0f, 0f, 0f }, new[] { menu.Music[0].volume, menu.Sounds[0].volume, PlayerPrefs.GetFloat("game Music"), PlayerPrefs.GetFloat("game Sound") });
        menu.TurnOnMusic();
        menu.TurnOnSound();
        Assert.Equal(new[] { 1f, 1f, 1f, 1f }, new[] { menu.Music[0].volume, menu.Sounds[0].volume, PlayerPrefs.GetFloat("game Music"), PlayerPrefs.GetFloat("game Sound") });
        menu.GameSound(0);
        menu.GameMusic(1);
        Assert.Equal(new[] { 0, 1 }, new[] { GameConstants.getSound(), GameConstants.getMusic() });
    }

    [Fact]
    public void LinksAndExit_OpenTheStorePagesAndQuitSavingPrefs()
    {
        MainMenu menu = Menu();

        menu.LikeGameFun();
        menu.MoreGameFun();
        // Each OpenURL call is checked in the log as its full line.
        Assert.Contains("Application.OpenURL https://play.google.com/store/apps/details?id=com.example.huntinggame", log.ToString());
        Assert.Contains("Application.OpenURL https://play.google.com/store/apps/developer?id=Example+Studio", log.ToString());
        GameConstants.setCash(1234);
        menu.ExitYes();
        Assert.True(Host.HasQuit);
        // Reopening the test's own prefs file must read back the 1234 set before ExitYes.
        PlayerPrefs.Open(prefsFile);
        Assert.Equal(1234, GameConstants.getCash());
    }

    [Fact]
    public void OffersCycle_PutsTheNextOfferUnderItsParentEveryTenSeconds()
    {
        Menu();
        Transform slot = Named("OfferSlot").transform;
        // This lists the names of the objects directly under OfferSlot, in scene order.
        string[] Offers() => Host.Objects.Where(g => g.transform.parent == slot).Select(g => g.name).ToArray();

        // The first offer is already gone by 9 s, the slot stays empty until the 10 s mark brings
        // the next one, and 10 s later the third replaces it. With InAppOffers inactive, no offer
        // appears during the next 10 s.
        Assert.Equal(new[] { "10000 coins offer(Clone)" }, Offers());
        Wait(9f);
        Assert.Empty(Offers());
        Wait(1f);
        Assert.Equal(new[] { "All guns offer(Clone)" }, Offers());
        Wait(10f);
        Assert.Equal(new[] { "No ads offer(Clone)" }, Offers());
        Named("InAppOffers").SetActive(false);
        Wait(10f);
        Assert.Empty(Offers());
    }
}

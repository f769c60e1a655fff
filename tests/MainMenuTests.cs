using UnityEngine;
using Xunit;

public class MainMenuTests : SceneTest
{
    [Fact]
    public void Job01_FirstLaunch_SetsTheStartingProgressAndOpensGameplayOnce()
    {
        Host.Load("MainMenu");

        Assert.Equal(300, GameConstants.getCash());
        Assert.Equal(new[] { 1, 1, 0, 0, 0, 0 }, new[] { GameConstants.getSniperUnlock(0), GameConstants.getAssaultUnlock(0), GameConstants.getGunSniper(), GameConstants.getGunAssault(), GameConstants.getSniperLevel(), GameConstants.getAssaultLevel() });
        Assert.Equal(new[] { 1f, 1f }, new[] { PlayerPrefs.GetFloat("game Music"), PlayerPrefs.GetFloat("game Sound") });
        Assert.Equal(1, PlayerPrefs.GetInt("FirstTime"));
        Host.Frame(1f / 30f);
        Assert.Equal("Gameplay", Host.Scene);

        GameConstants.setCash(50);
        Open("MainMenu");
        Assert.Equal("MainMenu", Host.Scene);
        Assert.Equal(50, GameConstants.getCash());
    }

    [Fact]
    public void Job02_MainMenuOpens_ShowsCashHidesLoadingShowsOffersAndTheInterstitial()
    {
        MainMenu menu = Menu();

        Assert.Equal("300", menu.HeaderCash.text);
        Assert.False(Active("LoadingScreen"));
        Assert.True(Active("InAppOffers"));
        Assert.Matches(@"Ads: inter-on-selection loaded\s+Ads: inter-on-selection shown", log.ToString());
    }
}

/*
 * Checks that the ads demo draws its fps label and buttons and runs the rewarded-ad flow, that
 * progress written through GameConstants survives a quit and a reopen of the same prefs file, and
 * what the upgrade tables return in range and out of it.
 */
using UnityEngine;
using Xunit;

public class ProgressAndAdsTests : SceneTest
{
    [Fact]
    public void AdsDemo_DrawsFpsAndButtonsThatCallTheAdService()
    {
        Open("AdsDemo");

        Assert.Contains(Host.Drawn, d => d.StartsWith("label (0, 0, 1920, 1080)") && d.EndsWith(" fps"));
        Assert.Contains("button (1056, 54, 672, 54) Request Rewarded Video", Host.Drawn);
        Assert.Contains("label (1056, 999, 672, 54) ", Host.Drawn);
        // x 1100, y 60 lies inside the Request Rewarded Video button (x 1056 to 1728, y 54 to
        // 108). The log must then show loaded, played to its end and the reward, in that order.
        Host.Click(1100f, 60f);
        Host.Frame(1f / 30f);
        Host.Click(1100f, 140f);
        Host.Frame(1f / 30f);
        Assert.Matches(@"Ads: rewarded loaded\s+Ads: rewarded played to its end\s+Complete Reward", log.ToString());
    }

    [Fact]
    public void ProgressStore_KeepsProgressAcrossLaunches()
    {
        Host.Load("MainMenu");
        // 300 + 250 − 50 = 500, which the reopened menu shows in its header.
        GameConstants.incrementCash(250);
        GameConstants.DecrementCash(50);
        GameConstants.incrementAssaultLevel();
        GameConstants.setAssaultUnlock(3, 1);
        GameConstants.SetSniperLevelUpdate(1, 2);
        Application.Quit();

        PlayerPrefs.Open(prefsFile);
        Open("MainMenu");
        Assert.Equal("500", TextOf("HeaderCash"));
        Assert.Equal(new[] { 1, 1, 2 }, new[] { GameConstants.getAssaultLevel(), GameConstants.getAssaultUnlock(3), GameConstants.GetSniperLevel(1) });
    }

    [Fact]
    public void UpgradeTables_GiveEightStringsAnEntryAndNothingPastTheLastGunOrLevel()
    {
        Assert.Equal(new[] { "50", "4.20", "40", "32", "2.3", "3", "1350", "Level 2" }, GameConstants.getUpdatesSniper(2, 1));
        Assert.Equal(new[] { "55", "1.5", "63", "", "0.5", "40", "1850", "Level 4" }, GameConstants.getUpdatesAssault(4, 3));
        Assert.Empty(GameConstants.getUpdatesSniper(5, 0));
        Assert.Empty(GameConstants.getUpdatesAssault(0, 4));
    }
}

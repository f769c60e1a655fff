/*
 * Drives the weapons and upgrade menus that are opened from the main menu: browsing guns, buying,
 * equipping, upgrading, refusing charges that cash cannot cover, and resetting progress. Weapons()
 * opens the menu as a returning player with the 300 starting coins and presses its Weapons button.
 * Shown lists the gun objects left active, so each browse step must leave exactly one name. Stats,
 * prices and levels are checked as the text the menus write.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ShopTests : SceneTest
{
    WeaponsMenuController Weapons()
    {
        Menu().WeaponsButton();
        return Find<WeaponsMenuController>();
    }

    static string[] Shown(GameObject[] guns)
    {
        return guns.Where(g => g.activeSelf).Select(g => g.name).ToArray();
    }

    [Fact]
    public void BrowseGuns_ShowsOneGunItsStatsAndItsButton()
    {
        WeaponsMenuController weapons = Weapons();

        // Index 1 shows Sniper 2; it is locked and priced at 1000, so only Buy is offered.
        weapons.SelectSniperGun(1);
        Assert.Equal(new[] { "Sniper 2" }, Shown(weapons.SniperRifles));
        Assert.Equal(new[] { "30", "1000" }, new[] { weapons.SniperPower.text, weapons.WeaponPrice.text });
        Assert.Equal(new[] { true, false, false }, new[] { weapons.buyBtn.activeSelf, weapons.selectBtn.activeSelf, weapons.upgradeBtn.activeSelf });
        // Assault 1 is owned from the first launch, so it shows its level and the upgrade button
        // instead of Buy.
        weapons.SelectAssaultGun(0);
        Assert.Equal(new[] { "Assault 1" }, Shown(weapons.AssaultRifles));
        Assert.Equal(new[] { "10", "Level 1" }, new[] { weapons.SniperPower.text, weapons.LevelNumberText.text });
        Assert.Equal(new[] { false, false, true }, new[] { weapons.buyBtn.activeSelf, weapons.selectBtn.activeSelf, weapons.upgradeBtn.activeSelf });
        Assert.False(weapons.maxZoom.gameObject.activeSelf);
        weapons.showSniperGuns(3);
        Assert.Equal(new[] { "Sniper 4" }, Shown(weapons.SniperRifles));
        Assert.True(weapons.maxZoom.gameObject.activeSelf);
        weapons.showAssaultGuns(4);
        Assert.Equal(new[] { "Assault 5" }, Shown(weapons.AssaultRifles));

        weapons.DeactivateAllGuns();
        Assert.Empty(Shown(weapons.SniperRifles.Concat(weapons.AssaultRifles).ToArray()));
        Assert.False(weapons.upgradeBtn.activeSelf);
    }

    [Fact]
    public void BuyGun_UnlocksAndChargesOrAlertsWhenCashIsShort()
    {
        WeaponsMenuController weapons = Weapons();
        weapons.SelectSniperGun(1);

        // With 300 coins against a price of 1000, the alert replaces AllWeapons and the gun stays
        // locked. With exactly 1000 the purchase goes through, leaves 0 and offers Select.
        weapons.BuyGun();
        Assert.True(Active("AlertDialog"));
        Assert.False(Active("AllWeapons"));
        Assert.Equal("Not Enough Coins! Please watch Reward Video.", TextOf("AlertText"));
        Assert.Equal(0, GameConstants.getSniperUnlock(1));

        GameConstants.setCash(1000);
        weapons.BuyGun();
        Assert.Equal(1, GameConstants.getSniperUnlock(1));
        Assert.Equal("0", weapons.HeaderCash.text);
        Assert.True(weapons.selectBtn.activeSelf);
    }

    [Fact]
    public void EquipGun_StoresTheEquippedGun()
    {
        GameConstants.setSniperUnlock(2, 1);
        GameConstants.setAssaultUnlock(3, 1);
        WeaponsMenuController weapons = Weapons();

        weapons.SelectSniperGun(2);
        weapons.SelectGun();
        Assert.Equal(2, GameConstants.getGunSniper());
        Assert.True(weapons.upgradeBtn.activeSelf);
        weapons.SelectAssaultGun(3);
        weapons.SelectGun();
        Assert.Equal(3, GameConstants.getGunAssault());

        // The menu variants equip whatever index the public fields hold, without a prior
        // SelectSniperGun or SelectAssaultGun.
        weapons.sniperGunSelected = 0;
        weapons.SelectSniperGunMenu();
        weapons.assaultGunSelected = 1;
        weapons.SelectAssaultGunMenu();
        Assert.Equal(new[] { 0, 1 }, new[] { GameConstants.getGunSniper(), GameConstants.getGunAssault() });
    }

    [Fact]
    public void UpgradeGun_RaisesTheLevelAndChargesUntilTheLastLevelHidesTheButton()
    {
        WeaponsMenuController weapons = Weapons();
        GameConstants.setCash(10000);
        weapons.SelectSniperGun(0);
        weapons.UpgradeGun();
        UpgradeMenuController upgrades = Find<UpgradeMenuController>();
        Assert.False(weapons.gameObject.activeSelf);
        // The upgrade menu replaces the weapons menu; sniper 0 at its first level offers Level 2
        // with power 20 for 1150.
        Assert.Equal(new[] { "20", "1150", "Level 2" }, new[] { upgrades.SniperPower.text, upgrades.updateCostText.text, upgrades.LevelNumberText.text });

        for (int i = 0; i < 3; i++)
            upgrades.setUpdateOfSniperPurchased();
        Assert.Equal(3, GameConstants.GetSniperLevelUpdate(0));
        // The three upgrades cost 1150, 1250 and 1450 and leave 6150; at Level 4 the upgrade
        // button hides.
        Assert.Equal(10000 - 1150 - 1250 - 1450, GameConstants.getCash());
        Assert.Equal(new[] { "50", "Level 4" }, new[] { upgrades.SniperPower.text, upgrades.LevelNumberText.text });
        Assert.False(upgrades.UpdateButton.gameObject.activeSelf);

        Find<MainMenu>().Back();
        Find<MainMenu>().WeaponsButton();
        weapons.SelectAssaultGun(0);
        weapons.UpgradeGun();
        for (int i = 0; i < 3; i++)
            upgrades.setUpdateOfAssaultPurchased();
        Assert.Equal(3, GameConstants.GetAssaultLevelUpdate(0));
        // The assault steps of 950, 1150 and 1450 come out of the 6150 left over, leaving 2600.
        Assert.Equal(6150 - 950 - 1150 - 1450, GameConstants.getCash());
        Assert.Equal("Level 4", upgrades.LevelNumberText.text);
        Assert.False(upgrades.UpdateButton.gameObject.activeSelf);
    }

    [Fact]
    public void UpgradeMenu_OnAFullyUpgradedGun_HidesTheUpgradeButton()
    {
        GameConstants.SetSniperLevelUpdate(0, 3);
        GameConstants.SetAssaultLevelUpdate(0, 3);
        MainMenu menu = Menu();

        menu.UpgradesButton();
        Assert.False(Find<UpgradeMenuController>().UpdateButton.gameObject.activeSelf);
        menu.Back();
        // The static GunTypeSelected decides which gun type the upgrade menu shows when it opens;
        // here 1 switches it to the assault gun.
        UpgradeMenuController.GunTypeSelected = 1;
        menu.UpgradesButton();
        Assert.False(Find<UpgradeMenuController>().UpdateButton.gameObject.activeSelf);
    }

    [Fact]
    public void Cash_IsNeverChargedWhenThePriceIsAboveIt()
    {
        WeaponsMenuController weapons = Weapons();
        weapons.SelectAssaultGun(1);
        weapons.BuyGun();
        Assert.Equal(0, GameConstants.getAssaultUnlock(1));

        Find<MainMenu>().UpgradesButton();
        Find<UpgradeMenuController>().setUpdateOfSniperPurchased();
        UpgradeMenuController.GunTypeSelected = 1;
        // setUpdateOfSniperPurchased is called both times, with GunTypeSelected set to 1 in
        // between. At 300 coins, neither upgrade of gun 0 is bought, cash is untouched, and the
        // alert text stays in the static MessageText.
        Find<UpgradeMenuController>().setUpdateOfSniperPurchased();
        Assert.Equal(new[] { 0, 0 }, new[] { GameConstants.GetSniperLevelUpdate(0), GameConstants.GetAssaultLevelUpdate(0) });
        Assert.Equal(300, GameConstants.getCash());
        Assert.Equal("Not Enough Coins! Please watch Reward Video.", AlertDialogController.MessageText);
    }

    [Fact]
    public void ResetProgress_RestoresCashUpgradesAndLocks()
    {
        WeaponsMenuController weapons = Weapons();
        Find<MainMenu>().UnlockAllGuns();
        GameConstants.SetSniperLevelUpdate(4, 2);
        GameConstants.SetAssaultLevelUpdate(1, 3);

        // Reset sets cash to 5000, clears the upgrade levels, locks guns 1 to 4 of both types and
        // keeps sniper gun 0 unlocked.
        weapons.ResetSettings();
        Assert.Equal(5000, GameConstants.getCash());
        Assert.Equal(new[] { 0, 0 }, new[] { GameConstants.GetSniperLevelUpdate(4), GameConstants.GetAssaultLevelUpdate(1) });
        Assert.All(Enumerable.Range(1, 4), i => Assert.Equal(0, GameConstants.getSniperUnlock(i) + GameConstants.getAssaultUnlock(i)));
        Assert.Equal(1, GameConstants.getSniperUnlock(0));
    }
}

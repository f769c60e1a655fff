/*
 * Builds the game's three scenes in code and registers each under its name, in build order, so
 * MainMenu is the index-0 scene that Main loads first. Each builder creates GameObjects through
 * the small helpers, adds components and fills their fields directly. Objects that several scripts
 * use, such as the cash header, loading screen and upgrades panel, are created once and assigned
 * to each script's field. Panels start inactive except the main one. Only the first sniper level
 * and the first assault level get content; the others are empty objects.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The game's scenes in build order, built in code as their scene files would hold them: objects,
/// components and field values, all set before any message.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Register only passes the builders; each builder runs when its scene is loaded by name.
    /// </summary>
    public static void Register()
    {
        Host.AddScene("MainMenu", MainMenuScene);
        // The ads demo scene is one object holding GoogleMobileAdsDemoScript.
        Host.AddScene("AdsDemo", () => Add<GoogleMobileAdsDemoScript>("Main Camera", null));
        Host.AddScene("Gameplay", GameplayScene);
    }

    /// <summary>
    /// The object is parented and set active or inactive before the caller adds any component to
    /// it.
    /// </summary>
    static GameObject Make(string name, Transform parent, bool active = true)
    {
        GameObject go = new GameObject(name);
        go.transform.parent = parent;
        go.SetActive(active);
        return go;
    }

    static T Add<T>(string name, Transform parent, bool active = true) where T : Component, new()
    {
        return Make(name, parent, active).AddComponent<T>();
    }

    /// <summary>
    /// With no text given, the label starts empty.
    /// </summary>
    static Text Label(string name, Transform parent, string text = "")
    {
        Text label = Add<Text>(name, parent);
        label.text = text;
        return label;
    }

    /// <summary>
    /// The position is in world space, whatever the parent.
    /// </summary>
    static Transform Point(string name, Transform parent, float x, float y, float z)
    {
        Transform point = Make(name, parent).transform;
        point.position = new Vector3(x, y, z);
        return point;
    }

    /// <summary>
    /// Names run "name 1" to "name 5", so array index 0 holds item 1. The items are inactive unless
    /// asked otherwise.
    /// </summary>
    static GameObject[] Five(string name, Transform parent, bool active = false)
    {
        return Enumerable.Range(1, 5).Select(i => Make(name + " " + i, parent, active)).ToArray();
    }

    /// <summary>The eight stat texts that the weapons and upgrade menus share by field name.</summary>
    static void StatTexts(MonoBehaviour menu)
    {
        // Each name must be a public field on the menu's class; GetField returns null for any
        // other name, and SetValue then throws. Each label is a child of the menu, named as its
        // field.
        foreach (string field in new[] { "SniperPower", "SniperRecoilTimeText", "SniperStabilityText", "SniperMaxZoomText", "SniperReloadTimeText", "SniperCapacityText", "updateCostText", "LevelNumberText" })
            menu.GetType().GetField(field).SetValue(menu, Label(field, menu.transform));
    }

    static void MainMenuScene()
    {
        // The canvas is a root object that holds MainMenu; every menu panel is its child.
        Transform canvas = Make("Canvas", null).transform;
        MainMenu menu = canvas.gameObject.AddComponent<MainMenu>();
        menu.MainPanel = Make("MainPanel", canvas);
        menu.Store = Make("StoreButton", canvas);
        // Only the main panel and store button start visible; the store, mode, settings, offers,
        // weapons, upgrades and levels panels start inactive.
        menu.StoreMenu = Make("StorePanel", canvas, false);
        menu.ModeMenu = Add<ModeMenu>("ModePanel", canvas, false).gameObject;
        menu.HeaderCash = Label("HeaderCash", canvas);
        menu.HeaderCoin = Label("HeaderCoin", canvas, "Coins");
        menu.LoadingScreen = Make("LoadingScreen", canvas).transform;
        menu.Sounds = new[] { Add<AudioSource>("ClickSound", canvas) };
        menu.Music = new[] { Add<AudioSource>("MenuMusic", canvas) };
        Add<SettingsController>("SettingsPanel", canvas, false);

        InGameAdsScript offers = Add<InGameAdsScript>("InAppOffers", canvas, false);
        offers.ParentOfAds = Make("OfferSlot", offers.transform).transform;
        // Each offer is a label whose text is its own name. All three are then hidden, so none
        // shows until the game activates one.
        offers.Ads = new[] { "10000 coins", "All guns", "No ads" }.Select(o => Label(o + " offer", offers.transform, o).transform).ToArray();
        foreach (Transform offer in offers.Ads)
            offer.gameObject.SetActive(false);
        menu.InAppAds = offers.transform;

        WeaponsMenuController weapons = Add<WeaponsMenuController>("WeaponsPanel", canvas, false);
        // The weapons menu and the main menu share one cash Text, so both write the same label.
        weapons.HeaderCash = menu.HeaderCash;
        weapons.AllWeapons = Make("AllWeapons", weapons.transform);
        weapons.SniperRifles = Five("Sniper", weapons.AllWeapons.transform);
        weapons.AssaultRifles = Five("Assault", weapons.AllWeapons.transform);
        // Prices follow the order of the rifles from Five. For example, SniperPrices[1] = 1000 is
        // the price of "Sniper 2"; the first rifle of each kind costs 0.
        weapons.SniperPrices = new[] { 0, 1000, 2000, 3000, 4000 };
        weapons.AssaultPrices = new[] { 0, 800, 1600, 2400, 3200 };
        weapons.selectBtn = Make("SelectButton", weapons.transform, false);
        weapons.buyBtn = Make("BuyButton", weapons.transform, false);
        weapons.upgradeBtn = Make("UpgradeButton", weapons.transform, false);
        weapons.WeaponPrice = Label("WeaponPrice", weapons.transform);
        // The alert dialog is a child of the weapons panel, so it can only show while that panel
        // is active.
        AlertDialogController alert = Add<AlertDialogController>("AlertDialog", weapons.transform, false);
        alert.Text = Label("AlertText", alert.transform);
        weapons.AlertDialog = alert.gameObject;
        weapons.maxZoom = Make("MaxZoomRow", weapons.transform).transform;
        weapons.InAppAllGuns = Make("AllGunsOffer", weapons.transform, false).transform;
        StatTexts(weapons);
        menu.WeaponsMenu = weapons.gameObject;

        UpgradeMenuController upgrades = Add<UpgradeMenuController>("UpgradesPanel", canvas, false);
        upgrades.Snipers = Make("Snipers", upgrades.transform, false);
        upgrades.AssaultRifles = Make("AssaultRifles", upgrades.transform, false);
        upgrades.SnipersArray = Five("Sniper", upgrades.Snipers.transform);
        upgrades.AssaultRiflesArray = Five("Assault", upgrades.AssaultRifles.transform);
        upgrades.UpdateButton = Make("UpgradeButton", upgrades.transform).transform;
        upgrades.maxZoom = Make("MaxZoomRow", upgrades.transform).transform;
        StatTexts(upgrades);
        // The weapons menu and the main menu point to the same upgrades panel.
        weapons.UpgradeMenu = menu.UpgradesMenu = upgrades.gameObject;

        LevelSelectController levels = Add<LevelSelectController>("LevelsPanel", canvas, false);
        levels.SniperSelect = Make("SniperSelect", levels.transform, false);
        levels.AssaultSelect = Make("AssaultSelect", levels.transform, false);
        // The level objects are active, but their SniperSelect and AssaultSelect parents start
        // inactive, so they stay hidden until a select panel is shown.
        levels.SniperLevels = Five("Sniper Level", levels.SniperSelect.transform, true);
        levels.AssaultLevels = Five("Assault Level", levels.AssaultSelect.transform, true);
        foreach (GameObject level in levels.SniperLevels.Concat(levels.AssaultLevels))
        {
            // Each level starts with its Image, Button and Animator disabled and an active Lock
            // child.
            level.AddComponent<Image>().enabled = false;
            level.AddComponent<Button>().interactable = false;
            level.AddComponent<Animator>().enabled = false;
            Make(level.name + " Lock", level.transform);
        }
        // The levels panel and the main menu share one loading screen.
        levels.LoadingScreen = menu.LoadingScreen;
        menu.LevelsMenu = levels.gameObject;
    }

    static void GameplayScene()
    {
        GameplayManager manager = Add<GameplayManager>("GameplayManager", null);
        manager.LevelText = Label("LevelText", manager.transform);
        // LevelTypes[0] holds the sniper levels and LevelTypes[1] the assault levels, both
        // inactive roots.
        manager.LevelTypes = new[] { Make("SniperMode", null, false), Make("AssaultMode", null, false) };
        manager.SniperLevels = Five("Sniper Level", manager.LevelTypes[0].transform);
        manager.AssaultLevels = Five("Assault Level", manager.LevelTypes[1].transform);
        SniperLevel1(manager.SniperLevels[0].transform);
        AssaultLevel1(manager.AssaultLevels[0].transform);

        // NewCameraEffectScript sits on the camera object and points back at the action camera.
        AS_ActionCamera actionCamera = Add<AS_ActionCamera>("ActionCamera", null);
        actionCamera.transform.position = new Vector3(0f, 2f, -10f);
        actionCamera.gameObject.AddComponent<NewCameraEffectScript>().ActionCam = actionCamera;
        // Windmill, Fan and Sign are names in Program's Moving set, so their rotations are printed
        // after every step.
        Add<roateAlongZScript>("Windmill", null).rotateSpeedz = 90f;
        Add<rotatealongYScript>("Fan", null).rotateSpeedz = 45f;
        Add<rotationScriptHelper>("Sign", null).rotateSpeedy = 30f;
    }

    static void SniperLevel1(Transform level)
    {
        // The level manager sits on the "Sniper Level 1" object, so it shares that object's active
        // state.
        Level1ManagerScript manager = level.gameObject.AddComponent<Level1ManagerScript>();
        manager.ObjectiveTextString = "Find the gorilla and take it down.";
        manager.ObjectiveMenu = Make("ObjectiveMenu", level, false).transform;
        manager.ObjectiveText = Label("ObjectiveText", manager.ObjectiveMenu);
        manager.GameSounds = level.gameObject.AddComponent<AudioSource>();
        manager.clickSound = new AudioClip { name = "click" };
        // The intro camera starts high behind the spawn point, at (0, 20, -40).
        manager.extracamera = Add<WASD>("IntroCamera", level).transform;
        manager.extracamera.position = new Vector3(0f, 20f, -40f);
        manager.playerspawnpoint = Point("PlayerSpawnPoint", level, 0f, 1f, -20f);
        manager.enemyspawnpoints = new[] { Point("EnemySpawnPoint", level, 0f, 0f, 20f) };

        // The gorilla starts on the one enemy spawn point, (0, 0, 20), and has three patrol points
        // beyond it.
        ObjectMoveToScript gorilla = Add<ObjectMoveToScript>("Gorilla", level);
        gorilla.transform.position = manager.enemyspawnpoints[0].position;
        gorilla.MoveToPoints = new[] { Point("PatrolPoint 1", level, 40f, 0f, 80f), Point("PatrolPoint 2", level, -40f, 0f, 80f), Point("PatrolPoint 3", level, 0f, 0f, 50f) };
        manager.Gorilla = gorilla.transform;

        messageRowSetterScript chat = Add<messageRowSetterScript>("ChatRow", level);
        chat.Name = Label("ChatName", chat.transform, "Ranger");
        chat.Message = Label("ChatMessage", chat.transform, "The gorilla was seen by the river.");
        chat.Character = Add<Image>("Portrait", chat.transform);

        // The player is an inactive root object, so it is not hidden with the level and stays off
        // until something activates it.
        GameObject player = Make("Player", null, false);
        player.AddComponent<vp_FPPlayerEventHandler>();
        vp_PlayerInventory inventory = player.AddComponent<vp_PlayerInventory>();
        vp_UnitType bullet = new vp_UnitType { name = "Bullet" };
        // The spare bank and the current weapon share one unit type, so the event handler's
        // CurrentWeaponClipCount finds the bank and reports 3, with 5 rounds loaded.
        inventory.InternalUnitBanks.Add(new vp_UnitBankInstance { UnitType = bullet, Count = 3 });
        inventory.CurrentWeapon = new vp_UnitBankInstance { name = "Sniper", UnitType = bullet, Count = 5 };
        PlayerBulletAddScript hud = player.AddComponent<PlayerBulletAddScript>();
        hud.AmmoAmountText = Label("AmmoText", player.transform);
        // The ad button for ammo starts hidden; its child label holds the button's text.
        hud.AmmoLessAdsButton = Add<Button>("AmmoAdButton", player.transform, false).transform;
        Label("AmmoAdText", hud.AmmoLessAdsButton, "Watch a video for ammo");
        hud.PlayerController = player.transform;
        player.AddComponent<PlayerComponentHandlerScript>().PauseMenu = Make("PauseMenu", player.transform, false).transform;
        manager.player = player.transform;
    }

    static void AssaultLevel1(Transform level)
    {
        level.gameObject.AddComponent<SlowMo>();
        // GameSceneManager lands the drop: it moves AssaultPlayer onto the parachute, then
        // activates the player and hides the parachute.
        GameSceneManager drop = level.gameObject.AddComponent<GameSceneManager>();
        movetoApointScript parachute = Add<movetoApointScript>("Parachute", level);
        // The parachute starts from a point 60 units up and heads for the drop point at the
        // origin. The drop manager is passed in so it can be told when the parachute arrives.
        parachute.ObjectSetter(Point("ParachuteSpawnPoint", level, 0f, 60f, 0f), Point("DropPoint", level, 0f, 0f, 0f), drop);
        drop.parachute = parachute.transform;

        // The assault player is an inactive root object until the drop activates it.
        PlayerGunCheckPlayerScript player = Add<PlayerGunCheckPlayerScript>("AssaultPlayer", null, false);
        // All five assault guns are active children of the player.
        player.GunsUsed = Five("Assault", player.transform, true).Select(g => g.transform).ToArray();
        player.playerGunSpawn = Make("GunSpawn", player.transform).transform;
        drop.player = player.transform;
    }
}

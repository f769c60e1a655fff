/*
 * Drives the Gameplay scene one frame at a time and checks what its scripts do over time: which
 * mode and level objects are active, the typed objective and the player's spawn, the ammo HUD, the
 * action camera's time-scale steps, slow motion, the patrol route, the parachute drop, the
 * free-fly camera, spinning props and a chat row. Gameplay sets GameConstants.modeSelected before
 * the scene loads, so the mode is already in place when the scene's scripts run. Wait turns
 * seconds into a count of 1/30 s frames, so every timing below is a frame count. Hold keeps its
 * keys down only for the frames of its own wait.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GameplayTests : SceneTest
{
    /// <summary>
    /// Mode 1 opens the assault objects (AssaultMode active, SniperMode not), as the first test
    /// checks.
    /// </summary>
    static void Gameplay(int mode)
    {
        GameConstants.modeSelected = mode;
        Open("Gameplay");
    }

    /// <summary>
    /// All keys go down together for the whole wait and are released together afterwards; with no
    /// keys given, this just waits.
    /// </summary>
    static void Hold(float seconds, params KeyCode[] keys)
    {
        foreach (KeyCode key in keys)
            Host.Hold(key, true);
        Wait(seconds);
        foreach (KeyCode key in keys)
            Host.Hold(key, false);
    }

    [Fact]
    public void GameplayOpens_ActivatesTheModeAndTheChosenLevel()
    {
        // The level index counts from 0 while the text counts from 1: selected index 1 reads
        // "Assault Level: 2" and activates the object named Assault Level 2.
        GameConstants.setAssaultLevelSelected(1);
        Gameplay(1);

        Assert.Equal("Assault Level: 2", TextOf("LevelText"));
        Assert.Equal(new[] { true, false, true, false }, new[] { Active("AssaultMode"), Active("SniperMode"), Active("Assault Level 2"), Active("Assault Level 1") });
    }

    [Fact]
    public void LevelIntro_TypesTheObjectiveThenStartsThePlayer()
    {
        Gameplay(0);
        Level1ManagerScript level = Find<Level1ManagerScript>();

        Assert.True(level.ObjectiveMenu.gameObject.activeSelf);
        // Wait(2f) is 60 frames and nothing is typed yet; 3 frames later the first letter shows,
        // and after 105 more (5.6 s in all) the whole objective is written and the player stands
        // at its spawn point.
        Wait(2f);
        Assert.Equal("", level.ObjectiveText.text);
        Wait(0.1f);
        Assert.Equal("F", level.ObjectiveText.text);
        Assert.False(level.player.gameObject.activeSelf);
        Wait(3.5f);
        Assert.Equal("Find the gorilla and take it down.", level.ObjectiveText.text);
        Assert.True(level.player.gameObject.activeSelf);
        Assert.Equal(level.playerspawnpoint.position, level.player.position);
        Assert.False(level.extracamera.gameObject.activeSelf);

        // Reopening the scene restarts the intro; skipping at 2.2 s activates the player at once,
        // while the text keeps growing and reads "Fi" 3 frames later.
        Gameplay(0);
        level = Find<Level1ManagerScript>();
        Wait(2.2f);
        level.SkipEverything();
        Wait(0.1f);
        Assert.Equal("Fi", level.ObjectiveText.text);
        Assert.True(level.player.gameObject.activeSelf);
    }

    [Fact]
    public void AmmoHud_ShowsAmmoOffersTheVideoAndAddsBullets()
    {
        Gameplay(0);
        // StartGame is called directly, so the HUD is checked after 3 frames instead of after the
        // intro.
        Find<Level1ManagerScript>().StartGame();
        Wait(0.1f);

        // The rewarded video raises the second number from 3 to 18, adding 15, and the ad button
        // hides.
        Assert.Equal("5 / 3", TextOf("AmmoText"));
        Assert.True(Active("AmmoAdButton"));
        Find<PlayerBulletAddScript>().getRewardedVideo();
        Wait(0.1f);
        Assert.Equal("5 / 18", TextOf("AmmoText"));
        Assert.False(Active("AmmoAdButton"));
    }

    [Fact]
    public void EquippedGunInHand_KeepsOnlyTheEquippedAssaultGun()
    {
        GameConstants.setGunAssault(2);
        Gameplay(1);
        Wait(3f);

        Transform player = Named("AssaultPlayer").transform;
        Assert.True(player.gameObject.activeSelf);
        // Only direct children of the player whose names start with Assault are listed; equipped
        // index 2 must leave exactly the one named Assault 3.
        Assert.Equal(new[] { "Assault 3" }, Host.Objects.Where(g => g.transform.parent == player && g.name.StartsWith("Assault")).Select(g => g.name));
    }

    [Fact]
    public void ActionCamera_FollowsTheBulletEasesAndCutsToThePoint()
    {
        Gameplay(0);
        NewCameraEffectScript preset = Find<NewCameraEffectScript>();
        AS_ActionCamera camera = preset.ActionCam;
        AS_Bullet bullet = new GameObject("Bullet").AddComponent<AS_Bullet>();
        Vector3 point = new Vector3(0f, 2f, 40f);

        // Shoot drops the time scale to 0.1. After one frame with the bullet at z 20, the camera
        // sits 5 units behind it at z 15. FirstDetected raises the scale to 0.5, TargetDetected
        // lowers it to 0.02 and places the camera 5 short of the point at z 40, and TargetHited
        // sets 0.01 and clears the look-at target.
        preset.Shoot(bullet.gameObject);
        Assert.Equal(0.1f, Time.timeScale);
        bullet.transform.position = new Vector3(0f, 2f, 20f);
        Host.Frame(1f / 30f);
        Near(new Vector3(0f, 2f, 15f), camera.transform.position);
        preset.FirstDetected(bullet, null, point);
        Assert.Equal(0.5f, Time.timeScale);
        preset.TargetDetected(bullet, null, point);
        Assert.Equal(new[] { true, true, false }, new[] { camera.Detected, camera.InAction, camera.Follow });
        Assert.Equal(0.02f, Time.timeScale);
        Near(new Vector3(0f, 2f, 35f), camera.transform.position);
        preset.TargetHited(bullet, null, point);
        Assert.Equal(0.01f, Time.timeScale);
        Assert.Null(camera.ObjectLookAt);
        // 93 frames after the hit, the time scale is back to 1 and the camera is out of action.
        Wait(3.1f);
        Assert.Equal(new[] { 1f, 0f }, new[] { Time.timeScale, camera.InAction ? 1f : 0f });

        preset.Shoot(bullet.gameObject);
        // A hit at x 10 puts the camera at (10, 2, 35), so the cut follows the hit point and not
        // the bullet's last place.
        preset.TargetHited(bullet, null, new Vector3(10f, 2f, 40f));
        Near(new Vector3(10f, 2f, 35f), camera.transform.position);
    }

    [Fact]
    public void SlowMotion_HoldsATenthForFourSeconds()
    {
        Gameplay(1);

        // The scale of 0.1 still holds after the opening frame plus 117 more (3.9 s) and is 1
        // again 6 frames later.
        Assert.Equal(0.1f, Time.timeScale);
        Wait(3.9f);
        Assert.Equal(0.1f, Time.timeScale);
        Wait(0.2f);
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void Patrol_WalksThePointsInALoopTurningTowardTheNext()
    {
        Gameplay(0);
        ObjectMoveToScript gorilla = Find<ObjectMoveToScript>();
        Transform[] points = gorilla.MoveToPoints;

        // The opening frame has already moved the gorilla 1 unit from (0, 0, 20) toward point 0
        // and turned it to a yaw between 33 and 34.5 degrees.
        Near(Vector3.MoveTowards(new Vector3(0f, 0f, 20f), points[0].position, 1f), gorilla.transform.position);
        Assert.InRange(gorilla.transform.rotation.eulerAngles.y, 33f, 34.5f);
        List<int> visits = new List<int>();
        // 300 frames make 10 s. A visit is logged whenever the gorilla is within 10 units of a
        // point, and repeats of the same point in a row are dropped, so the first four entries
        // must run 0, 1, 2 and back to 0.
        for (int f = 0; f < 300; f++)
        {
            Host.Frame(1f / 30f);
            int near = System.Array.FindIndex(points, p => Vector3.Distance(p.position, gorilla.transform.position) <= 10f);
            if (near >= 0 && (visits.Count == 0 || visits[visits.Count - 1] != near))
                visits.Add(near);
        }
        Assert.Equal(new[] { 0, 1, 2, 0 }, visits.Take(4));
    }

    [Fact]
    public void ParachuteDrop_MovesToItsPointAndLandsThePlayer()
    {
        Gameplay(1);
        Transform parachute = Named("Parachute").transform;

        // After the opening frame the parachute is at height 59.5. It is still shown at about 1 s
        // and hidden by 2.5 s at height 30, where the player is placed on its exact position.
        Near(new Vector3(0f, 59.5f, 0f), parachute.position);
        Wait(1f);
        Assert.True(parachute.gameObject.activeSelf);
        Wait(1.5f);
        Assert.False(parachute.gameObject.activeSelf);
        Assert.InRange(parachute.position.y, 29.9f, 30.1f);
        Assert.True(Active("AssaultPlayer"));
        Assert.Equal(parachute.position, Named("AssaultPlayer").transform.position);
    }

    [Fact]
    public void FreeFlyCamera_MovesAlongItsLocalAxes()
    {
        Gameplay(0);
        Transform camera = Named("IntroCamera").transform;
        Vector3 start = camera.position;

        // Each key is held for 30 frames, and D, Q and W together must add (5, 5, 5) to the start;
        // A, E and S held at once must bring the camera back.
        Hold(1f, KeyCode.D);
        Hold(1f, KeyCode.Q);
        Hold(1f, KeyCode.W);
        Near(start + new Vector3(5f, 5f, 5f), camera.position);
        Hold(1f, KeyCode.A, KeyCode.E, KeyCode.S);
        Near(start, camera.position);
    }

    [Fact]
    public void SpinningProps_SpinAboutZAndY()
    {
        Gameplay(0);
        Wait(1f);

        // After 31 frames (the opening one plus 30), the windmill's 93 degrees about z is 3
        // degrees a frame and the fan's 46.5 about y is 1.5 a frame.
        Near(new Vector3(0f, 0f, 93f), Named("Windmill").transform.rotation.eulerAngles);
        Near(new Vector3(0f, 46.5f, 0f), Named("Fan").transform.rotation.eulerAngles);
        Near(new Vector3(0f, 31f, 180f), Named("Sign").transform.rotation.eulerAngles);
    }

    [Fact]
    public void ChatRow_GivesItsTextsAndSetsThePortrait()
    {
        Gameplay(0);
        messageRowSetterScript chat = Find<messageRowSetterScript>();
        Sprite portrait = new Sprite();

        Assert.Equal("Ranger", chat.GetNameText().text);
        Assert.Equal("The gorilla was seen by the river.", chat.GetMessageText().text);
        chat.setImage(portrait);
        // Assert.Same requires the Image to hold the very sprite instance passed in, not a copy.
        Assert.Same(portrait, Named("Portrait").GetComponent<Image>().sprite);
    }
}

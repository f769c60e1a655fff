/*
 * Keeps the weapon stat tables for two gun families and wraps Unity's PlayerPrefs store for saved
 * progress. The tables are 280 private string fields: five snipers and five assault guns, each
 * with four upgrade levels of seven values. getUpdatesSniper and getUpdatesAssault pick one gun
 * and level by switching on both indices, then copy that row plus a level label into the shared
 * perks list. Saved state is a set of integer PlayerPrefs keys, some built by appending a gun
 * index to a fixed name; a key that was never written reads back as 0. A list returned by either
 * getUpdates method must be used or copied before the next call to either method, because both
 * refill the same list.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Derives from MonoBehaviour, but every member is static, so callers reach everything through the
/// class name and none of it needs an instance placed in a scene.
/// </summary>
public class GameConstants : MonoBehaviour
{
    /// <summary>
    /// Held only in memory: nothing in this class writes it to PlayerPrefs, so it starts at 0 each
    /// time the game starts.
    /// </summary>
    public static int levelSelected;
    /// <summary>
    /// Separate from the saved "ModeSelected" key behind getModeSelected and setModeSelected.
    /// Assigning this field does not change the saved value, and saving a mode does not change this
    /// field.
    /// </summary>
    public static int modeSelected;
    /// <summary>
    /// In-memory selection that starts at 0 and is never persisted by this class.
    /// </summary>
    public static int weaponTypeSelected;
    /// <summary>
    /// A string field, so it is null until some caller assigns it.
    /// </summary>
    public static string menuSelected;
    /// <summary>
    /// Shared output buffer for getUpdatesSniper and getUpdatesAssault. Both clear it and refill
    /// it, then return this same instance. A caller that keeps the returned reference will see its
    /// contents replaced by the next call to either method.
    /// </summary>
    public static List<string> perks = new List<string>();

    #region SniperLevel1
    /// <summary>
    /// Rows read by getUpdatesSniper when level is 0. Each gun has seven values, and they are
    /// always copied in this field order: Power, recoil, stability, MaxZoom, ReloadTime, Capacity,
    /// Cost. The values are kept as text, so the exact written form is what callers receive; "4.20"
    /// keeps its trailing zero.
    /// </summary>
    static string sniper1Level1Power = "20";
    static string sniper1Level1recoil = "5";
    static string sniper1Level1stability = "50";
    static string sniper1Level1MaxZoom = "45";
    static string sniper1Level1ReloadTime = "3";
    static string sniper1Level1Capacity = "1";
    static string sniper1Level1Cost = "1150";

    /// <summary>
    /// In this region each gun's Power is 10 above the previous gun's (20, 30, 40, 50, 60), and
    /// Cost is 100 above it (1150 up to 1550).
    /// </summary>
    static string sniper2Level1Power = "30";
    static string sniper2Level1recoil = "4.75";
    static string sniper2Level1stability = "45";
    static string sniper2Level1MaxZoom = "40";
    static string sniper2Level1ReloadTime = "2.9";
    static string sniper2Level1Capacity = "2";
    static string sniper2Level1Cost = "1250";

    static string sniper3Level1Power = "40";
    static string sniper3Level1recoil = "4.55";
    static string sniper3Level1stability = "42";
    static string sniper3Level1MaxZoom = "40";
    static string sniper3Level1ReloadTime = "2.8";
    static string sniper3Level1Capacity = "2";
    static string sniper3Level1Cost = "1350";

    static string sniper4Level1Power = "50";
    static string sniper4Level1recoil = "4.30";
    static string sniper4Level1stability = "40";
    static string sniper4Level1MaxZoom = "38";
    static string sniper4Level1ReloadTime = "2.7";
    static string sniper4Level1Capacity = "2";
    static string sniper4Level1Cost = "1450";

    /// <summary>
    /// Gun index 4 in getUpdatesSniper maps to these sniper5 fields. Field numbers are always the
    /// gun index plus one.
    /// </summary>
    static string sniper5Level1Power = "60";
    static string sniper5Level1recoil = "4.20";
    static string sniper5Level1stability = "38";
    static string sniper5Level1MaxZoom = "35";
    static string sniper5Level1ReloadTime = "2.5";
    static string sniper5Level1Capacity = "3";
    static string sniper5Level1Cost = "1550";
    #endregion

    #region SniperLevel2
    /// <summary>
    /// Rows used when level is 1. Each gun's Power here is 10 above its own level 1 row; for
    /// example, sniper1 goes from 20 to 30. Each gun's Cost equals its level 1 Cost.
    /// </summary>
    static string sniper1Level2Power = "30";
    static string sniper1Level2recoil = "4.5";
    static string sniper1Level2stability = "45";
    static string sniper1Level2MaxZoom = "40";
    static string sniper1Level2ReloadTime = "2.7";
    static string sniper1Level2Capacity = "2";
    static string sniper1Level2Cost = "1150";

    static string sniper2Level2Power = "40";
    static string sniper2Level2recoil = "4.30";
    static string sniper2Level2stability = "42";
    static string sniper2Level2MaxZoom = "35";
    static string sniper2Level2ReloadTime = "2.5";
    static string sniper2Level2Capacity = "3";
    static string sniper2Level2Cost = "1250";

    static string sniper3Level2Power = "50";
    static string sniper3Level2recoil = "4.20";
    static string sniper3Level2stability = "40";
    static string sniper3Level2MaxZoom = "32";
    static string sniper3Level2ReloadTime = "2.3";
    static string sniper3Level2Capacity = "3";
    static string sniper3Level2Cost = "1350";

    static string sniper4Level2Power = "60";
    static string sniper4Level2recoil = "4";
    static string sniper4Level2stability = "38";
    static string sniper4Level2MaxZoom = "30";
    static string sniper4Level2ReloadTime = "2.2";
    static string sniper4Level2Capacity = "3";
    static string sniper4Level2Cost = "1450";

    /// <summary>
    /// For sniper5 this row has capacity 4 and reload time "2.0". The text "2.0" is passed through
    /// as written and is not normalised to "2".
    /// </summary>
    static string sniper5Level2Power = "70";
    static string sniper5Level2recoil = "3.9";
    static string sniper5Level2stability = "35";
    static string sniper5Level2MaxZoom = "28";
    static string sniper5Level2ReloadTime = "2.0";
    static string sniper5Level2Capacity = "4";
    static string sniper5Level2Cost = "1550";
    #endregion

    #region SniperLevel3
    /// <summary>
    /// Rows used when level is 2. Power again rises by 10 per gun (40 up to 80), and Cost runs from
    /// 1250 to 1650 in steps of 100.
    /// </summary>
    static string sniper1Level3Power = "40";
    static string sniper1Level3recoil = "4";
    static string sniper1Level3stability = "40";
    static string sniper1Level3MaxZoom = "30";
    static string sniper1Level3ReloadTime = "2.5";
    static string sniper1Level3Capacity = "3";
    static string sniper1Level3Cost = "1250";

    static string sniper2Level3Power = "50";
    static string sniper2Level3recoil = "3.9";
    static string sniper2Level3stability = "38";
    static string sniper2Level3MaxZoom = "27";
    static string sniper2Level3ReloadTime = "2.2";
    static string sniper2Level3Capacity = "4";
    static string sniper2Level3Cost = "1350";

    /// <summary>
    /// Stability for this gun is "35.5", one of the few fractional stability values. Any caller
    /// that converts these strings must accept a decimal point in this column as well.
    /// </summary>
    static string sniper3Level3Power = "60";
    static string sniper3Level3recoil = "3.75";
    static string sniper3Level3stability = "35.5";
    static string sniper3Level3MaxZoom = "25";
    static string sniper3Level3ReloadTime = "2";
    static string sniper3Level3Capacity = "4";
    static string sniper3Level3Cost = "1450";

    static string sniper4Level3Power = "70";
    static string sniper4Level3recoil = "3.7";
    static string sniper4Level3stability = "33";
    static string sniper4Level3MaxZoom = "20";
    static string sniper4Level3ReloadTime = "1.9";
    static string sniper4Level3Capacity = "5";
    static string sniper4Level3Cost = "1550";
    
    static string sniper5Level3Power = "80";
    static string sniper5Level3recoil = "3.65";
    static string sniper5Level3stability = "32";
    static string sniper5Level3MaxZoom = "17";
    static string sniper5Level3ReloadTime = "1.8";
    static string sniper5Level3Capacity = "5";
    static string sniper5Level3Cost = "1650";
    #endregion

    #region SniperLevel4
    /// <summary>
    /// Rows used when level is 3, the highest level either getUpdates method recognises. Power runs
    /// from 50 to 90, and Cost from 1450 to 1850 in steps of 100.
    /// </summary>
    static string sniper1Level4Power = "50";
    static string sniper1Level4recoil = "3.5";
    static string sniper1Level4stability = "35";
    static string sniper1Level4MaxZoom = "30";
    static string sniper1Level4ReloadTime = "2";
    static string sniper1Level4Capacity = "4";
    static string sniper1Level4Cost = "1450";

    static string sniper2Level4Power = "60";
    static string sniper2Level4recoil = "3.2";
    static string sniper2Level4stability = "33";
    static string sniper2Level4MaxZoom = "20";
    static string sniper2Level4ReloadTime = "1.7";
    static string sniper2Level4Capacity = "5";
    static string sniper2Level4Cost = "1550";

    static string sniper3Level4Power = "70";
    static string sniper3Level4recoil = "3.0";
    static string sniper3Level4stability = "32";
    static string sniper3Level4MaxZoom = "15";
    static string sniper3Level4ReloadTime = "1.5";
    static string sniper3Level4Capacity = "5";
    static string sniper3Level4Cost = "1650";

    /// <summary>
    /// MaxZoom here is 17, while sniper3 at the same level has 15. A higher gun number does not
    /// always mean a smaller zoom value in every column.
    /// </summary>
    static string sniper4Level4Power = "80";
    static string sniper4Level4recoil = "2.9";
    static string sniper4Level4stability = "30";
    static string sniper4Level4MaxZoom = "17";
    static string sniper4Level4ReloadTime = "1.4";
    static string sniper4Level4Capacity = "5";
    static string sniper4Level4Cost = "1750";

    static string sniper5Level4Power = "90";
    static string sniper5Level4recoil = "2.75";
    static string sniper5Level4stability = "25";
    static string sniper5Level4MaxZoom = "12";
    static string sniper5Level4ReloadTime = "1";
    static string sniper5Level4Capacity = "6";
    static string sniper5Level4Cost = "1850";
    #endregion

    #region AssaultLevel1
    /// <summary>
    /// Assault rows for level index 0, read by getUpdatesAssault in the same seven-field order as
    /// the sniper rows. The first three guns share a Cost of 750, then Cost rises to 850 and 950.
    /// </summary>
    static string assault1Level1Power = "10";
    static string assault1Level1recoil = "3";
    static string assault1Level1stability = "100";
    static string assault1Level1MaxZoom = "";
    static string assault1Level1ReloadTime = "1.5";
    static string assault1Level1Capacity = "15";
    static string assault1Level1Cost = "750";

    static string assault2Level1Power = "20";
    static string assault2Level1recoil = "2.9";
    static string assault2Level1stability = "90";
    static string assault2Level1MaxZoom = "";
    static string assault2Level1ReloadTime = "1.4";
    static string assault2Level1Capacity = "17";
    static string assault2Level1Cost = "750";

    static string assault3Level1Power = "25";
    static string assault3Level1recoil = "2.8";
    static string assault3Level1stability = "90";
    static string assault3Level1MaxZoom = "";
    static string assault3Level1ReloadTime = "1.2";
    static string assault3Level1Capacity = "20";
    static string assault3Level1Cost = "750";

    static string assault4Level1Power = "27";
    static string assault4Level1recoil = "2.7";
    static string assault4Level1stability = "87";
    static string assault4Level1MaxZoom = "";
    static string assault4Level1ReloadTime = "1.1";
    static string assault4Level1Capacity = "22";
    static string assault4Level1Cost = "850";

    static string assault5Level1Power = "30";
    static string assault5Level1recoil = "2.5";
    static string assault5Level1stability = "86";
    static string assault5Level1MaxZoom = "";
    static string assault5Level1ReloadTime = "1";
    static string assault5Level1Capacity = "23";
    static string assault5Level1Cost = "950";
    #endregion

    #region AssaultLevel2
    /// <summary>
    /// Rows used for level index 1. Cost does not rise with the gun number here: assault5 costs
    /// 1350, below assault4's 1450.
    /// </summary>
    static string assault1Level2Power = "20";
    static string assault1Level2recoil = "2.5";
    static string assault1Level2stability = "89";
    static string assault1Level2MaxZoom = "";
    static string assault1Level2ReloadTime = "1.3";
    static string assault1Level2Capacity = "20";
    static string assault1Level2Cost = "950";

    static string assault2Level2Power = "25";
    static string assault2Level2recoil = "2.6";
    static string assault2Level2stability = "85";
    static string assault2Level2MaxZoom = "";
    static string assault2Level2ReloadTime = "1";
    static string assault2Level2Capacity = "22";
    static string assault2Level2Cost = "1250";

    static string assault3Level2Power = "27";
    static string assault3Level2recoil = "2.5";
    static string assault3Level2stability = "83";
    static string assault3Level2MaxZoom = "";
    static string assault3Level2ReloadTime = "1";
    static string assault3Level2Capacity = "26";
    static string assault3Level2Cost = "1350";

    static string assault4Level2Power = "30";
    static string assault4Level2recoil = "2.4";
    static string assault4Level2stability = "82";
    static string assault4Level2MaxZoom = "";
    static string assault4Level2ReloadTime = "0.9";
    static string assault4Level2Capacity = "27";
    static string assault4Level2Cost = "1450";

    /// <summary>
    /// assault5 at this level has the same capacity, 27, as assault4. Its recoil drops to "2".
    /// </summary>
    static string assault5Level2Power = "37";
    static string assault5Level2recoil = "2";
    static string assault5Level2stability = "81";
    static string assault5Level2MaxZoom = "";
    static string assault5Level2ReloadTime = "0.8";
    static string assault5Level2Capacity = "27";
    static string assault5Level2Cost = "1350";
    #endregion

    #region AssaultLevel3
    /// <summary>
    /// Rows used for level index 2. Cost runs from 1150 to 1550 in steps of 100, and capacity from
    /// 27 to 36.
    /// </summary>
    static string assault1Level3Power = "35";
    static string assault1Level3recoil = "2.3";
    static string assault1Level3stability = "81";
    static string assault1Level3MaxZoom = "";
    static string assault1Level3ReloadTime = "0.9";
    static string assault1Level3Capacity = "27";
    static string assault1Level3Cost = "1150";

    static string assault2Level3Power = "38";
    static string assault2Level3recoil = "2.2";
    static string assault2Level3stability = "76";
    static string assault2Level3MaxZoom = "";
    static string assault2Level3ReloadTime = "0.8";
    static string assault2Level3Capacity = "30";
    static string assault2Level3Cost = "1250";

    static string assault3Level3Power = "39";
    static string assault3Level3recoil = "2";
    static string assault3Level3stability = "75";
    static string assault3Level3MaxZoom = "";
    static string assault3Level3ReloadTime = "0.8";
    static string assault3Level3Capacity = "31";
    static string assault3Level3Cost = "1350";

    static string assault4Level3Power = "40";
    static string assault4Level3recoil = "1.8";
    static string assault4Level3stability = "72";
    static string assault4Level3MaxZoom = "";
    static string assault4Level3ReloadTime = "0.8";
    static string assault4Level3Capacity = "32";
    static string assault4Level3Cost = "1450";

    /// <summary>
    /// Recoil here is "1.9", above assault4's "1.8" at the same level. Recoil is not ordered by gun
    /// number in every row.
    /// </summary>
    static string assault5Level3Power = "45";
    static string assault5Level3recoil = "1.9";
    static string assault5Level3stability = "70";
    static string assault5Level3MaxZoom = "";
    static string assault5Level3ReloadTime = "0.7";
    static string assault5Level3Capacity = "36";
    static string assault5Level3Cost = "1550";
    #endregion

    #region AssaultLevel4
    /// <summary>
    /// Rows used for level index 3, the last one getUpdatesAssault recognises. Reload times carry
    /// two decimals in this region, for example "0.59", and capacity runs from 30 to 40.
    /// </summary>
    static string assault1Level4Power = "40";
    static string assault1Level4recoil = "2";
    static string assault1Level4stability = "71";
    static string assault1Level4MaxZoom = "";
    static string assault1Level4ReloadTime = "0.6";
    static string assault1Level4Capacity = "30";
    static string assault1Level4Cost = "1450";

    static string assault2Level4Power = "45";
    static string assault2Level4recoil = "1.8";
    static string assault2Level4stability = "68";
    static string assault2Level4MaxZoom = "";
    static string assault2Level4ReloadTime = "0.59";
    static string assault2Level4Capacity = "33";
    static string assault2Level4Cost = "1550";

    static string assault3Level4Power = "47";
    static string assault3Level4recoil = "1.7";
    static string assault3Level4stability = "66";
    static string assault3Level4MaxZoom = "";
    static string assault3Level4ReloadTime = "0.58";
    static string assault3Level4Capacity = "34";
    static string assault3Level4Cost = "1650";

    static string assault4Level4Power = "50";
    static string assault4Level4recoil = "1.6";
    static string assault4Level4stability = "65";
    static string assault4Level4MaxZoom = "";
    static string assault4Level4ReloadTime = "0.57";
    static string assault4Level4Capacity = "36";
    static string assault4Level4Cost = "1750";

    static string assault5Level4Power = "55";
    static string assault5Level4recoil = "1.5";
    static string assault5Level4stability = "63";
    static string assault5Level4MaxZoom = "";
    static string assault5Level4ReloadTime = "0.5";
    static string assault5Level4Capacity = "40";
    static string assault5Level4Cost = "1850";
    #endregion

    /// <summary>
    /// PlayerPrefs.GetInt without a default returns 0 for a missing key. A fresh install therefore
    /// reads 0 cash until setCash or resetPlayerPreff stores a value.
    /// </summary>
    public static int getCash()
    {
        return PlayerPrefs.GetInt("Cash");

    }
    /// <summary>
    /// Stores the value exactly as given, with no bounds check. Unity keeps it in its preference
    /// store and writes it to disk on a normal quit or a PlayerPrefs.Save call; this class never
    /// calls Save.
    /// </summary>
    public static void setCash(int cash)
    {

        PlayerPrefs.SetInt("Cash", cash);
    }

    /// <summary>
    /// A read-modify-write through getCash and setCash. For example, 5000 plus 250 stores 5250. In
    /// C#'s default unchecked context, a sum beyond int.MaxValue wraps around to a negative number.
    /// </summary>
    public static void incrementCash(int cash)
    {
        setCash(getCash() + cash);
    }

    /// <summary>
    /// Nothing stops the total going below zero: with 300 stored, DecrementCash(500) stores -200. A
    /// negative argument adds to the total.
    /// </summary>
    public static void DecrementCash(int cash)
    {
        setCash(getCash() - cash);
    }

    /// <summary>
    /// Stores any integer under "Sound". The meaning of each value is left to the callers.
    /// </summary>
    public static void setSound(int i)
    {
        PlayerPrefs.SetInt("Sound", i);
    }

    /// <summary>
    /// Returns 0 if setSound has never run.
    /// </summary>
    public static int getSound()
    {
        return PlayerPrefs.GetInt("Sound");
    }

    /// <summary>
    /// Works like setSound, under the separate "Music" key. getMusic likewise returns 0 until a
    /// value is set.
    /// </summary>
    public static void setMusic(int i)
    {
        PlayerPrefs.SetInt("Music", i);
    }

    public static int getMusic()
    {
        return PlayerPrefs.GetInt("Music");
    }

    /// <summary>
    /// Reads the single "SniperLevel" key. This is a different key from GetSniperLevel(int), which
    /// reads "SniperLevelUpdate" plus a gun index; the two names differ only by the case of the
    /// first letter and the parameter.
    /// </summary>
    public static int getSniperLevel()
    {

        return PlayerPrefs.GetInt("SniperLevel");

    }
    public static void setSniperLevel(int i)
    {
        PlayerPrefs.SetInt("SniperLevel", i);
    }
    /// <summary>
    /// Read-modify-write with no upper limit. On a fresh save the first call stores 1, because the
    /// unset key reads as 0.
    /// </summary>
    public static void incrementSniperLevel()
    {
        setSniperLevel(getSniperLevel() + 1);
    }

    /// <summary>
    /// Reads the single "AssaultLevel" key, which is separate from the per-gun keys behind
    /// GetAssaultLevel(int).
    /// </summary>
    public static int getAssaultLevel()
    {

        return PlayerPrefs.GetInt("AssaultLevel");
    }
    public static void setAssaultLevel(int i)
    {
        PlayerPrefs.SetInt("AssaultLevel", i);
    }
    /// <summary>
    /// Adds 1 to the stored assault level, with no cap. An unset key becomes 1.
    /// </summary>
    public static void incrementAssaultLevel()
    {
        setAssaultLevel(getAssaultLevel() + 1);
    }

    /// <summary>
    /// Persisted counterpart of the in-memory modeSelected field; neither updates the other.
    /// </summary>
    public static int getModeSelected()
    {
        return PlayerPrefs.GetInt("ModeSelected");
    }
    public static void setModeSelected(int i)
    {
        PlayerPrefs.SetInt("ModeSelected", i);
    }
    /// <summary>
    /// Uses its own key, "SniperLevelSelected", so writing it leaves "SniperLevel" unchanged.
    /// </summary>
    public static int getSniperLevelSelected()
    {

        return PlayerPrefs.GetInt("SniperLevelSelected");

    }
    public static void setSniperLevelSelected(int i)
    {
        PlayerPrefs.SetInt("SniperLevelSelected", i);
    }

    /// <summary>
    /// Reads "AssaultLevelSelected", which is independent of "AssaultLevel" and of the per-gun
    /// upgrade keys.
    /// </summary>
    public static int getAssaultLevelSelected()
    {

        return PlayerPrefs.GetInt("AssaultLevelSelected");
    }
    public static void setAssaultLevelSelected(int i)
    {
        PlayerPrefs.SetInt("AssaultLevelSelected", i);
    }

    #region GunSelectedUI

    /// <summary>
    /// Returns 0 when "SniperGun" has never been set. Index 0 is the first gun in getUpdatesSniper.
    /// </summary>
    public static int getGunSniper()
    {

        return PlayerPrefs.GetInt("SniperGun");
    }
    public static void setGunSniper(int i)
    {
        PlayerPrefs.SetInt("SniperGun", i);
    }

    /// <summary>
    /// Same as getGunSniper, for the "AssaultGun" key. The result is 0 on a fresh save.
    /// </summary>
    public static int getGunAssault()
    {

        return PlayerPrefs.GetInt("AssaultGun");
    }
    public static void setGunAssault(int i)
    {
        PlayerPrefs.SetInt("AssaultGun", i);
    }
    #endregion

    #region UnlockGun

    /// <summary>
    /// Builds the key by appending i to "Sniper", so setSniperUnlock(3, 1) writes 1 under
    /// "Sniper3". The key ends in i's digits, so it is a different key from "SniperGun" and
    /// "SniperLevel".
    /// </summary>
    public static void setSniperUnlock(int i, int j)
    {

        PlayerPrefs.SetInt("Sniper" + i, j);
    }

    /// <summary>
    /// Same pattern with the "Assault" prefix. For example, setAssaultUnlock(2, 1) writes
    /// "Assault2".
    /// </summary>
    public static void setAssaultUnlock(int i, int j)
    {
        PlayerPrefs.SetInt("Assault" + i, j);
    }

    /// <summary>
    /// Returns 0 for any gun index whose key was never written.
    /// </summary>
    public static int getSniperUnlock(int i)
    {
        return PlayerPrefs.GetInt("Sniper" + i);
    }

    public static int getAssaultUnlock(int i)
    {
        return PlayerPrefs.GetInt("Assault" + i);
    }

    #endregion

    #region Upgrade

    /// <summary>
    /// Writes "SniperLevelUpdate" plus i, the same key SetSniperLevelUpdate writes.
    /// SetSniperLevel(2, 3) followed by GetSniperLevelUpdate(2) returns 3.
    /// </summary>
    public static void SetSniperLevel(int i, int j)
    {
        PlayerPrefs.SetInt("SniperLevelUpdate" + i, j);
    }

    /// <summary>
    /// Shares the "AssaultLevelUpdate" plus i key with SetAssaultLevelUpdate, so either method
    /// changes the one stored value.
    /// </summary>
    public static void SetAssaultLevel(int i, int j)
    {
        PlayerPrefs.SetInt("AssaultLevelUpdate" + i, j);
    }

    /// <summary>
    /// Reads the same key as GetSniperLevelUpdate. It returns 0 for a gun whose upgrade level was
    /// never stored.
    /// </summary>
    public static int GetSniperLevel(int i)
    {
        return PlayerPrefs.GetInt("SniperLevelUpdate" + i);
    }

    /// <summary>
    /// Reads the same key as GetAssaultLevelUpdate.
    /// </summary>
    public static int GetAssaultLevel(int i)
    {
        return PlayerPrefs.GetInt("AssaultLevelUpdate" + i);
    }

    #endregion

    /// <summary>
    /// This is the form resetPlayerPreff calls to zero the five sniper upgrade levels. Any int is
    /// accepted for both the index and the value.
    /// </summary>
    public static void SetSniperLevelUpdate(int i, int j)
    {
        PlayerPrefs.SetInt("SniperLevelUpdate" + i, j);
    }

    /// <summary>
    /// resetPlayerPreff uses this form for the assault guns, with indices 0 to 4.
    /// </summary>
    public static void SetAssaultLevelUpdate(int i, int j)
    {
        PlayerPrefs.SetInt("AssaultLevelUpdate" + i, j);
    }

    /// <summary>
    /// Returns 0 for an index never written. This includes any index outside the 0 to 4 range that
    /// resetPlayerPreff covers.
    /// </summary>
    public static int GetSniperLevelUpdate(int i)
    {
        return PlayerPrefs.GetInt("SniperLevelUpdate" + i);
    }
    
     /// <summary>
     /// Assault counterpart of GetSniperLevelUpdate; it also returns 0 when unset.
     /// </summary>
     public static int GetAssaultLevelUpdate(int i)
    {
        return PlayerPrefs.GetInt("AssaultLevelUpdate" + i);
    }

    /// <summary>
    /// gun is the 0-based sniper (0 to 4) and level the 0-based upgrade level (0 to 3). A valid
    /// pair returns eight strings: the seven table values in field order, then a level label. For
    /// example, getUpdatesSniper(2, 1) returns "50", "4.20", "40", "32", "2.3", "3", "1350", "Level
    /// 2". If either index is out of range, no case matches and the shared list comes back empty.
    /// </summary>
    public static List<string> getUpdatesSniper(int gun, int level)
    {
        // Clearing first keeps results from piling up across calls. It also empties any list an
        // earlier caller of either getUpdates method still holds, because that list is this same
        // instance.
        perks.Clear();

        // The outer switch picks the gun: case 0 reads the sniper1 fields and case 4 the sniper5
        // fields. A gun outside 0 to 4 matches no case, so only the cleared list is returned.
        switch (gun)
        {
            case 0:
                // The inner switch picks the upgrade level. Its four cases read the Level1 to
                // Level4 fields in turn.
                switch (level)
                {
                    case 0:
                        perks.Add(sniper1Level1Power);
                        perks.Add(sniper1Level1recoil);
                        perks.Add(sniper1Level1stability);
                        perks.Add(sniper1Level1MaxZoom);
                        perks.Add(sniper1Level1ReloadTime);
                        perks.Add(sniper1Level1Capacity);
                        perks.Add(sniper1Level1Cost);
                        // The label is always level + 1, because the level fields are numbered
                        // from 1 and level from 0.
                        perks.Add("Level 1");
                        break;
                    case 1:
                        perks.Add(sniper1Level2Power);
                        perks.Add(sniper1Level2recoil);
                        perks.Add(sniper1Level2stability);
                        perks.Add(sniper1Level2MaxZoom);
                        perks.Add(sniper1Level2ReloadTime);
                        perks.Add(sniper1Level2Capacity);
                        perks.Add(sniper1Level2Cost);
                        perks.Add("Level 2");
                        break;
                    case 2:
                        perks.Add(sniper1Level3Power);
                        perks.Add(sniper1Level3recoil);
                        perks.Add(sniper1Level3stability);
                        perks.Add(sniper1Level3MaxZoom);
                        perks.Add(sniper1Level3ReloadTime);
                        perks.Add(sniper1Level3Capacity);
                        perks.Add(sniper1Level3Cost);
                        perks.Add("Level 3");
                        break;
                    case 3:
                        perks.Add(sniper1Level4Power);
                        perks.Add(sniper1Level4recoil);
                        perks.Add(sniper1Level4stability);
                        perks.Add(sniper1Level4MaxZoom);
                        perks.Add(sniper1Level4ReloadTime);
                        perks.Add(sniper1Level4Capacity);
                        perks.Add(sniper1Level4Cost);
                        perks.Add("Level 4");
                        break;
                }
                // Only gun is checked here. A valid gun with level outside 0 to 3 adds nothing.
                break;

            case 1:
                switch (level)
                {
                    case 0:
                        perks.Add(sniper2Level1Power);
                        perks.Add(sniper2Level1recoil);
                        perks.Add(sniper2Level1stability);
                        perks.Add(sniper2Level1MaxZoom);
                        perks.Add(sniper2Level1ReloadTime);
                        perks.Add(sniper2Level1Capacity);
                        perks.Add(sniper2Level1Cost);
                        perks.Add("Level 1");
                        break;
                    case 1:
                        perks.Add(sniper2Level2Power);
                        perks.Add(sniper2Level2recoil);
                        perks.Add(sniper2Level2stability);
                        perks.Add(sniper2Level2MaxZoom);
                        perks.Add(sniper2Level2ReloadTime);
                        perks.Add(sniper2Level2Capacity);
                        perks.Add(sniper2Level2Cost);
                        perks.Add("Level 2");
                        break;
                    case 2:
                        perks.Add(sniper2Level3Power);
                        perks.Add(sniper2Level3recoil);
                        perks.Add(sniper2Level3stability);
                        perks.Add(sniper2Level3MaxZoom);
                        perks.Add(sniper2Level3ReloadTime);
                        perks.Add(sniper2Level3Capacity);
                        perks.Add(sniper2Level3Cost);
                        perks.Add("Level 3");
                        break;
                    case 3:
                        perks.Add(sniper2Level4Power);
                        perks.Add(sniper2Level4recoil);
                        perks.Add(sniper2Level4stability);
                        perks.Add(sniper2Level4MaxZoom);
                        perks.Add(sniper2Level4ReloadTime);
                        perks.Add(sniper2Level4Capacity);
                        perks.Add(sniper2Level4Cost);
                        perks.Add("Level 4");
                        break;
                }
                break;

            case 2:
                switch (level)
                {
                    case 0:
                        perks.Add(sniper3Level1Power);
                        perks.Add(sniper3Level1recoil);
                        perks.Add(sniper3Level1stability);
                        perks.Add(sniper3Level1MaxZoom);
                        perks.Add(sniper3Level1ReloadTime);
                        perks.Add(sniper3Level1Capacity);
                        perks.Add(sniper3Level1Cost);
                        perks.Add("Level 1");
                        break;
                    case 1:
                        perks.Add(sniper3Level2Power);
                        perks.Add(sniper3Level2recoil);
                        perks.Add(sniper3Level2stability);
                        perks.Add(sniper3Level2MaxZoom);
                        perks.Add(sniper3Level2ReloadTime);
                        perks.Add(sniper3Level2Capacity);
                        perks.Add(sniper3Level2Cost);
                        perks.Add("Level 2");
                        break;
                    case 2:
                        perks.Add(sniper3Level3Power);
                        perks.Add(sniper3Level3recoil);
                        perks.Add(sniper3Level3stability);
                        perks.Add(sniper3Level3MaxZoom);
                        perks.Add(sniper3Level3ReloadTime);
                        perks.Add(sniper3Level3Capacity);
                        perks.Add(sniper3Level3Cost);
                        perks.Add("Level 3");
                        break;
                    case 3:
                        perks.Add(sniper3Level4Power);
                        perks.Add(sniper3Level4recoil);
                        perks.Add(sniper3Level4stability);
                        perks.Add(sniper3Level4MaxZoom);
                        perks.Add(sniper3Level4ReloadTime);
                        perks.Add(sniper3Level4Capacity);
                        perks.Add(sniper3Level4Cost);
                        perks.Add("Level 4");
                        break;
                }
                break;

            case 3:
                switch (level)
                {
                    case 0:
                        perks.Add(sniper4Level1Power);
                        perks.Add(sniper4Level1recoil);
                        perks.Add(sniper4Level1stability);
                        perks.Add(sniper4Level1MaxZoom);
                        perks.Add(sniper4Level1ReloadTime);
                        perks.Add(sniper4Level1Capacity);
                        perks.Add(sniper4Level1Cost);
                        perks.Add("Level 1");
                        break;
                    case 1:
                        perks.Add(sniper4Level2Power);
                        perks.Add(sniper4Level2recoil);
                        perks.Add(sniper4Level2stability);
                        perks.Add(sniper4Level2MaxZoom);
                        perks.Add(sniper4Level2ReloadTime);
                        perks.Add(sniper4Level2Capacity);
                        perks.Add(sniper4Level2Cost);
                        perks.Add("Level 2");
                        break;
                    case 2:
                        perks.Add(sniper4Level3Power);
                        perks.Add(sniper4Level3recoil);
                        perks.Add(sniper4Level3stability);
                        perks.Add(sniper4Level3MaxZoom);
                        perks.Add(sniper4Level3ReloadTime);
                        perks.Add(sniper4Level3Capacity);
                        perks.Add(sniper4Level3Cost);
                        perks.Add("Level 3");
                        break;
                    case 3:
                        perks.Add(sniper4Level4Power);
                        perks.Add(sniper4Level4recoil);
                        perks.Add(sniper4Level4stability);
                        perks.Add(sniper4Level4MaxZoom);
                        perks.Add(sniper4Level4ReloadTime);
                        perks.Add(sniper4Level4Capacity);
                        perks.Add(sniper4Level4Cost);
                        perks.Add("Level 4");
                        break;
                }
                break;

            case 4:
                switch (level)
                {
                    case 0:
                        perks.Add(sniper5Level1Power);
                        perks.Add(sniper5Level1recoil);
                        perks.Add(sniper5Level1stability);
                        perks.Add(sniper5Level1MaxZoom);
                        perks.Add(sniper5Level1ReloadTime);
                        perks.Add(sniper5Level1Capacity);
                        perks.Add(sniper5Level1Cost);
                        perks.Add("Level 1");
                        break;
                    case 1:
                        perks.Add(sniper5Level2Power);
                        perks.Add(sniper5Level2recoil);
                        perks.Add(sniper5Level2stability);
                        perks.Add(sniper5Level2MaxZoom);
                        perks.Add(sniper5Level2ReloadTime);
                        perks.Add(sniper5Level2Capacity);
                        perks.Add(sniper5Level2Cost);
                        perks.Add("Level 2");
                        break;
                    case 2:
                        perks.Add(sniper5Level3Power);
                        perks.Add(sniper5Level3recoil);
                        perks.Add(sniper5Level3stability);
                        perks.Add(sniper5Level3MaxZoom);
                        perks.Add(sniper5Level3ReloadTime);
                        perks.Add(sniper5Level3Capacity);
                        perks.Add(sniper5Level3Cost);
                        perks.Add("Level 3");
                        break;
                    case 3:
                        perks.Add(sniper5Level4Power);
                        perks.Add(sniper5Level4recoil);
                        perks.Add(sniper5Level4stability);
                        perks.Add(sniper5Level4MaxZoom);
                        perks.Add(sniper5Level4ReloadTime);
                        perks.Add(sniper5Level4Capacity);
                        perks.Add(sniper5Level4Cost);
                        perks.Add("Level 4");
                        break;
                }
                break;
        }
        // Returns the shared list itself. Its contents are valid only until the next
        // getUpdatesSniper or getUpdatesAssault call.
        return perks;
    }

    /// <summary>
    /// Same contract as getUpdatesSniper: gun is the assault gun (0 to 4), level the upgrade level
    /// (0 to 3), and eight strings or an empty list come back. Slot 3 is always an empty string
    /// here. For example, getUpdatesAssault(4, 3) returns "55", "1.5", "63", "", "0.5", "40",
    /// "1850", "Level 4".
    /// </summary>
    public static List<string> getUpdatesAssault(int gun, int level)
    {
        // Clears the same list getUpdatesSniper fills. Calling this method after getUpdatesSniper
        // empties the sniper result a caller may still be holding.
        perks.Clear();

        // Case n reads the assault fields numbered n + 1. For example, case 2 reads the assault3
        // rows.
        switch (gun)
        {
            case 0:
                // Level 0 to 3 selects the Level1 to Level4 fields. Any other value leaves the
                // list empty.
                switch (level)
                {
                    case 0:
                        perks.Add(assault1Level1Power);
                        perks.Add(assault1Level1recoil);
                        perks.Add(assault1Level1stability);
                        perks.Add(assault1Level1MaxZoom);
                        perks.Add(assault1Level1ReloadTime);
                        perks.Add(assault1Level1Capacity);
                        perks.Add(assault1Level1Cost);
                        perks.Add("Level 1");
                        break;
                    case 1:
                        perks.Add(assault1Level2Power);
                        perks.Add(assault1Level2recoil);
                        perks.Add(assault1Level2stability);
                        perks.Add(assault1Level2MaxZoom);
                        perks.Add(assault1Level2ReloadTime);
                        perks.Add(assault1Level2Capacity);
                        perks.Add(assault1Level2Cost);
                        perks.Add("Level 2");
                        break;
                    case 2:
                        perks.Add(assault1Level3Power);
                        perks.Add(assault1Level3recoil);
                        perks.Add(assault1Level3stability);
                        perks.Add(assault1Level3MaxZoom);
                        perks.Add(assault1Level3ReloadTime);
                        perks.Add(assault1Level3Capacity);
                        perks.Add(assault1Level3Cost);
                        perks.Add("Level 3");
                        break;
                    case 3:
                        perks.Add(assault1Level4Power);
                        perks.Add(assault1Level4recoil);
                        perks.Add(assault1Level4stability);
                        perks.Add(assault1Level4MaxZoom);
                        perks.Add(assault1Level4ReloadTime);
                        perks.Add(assault1Level4Capacity);
                        perks.Add(assault1Level4Cost);
                        perks.Add("Level 4");
                        break;
                }
                break;

            case 1:
                switch (level)
                {
                    case 0:
                        perks.Add(assault2Level1Power);
                        perks.Add(assault2Level1recoil);
                        perks.Add(assault2Level1stability);
                        perks.Add(assault2Level1MaxZoom);
                        perks.Add(assault2Level1ReloadTime);
                        perks.Add(assault2Level1Capacity);
                        perks.Add(assault2Level1Cost);
                        perks.Add("Level 1");
                        break;
                    case 1:
                        perks.Add(assault2Level2Power);
                        perks.Add(assault2Level2recoil);
                        perks.Add(assault2Level2stability);
                        perks.Add(assault2Level2MaxZoom);
                        perks.Add(assault2Level2ReloadTime);
                        perks.Add(assault2Level2Capacity);
                        perks.Add(assault2Level2Cost);
                        perks.Add("Level 2");
                        break;
                    case 2:
                        perks.Add(assault2Level3Power);
                        perks.Add(assault2Level3recoil);
                        perks.Add(assault2Level3stability);
                        perks.Add(assault2Level3MaxZoom);
                        perks.Add(assault2Level3ReloadTime);
                        perks.Add(assault2Level3Capacity);
                        perks.Add(assault2Level3Cost);
                        perks.Add("Level 3");
                        break;
                    case 3:
                        perks.Add(assault2Level4Power);
                        perks.Add(assault2Level4recoil);
                        perks.Add(assault2Level4stability);
                        perks.Add(assault2Level4MaxZoom);
                        perks.Add(assault2Level4ReloadTime);
                        perks.Add(assault2Level4Capacity);
                        perks.Add(assault2Level4Cost);
                        perks.Add("Level 4");
                        break;
                }
                break;

            case 2:
                switch (level)
                {
                    case 0:
                        perks.Add(assault3Level1Power);
                        perks.Add(assault3Level1recoil);
                        perks.Add(assault3Level1stability);
                        perks.Add(assault3Level1MaxZoom);
                        perks.Add(assault3Level1ReloadTime);
                        perks.Add(assault3Level1Capacity);
                        perks.Add(assault3Level1Cost);
                        perks.Add("Level 1");
                        break;
                    case 1:
                        perks.Add(assault3Level2Power);
                        perks.Add(assault3Level2recoil);
                        perks.Add(assault3Level2stability);
                        perks.Add(assault3Level2MaxZoom);
                        perks.Add(assault3Level2ReloadTime);
                        perks.Add(assault3Level2Capacity);
                        perks.Add(assault3Level2Cost);
                        perks.Add("Level 2");
                        break;
                    case 2:
                        perks.Add(assault3Level3Power);
                        perks.Add(assault3Level3recoil);
                        perks.Add(assault3Level3stability);
                        perks.Add(assault3Level3MaxZoom);
                        perks.Add(assault3Level3ReloadTime);
                        perks.Add(assault3Level3Capacity);
                        perks.Add(assault3Level3Cost);
                        perks.Add("Level 3");
                        break;
                    case 3:
                        perks.Add(assault3Level4Power);
                        perks.Add(assault3Level4recoil);
                        perks.Add(assault3Level4stability);
                        perks.Add(assault3Level4MaxZoom);
                        perks.Add(assault3Level4ReloadTime);
                        perks.Add(assault3Level4Capacity);
                        perks.Add(assault3Level4Cost);
                        perks.Add("Level 4");
                        break;
                }
                break;

            case 3:
                switch (level)
                {
                    case 0:
                        perks.Add(assault4Level1Power);
                        perks.Add(assault4Level1recoil);
                        perks.Add(assault4Level1stability);
                        perks.Add(assault4Level1MaxZoom);
                        perks.Add(assault4Level1ReloadTime);
                        perks.Add(assault4Level1Capacity);
                        perks.Add(assault4Level1Cost);
                        perks.Add("Level 1");
                        break;
                    case 1:
                        perks.Add(assault4Level2Power);
                        perks.Add(assault4Level2recoil);
                        perks.Add(assault4Level2stability);
                        perks.Add(assault4Level2MaxZoom);
                        perks.Add(assault4Level2ReloadTime);
                        perks.Add(assault4Level2Capacity);
                        perks.Add(assault4Level2Cost);
                        perks.Add("Level 2");
                        break;
                    case 2:
                        perks.Add(assault4Level3Power);
                        perks.Add(assault4Level3recoil);
                        perks.Add(assault4Level3stability);
                        perks.Add(assault4Level3MaxZoom);
                        perks.Add(assault4Level3ReloadTime);
                        perks.Add(assault4Level3Capacity);
                        perks.Add(assault4Level3Cost);
                        perks.Add("Level 3");
                        break;
                    case 3:
                        perks.Add(assault4Level4Power);
                        perks.Add(assault4Level4recoil);
                        perks.Add(assault4Level4stability);
                        perks.Add(assault4Level4MaxZoom);
                        perks.Add(assault4Level4ReloadTime);
                        perks.Add(assault4Level4Capacity);
                        perks.Add(assault4Level4Cost);
                        perks.Add("Level 4");
                        break;
                }
                break;

            case 4:
                switch (level)
                {
                    case 0:
                        perks.Add(assault5Level1Power);
                        perks.Add(assault5Level1recoil);
                        perks.Add(assault5Level1stability);
                        perks.Add(assault5Level1MaxZoom);
                        perks.Add(assault5Level1ReloadTime);
                        perks.Add(assault5Level1Capacity);
                        perks.Add(assault5Level1Cost);
                        perks.Add("Level 1");
                        break;
                    case 1:
                        perks.Add(assault5Level2Power);
                        perks.Add(assault5Level2recoil);
                        perks.Add(assault5Level2stability);
                        perks.Add(assault5Level2MaxZoom);
                        perks.Add(assault5Level2ReloadTime);
                        perks.Add(assault5Level2Capacity);
                        perks.Add(assault5Level2Cost);
                        perks.Add("Level 2");
                        break;
                    case 2:
                        perks.Add(assault5Level3Power);
                        perks.Add(assault5Level3recoil);
                        perks.Add(assault5Level3stability);
                        perks.Add(assault5Level3MaxZoom);
                        perks.Add(assault5Level3ReloadTime);
                        perks.Add(assault5Level3Capacity);
                        perks.Add(assault5Level3Cost);
                        perks.Add("Level 3");
                        break;
                    case 3:
                        perks.Add(assault5Level4Power);
                        perks.Add(assault5Level4recoil);
                        perks.Add(assault5Level4stability);
                        perks.Add(assault5Level4MaxZoom);
                        perks.Add(assault5Level4ReloadTime);
                        perks.Add(assault5Level4Capacity);
                        perks.Add(assault5Level4Cost);
                        perks.Add("Level 4");
                        break;
                }
                break;
        }
        // Returns the shared buffer, not a copy.
        return perks;
    }

    /// <summary>
    /// Restores a starting save: cash becomes 5000, all five upgrade levels of each gun family
    /// become 0, and the unlock flags for guns 1 to 4 become 0. Sound, Music, SniperLevel,
    /// AssaultLevel, the selected-mode and selected-level keys, and SniperGun and AssaultGun are
    /// not written, so they keep their current values.
    /// </summary>
    public static void resetPlayerPreff()
    {
        setCash(5000);

        // The loop covers indices 0 to 4, the same five gun indices getUpdatesSniper accepts.
        for (int i = 0; i < 5; i++)
        {
            SetSniperLevelUpdate(i, 0);
        }
        // Only indices 1 to 4 are written, so "Sniper0" keeps whatever it holds; on a save where
        // it was never set, it reads 0.
        setSniperUnlock(1, 0);
        setSniperUnlock(2, 0);
        setSniperUnlock(3, 0);
        setSniperUnlock(4, 0);

        // Zeroes the upgrade keys "AssaultLevelUpdate0" to "AssaultLevelUpdate4".
        for (int i = 0; i < 5; i++)
        {
            SetAssaultLevelUpdate(i, 0);
        }
        // As with the snipers, index 0 is not written, so "Assault0" keeps its stored value.
        setAssaultUnlock(1, 0);
        setAssaultUnlock(2, 0);
        setAssaultUnlock(3, 0);
        setAssaultUnlock(4, 0);
        
        // Logs at error severity, so the fixed message appears as an error entry in the Unity
        // console each time a reset runs.
        Debug.LogError("reset player prefab");
    }
}

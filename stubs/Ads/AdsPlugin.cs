// Stand-in for the ad plugin (AdsPlugin, MediationSettings, GoogleMobileAds.Api.AdPosition): the ad
// service is not rebuilt. It keeps each ad unit's state, shows nothing and logs one line a call;
// a rewarded video plays to its end at once.
using System;
using System.Collections.Generic;
using UnityEngine;

public class AdsPlugin
{
    /// <summary>The PlayerPrefs key of the remove-ads purchase.</summary>
    public const string _RemoveAdPrefs = "RemoveAds";
    const string BannerAdUnitId = "banner";

    public static readonly AdsPlugin Instance = new AdsPlugin();

    public event Action onCompleteRewardedVideo;

    readonly Dictionary<string, string> ads = new Dictionary<string, string>();
    string rewardedAdUnitId;

    void Load(string id)
    {
        ads[id] = "loaded";
        Debug.Log("Ads: " + id + " loaded");
    }

    /// <summary>Puts a loaded ad in that state, or removes it for null.</summary>
    void Change(string id, string state)
    {
        if (!ads.ContainsKey(id))
        {
            Debug.Log("Ads: no ad loaded under " + id);
            return;
        }
        if (state == null)
            ads.Remove(id);
        else
            ads[id] = state;
        Debug.Log("Ads: " + id + " " + (state ?? "destroyed"));
    }

    public void requestBannerAd() { Load(BannerAdUnitId); }
    public void showBannerAd() { Change(BannerAdUnitId, "shown"); }
    public void hideBannerAd() { Change(BannerAdUnitId, "hidden"); }
    public void destroyBannerAd() { Change(BannerAdUnitId, null); }

    public void requestRectangleAd(GoogleMobileAds.Api.AdPosition position) { Load(MediationSettings.rectangleAdUnitId); }
    public void showRectangleAd() { Change(MediationSettings.rectangleAdUnitId, "shown"); }
    public void hideRectangleAd() { Change(MediationSettings.rectangleAdUnitId, "hidden"); }
    public void destroyRectangleAd() { Change(MediationSettings.rectangleAdUnitId, null); }

    public void requestInterstitialAd(string adUnitId) { Load(adUnitId); }
    public void showInterstitialAd(string adUnitId) { Change(adUnitId, "shown"); }
    public void destroyInterstitialAd(string adUnitId) { Change(adUnitId, null); }

    public void requestRewardedVideo(string adUnitId)
    {
        rewardedAdUnitId = adUnitId;
        Load(adUnitId);
    }

    /// <summary>Plays the loaded rewarded video to its end, which uses it up.</summary>
    public void showRewardedVideo()
    {
        if (rewardedAdUnitId == null || !ads.Remove(rewardedAdUnitId))
        {
            Debug.Log("Ads: no rewarded video loaded");
            return;
        }
        Debug.Log("Ads: " + rewardedAdUnitId + " played to its end");
        onCompleteRewardedVideo?.Invoke();
    }
}

public static class MediationSettings
{
    public static string interOnSelectionAdUnitId = "inter-on-selection";
    public static string rectangleAdUnitId = "rectangle";
    public static string rewardedAdUnitId = "rewarded";
}

namespace GoogleMobileAds.Api
{
    public enum AdPosition { BottomRight }
}

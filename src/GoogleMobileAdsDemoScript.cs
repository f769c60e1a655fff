/*
 * Test panel that drives AdsPlugin.Instance through immediate-mode GUI buttons and shows a
 * smoothed frame rate. The controls are banner, rectangle, rewarded video and interstitial. Update
 * smooths the frame time and OnGUI rebuilds every label and button from the current screen size on
 * each call. A button's action runs on the call where GUI.Button reports a click. While enabled,
 * the script listens for rewarded-video completion, and other code can set the status line through
 * the static OutputMessage.
 */
using UnityEngine;

// Example script showing how to invoke the Google Mobile Ads Unity plugin.
public class GoogleMobileAdsDemoScript : MonoBehaviour
{
    /// <summary>
    /// Smoothed seconds per frame. It starts at zero, so the first computed fps can be infinite
    /// until Update has run.
    /// </summary>
    private float deltaTime = 0.0f;

    public void CompleteReward()
    {
        Debug.Log("Complete Reward");
    }

    void OnEnable()
    {
        // Subscribing here and removing the same handler in OnDisable keeps a disabled panel from
        // still receiving reward callbacks.
        AdsPlugin.Instance.onCompleteRewardedVideo += CompleteReward;
    }

    void OnDisable()
    {
        AdsPlugin.Instance.onCompleteRewardedVideo -= CompleteReward;
    }

    /// <summary>
    /// Write-only. Whatever other code assigns here appears in the bottom status label on the next
    /// OnGUI pass.
    /// </summary>
    public static string OutputMessage
    {
        set { outputMessage = value; }
    }

    private static string outputMessage = string.Empty;

    public void Start()
    {
    }

    public void Update()
    {
        // Moves the average 10% of the way toward this frame's time each frame. For example, an
        // average of 0.020 s and a 0.030 s frame give 0.021 s.
        deltaTime += (Time.deltaTime - deltaTime) * 0.1f;
    }

    public void OnGUI()
    {
        GUIStyle style = new GUIStyle();

        Rect rect = new Rect(0, 0, Screen.width, Screen.height);
        style.alignment = TextAnchor.LowerRight;
        // The font scales with the screen. On a 1080-pixel-high screen, 1080 * 0.06 = 64.8 is
        // truncated to 64.
        style.fontSize = (int)(Screen.height * 0.06);
        style.normal.textColor = new Color(0.0f, 0.0f, 0.5f, 1.0f);
        float fps = 1.0f / deltaTime;
        // The "0." format rounds the fps to a whole number with no decimals.
        string text = string.Format("{0:0.} fps", fps);
        GUI.Label(rect, text, style);

        GUI.skin.button.fontSize = (int)(0.035f * Screen.width);

        // Two columns each 35% of the width, starting at 10% and 55%. The rows below step down by
        // 7.5% of the height from 5%. On a 1920x1080 screen, buttons are 672x54 and the rows sit
        // at y = 54, 135, 216 and so on.
        float buttonWidth = 0.35f * Screen.width;
        float buttonHeight = 0.05f * Screen.height;
        float columnOnePosX = 0.10f * Screen.width;
        float columnTwoPosX = 0.55f * Screen.width;

        // Button to load a banner.
        Rect requestBannerRect = new Rect(
            columnOnePosX, 0.05f * Screen.height,
            buttonWidth, buttonHeight);
        if (GUI.Button(requestBannerRect, "Request\nBanner"))
        {
            AdsPlugin.Instance.requestBannerAd();
        }

        // Hide the banner.
        Rect hideBannerRect = new Rect(
            columnOnePosX, 0.125f * Screen.height,
            buttonWidth, buttonHeight);
        if (GUI.Button(hideBannerRect, "Hide\nBanner"))
        {
            AdsPlugin.Instance.hideBannerAd();
        }

        // Button to show the banner.
        Rect showBannerRect = new Rect(
            columnOnePosX, 0.2f * Screen.height,
            buttonWidth, buttonHeight);
        if (GUI.Button(showBannerRect, "Show\nBanner"))
        {
            AdsPlugin.Instance.showBannerAd();
        }

        // Button to destroy the banner.
        Rect destroyBannerRect = new Rect(
            columnOnePosX, 0.275f * Screen.height,
            buttonWidth, buttonHeight);
        if (GUI.Button(destroyBannerRect, "Destroy\nBanner"))
        {
            AdsPlugin.Instance.destroyBannerAd();
        }
        Rect requestRectangleRect = new Rect(
            columnOnePosX, 0.35f * Screen.height,
            buttonWidth, buttonHeight);
        if (GUI.Button(requestRectangleRect, "Request\nRectangleAd"))
        {
            // The rectangle ad is requested at the bottom-right position.
            AdsPlugin.Instance.requestRectangleAd(GoogleMobileAds.Api.AdPosition.BottomRight);
        }
        Rect showRectangleRect = new Rect(
            columnOnePosX, 0.425f * Screen.height,
            buttonWidth, buttonHeight);
        if (GUI.Button(showRectangleRect, "Show\nRectangleAd"))
        {
            AdsPlugin.Instance.showRectangleAd();
        }

        Rect hideRectangleRect = new Rect(
            columnOnePosX, 0.5f * Screen.height,
            buttonWidth, buttonHeight);
        if (GUI.Button(hideRectangleRect, "Hide\nRectangeleAd"))
        {
            AdsPlugin.Instance.hideRectangleAd();
        }

        Rect destroyRectangleRect = new Rect(
            columnOnePosX, 0.575f * Screen.height,
            buttonWidth, buttonHeight);
        if (GUI.Button(destroyRectangleRect, "Destroy\nRectangeleAd"))
        {
            AdsPlugin.Instance.destroyRectangleAd();
        }

        // Button to load a rewarded video.
        Rect requestRewardRect = new Rect(
            columnTwoPosX, 0.05f * Screen.height,
            buttonWidth, buttonHeight);
        if (GUI.Button(requestRewardRect, "Request\nRewarded Video"))
        {
            // Requesting only loads the video. The Show button must be pressed afterwards, and
            // completion reaches CompleteReward through the event.
            AdsPlugin.Instance.requestRewardedVideo(MediationSettings.rewardedAdUnitId);
        }
        // Button to show the rewarded video.
        Rect showRewardRect = new Rect(
            columnTwoPosX, 0.125f * Screen.height,
            buttonWidth, buttonHeight);
        if (GUI.Button(showRewardRect, "Show\nRewarded Video"))
        {
            AdsPlugin.Instance.showRewardedVideo();
        }

        // Button to load an interstitial.
        Rect requestInterstitialRect = new Rect(
            columnTwoPosX, 0.2f * Screen.height,
            buttonWidth, buttonHeight);
        if (GUI.Button(requestInterstitialRect, "Request\nInterstitial"))
        {
            // Request, show and destroy all use the same interstitial unit id, so they act on one
            // ad slot.
            AdsPlugin.Instance.requestInterstitialAd(MediationSettings.interOnSelectionAdUnitId);
        }
        // Button to show the interstitial.
        Rect showIntertitialRect = new Rect(
            columnTwoPosX, 0.275f * Screen.height,
            buttonWidth, buttonHeight);
        if (GUI.Button(showIntertitialRect, "Show\nInterstitial"))
        {
            AdsPlugin.Instance.showInterstitialAd(MediationSettings.interOnSelectionAdUnitId);
        }
        // Button to destroy the interstitial.
        Rect destroyInterstititalRect = new Rect(
            columnTwoPosX, 0.35f * Screen.height,
            buttonWidth, buttonHeight);
        if (GUI.Button(destroyInterstititalRect, "Destroy\nInterstitial"))
        {
            AdsPlugin.Instance.destroyInterstitialAd(MediationSettings.interOnSelectionAdUnitId);
        }

        Rect statusMessageRect = new Rect(
            columnTwoPosX, 0.925f * Screen.height,
            0.35f * Screen.width, 0.05f * Screen.height);
        // Placed at 92.5% of the screen height in the second column, below all the buttons.
        GUI.Label(statusMessageRect, outputMessage);
    }
}

/*
 * Runs the main menu. On first launch, it seeds saved progress and settings and loads another
 * scene. It then requests and shows an interstitial ad, and shows the in-app ads offer unless ads
 * were removed. Button handlers swap the active panel and record the open menu in
 * GameConstants.menuSelected, which Back reads to decide where to return. It also credits cash for
 * rewarded videos and coin purchases, switches music and sound volumes, and writes purchase flags
 * to PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MainMenu : MonoBehaviour {

	/// <summary>
	/// These values go into GameConstants.menuSelected and are matched in Back.
	/// UpgradeMenuController writes the literal "Upgrades", so UpgradesString has to keep that
	/// exact value for Back to match it.
	/// </summary>
	const string StoreString = "Store";
	const string ModeString = "Mode";
	const string LevelString = "Level";
	const string WeaponsString = "Weapons";
	const string UpgradesString = "Upgrades";

	[Header("Menus")]
	public GameObject MainPanel;
	public GameObject ModeMenu;
	public GameObject WeaponsMenu;
	public GameObject UpgradesMenu;
	public GameObject StoreMenu;
	public GameObject LevelsMenu;

	[Header("Buttons")]
	public GameObject Store;

	[Header("Text")]
	public Text HeaderCash;
	public Text HeaderCoin;
	public Transform LoadingScreen;
	public Transform InAppAds;
	public AudioSource[] Sounds;
	public AudioSource[] Music;
	void Awake(){
		// GetInt returns 0 for a missing key, so this branch runs only on a fresh install; setting
		// FirstTime to 1 below keeps it from running again.
		if (PlayerPrefs.GetInt ("FirstTime") == 0) {
			GameConstants.setCash (300);
			GameConstants.setSniperUnlock (0, 1);
			GameConstants.setAssaultUnlock (0, 1);
			GameConstants.setGunSniper (0);
			GameConstants.setGunAssault (0);
			GameConstants.setSniperLevel (0);
			GameConstants.setAssaultLevel (0);
			PlayerPrefs.SetInt ("FirstTime", 1);
			PlayerPrefs.SetFloat ("game Music", 1);
			PlayerPrefs.SetFloat ("game Sound", 1);
			Debug.Log ("First Time Played Called");
            // Execution continues after this call, so the ad requests and in-app ads check below
            // still run in this Awake.
            Application.LoadLevel(2);
            

        }
        AdsPlugin.Instance.requestInterstitialAd(MediationSettings.interOnSelectionAdUnitId);
        AdsPlugin.Instance.showInterstitialAd(MediationSettings.interOnSelectionAdUnitId);
        // The remove-ads flag stays 0 until RemoceAds stores 1, and until then the in-app ads
        // offer is shown.
        if (PlayerPrefs.GetInt(AdsPlugin._RemoveAdPrefs) == 0)
        {

            InAppAds.gameObject.SetActive(true);
        }
        else
        {
            InAppAds.gameObject.SetActive(false);
        }




    }
	void Start () {
		HeaderCash.text = GameConstants.getCash ().ToString ();

		LoadingScreen.gameObject.SetActive (false);
	}
	public void StoreButton() {
		MainPanel.SetActive (false);
		StoreMenu.SetActive (true);
		Store.SetActive (false);
		GameConstants.menuSelected = StoreString;
	}
	public void BackModeMenu() {
		MainPanel.SetActive (true);
		ModeMenu.SetActive (false);
		Store.SetActive (true);
	}
	public void BackWeaponsMenu() {
		WeaponsMenu.SetActive (false);
		MainPanel.SetActive (true);
		Store.SetActive (true);
	}
	public void BackUpgradesMenu() {
		MainPanel.SetActive (true);
		UpgradesMenu.SetActive (false);
		Store.SetActive (true);
	}
	public void BackStoreMenu() {
		Store.SetActive (true);
		StoreMenu.SetActive (false);
		MainPanel.SetActive (true);
	}
	public void BackLevelMenu() {
		LevelsMenu.SetActive (false);
		ModeMenu.SetActive (true);
		GameConstants.menuSelected = ModeString;
	}
	/// <summary>
	/// Unset or unknown keys reach default and do nothing. From the level list, Back returns to the
	/// mode menu and sets the key to Mode, so a second Back goes to the main panel.
	/// </summary>
	public void Back() {
		switch (GameConstants.menuSelected) {
		case StoreString:
			BackStoreMenu ();
			break;
		case ModeString:
			BackModeMenu ();
			break;
			case LevelString:
			BackLevelMenu ();
			break;
			case WeaponsString:
			BackWeaponsMenu ();
			break;
			case UpgradesString:
			BackUpgradesMenu ();
			break;
			default:
			break;
		}
	}
	public void ExitYes() {
		Application.Quit ();
	}
	public void PlayButton() {
		MainPanel.SetActive (false);
		ModeMenu.SetActive (true);
		Store.SetActive (false);
		GameConstants.menuSelected = ModeString;
	}
	public void WeaponsButton() {
		MainPanel.SetActive (false);
		WeaponsMenu.SetActive (true);
		Store.SetActive (false);
		GameConstants.menuSelected = WeaponsString;
	}
	public void UpgradesButton() {
		MainPanel.SetActive (false);
		UpgradesMenu.SetActive (true);
		Store.SetActive (false);
		GameConstants.menuSelected = UpgradesString;
	}

	void OnEnable() {
		// Subscribed while enabled and removed in OnDisable, so a disabled menu stops receiving
		// reward callbacks.
		AdsPlugin.Instance.onCompleteRewardedVideo += SetCashOnVideoClomplete;
	}
	void OnDisable() {
		AdsPlugin.Instance.onCompleteRewardedVideo -= SetCashOnVideoClomplete;
	}

	public void SetCashOnVideoClomplete() {
		Debug.Log ("casheddddd");
		// Each completed rewarded video adds 200; for example, the first-launch 300 becomes 500,
		// and the header is refreshed to match.
		GameConstants.incrementCash (200);
		HeaderCash.text = GameConstants.getCash ().ToString ();
	}
	public void SetCashOnPurchaseCoins() {
		Debug.Log ("casheddddd");
		// Each call adds 10000 and refreshes the header text.
		GameConstants.incrementCash (10000);
		HeaderCash.text = GameConstants.getCash ().ToString ();
	}
	public void getRewardedVideo(){
        AdsPlugin.Instance.requestRewardedVideo(MediationSettings.rewardedAdUnitId);
        AdsPlugin.Instance.showRewardedVideo();
    }
    public void GameSound(int i) {
		GameConstants.setSound (i);
	}
	public void GameMusic(int i) {
		GameConstants.setMusic (i);
	}
	public void SniperLevels(){
		// Mode 0 means sniper. LevelSelectController reads modeSelected in its OnEnable, so this
		// is set before LevelsMenu is activated.
		GameConstants.modeSelected = 0;
		GameConstants.menuSelected = LevelString;
		ModeMenu.SetActive (false);
		LevelsMenu.SetActive (true);
	}
	public void AssaultLevels(){
		GameConstants.modeSelected = 1;
		GameConstants.menuSelected = LevelString;
		ModeMenu.SetActive (false);
		LevelsMenu.SetActive (true);
	}
	public void LikeGameFun(){
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.huntinggame");
	}
	public void MoreGameFun(){
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Example+Studio");
	}
	public void ExitGameFun(){
		Application.Quit ();
	}
	public void TurnOnMusic(){
		// The saved float records the choice, while the loop applies it at once to every source in
		// Music.
		PlayerPrefs.SetFloat ("game Music", 1);
		foreach (var item in Music) {
			item.volume = 1;
		}
	}
	public void TurnOffMusic(){
		PlayerPrefs.SetFloat ("game Music", 0);
		foreach (var item in Music) {
			item.volume = 0;
		}
	}
	public void TurnOnSound(){
		// Same pattern as music, but applied to the Sounds sources under its own key.
		PlayerPrefs.SetFloat ("game Sound", 1);
		foreach (var item in Sounds) {
			item.volume = 1;
		}
	}
	public void TurnOffSound(){
		PlayerPrefs.SetFloat ("game Sound", 0);
		foreach (var item in Sounds) {
			item.volume = 0;
		}
	}
	public void UnlockAllGuns(){
		// Marks guns 0 to 4 unlocked for both types; WeaponsMenuController shows Select or Upgrade
		// for any gun whose flag is 1.
		for (int i = 0; i < 5; i++) {
			GameConstants.setSniperUnlock (i, 1);
			GameConstants.setAssaultUnlock (i, 1);
		}
	}
	public void RemoceAds(){
		PlayerPrefs.SetInt (AdsPlugin._RemoveAdPrefs, 1);
	}
	public void UnlimitedHealth(){
		PlayerPrefs.SetInt ("PlayerHealthCheck", 1);
	}
	public void UnlimitedBullets(){
		PlayerPrefs.SetInt ("PlayerBulletCheck", 1);
	}
}

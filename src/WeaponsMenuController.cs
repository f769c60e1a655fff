/*
 * Runs the weapons shop. Picking a sniper or assault gun shows only its model and fills its stats.
 * It then shows one of three buttons: Buy with the price when locked, Select when unlocked but not
 * equipped, and Upgrade when equipped. MenuSelected records the gun type picked last and routes
 * BuyGun, SelectGun and UpgradeGun. Buying checks the price against GameConstants cash, stores the
 * unlock, deducts the price and redraws. Upgrade passes the type to UpgradeMenuController and
 * switches menus.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;


public class WeaponsMenuController : MonoBehaviour {

	[Header("Cash")]
	public Text HeaderCash;

	[Header("Selected Gun")]
	public int sniperGunSelected = 0;
	public int assaultGunSelected = 0;

	[Header("Selected Menu")]
	public int MenuSelected = 0;

	[Header("Guns")]
	public GameObject AllWeapons;
	public GameObject[] AssaultRifles;
	public GameObject[] SniperRifles;

	[Header("Prices")]
	public int[] AssaultPrices;
	public int[] SniperPrices;

	[Header("GameObjects")]
	public GameObject selectBtn;
	public GameObject buyBtn;
	public GameObject upgradeBtn;
	public Text WeaponPrice;
	public GameObject AlertDialog;
    public Transform maxZoom;

    [Header("Menus")]
	public GameObject UpgradeMenu;
	public Transform InAppAllGuns;
	public Text SniperPower;
	public Text SniperRecoilTimeText;
	public Text SniperStabilityText;
	public Text SniperMaxZoomText;
	public Text SniperReloadTimeText;
	public Text SniperCapacityText;
	public Text updateCostText;
	public Text LevelNumberText;
    

    void OnEnable(){
		if (GameConstants.getGunAssault()<5) {
			InAppAllGuns.gameObject.SetActive(true);
		}
        // Mode 1 is assault, which hides the max-zoom stat; any other mode shows it.
        if (GameConstants.modeSelected == 1)
        {
            maxZoom.gameObject.SetActive(false);
        } else
        {
            maxZoom.gameObject.SetActive(true);
        }
	}

	/// <summary>
	/// Shows only the model at index g; unlike SelectSniperGun, it leaves the buttons and stats as
	/// they are.
	/// </summary>
	public void showSniperGuns(int g) {
		sniperGunSelected = g;

		for (int i = 0; i < SniperRifles.Length; i++) {
			if (i == sniperGunSelected) {
				SniperRifles [i].SetActive (true);
			} else {
				SniperRifles [i].SetActive (false);
			}
		}
        maxZoom.gameObject.SetActive(true);
    }
    public void showAssaultGuns(int g) {
		assaultGunSelected = g;
		for (int i = 0; i < AssaultRifles.Length; i++) {
			if (i == assaultGunSelected) {
				AssaultRifles [i].SetActive (true);
			} else {
				AssaultRifles [i].SetActive (false);
			}
		}
		maxZoom.gameObject.SetActive(false);
    }
	/// <summary>
	/// Sets the type to sniper and equips the last shown sniper index.
	/// </summary>
	public void SelectSniperGunMenu() {
		MenuSelected = 0;
		GameConstants.setGunSniper (sniperGunSelected);
	}
	public void SelectAssaultGunMenu() {
		MenuSelected = 1;
		GameConstants.setGunAssault (assaultGunSelected);
		
	}
	public void SelectSniperGun(int i) {
		MenuSelected = 0;
        sniperGunSelected = i;
        for (int j = 0; j < SniperRifles.Length; j++)
        {
            if (j == i)
            {
                SniperRifles[j].SetActive(true);
            }
            else
            {
                SniperRifles[j].SetActive(false);
            }
        }
		// Unlocked and equipped shows Upgrade, unlocked only shows Select, and locked shows Buy
		// with its price. For example, gun 2 unlocked while gun 0 is equipped shows Select.
		if (GameConstants.getSniperUnlock (i) == 1) {
			if (GameConstants.getGunSniper () == i) {
				upgradeBtn.SetActive (true);
				buyBtn.SetActive (false);
				selectBtn.SetActive (false);
				Debug.LogError ("upgrade");
			} else {
				upgradeBtn.SetActive (false);
				buyBtn.SetActive (false);
				selectBtn.SetActive (true);
				Debug.LogError ("select");
			}
		} else {
			upgradeBtn.SetActive (false);
			buyBtn.SetActive (true);
			selectBtn.SetActive (false);
			WeaponPrice.text = SniperPrices [i].ToString();
			Debug.LogError ("Buy");
		}
		// Stats show the gun's current upgrade level, whether it is locked or not.
		SelectredGunStats (i);
		maxZoom.gameObject.SetActive(true);
        Debug.LogError (sniperGunSelected + " == selected Gun == " + GameConstants.getSniperUnlock (i)+ "selected Gun index buy == " +GameConstants.getGunSniper ());
	}
	public void SelectAssaultGun(int i) {
		MenuSelected = 1;
		assaultGunSelected = i;
        for (int j = 0; j < AssaultRifles.Length; j++)
        {
            if (j == i)
            {
                AssaultRifles[j].SetActive(true);
            }
            else
            {
                AssaultRifles[j].SetActive(false);
            }
        }
		// Same three-way button choice as SelectSniperGun, driven by the assault unlock flag and
		// the equipped assault index.
		if (GameConstants.getAssaultUnlock (i) == 1) {
			if (GameConstants.getGunAssault () == i) {
				upgradeBtn.SetActive (true);
				buyBtn.SetActive (false);
				selectBtn.SetActive (false);
			} else {
				upgradeBtn.SetActive (false);
				buyBtn.SetActive (false);
				selectBtn.SetActive (true);
			}
			Debug.LogError ("upgrade");
		}
		else {
			Debug.LogError ("Buy");
			upgradeBtn.SetActive (false);
			buyBtn.SetActive (true);
			selectBtn.SetActive (false);
			WeaponPrice.text = AssaultPrices [i].ToString();
		}
		SelectredGunStatsAssault (i);
		maxZoom.gameObject.SetActive(false);
		Debug.LogError (GameConstants.getAssaultUnlock (i) + " == Assault selected Gun == " + GameConstants.getSniperUnlock (i)+ "Assault selected Gun index buy == " +GameConstants.getGunAssault ());
	}
	public void BuyGun(){

		if (MenuSelected == 0) {
			// Only a price above cash fails, so a price of 300 with cash of 300 succeeds and
			// leaves 0. On failure, the message is set before the shop is hidden and the alert
			// shown.
			if(SniperPrices [sniperGunSelected] > GameConstants.getCash()){
				AlertDialogController.MessageText = "Not Enough Coins! Please watch Reward Video.";
				AllWeapons.SetActive(false);
				AlertDialog.SetActive (true);

			}
			else{

				GameConstants.setSniperUnlock (sniperGunSelected, 1);
				GameConstants.setCash (GameConstants.getCash()-SniperPrices[sniperGunSelected]);
				HeaderCash.text = GameConstants.getCash ().ToString ();
				// Re-running the selection swaps Buy for Select, because the unlock flag is now 1.
				SelectSniperGun (sniperGunSelected);
			}
		} else {
			if(AssaultPrices [assaultGunSelected] > GameConstants.getCash()){
				AlertDialogController.MessageText = "Not Enough Coins! Please watch Reward Video.";
				AllWeapons.SetActive(false);
				AlertDialog.SetActive (true);

			}
			else{
				GameConstants.setAssaultUnlock (assaultGunSelected, 1);
				GameConstants.setCash (GameConstants.getCash()-AssaultPrices[assaultGunSelected]);
				HeaderCash.text = GameConstants.getCash ().ToString ();
				SelectAssaultGun (assaultGunSelected);
			}
		}
	}
	public void SelectGun() {
		if (MenuSelected == 0) {
			// Equips the gun, then redraws, so the same gun now gets the Upgrade button.
			GameConstants.setGunSniper (sniperGunSelected);
			SelectSniperGun (sniperGunSelected);
		} else {
			GameConstants.setGunAssault (assaultGunSelected);
			SelectAssaultGun (assaultGunSelected);
		}
	}
	public void UpgradeGun() {
		// This static hand-off has to be set before UpgradeMenu is activated, because its OnEnable
		// reads it.
		UpgradeMenuController.GunTypeSelected = MenuSelected;
		gameObject.SetActive (false);
		UpgradeMenu.SetActive (true);

	}

	public void DeactivateAllGuns() {
		// Assumes at least five guns in each rifle array.
		for (int i = 0; i < 5; i++) {
			AssaultRifles [i].SetActive (false);
			SniperRifles [i].SetActive (false);
		}
		upgradeBtn.SetActive (false);
		buyBtn.SetActive (false);
		selectBtn.SetActive (false);
	}
	/// <summary>
	/// Unlike UpgradeMenuController, cost and level label come from the current upgrade level's
	/// entry, not the next level's.
	/// </summary>
	public void SelectredGunStats(int sniper){
		List<string> stats = GameConstants.getUpdatesSniper (sniper, GameConstants.GetSniperLevelUpdate (sniper));
		SniperPower.text = stats [0];
		SniperRecoilTimeText.text = stats [1];
		SniperStabilityText.text = stats [2];
		SniperMaxZoomText.text = stats [3];
		SniperReloadTimeText.text = stats [4];
		SniperCapacityText.text = stats [5];
		updateCostText.text = stats [6];
		LevelNumberText.text = stats [7];
	}
	public void SelectredGunStatsAssault(int gun){
		List<string> stats = GameConstants.getUpdatesAssault (gun, GameConstants.GetAssaultLevelUpdate(gun));
		SniperPower.text = stats [0];
		SniperRecoilTimeText.text = stats [1];
		SniperStabilityText.text = stats [2];
		SniperMaxZoomText.text = stats [3];
		SniperReloadTimeText.text = stats [4];
		SniperCapacityText.text = stats [5];
		updateCostText.text = stats [6];
		LevelNumberText.text = stats [7];


	}
	public void ResetSettings(){
		GameConstants.resetPlayerPreff ();
	}
}

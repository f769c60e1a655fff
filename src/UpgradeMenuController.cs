/*
 * Runs the upgrade screen for the equipped sniper (GunTypeSelected 0) or the equipped assault
 * rifle. On enable, it shows only that gun's model and fills the stat texts from GameConstants for
 * the gun's current upgrade level. Below level 3, it also shows the upgrade button with the next
 * level's cost and level number. A purchase reads that cost, charges it and raises the stored
 * level when cash allows, then redraws the stats.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UpgradeMenuController : MonoBehaviour {

	[Header("Gun Type")]
	public static int GunTypeSelected = 0;

	[Header("All Weapons")]
	public GameObject Snipers;
	public GameObject AssaultRifles;

	[Header("Individual Weapons")]
	public GameObject[] SnipersArray;
	public GameObject[] AssaultRiflesArray;
	public Transform UpdateButton;
    public Transform maxZoom;
    /// <summary>
    /// Index of the sniper whose stats are shown; setUpdateOfSniperPurchased upgrades this gun.
    /// </summary>
    int selectedSniperGun = 0;
	public Text SniperPower;
	public Text SniperRecoilTimeText;
	public Text SniperStabilityText;
	public Text SniperMaxZoomText;
	public Text SniperReloadTimeText;
	public Text SniperCapacityText;
	public Text updateCostText;
	public Text LevelNumberText;

	/// <summary>
	/// Assault counterpart of selectedSniperGun, used by setUpdateOfAssaultPurchased.
	/// </summary>
	int selectedAssautGun = 0;
	void OnEnable(){
		GameConstants.menuSelected = "Upgrades";
		if (GunTypeSelected == 0) {
			Snipers.SetActive (true);
			SnipersArray [GameConstants.getGunSniper ()].SetActive (true);
			SelectredGunStats (GameConstants.getGunSniper ());
            maxZoom.gameObject.SetActive(true);

            foreach (var item in AssaultRiflesArray) {
				item.SetActive (false);
			}
			// Loops a fixed five guns, so SnipersArray needs at least five entries.
			for (int i = 0; i < 5; i++) {
				if (GameConstants.getGunSniper () == i) {
					SnipersArray [i].SetActive (true);

				} else {
					SnipersArray [i].SetActive (false);

				}
			}
			Debug.LogError (" gun type snip" + GunTypeSelected + "  gun selected snip" + GameConstants.getGunSniper ());
		} else {
			AssaultRifles.SetActive (true);
			AssaultRiflesArray [GameConstants.getGunAssault ()].SetActive (true);
			SelectredGunStatsAssault (GameConstants.getGunAssault ());
            maxZoom.gameObject.SetActive(false);

            foreach (var item in SnipersArray) {
				item.SetActive (false);
			}
			// As in the sniper branch, this loop needs at least five entries in
			// AssaultRiflesArray.
			for (int i = 0; i < 5; i++) {
				if (GameConstants.getGunAssault () == i) {
					AssaultRiflesArray [i].SetActive (true);
					Debug.LogError ("true");
				} else {
					AssaultRiflesArray [i].SetActive (false);
					Debug.LogError ("false");
				}
				Debug.LogError (" gun type ass " + GunTypeSelected + "  gun selected ass  " + GameConstants.getGunAssault () + " = i = "+ i);
			}
		}
	}
	public void SelectredGunStats(int sniper){
		// Entries 0 to 5 are the six stat strings; entries 6 and 7 (cost and level label) are read
		// from the next level's list below.
		List<string> stats = GameConstants.getUpdatesSniper (sniper, GameConstants.GetSniperLevelUpdate (sniper));
		selectedSniperGun = sniper;
		SniperPower.text = stats [0];
		SniperRecoilTimeText.text = stats [1];
		SniperStabilityText.text = stats [2];
		SniperMaxZoomText.text = stats [3];
		SniperReloadTimeText.text = stats [4];
		SniperCapacityText.text = stats [5];
		// Level 3 is the cap. At level 2, the level-3 entry supplies the cost and label; at level
		// 3, the button is hidden.
		if (GameConstants.GetSniperLevelUpdate (sniper) < 3) {
			
			UpdateButton.gameObject.SetActive (true);
			stats = GameConstants.getUpdatesSniper (sniper, GameConstants.GetSniperLevelUpdate (sniper)+1);
			updateCostText.text = stats [6];
			LevelNumberText.text = stats [7];
		} else {
			UpdateButton.gameObject.SetActive (false);
		}

	}

	public void setUpdateOfSniperPurchased(){

		if (GunTypeSelected == 0) {
			List<string> stats = GameConstants.getUpdatesSniper (selectedSniperGun, GameConstants.GetSniperLevelUpdate (selectedSniperGun) + 1);
			// The cost is parsed from the stats string, and the upgrade goes through only when
			// cash is strictly greater. For example, a cost of 500 with cash of 500 sets the alert
			// message instead.
			if (int.Parse(stats[6])< GameConstants.getCash()) {
				GameConstants.SetSniperLevelUpdate(selectedSniperGun, GameConstants.GetSniperLevelUpdate (selectedSniperGun)+1);
				GameConstants.DecrementCash(int.Parse( stats[6]));
			}
			else{
				AlertDialogController.MessageText = "Not Enough Coins! Please watch Reward Video.";
			}

			// Redrawn in both branches, so the texts move to the new level after a purchase or
			// stay unchanged after a refusal.
			SelectredGunStats (selectedSniperGun);
            

        } else {
			// Any GunTypeSelected other than 0 is treated as assault.
			setUpdateOfAssaultPurchased();
            maxZoom.gameObject.SetActive(false);
        }
	}
	public void SelectredGunStatsAssault(int gun){
		List<string> stats = GameConstants.getUpdatesAssault (gun, GameConstants.GetAssaultLevelUpdate(gun));
		selectedAssautGun = gun;
		SniperPower.text = stats [0];
		SniperRecoilTimeText.text = stats [1];
		SniperStabilityText.text = stats [2];
		SniperMaxZoomText.text = stats [3];
		SniperReloadTimeText.text = stats [4];
		SniperCapacityText.text = stats [5];

	
		if (GameConstants.GetAssaultLevelUpdate(gun) < 3) {
			
			UpdateButton.gameObject.SetActive (true);
			stats = GameConstants.getUpdatesAssault (gun, GameConstants.GetAssaultLevelUpdate (gun)+1);
			updateCostText.text = stats [6];
			LevelNumberText.text = stats [7];
		} else {
			UpdateButton.gameObject.SetActive (false);
		}

	}
	public void setUpdateOfAssaultPurchased(){
		List<string> stats = GameConstants.getUpdatesAssault (selectedAssautGun, GameConstants.GetAssaultLevelUpdate (selectedAssautGun) + 1);
		if (int.Parse(stats[6]) < GameConstants.getCash()) {
			// Cash is taken and the level raised before the redraw below, so the texts then show
			// the following upgrade.
			GameConstants.DecrementCash(int.Parse( stats[6]));
			GameConstants.SetAssaultLevelUpdate(selectedAssautGun, GameConstants.GetAssaultLevelUpdate (selectedAssautGun)+1);
		}
		else{
			AlertDialogController.MessageText = "Not Enough Coins! Please watch Reward Video.";
		}
		SelectredGunStatsAssault (selectedAssautGun);
	}

}

/*
 * Shows the current weapon's counts every frame and reveals AmmoLessAdsButton when
 * CurrentWeaponClipCount drops below 10. That button can call getRewardedVideo. When a rewarded
 * video completes, the plugin event calls AddAmmo, which grants bullet units through the player
 * inventory.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayerBulletAddScript : MonoBehaviour {
    vp_PlayerInventory m_Inventory = null;
    vp_Inventory theInventory;
    public Text AmmoAmountText;
    public Transform AmmoLessAdsButton;
    public Transform PlayerController;
    public bool check;

	void Awake()
	{
		m_Inventory = GetComponentInChildren<vp_PlayerInventory>();
        // Takes the first vp_Inventory found in the scene, which may not be this player's own.
        theInventory = FindObjectOfType(typeof(vp_Inventory)) as vp_Inventory;
    }

    protected vp_FPPlayerEventHandler m_FPPlayer = null; // a reference to the FPPlayer event handler
    public vp_FPPlayerEventHandler FPPlayer
    {
        get
        {
            if (m_FPPlayer == null)
                m_FPPlayer = transform.root.GetComponentInChildren<vp_FPPlayerEventHandler>();
            return m_FPPlayer;
        }
    }

    protected void OnEnable()
    {
        // if none was added, register the FPPlayer (allows easier setup)
        if (FPPlayer != null)
            FPPlayer.Register(this);

        AdsPlugin.Instance.onCompleteRewardedVideo += AddAmmo;
    }

    protected void OnDisable()
    {

        // if none was added, unregister the FPPlayer
        if (FPPlayer != null)
            FPPlayer.Unregister(this);

        AdsPlugin.Instance.onCompleteRewardedVideo -= AddAmmo;
    }

    public void SetCheck()
    {
        check = true;
    }

    public void Update()
    {
        string MaxWeaponAmmo = m_FPPlayer.CurrentWeaponClipCount.Get().ToString();
        string CurrentWeaponAmmo = m_FPPlayer.CurrentWeaponAmmoCount.Get().ToString();
        
        // Shows the ammo count, then the clip count, for example "12 / 5".
        AmmoAmountText.text = CurrentWeaponAmmo + " / " + MaxWeaponAmmo;
        
        if (m_FPPlayer.CurrentWeaponClipCount.Get() < 10)
        {
            AmmoLessAdsButton.gameObject.SetActive(true);
        }
        else
        {
            AmmoLessAdsButton.gameObject.SetActive(false);
        }
    }

    public void getRewardedVideo()
    {
        // The request and the show are issued back to back. Showing depends on the plugin having a
        // video ready.
        AdsPlugin.Instance.requestRewardedVideo(MediationSettings.rewardedAdUnitId);
        AdsPlugin.Instance.showRewardedVideo();
    }

    public void AddAmmo()
    {
        var maxAmount = 0;

        string UnitName;
        string currentWeaponName = m_FPPlayer.CurrentWeaponName.Get().ToString();

        UnitName = "Bullet";
        maxAmount = 15;
        
        vp_UnitBankInstance ub = null;
        // Every unit bank whose type is named "Bullet" receives 15 units. Two such banks would
        // give 30 in total.
        for (int i = 0; i < theInventory.InternalUnitBanks.Count; i++)
        {
            if (theInventory.InternalUnitBanks[i].UnitType.name == UnitName)
            {
                ub = theInventory.InternalUnitBanks[i];
                m_Inventory.TryGiveUnits(ub, maxAmount);
            }
        }
    }
}

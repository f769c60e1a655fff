// Stand-in for UFPS (vp_*), a small working replacement with the members the game's scripts call:
// an inventory of unit banks and a current weapon, and the player's event handler that reads the
// weapon's name, loaded ammo and clips from it.
using System.Collections.Generic;
using UnityEngine;

public class vp_UnitType : Object { }

/// <summary>A count of units of one type; a weapon is one too, with its name and loaded ammo.</summary>
public class vp_UnitBankInstance
{
    public string name;
    public vp_UnitType UnitType;
    public int Count;
}

public class vp_Inventory : MonoBehaviour
{
    public List<vp_UnitBankInstance> InternalUnitBanks = new List<vp_UnitBankInstance>();
    public vp_UnitBankInstance CurrentWeapon;

    public bool TryGiveUnits(vp_UnitBankInstance bank, int amount)
    {
        bank.Count += amount;
        return true;
    }
}

public class vp_PlayerInventory : vp_Inventory { }

public struct vp_Value<T>
{
    readonly T value;

    public vp_Value(T value)
    {
        this.value = value;
    }

    public T Get()
    {
        return value;
    }
}

public class vp_FPPlayerEventHandler : MonoBehaviour
{
    readonly List<Component> registered = new List<Component>();

    vp_Inventory Inventory => GetComponentInChildren<vp_Inventory>();

    public vp_Value<string> CurrentWeaponName => new vp_Value<string>(Inventory.CurrentWeapon.name);
    public vp_Value<int> CurrentWeaponAmmoCount => new vp_Value<int>(Inventory.CurrentWeapon.Count);
    /// <summary>The units held in the internal bank of the current weapon's unit type.</summary>
    public vp_Value<int> CurrentWeaponClipCount => new vp_Value<int>(Inventory.InternalUnitBanks.Find(b => b.UnitType == Inventory.CurrentWeapon.UnitType)?.Count ?? 0);

    public void Register(Component component)
    {
        registered.Add(component);
    }

    public void Unregister(Component component)
    {
        registered.Remove(component);
    }
}

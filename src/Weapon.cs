/*
 * Holds one weapon's prefab settings (type, stat multipliers, shard and gold costs, forge time and
 * icon) and maps the weapon to its Soomla store items. GetGoldGood and GetShardGood index two
 * parallel VirtualGood tables by the numeric value of cWeaponName, so each table's order has to
 * follow the UI_Menu_Disable.Choosable values.
 */
using UnityEngine;
using Soomla.Store;

public class Weapon : MonoBehaviour {
    public enum WeaponType { Sword, Staff, Axe };

    /// <summary>
    /// This class only stores these settings and checks none of them for range.
    /// </summary>
    public WeaponType wType;
    public UI_Menu_Disable.Choosable cWeaponName;
    public string sID;
    public float fSpeedMulti;
    public float fCriticalMulti;
    public float fRangeMulti;
    public float fScoreMulti;
    public int iShardCost;
    public int iGoldCost;
    public int iReducedGoldCost;
    public int iForgeTime;
    public Sprite sIcon;

    /// <summary>
    /// Both tables are built for each component instance from ShopAssets statics; a cWeaponName
    /// value below 0 or at least a table's length makes the getters throw IndexOutOfRangeException.
    /// </summary>
    VirtualGood[] vgGoldGoods = { ShopAssets.DMS_WEAPON_CURSED_KATANA_GOLD, ShopAssets.DMS_WEAPON_CURSED_STAFF_GOLD, ShopAssets.DMS_WEAPON_CURSED_AXE_GOLD, ShopAssets.DMS_WEAPON_HELLFIRE_GOLD, ShopAssets.DMS_WEAPON_TAKEDAS_SPEAR_GOLD, ShopAssets.DMS_WEAPON_MASAMUNE_GOLD, ShopAssets.DMS_WEAPON_VORPAL_BLADE_GOLD, ShopAssets.DMS_WEAPON_CADUCEUS_GOLD, ShopAssets.DMS_WEAPON_PIPISTRELLE_AXE_GOLD, ShopAssets.DMS_WEAPON_SHINIGAMI_STAFF_GOLD, ShopAssets.DMS_WEAPON_KNEERSITE_KATANA_GOLD, ShopAssets.DMS_WEAPON_KNEERSITE_STAFF_GOLD, ShopAssets.DMS_WEAPON_KNEERSITE_AXE_GOLD, ShopAssets.DMS_WEAPON_GAMBLERS_AXE_GOLD, ShopAssets.DMS_WEAPON_DEADMANS_BLADE_GOLD, ShopAssets.DMS_WEAPON_ROOKS_AXE_GOLD, ShopAssets.DMS_WEAPON_QUEENS_STAFF_GOLD, ShopAssets.DMS_WEAPON_KNIGHTS_SWORD_GOLD, ShopAssets.DMS_WEAPON_KNIGHTS_SWORD_GOLD, ShopAssets.DMS_WEAPON_KUNASAGI, ShopAssets.DMS_WEAPON_MASAKARI, ShopAssets.DMS_WEAPON_AMENONUBOKO, ShopAssets.DMS_WEAPON_PHARSITES_SWORD, ShopAssets.DMS_WEAPON_PHARSITES_AXE, ShopAssets.DMS_WEAPON_PHARSITES_SPEAR, ShopAssets.DMS_WEAPON_TENGU_ARM, ShopAssets.DMS_WEAPON_TENGU_WING, ShopAssets.DMS_WEAPON_TENGU_LEG };
    VirtualGood[] vgShardGoods = { ShopAssets.DMS_WEAPON_CURSED_KATANA_SHARDS, ShopAssets.DMS_WEAPON_CURSED_STAFF_SHARDS, ShopAssets.DMS_WEAPON_CURSED_AXE_SHARDS, ShopAssets.DMS_WEAPON_HELLFIRE_SHARDS, ShopAssets.DMS_WEAPON_TAKEDAS_SPEAR_SHARDS, ShopAssets.DMS_WEAPON_MASAMUNE_SHARDS, ShopAssets.DMS_WEAPON_VORPAL_BLADE_SHARDS, ShopAssets.DMS_WEAPON_CADUCEUS_SHARDS, ShopAssets.DMS_WEAPON_PIPISTRELLE_AXE_SHARDS, ShopAssets.DMS_WEAPON_SHINIGAMI_STAFF_SHARDS, ShopAssets.DMS_WEAPON_KNEERSITE_KATANA_SHARDS, ShopAssets.DMS_WEAPON_KNEERSITE_STAFF_SHARDS, ShopAssets.DMS_WEAPON_KNEERSITE_AXE_SHARDS, ShopAssets.DMS_WEAPON_GAMBLERS_AXE_SHARDS, ShopAssets.DMS_WEAPON_DEADMANS_BLADE_SHARDS, ShopAssets.DMS_WEAPON_ROOKS_AXE_SHARDS, ShopAssets.DMS_WEAPON_QUEENS_STAFF_SHARDS, ShopAssets.DMS_WEAPON_KNIGHTS_SWORD_GOLD, ShopAssets.DMS_WEAPON_KNIGHTS_SWORD_GOLD, ShopAssets.DMS_WEAPON_KUNASAGI, ShopAssets.DMS_WEAPON_MASAKARI, ShopAssets.DMS_WEAPON_AMENONUBOKO, ShopAssets.DMS_WEAPON_PHARSITES_SWORD, ShopAssets.DMS_WEAPON_PHARSITES_AXE, ShopAssets.DMS_WEAPON_PHARSITES_SPEAR, ShopAssets.DMS_WEAPON_TENGU_ARM, ShopAssets.DMS_WEAPON_TENGU_WING, ShopAssets.DMS_WEAPON_TENGU_LEG };

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Casts the enum to its number and returns that entry, so a weapon whose value is 0 gets the
    /// first gold item.
    /// </summary>
    public VirtualGood GetGoldGood()
    {
        return vgGoldGoods[(int)cWeaponName];
    }

    /// <summary>
    /// Uses the same index as GetGoldGood, so a position has to name the same weapon in both
    /// tables.
    /// </summary>
    public VirtualGood GetShardGood()
    {
        return vgShardGoods[(int)cWeaponName];
    }
}

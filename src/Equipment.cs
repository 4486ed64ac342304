/*
 * Tracks one equipped item's charge and effect during play. Start finds the equipped item by
 * checking the shard goods in enum order. Update and the Increment methods, which other code
 * calls, feed the counters that ChargeAmount turns into a 0-to-1 ratio. Use fires the effect only
 * at full charge. Activate marks the item active, and timed items are switched off by a scheduled
 * Deactivate, which clears the counters for the next charge.
 */
using UnityEngine;
using Soomla;
using Soomla.Store;

public class Equipment : MonoBehaviour
{
    /// <summary>
    /// Set by the first instance to run Awake; later instances leave it unchanged.
    /// </summary>
    public static Equipment eEquipment;
    public static string sSelected;
    public static EquipmentType eType;
    /// <summary>
    /// Thresholds that ChargeAmount divides by, so reaching the value gives a charge of 1; for
    /// example, Tea needs 10 kills. NINJA_CACHE is doubled on each Cache use and restored from
    /// NINJA_CACHE_INITIAL in Update.
    /// </summary>
    int SAMURAI_ARMOUR = 10, BECKONING_CAT = 5, WHETSTONE = 5, IRON_CHAIN = 30, CEREMONIAL_TEA = 10, EMPERORS_ORDERS = 50, NINJA_CACHE_INITIAL = 15, NINJA_CACHE = 15, SHOGUN_SWORD = 60, FORGING_GLOVES = 5, NINJA_CLAWS = 10, PHARSITE_PENDANT = 5, EFFECT_DURATION = 10;
    int iCriticalHitsInARow, iCriticalHits, iTimePassed, iKills, iCriticalQTEs, iHeavyKills, iBossKills;
    bool bActive;
    float fTimePassed;
    public int[] iCost;
    public string[] sAbility, sRecharge;
    public Sprite[] sEquipIcons;
    /// <summary>
    /// Indexed by EquipmentType value, so entries must stay in enum order; the None slot repeats
    /// the shield good.
    /// </summary>
    private VirtualGood[] vgGoldGoods = {ShopAssets.DMS_EQUIPMENT_ARMOUR_GOLD,
                                       ShopAssets.DMS_EQUIPMENT_CAT_GOLD,
                                       ShopAssets.DMS_EQUIPMENT_WHETSTONE_GOLD,
                                       ShopAssets.DMS_EQUIPMENT_CHAIN_GOLD,
                                       ShopAssets.DMS_EQUIPMENT_TEA_GOLD,
                                       ShopAssets.DMS_EQUIPMENT_ORDERS_GOLD,
                                       ShopAssets.DMS_EQUIPMENT_CACHE_GOLD,
                                       ShopAssets.DMS_EQUIPMENT_SHOGUN_GOLD,
                                       ShopAssets.DMS_EQUIPMENT_GLOVES_GOLD,
                                       ShopAssets.DMS_EQUIPMENT_CLAWS_GOLD,
                                       ShopAssets.DMS_EQUIPMENT_SHIELD_GOLD,
                                       ShopAssets.DMS_EQUIPMENT_SHIELD_GOLD,
                                       ShopAssets.DMS_EQUIPMENT_PENDANT_GOLD};
    private VirtualGood[] vgShardGoods = {ShopAssets.DMS_EQUIPMENT_ARMOUR_SHARDS,
                                       ShopAssets.DMS_EQUIPMENT_CAT_SHARDS,
                                       ShopAssets.DMS_EQUIPMENT_WHETSTONE_SHARDS,
                                       ShopAssets.DMS_EQUIPMENT_CHAIN_SHARDS,
                                       ShopAssets.DMS_EQUIPMENT_TEA_SHARDS,
                                       ShopAssets.DMS_EQUIPMENT_ORDERS_SHARDS,
                                       ShopAssets.DMS_EQUIPMENT_CACHE_SHARDS,
                                       ShopAssets.DMS_EQUIPMENT_SHOGUN_SHARDS,
                                       ShopAssets.DMS_EQUIPMENT_GLOVES_SHARDS,
                                       ShopAssets.DMS_EQUIPMENT_CLAWS_SHARDS,
                                       ShopAssets.DMS_EQUIPMENT_SHIELD_SHARDS,
                                       ShopAssets.DMS_EQUIPMENT_SHIELD_SHARDS,
                                       ShopAssets.DMS_EQUIPMENT_PENDANT_SHARDS};
    public AudioClip acEquipReady;
    public AudioClip[] acEquipUse;
    float fCharge;

#pragma warning disable 414
    /// <summary>
    /// Passed to IncrementAchievement so the result of the call is ignored.
    /// </summary>
    static System.Action<bool> saEmptyCallback = delegate(bool success) {};
#pragma warning restore

    public enum EquipmentType
    {
        Armour, Cat, Whetstone, Chain, Tea, Orders, Cache, Shogun, Gloves, Claws, Shield, None, Pendant
    }

    // Use this for initialization
    void Awake()
    {
        if (eEquipment == null)
            eEquipment = this;
    }

    void Start()
    {
        sSelected = string.Empty;
        eType = EquipmentType.None;
        for (int i = 0; i < vgShardGoods.Length; i++)
        {
            if (StoreInventory.IsVirtualGoodEquipped(vgShardGoods[i].ID))
            {
                sSelected = vgShardGoods[i].ID;
                // The goods arrays hold a slot for None, so the array position is the enum value.
                eType = (EquipmentType)i;
                break;
            }
        }
    }

    void ResetCounters()
    {
        iCriticalHitsInARow = 0;
        iCriticalHits = 0;
        fTimePassed = 0;
        iTimePassed = 0;
        iKills = 0;
        iHeavyKills = 0;
        iCriticalQTEs = 0;
        iBossKills = 0;
    }

    void Update()
    {
        // Progress only builds while the player is neither choosing nor reviving. Outside that,
        // the Cache threshold falls back to its starting value.
        if (!Kneersite.kPlayer.CanChoose() && !Kneersite.kPlayer.IsRevive())
        {
            // Copied from the player every frame, so ResetCounters cannot hold this counter at
            // zero between frames.
            iCriticalHitsInARow = (int)Kneersite.kPlayer.fCritical;
            fTimePassed += Time.deltaTime;
            // Whole seconds only: 29.9 seconds gives 29, so Chain's threshold of 30 needs a full
            // 30 seconds.
            iTimePassed = (int)fTimePassed;
        }
        else
            NINJA_CACHE = NINJA_CACHE_INITIAL;
    }

    /// <summary>
    /// Sets the charge to 1 so ChargeAmount can drain it while the timed effect runs. Passing false
    /// leaves the item active until Deactivate is called from elsewhere.
    /// </summary>
    void Activate(bool bAutoDeactive = true)
    {
        bActive = true;
        fCharge = 1;
        if (bAutoDeactive)
            Invoke("Deactivate", EFFECT_DURATION);
    }

    public VirtualGood GetGoldGood(int index)
    {
        return vgGoldGoods[index];
    }

    public VirtualGood GetShardGood(int index)
    {
        return vgShardGoods[index];
    }

    public void Deactivate()
    {
        bActive = false;
        ResetCounters();
    }

    public Sprite GetEquipmentIcon()
    {
        // Icons are indexed by enum value, so the sprite array needs an entry for every value,
        // including None at index 11.
        return sEquipIcons[(int)eType];
    }

    public Sprite GetEquipmentIcon(EquipmentType eEquip)
    {
        return sEquipIcons[(int)eEquip];
    }

    /// <summary>
    /// Returning while active stops a second use from restarting the timer or stacking effects,
    /// and an item below a full charge cannot be used.
    /// </summary>
    public void Use(AudioSource asSource = null)
    {
        if (bActive || ChargeAmount() < 1)
            return;
        switch (eType)
        {
            case EquipmentType.Armour:
            case EquipmentType.Gloves:
            case EquipmentType.Shield:
                Activate(false);
                break;
            case EquipmentType.Cat:
            case EquipmentType.Whetstone:
            case EquipmentType.Chain:
            case EquipmentType.Tea:
            case EquipmentType.Orders:
            case EquipmentType.Shogun:
            case EquipmentType.Claws:
                Activate();
                break;
            case EquipmentType.Pendant:
                Activate();
                GooglePlayGames.PlayGamesPlatform.Instance.IncrementAchievement("YOUR_ACHIEVEMENT_ID", 1, saEmptyCallback);
              break;
            // Cache never calls Activate, so it stays inactive and can be used again. Its counters
            // are not reset, so after the first use 15 seconds out of the new 30-second threshold
            // already gives a charge of 0.5.
            case EquipmentType.Cache:
                Kneersite.kPlayer.fScore *= 1.1f;
                NINJA_CACHE *= 2;
                break;
        }

        if (asSource != null)
        {
            asSource.Stop();
            // The use sounds are indexed by enum value in the same way as the icons.
            asSource.clip = acEquipUse[(int)eType];
            asSource.Play();
        }

        GooglePlayGames.PlayGamesPlatform.Instance.Events.IncrementEvent("YOUR_EVENT_ID_POWERUPS_USED", 1);
        GooglePlayGames.PlayGamesPlatform.Instance.Events.IncrementEvent("YOUR_EVENT_ID_ITEMS_ACQUIRED", 1);

        // While Planned Approach is selected, ChargeAmount reports a full charge, so using the
        // item here also spends that consumable.
        if (Consumable.cConsumable.IsSelected(Consumable.ConsumableType.Planned_Approach))
            Consumable.cConsumable.Use();
    }

    public bool IsActive(EquipmentType eEquipType)
    {
        return (eEquipType == eType) && bActive;
    }

    public bool IsActive()
    {
        return bActive;
    }

    public void IncrementCriticalHits()
    {
        iCriticalHits++;
    }

    public void IncrementKills()
    {
        iKills++;
    }

    public void IncrementCriticalQTEs()
    {
        iCriticalQTEs++;
    }

    public void IncrementHeavyKills()
    {
        iHeavyKills++;
    }

    public void IncrementBossKills()
    {
        iBossKills++;
    }

    /// <summary>
    /// Returns 0 during a revive. While a timed effect is scheduled, each call subtracts
    /// deltaTime/10 and clears the counters. Called once per frame, this drains the charge from 1
    /// to 0 over the effect and keeps progress from building up meanwhile.
    /// </summary>
    public float ChargeAmount()
    {
        if (Kneersite.kPlayer.IsRevive())
            return 0;
        if (bActive && IsInvoking("Deactivate"))
        {
            fCharge -= Time.deltaTime / EFFECT_DURATION;
            ResetCounters();
            return fCharge;
        }
        // Items without a timer that are still active report a full charge.
        if (Consumable.cConsumable.IsSelected(Consumable.ConsumableType.Planned_Approach) || bActive)
            return 1;
        switch (eType)
        {
            case EquipmentType.Armour:
                // For example, 5 critical hits in a row against a threshold of 10 gives 0.5.
                return ((float)iCriticalHitsInARow / SAMURAI_ARMOUR);
            case EquipmentType.Cat:
                return ((float)iCriticalHitsInARow / BECKONING_CAT);
            case EquipmentType.Whetstone:
                return ((float)iCriticalHits / WHETSTONE);
            case EquipmentType.Chain:
                return ((float)iTimePassed / IRON_CHAIN);
            case EquipmentType.Tea:
                return ((float)iKills / CEREMONIAL_TEA);
            case EquipmentType.Orders:
                return ((float)iKills / EMPERORS_ORDERS);
            case EquipmentType.Cache:
                return ((float)iTimePassed / NINJA_CACHE);
            case EquipmentType.Shogun:
                return ((float)iTimePassed / SHOGUN_SWORD);
            case EquipmentType.Gloves:
                return ((float)iCriticalQTEs / FORGING_GLOVES);
            case EquipmentType.Claws:
                return ((float)iHeavyKills / NINJA_CLAWS);
            case EquipmentType.Shield:
                // Not divided by a threshold, so the first boss kill brings the charge to 1.
                return ((float)iBossKills);
            case EquipmentType.Pendant:
                return ((float)iKills / PHARSITE_PENDANT);
        }
        // Reached for None, so Use finds the charge below 1 and does nothing.
        return -1;
    }

}

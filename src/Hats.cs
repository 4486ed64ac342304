using UnityEngine;
using Soomla;
using Soomla.Store;

public class Hats : MonoBehaviour
{
    /// <summary>
    /// Singleton set in Awake; only the first instance is kept.
    /// </summary>
    public static Hats hHat;
    public static HatType hSelectedHat;
    public Sprite[] sHatIcons, sFrontHats, sSideHats;
    /// <summary>
    /// The entries follow HatType order; None's slot repeats the Knight Helmet. The sprite arrays
    /// are indexed by the enum value directly.
    /// </summary>
    private VirtualGood[] vgHatGoods = {
        ShopAssets.DMS_HAT_NINJA_COWL,
        ShopAssets.DMS_HAT_SAMURAI,
        ShopAssets.DMS_HAT_WARPAINT,
        ShopAssets.DMS_HAT_HEADPHONES,
        ShopAssets.DMS_HAT_DRAGON,
        ShopAssets.DMS_HAT_MOHAWK,
        ShopAssets.DMS_HAT_HEADBAND,
        ShopAssets.DMS_HAT_HAIR,
        ShopAssets.DMS_HAT_KNIGHT_HELMET,
        ShopAssets.DMS_HAT_KNIGHT_HELMET,
        ShopAssets.DMS_HAT_MASTER_HOOD,
        ShopAssets.DMS_HAT_TIGER_HEAD,
        ShopAssets.DMS_HAT_DEMON_MASK,
        ShopAssets.DMS_HAT_HEADLESS,
        ShopAssets.DMS_HAT_FUTURE_SHINOBI, ShopAssets.DMS_HAT_JINGASA };
    public static string sSelected;

    public enum HatType
    {
        Cowl, Samurai, Warpaint, Headphones, Dragon, Mohawk, Headband, Hair, Horse, None, Hood,
      Tiger, Mask, Headless,
    Future, Jingasa
    }

    // Use this for initialization
    void Awake()
    {
        if (hHat == null)
            hHat = this;
    }

    /// <summary>
    /// Selects the first equipped hat good. If none is equipped, the selection stays None with an
    /// empty ID.
    /// </summary>
    void Start()
    {
        sSelected = string.Empty;
        hSelectedHat = HatType.None;
        for (int i = 0; i < vgHatGoods.Length; i++)
        {
            if (StoreInventory.IsVirtualGoodEquipped(vgHatGoods[i].ID))
            {
                sSelected = vgHatGoods[i].ID;
                // The array holds a slot for None, so the array position is the enum value.
                hSelectedHat = (HatType)i;
                break;
            }
        }
    }

    public Sprite GetHatIcon()
    {
        // The sprite arrays need a slot for every HatType, None included, because the default
        // selection indexes them.
        return sHatIcons[(int)hSelectedHat];
    }

    public Sprite GetHatIcon(HatType hType)
    {
        return sHatIcons[(int)hType];
    }

    public Sprite GetFrontHat()
    {
        return sFrontHats[(int)hSelectedHat];
    }

    public Sprite GetSideHat()
    {
        return sSideHats[(int)hSelectedHat];
    }

    public VirtualGood GetGood(int i)
    {
        return vgHatGoods[i];
    }
}

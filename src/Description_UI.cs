/*
 * Shows the details of one weapon from the player's left hand and runs the buttons for buying it
 * with gold, starting a forge with shards, or forging an expansion weapon from a blueprint, two
 * parts and a gem. SetDescription rebuilds the images, name and stat bars only when a different
 * weapon is chosen, then calls UpdateBoughtStatus. UpdateBoughtStatus sets which buttons show,
 * whether they can be pressed, and which gold price is shown, based on store balances and the
 * forge records in Forge_Manager. Update polls the forge each frame to show the countdown, and
 * hands over the weapon once a timed forge has finished. The gem picked through ChangeGemSprite is
 * kept in sGemID until BuyShards uses it up.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;
using Soomla.Store;

public class Description_UI : MonoBehaviour
{
    /// <summary>
    /// Set in Awake, so other scripts reach whichever description panel awoke last.
    /// </summary>
    public static Description_UI duiWeaponsDescription = null;

    public Image uiWeaponIcon;
    public Image uiSpeed;
    public Image uiRange;
    public Image uiCritical;
    public Image uiScore;

    public Image uiWeaponPart1;
    public Image uiWeaponPart2;
    public Image uiGem;

    public Text uiName;
    public Text uiShards;
    public Text uiGold;
    public Text uiForgeTime;
    public Text uiBlueprint;

    public Button bShards;
    public Button bGold;
    public Button bForge;

    public Sprite[] sGems;

    /// <summary>
    /// Target height for the weapon and part images. Their widths are scaled by the same factor, so
    /// each sprite keeps its aspect ratio.
    /// </summary>
    private float HEIGHT = 140;
    /// <summary>
    /// Never assigned, so it stays 0 and the score bar covers multipliers from 0 to MAX_SCORE.
    /// </summary>
    private float MIN_SCORE;

    /// <summary>
    /// Stat bar widths run from MIN_BAR_LENGTH to MAX_BAR_LENGTH. Mathf.Lerp clamps its factor, so
    /// stats outside a MIN/MAX pair stop at one end of the bar.
    /// </summary>
    private float MAX_BAR_LENGTH = 49;
    private float MIN_BAR_LENGTH = 3;
    private float MIDDLE_BAR_LENGTH = 25;

    private float MAX_SPEED = 1.2f;
    private float MIN_SPEED = 0.8f;

    private float MAX_RANGE = 1.5f;
    private float MIN_RANGE = 0.5f;

    private float MAX_CRIT = 1.5f;
    private float MIN_CRIT = 0.5f;

    private float MAX_SCORE = 2.0f;

    public GameObject goLocked;
    public GameObject goPurchased;

    /// <summary>
    /// Gem picked for the next expansion forge, or null when none is picked. The forge lock and
    /// BuyShards both read it.
    /// </summary>
    private string sGemID;

    private bool bUnlocked = false;

    public event GemUsedHandler GemUsedEvent;

    private Weapon_Selection_Button wsbCurrentButton;

    /// <summary>
    /// A single lock overlay that is moved between the shard button and the forge button to match
    /// the current weapon.
    /// </summary>
    private GameObject goLock;

    /// <summary>
    /// Stays null until the first SetDescription call, and Update does nothing until then.
    /// </summary>
    private Weapon wCurrWeapon;

    void Awake()
    {
        duiWeaponsDescription = this;
    }

    void Start()
    {
        // The lock exists only from Start on, so later code checks goLock for null before using
        // it.
        goLock = Instantiate(goLocked) as GameObject;
        goLock.GetComponent<RectTransform>().SetParent(bShards.transform, false);
    }

    void OnEnable()
    {
    }

    // Description content update.
    public void SetDescription(int iNum, Weapon_Selection_Button wsbCurrent)
    {
        // Choosing the same weapon again changes nothing, and that includes the stored selection
        // button.
        if (wCurrWeapon != Kneersite.kPlayer.lhHand.Weapons[iNum])
        {
            wsbCurrentButton = wsbCurrent;
            wCurrWeapon = Kneersite.kPlayer.lhHand.Weapons[iNum];
            // Kept for the shard lock and for whether bShards can be pressed.
            bUnlocked = Kneersite.kPlayer.rlRanks.IsUnlocked(wCurrWeapon.cWeaponName);
            // Weapons with an ExpansionWeapons component are drawn from two part sprites and a
            // gem. All other weapons show their single SpriteRenderer sprite.
            if (wCurrWeapon.GetComponent<ExpansionWeapons>() != null)
            {
                uiWeaponIcon.gameObject.SetActive(false);
                
                // A positive balance means the blueprint is owned, so the parts are shown.
                // Otherwise only the blueprint image is shown.
                if (StoreInventory.GetItemBalance(wCurrWeapon.sID) > 0)
                {
                    uiBlueprint.gameObject.SetActive(false);
                    uiWeaponPart1.gameObject.SetActive(true);
                    uiWeaponPart2.gameObject.SetActive(true);

                    uiWeaponPart1.sprite = wCurrWeapon.GetComponent<ExpansionWeapons>().sWeaponPart1;
                    // For example, a 70×35 sprite gives fScale = 140 / 35 = 4, so the image
                    // becomes 280×140.
                    float fScale = HEIGHT / uiWeaponPart1.sprite.rect.height;
                    uiWeaponPart1.rectTransform.sizeDelta = new Vector3(fScale * uiWeaponPart1.sprite.rect.width, fScale * uiWeaponPart1.sprite.rect.height);

                    // A part the player doesn't have yet is drawn as a black silhouette.
                    if (ExpansionWeapons.HasPart(wCurrWeapon.GetComponent<ExpansionWeapons>().pWeaponPart1))
                    {
                        uiWeaponPart1.color = Color.white;
                    }
                    else
                    {
                        uiWeaponPart1.color = Color.black;
                    }

                    uiWeaponPart2.sprite = wCurrWeapon.GetComponent<ExpansionWeapons>().sWeaponPart2;
                    fScale = HEIGHT / uiWeaponPart2.sprite.rect.height;
                    uiWeaponPart2.rectTransform.sizeDelta = new Vector3(fScale * uiWeaponPart2.sprite.rect.width, fScale * uiWeaponPart2.sprite.rect.height);

                    if (ExpansionWeapons.HasPart(wCurrWeapon.GetComponent<ExpansionWeapons>().pWeaponPart2))
                    {
                        uiWeaponPart2.color = Color.white;
                    }
                    else
                    {
                        uiWeaponPart2.color = Color.black;
                    }

                    // Moves the gem from the image centre to the second part's sprite pivot. For
                    // example, with the pivot at 75% of the width and a sizeDelta.x of 200, the x
                    // offset is 200 × (0.75 − 0.5) = 50.
                    Vector3 v3GemOffset = new Vector3(
                        uiWeaponPart2.rectTransform.sizeDelta.x * ((uiWeaponPart2.sprite.pivot.x / uiWeaponPart2.sprite.rect.width) - .5f),
                        uiWeaponPart2.rectTransform.sizeDelta.y * ((uiWeaponPart2.sprite.pivot.y / uiWeaponPart2.sprite.rect.height) - .5f));
                    uiGem.transform.localPosition = v3GemOffset;

                    // Divides by the part's scale so the gem keeps a steady size whatever the part
                    // sprite's resolution.
                    uiGem.transform.localScale = new Vector2(0.03f,0.03f) / fScale;
                    uiGem.color = Color.black;
                    // An equipped gem left over from the previous weapon is unequipped and
                    // cleared, so it doesn't carry over to this weapon.
                    if (sGemID != null && StoreInventory.IsVirtualGoodEquipped(sGemID))
                    {
                        StoreInventory.UnEquipVirtualGood(sGemID);
                        ChangeGemSprite(null);
                        sGemID = null;
                    }
                }
                else
                {
                    uiBlueprint.gameObject.SetActive(true);
                    uiWeaponPart1.gameObject.SetActive(false);
                    uiWeaponPart2.gameObject.SetActive(false);
                }

                bShards.gameObject.SetActive(false);
                bForge.gameObject.SetActive(true);

                if (goLock != null)
                {
                    goLock.GetComponent<RectTransform>().SetParent(bForge.transform, false);
                    // The lock stays on while any of these holds: the blueprint isn't owned,
                    // either part is missing, or no gem is picked. The forge button can only be
                    // pressed while the lock is hidden.
                    goLock.SetActive(StoreInventory.GetItemBalance(wCurrWeapon.sID) <= 0 ||
                        !ExpansionWeapons.HasPart(wCurrWeapon.GetComponent<ExpansionWeapons>().pWeaponPart1) ||
                        !ExpansionWeapons.HasPart(wCurrWeapon.GetComponent<ExpansionWeapons>().pWeaponPart2) ||
                        sGemID == null);
                    bForge.interactable = !goLock.activeSelf;
                }
            }
            else
            {
                uiBlueprint.gameObject.SetActive(false);
                uiWeaponPart1.gameObject.SetActive(false);
                uiWeaponPart2.gameObject.SetActive(false);

                uiWeaponIcon.gameObject.SetActive(true);
                uiWeaponIcon.sprite = wCurrWeapon.GetComponent<SpriteRenderer>().sprite;
                float fScale = HEIGHT / uiWeaponIcon.sprite.rect.height;
                uiWeaponIcon.rectTransform.sizeDelta = new Vector3(fScale * uiWeaponIcon.sprite.rect.width, fScale * uiWeaponIcon.sprite.rect.height);

                bShards.gameObject.SetActive(true);
                bForge.gameObject.SetActive(false);

                // "N0" adds group separators using the current culture, for example 1500 becomes
                // "1,500".
                uiShards.text = wCurrWeapon.iShardCost.ToString("N0");

                if (goLock != null)
                {
                    goLock.GetComponent<RectTransform>().SetParent(bShards.transform, false);
                    // For regular weapons, the lock shows only until the weapon's rank is
                    // unlocked.
                    goLock.SetActive(!bUnlocked);
                }
            }

            uiName.text = wCurrWeapon.name;

            // For example, fSpeedMulti 1.0 gives t = (1.0 − 0.8) / 0.4 = 0.5, so the width is 3 +
            // 0.5 × 46 = 26.
            uiSpeed.rectTransform.sizeDelta = 
                new Vector2(Mathf.Lerp(MIN_BAR_LENGTH, MAX_BAR_LENGTH, (wCurrWeapon.fSpeedMulti - MIN_SPEED) / (MAX_SPEED - MIN_SPEED)), 11);

            uiRange.rectTransform.sizeDelta = 
                new Vector2(Mathf.Lerp(MIN_BAR_LENGTH, MAX_BAR_LENGTH, (wCurrWeapon.fRangeMulti - MIN_RANGE) / (MAX_RANGE - MIN_RANGE)), 11);

            uiCritical.rectTransform.sizeDelta = 
                new Vector2(Mathf.Lerp(MIN_BAR_LENGTH, MAX_BAR_LENGTH, (wCurrWeapon.fCriticalMulti - MIN_CRIT) / (MAX_CRIT - MIN_CRIT)), 11);

            // With MIN_SCORE at 0, fScoreMulti 1.0 gives t = 0.5 and a width of 26. Any value of
            // 2.0 or more fills the bar.
            uiScore.rectTransform.sizeDelta = 
                new Vector2(Mathf.Lerp(MIN_BAR_LENGTH, MAX_BAR_LENGTH, (wCurrWeapon.fScoreMulti - MIN_SCORE) / (MAX_SCORE - MIN_SCORE)), 11);

            UpdateBoughtStatus();
        }
    }

    /// <summary>
    /// Maps the three known gem IDs to sGems[0], [1] and [2]. A null ID clears the sprite and
    /// leaves the colour as it was.
    /// </summary>
    public void SetGemSprite(string sID)
    {
        if (sID == null)
        {
            uiGem.sprite = null;
            return;
        }
        // An ID that isn't listed keeps the previous sprite but still turns it white.
        if (sID == "DMS_GEM_RUBY")
        {
            uiGem.sprite = sGems[0];
        }
        else if (sID == "DMS_GEM_TOPAZ")
        {
            uiGem.sprite = sGems[1];
        }
        else if (sID == "DMS_GEM_AMETHYST")
        {
            uiGem.sprite = sGems[2];
        }
        uiGem.color = Color.white;
    }

    public void ChangeGemSprite(string sID)
    {
        // Once the weapon is forged, its gem can no longer be changed.
        if (Forge_Manager.IsForged(wCurrWeapon.sID + "_FORGE", true))
        {
            return;
        }
        sGemID = sID;
        SetGemSprite(sID);
        if (goLock != null)
        {
            // Picking a gem re-checks the lock using only the blueprint balance and both parts.
            goLock.SetActive(StoreInventory.GetItemBalance(wCurrWeapon.sID) <= 0 ||
                    !ExpansionWeapons.HasPart(wCurrWeapon.GetComponent<ExpansionWeapons>().pWeaponPart1) ||
                    !ExpansionWeapons.HasPart(wCurrWeapon.GetComponent<ExpansionWeapons>().pWeaponPart2));
            bForge.interactable = !goLock.activeSelf;
        }
    }

    public void UpdateBoughtStatus()
    {
        // Passing true skips Forge_Manager's cache, because a purchase may have just changed the
        // stored records.
        bool bForged = Forge_Manager.IsForged(wCurrWeapon.sID + "_FORGE", true);
        bool bHasWeapon = StoreInventory.GetItemBalance(wCurrWeapon.sID) > 0;
        if (bForged)
        {
            bGold.gameObject.SetActive(false);
            bShards.gameObject.SetActive(false);
            bForge.gameObject.SetActive(false);
            goPurchased.SetActive(true);
            if (wCurrWeapon.GetComponent<ExpansionWeapons>() != null)
            {
                // Shows the gem that BuyShards saved for this weapon.
                SetGemSprite(Soomla.KeyValueStorage.GetValue(wCurrWeapon.sID + "_GEM"));
            }
        }
        else
        {
            // A forge that runs, after a restart too, keeps the reduced gold price it shows.
            if (Forge_Manager.IsForging(wCurrWeapon.sID + "_FORGE", true))
            {
                wCurrWeapon.GetGoldGood().PurchaseType = new PurchaseWithVirtualItem("DMS_CURRENCY_GOLD", wCurrWeapon.iReducedGoldCost);
            }
            bGold.gameObject.SetActive(true);
            // Regular weapons offer shards and expansion weapons offer the forge, never both at
            // once.
            bShards.gameObject.SetActive(wCurrWeapon.GetComponent<ExpansionWeapons>() == null);
            bForge.gameObject.SetActive(wCurrWeapon.GetComponent<ExpansionWeapons>() != null);
            goPurchased.SetActive(false);
        }
        // The gold price is read from the gold good's PurchaseType, which this cast expects to be
        // a PurchaseWithVirtualItem. The button can be pressed while the weapon isn't owned and
        // the price is no more than the gold balance.
        bGold.interactable = !bHasWeapon &&
            !(((PurchaseWithVirtualItem)wCurrWeapon.GetGoldGood().PurchaseType).Amount > StoreInventory.GetItemBalance("DMS_CURRENCY_GOLD"));
        // The shard purchase needs all of these: rank unlocked, weapon not owned, shards
        // affordable, and no forge either running or finished.
        bShards.interactable = bUnlocked && !bHasWeapon && wCurrWeapon.GetShardGood().CanAfford() &&
            !Forge_Manager.IsForging(wCurrWeapon.sID + "_FORGE", true) && !Forge_Manager.IsForged(wCurrWeapon.sID + "_FORGE", true);
        if (wsbCurrentButton != null)
        {
            // Lets the selection button in the list show the new ownership state.
            wsbCurrentButton.Refresh();
        }
        if (Forge_Manager.IsForging(wCurrWeapon.sID + "_FORGE", true))
        {
            // The label matches the reduced PurchaseType that is set while a forge is running.
            uiGold.text = wCurrWeapon.iReducedGoldCost.ToString("N0");
        }
        else
        {
            uiGold.text = wCurrWeapon.iGoldCost.ToString("N0");
        }
    }

    void Update()
    {
        if (wCurrWeapon == null)
        {
            return;
        }
        // Passing false reads Forge_Manager's cached values, so polling every frame doesn't hit
        // storage while the weapon stays the same.
        if (Forge_Manager.IsForging(wCurrWeapon.sID + "_FORGE", false))
        {
            if (!Forge_Manager.IsForged(wCurrWeapon.sID + "_FORGE", false))
            {
                uiForgeTime.transform.parent.gameObject.SetActive(true);
                uiForgeTime.text = Forge_Manager.ForgeTimeRemaining(wCurrWeapon.sID + "_FORGE");
            }
            else if (StoreInventory.GetItemBalance(wCurrWeapon.sID) <= 0)
            {
                StoreInventory.GiveItem(wCurrWeapon.sID, 1);
                UpdateBoughtStatus();
                Social.ReportProgress("YOUR_ACHIEVEMENT_ID_GUILD_INVESTMENT", 100.0, success => { });
                // The second achievement is reported only for weapons whose full gold price is
                // above 45.
                if (wCurrWeapon.iGoldCost > 45)
                {
                    Social.ReportProgress("YOUR_ACHIEVEMENT_ID_WEAPONSMITH", 100.0, success => { });
                }
            }
        }
        else if (Forge_Manager.IsForged(wCurrWeapon.sID + "_FORGE") || !Forge_Manager.IsForging(wCurrWeapon.sID + "_FORGE"))
        {
            // With no forge record for this weapon, the countdown panel is hidden.
            uiForgeTime.transform.parent.gameObject.SetActive(false);
        }
    }

    public void BuyGold()
    {
        // Charges the current gold price, which is the reduced cost while a shard forge is
        // running.
        StoreInventory.TakeItem("DMS_CURRENCY_GOLD", ((PurchaseWithVirtualItem)wCurrWeapon.GetGoldGood().PurchaseType).Amount);
        StoreInventory.GiveItem(wCurrWeapon.sID, 1);
        // Weapons before the expansion ones get a zero-length forge record, so buying with gold also
        // marks them forged straight away.
        if (wCurrWeapon.cWeaponName < UI_Menu_Disable.Choosable.None)
        {
            Forge_Manager.StartForging(wCurrWeapon.sID + "_FORGE", 0);
        }
        else if (wCurrWeapon.GetComponent<ExpansionWeapons>() != null)
        {
            // An expansion weapon bought with gold now has its blueprint, so the part images are
            // rebuilt the same way as in SetDescription.
            uiWeaponIcon.gameObject.SetActive(false);

            if (StoreInventory.GetItemBalance(wCurrWeapon.sID) > 0)
            {
                uiBlueprint.gameObject.SetActive(false);
                uiWeaponPart1.gameObject.SetActive(true);
                uiWeaponPart2.gameObject.SetActive(true);

                uiWeaponPart1.sprite = wCurrWeapon.GetComponent<ExpansionWeapons>().sWeaponPart1;
                float fScale = HEIGHT / uiWeaponPart1.sprite.rect.height;
                uiWeaponPart1.rectTransform.sizeDelta = new Vector3(fScale * uiWeaponPart1.sprite.rect.width, fScale * uiWeaponPart1.sprite.rect.height);

                if (ExpansionWeapons.HasPart(wCurrWeapon.GetComponent<ExpansionWeapons>().pWeaponPart1))
                {
                    uiWeaponPart1.color = Color.white;
                }
                else
                {
                    uiWeaponPart1.color = Color.black;
                }

                uiWeaponPart2.sprite = wCurrWeapon.GetComponent<ExpansionWeapons>().sWeaponPart2;
                fScale = HEIGHT / uiWeaponPart2.sprite.rect.height;
                uiWeaponPart2.rectTransform.sizeDelta = new Vector3(fScale * uiWeaponPart2.sprite.rect.width, fScale * uiWeaponPart2.sprite.rect.height);

                if (ExpansionWeapons.HasPart(wCurrWeapon.GetComponent<ExpansionWeapons>().pWeaponPart2))
                {
                    uiWeaponPart2.color = Color.white;
                }
                else
                {
                    uiWeaponPart2.color = Color.black;
                }
            }
        }
        UpdateBoughtStatus();
    }

    public void BuyShards()
    {
        // For regular weapons, shards start a timed forge. Update hands over the weapon when the
        // timer runs out, and the reduced gold price lets the player finish early with BuyGold.
        if (wCurrWeapon.cWeaponName < UI_Menu_Disable.Choosable.None)
        {
            StoreInventory.TakeItem("DMS_CURRENCY_SHARDS", wCurrWeapon.iShardCost);
            wCurrWeapon.GetGoldGood().PurchaseType = new PurchaseWithVirtualItem("DMS_CURRENCY_GOLD", wCurrWeapon.iReducedGoldCost);
            Forge_Manager.StartForging(wCurrWeapon.sID + "_FORGE", wCurrWeapon.iForgeTime);
            UpdateBoughtStatus();
        }
        else
        {
            // For expansion weapons, forging finishes at once and uses up the chosen gem.
            Forge_Manager.StartForging(wCurrWeapon.sID + "_FORGE", 0);

            // Tells the listeners which gem was used.
            GemUsedEvent(this, new GemUsedEventArgs() { sID = sGemID });

            // Saves the gem under the weapon's ID so UpdateBoughtStatus can show it later,
            // including after a restart.
            Soomla.KeyValueStorage.SetValue(wCurrWeapon.sID + "_GEM", sGemID);

            StoreInventory.UnEquipVirtualGood(sGemID);
            StoreInventory.TakeItem(sGemID, 1);
            UpdateBoughtStatus();

            // Cleared only after UpdateBoughtStatus, so the next expansion forge needs a newly
            // picked gem.
            sGemID = null;
        }
    }

    public void Equip()
    {
        // Equips the weapon in the store only if it isn't equipped already, then records it as the
        // left hand's selection.
        if (!StoreInventory.IsVirtualGoodEquipped(wCurrWeapon.sID))
        {
            StoreInventory.EquipVirtualGood(wCurrWeapon.sID);
        }
        Left_Hand.sSelected = wCurrWeapon.sID;
    }
}

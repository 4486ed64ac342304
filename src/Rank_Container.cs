/*
 * Builds the rank list screen with one row per rank in rlRanks, stacked downward, and draws each
 * rank's unlocks into that row's Rank_Descriptions slots. The player's score balance decides which
 * rows count as reached. Reached rows are tinted, update tRankBoard and report any achievement
 * unlocks. The first time a rank is reached, it also grants gold and shows a copy of the row in
 * the goRankedUp panel. After the loop the container is sized to fit every row and scrolled so the
 * first unreached rank is in view, all once in Start.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;
using UnityEngine.SocialPlatforms.GameCenter;
using Soomla.Store;
using Soomla;

public class Rank_Container : MonoBehaviour {

    public GameObject goRankDescription;
    public GameObject goRankedUp;
    public RankList rlRanks;
    public Sprite sWeaponBack, sEquipBack, sConsumeBack, sHatBack, sAchievementBack, sWeaponBorder, sEquipBorder, sConsumeBorder, sHatBorder, sAchievementBorder;
    public Text tRankBoard;

    /// <summary>
    /// Row pitch: each row sits 110 units below the previous one, and the same value sizes and
    /// scrolls the container.
    /// </summary>
    private float fVerticalOffset = -110f;

	// Use this for initialization
    void Start()
    {
        // iIndex counts rows for position and numbering. iOffset starts at 1 as a positive marker
        // meaning no unreached rank has set the scroll yet.
        int iIndex = 0;
        int iScore = ShopAssets.DMS_SCORE.GetBalance();
        int iOffset = 1;
        if(iScore >= 2000000)
        {
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_4", 100.0, (bool success) => { });
        }
        foreach (Rank r in rlRanks.lRankList)
        {
            GameObject goInst = (GameObject)Instantiate(goRankDescription);
            goInst.name = r.sName;
            goInst.GetComponent<RectTransform>().SetParent(transform, false);
            // A row's y is iIndex * -110 - 10, so the third row (iIndex 2) lands at y = -230.
            goInst.GetComponent<RectTransform>().anchoredPosition = new Vector2(goInst.GetComponent<RectTransform>().anchoredPosition.x, iIndex * fVerticalOffset - 10f);
            // Numbering is one-based with two digits, e.g. iIndex 0 shows "01 | ".
            goInst.GetComponent<Rank_Descriptions>().tNumber.text = (iIndex + 1).ToString("00") + " | ";
            goInst.GetComponent<Rank_Descriptions>().tName.text = r.sName;
            goInst.GetComponent<Rank_Descriptions>().tScoreRequired.text = r.iScoreRequired.ToString("N0");
            // iArrayIndex walks ruUnlocks in step with uUnlocks, so a rank must not list more
            // unlocks than the row prefab has slots.
            int iArrayIndex = 0;
            foreach (Rank.Unlock u in r.uUnlocks)
            {
                Sprite sBack = null, sBorder = null, sIcon = null;
                string sName = string.Empty;

                switch (u.uType)
                {
                    case Rank.UnlockType.Weapon:
                        sBack = sWeaponBack;
                        sBorder = sWeaponBorder;
                        sIcon = Kneersite.kPlayer.lhHand.GetWeaponIcon(u.wType);
                        break;
                    case Rank.UnlockType.Equipment:
                        sBack = sEquipBack;
                        sBorder = sEquipBorder;
                        sIcon = Equipment.eEquipment.GetEquipmentIcon(u.eType);
                        break;
                    case Rank.UnlockType.Consumable:
                        sBack = sConsumeBack;
                        sBorder = sConsumeBorder;
                        sIcon = Consumable.cConsumable.GetConsumableIcon(u.cType);
                        break;
                    case Rank.UnlockType.Hat:
                        sBack = sHatBack;
                        sBorder = sHatBorder;
                        sIcon = Hats.hHat.GetHatIcon(u.hType);
                        break;
                    // Achievement unlocks have no icon; their name is shown as text instead, and
                    // the achievement is reported once this rank's score is reached.
                    case Rank.UnlockType.Achievement:
                        sBack = sAchievementBack;
                        sBorder = sAchievementBorder;
                        sIcon = null;
                        sName = u.sAchievmentName;
                        if (iScore >= r.iScoreRequired)
                        {
                            Social.ReportProgress(u.sAchievmentID, 100.0, (bool success) => { });
                        }
                        break;
                }
                
                goInst.GetComponent<Rank_Descriptions>().ruUnlocks[iArrayIndex].sBackground.sprite = sBack;
                goInst.GetComponent<Rank_Descriptions>().ruUnlocks[iArrayIndex].sBorder.sprite = sBorder;

                // Only a named achievement takes the text path; any other unlock, even one whose
                // icon lookup gave null, just has its icon sprite set.
                if(sIcon == null && sName != string.Empty)
                {
                    goInst.GetComponent<Rank_Descriptions>().ruUnlocks[iArrayIndex].sIcon.gameObject.SetActive(false);
                    goInst.GetComponent<Rank_Descriptions>().ruUnlocks[iArrayIndex].tAchievmentName.gameObject.SetActive(true);
                    goInst.GetComponent<Rank_Descriptions>().ruUnlocks[iArrayIndex].tAchievmentName.text = sName;
                }
                else
                {
                    goInst.GetComponent<Rank_Descriptions>().ruUnlocks[iArrayIndex].sIcon.sprite = sIcon;
                }
                iArrayIndex++;
            }

            // Slots are laid out by the rank's declared count, which is kept separately from how
            // many uUnlocks entries were filled.
            goInst.GetComponent<Rank_Descriptions>().SetUnlockIconLocations(r.iNumUnlocks);
            // Reached rows are visited in list order, so tRankBoard ends up showing the last
            // reached rank's name, in lower case.
            if (iScore >= r.iScoreRequired)
            {
                goInst.GetComponent<Image>().color = new Color(0.90588236f, 0.09803922f, 0.09803922f);
                tRankBoard.text = r.sName.ToLower();

                // A per-rank key, named after the rank asset's name rather than its display sName,
                // is written on first reach so the gold and the ranked-up panel happen once. A key
                // never set compares equal to StaticHelper.sSoomlaNullString.
                if (KeyValueStorage.GetValue(r.name) == StaticHelper.sSoomlaNullString)
                {
                    KeyValueStorage.SetValue(r.name, "TRUE");

                    int iGoldToGive = 0;

                    // Gold follows the first word matched in r.name, checked in this order; a name
                    // matching none gives 0, and GiveItem is still called with 0.
                    if (r.name.Contains("Rookie"))
                    {
                        iGoldToGive = 1;
                    }
                    else if (r.name.Contains("Amateur"))
                    {
                        iGoldToGive = 2;
                    }
                    else if (r.name.Contains("Apprentice"))
                    {
                        iGoldToGive = 3;
                    }
                    else if (r.name.Contains("Adept"))
                    {
                        iGoldToGive = 4;
                    }
                    else if (r.name.Contains("Experienced"))
                    {
                        iGoldToGive = 5;
                    }
                    else if (r.name.Contains("Veteran"))
                    {
                        iGoldToGive = 6;
                    }
                    else if (r.name.Contains("Expert"))
                    {
                        iGoldToGive = 7;
                    }
                    else if (r.name.Contains("Master"))
                    {
                        iGoldToGive = 8;
                    }
                    else if (r.name.Contains("Shogun"))
                    {
                        iGoldToGive = 10;
                    }
                    
                    StoreInventory.GiveItem("DMS_CURRENCY_GOLD", iGoldToGive);


                    // The copy is cloned before goInst is activated further down, hence the
                    // explicit SetActive. Every rank newly reached in one Start places its copy at
                    // the same spot, so later copies cover earlier ones.
                    GameObject goRankInst = (GameObject)Instantiate(goInst);

                    goRankInst.GetComponent<RectTransform>().SetParent(goRankedUp.transform, false);

                    goRankInst.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -140f);
                    goRankInst.SetActive(true);

                    goRankedUp.SetActive(true);
                }
            }
            else if (iOffset > 0)
            {
                // Only the first unreached rank normally sets the scroll: at iIndex 3, iOffset
                // becomes 2 * -110 = -220, which is no longer positive. At iIndex 1 it becomes 0,
                // which also stops updates. At iIndex 0 it becomes 110, still positive, so the
                // next unreached rank sets it again.
                iOffset = (iIndex - 1) * (int)fVerticalOffset;
            }

            goInst.SetActive(true);
            iIndex++;
        }
        // Height is 110 per row plus 10, so 9 ranks give 1000. The y position is -iOffset: -220
        // scrolls to 220, and with every rank reached iOffset stays 1 and y is -1.
        GetComponent<RectTransform>().sizeDelta = new Vector2(GetComponent<RectTransform>().sizeDelta.x, -iIndex * fVerticalOffset + 10f);
        GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -iOffset);
	}
}

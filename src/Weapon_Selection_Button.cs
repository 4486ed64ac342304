/*
 * Runs one weapon button in a chooser. Start removes its lock when the rank list has unlocked its
 * weapon, labels it with the unlocking rank, and marks it selected if its store item is equipped.
 * Refresh records bought weapons in a bitmask shared by all buttons and reports an achievement for
 * each completed group of three expansion weapons. Update colours the border by selected, bought
 * or not-bought state. A click, or re-enabling the selected button, asks the chooser three levels
 * up to show this weapon's description.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;
using UnityEngine.SocialPlatforms.GameCenter;
using Soomla.Store;

public class Weapon_Selection_Button : MonoBehaviour, IPointerDownHandler, IPointerUpHandler {

    public UI_Menu_Disable.Choosable cType; 
    public string sID;
    public GameObject goLockInst;
    public Image iBorder;
    /// <summary>
    /// Static bitmask with one bit per Choosable value, shared by every button and never cleared
    /// here; values up to 27 fit below the mod 32 wrap.
    /// </summary>
    public static int iPurchased = 0;

    private float fTime;
    private float fThreshold = 0.3f;
    private bool bPressed;
    private bool bBought;
    private Image uiParentImage;

	// Use this for initialization
	void Start () {
        // The great-grandparent is the chooser panel. Update watches its Image fill, and its
        // UI_Menu_Disable receives the clicks.
        uiParentImage = transform.parent.parent.parent.gameObject.GetComponent<Image>();
        
        // Clicks register only where the button image's alpha is at least 0.5.
        GetComponent<Button>().image.eventAlphaThreshold = 0.5f;
        GetComponent<Button>().onClick.AddListener(() => Clicked());
		
        if (Kneersite.kPlayer.rlRanks.IsUnlocked(cType))
        {
            Destroy(goLockInst);
        }

        if (StoreInventory.IsVirtualGoodEquipped(sID))
        {
            Left_Hand.sSelected = sID;
        }

        int iNumber = Kneersite.kPlayer.rlRanks.GetUnlockNumber(cType, Equipment.EquipmentType.None, Consumable.ConsumableType.None, Hats.HatType.None);
        
        // A result of -2 labels the weapon with a move instead of a rank; other values print with
        // two digits, e.g. 7 gives rank 07 on two lines.
        if(iNumber == -2)
        {
            GetComponentInChildren<Text>().text = "knight's\nmove";
        }
        else
        {
            GetComponentInChildren<Text>().text = "rank\n" + iNumber.ToString("00");
        }

        Refresh();
	}

    /// <summary>
    /// Re-enabling the panel reopens the selected weapon's description; on the first enable this
    /// runs before Start.
    /// </summary>
    void OnEnable()
    {
        if (sID == Left_Hand.sSelected)
        {
            Clicked();
        }
    }

    public void Refresh()
    {
        // A weapon counts as bought only when it is both owned and forged.
        bBought = StoreInventory.GetItemBalance(sID) > 0 && Forge_Manager.IsForged(sID + "_FORGE", true) == true;
        if(bBought == true)
        {
            iPurchased |= 1 << ((int)cType % 32);
        }

        // Shifting by Kunasagi's value moves it to bit 0, so the three masks cover the expansion
        // weapons in groups of three.
        int i = iPurchased >> (int)UI_Menu_Disable.Choosable.Kunasagi;

        // The masks are checked against the shifted bits. 7 needs Kunasagi, Masakari and
        // Amenonuhoko (bits 19-21 before the shift), 56 needs the three Pharsites weapons, and 448
        // needs Tengu_Arm, Tengu_Wing and Tengu_Leg.
        int iSword = System.Convert.ToInt32("000000111", 2);
        int iStaff = System.Convert.ToInt32("000111000", 2);
        int iAxe = System.Convert.ToInt32("111000000", 2);

        if ((i & iSword) == iSword)
        {
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_1", 100.0, (bool success) => { });
        }
        if ((i & iStaff) == iStaff)
        {
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_2", 100.0, (bool success) => { });
        }
        if ((i & iAxe) == iAxe)
        {
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_3", 100.0, (bool success) => { });
        }
        // Weapons after None always lose the lock; the others lose it once bought.
        if((bBought == true && goLockInst != null) || cType > UI_Menu_Disable.Choosable.None)
        {
            Destroy(goLockInst);
        }
    }
	
	// Update is called once per frame
	void Update () {
        // Colouring is skipped while the chooser's fill is below 0.1, i.e. while it is closed or
        // nearly closed.
        if (uiParentImage.fillAmount < 0.1f)
        {
            return;
        }
        if (sID == Left_Hand.sSelected)
        {
            iBorder.color = new Color(0.90234375f, 0.09765625f, 0.09765625f);
        }
        else if (!bBought)
        {
            iBorder.color = new Color(0.5f, 0.5f, 0.5f);
        }
        else
        {
            iBorder.color = new Color(0.09765625f, 0.09765625f, 0.09765625f);
        }
	}

    public void Clicked()
    {
        transform.parent.parent.parent.GetComponent<UI_Menu_Disable>().ToggleDescription(cType, this);
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        bPressed = true;
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        bPressed = false;
    }
}

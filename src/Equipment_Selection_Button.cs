/*
 * Runs one button in the equipment selection grid. In Start it removes the lock if the rank is
 * unlocked, takes the current selection from the store's equipped state, and labels the button
 * with its unlock rank. While the grid's panel is open, Update refreshes the bought state, records
 * it in the shared iPurchased bitmask, and colours the border for selected, unbought or bought.
 * Clicking opens the item's description through the UI_Menu_Disable three levels up.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using Soomla.Store;

public class Equipment_Selection_Button : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    public Equipment.EquipmentType eType;
    public string sID;
    public GameObject goLockInst;
    public Image iBorder;

    /// <summary>
    /// Shared by all equipment buttons. Bit (eType % 32) is set once that type is owned.
    /// </summary>
    public static int iPurchased = 0;

    private float fThreshold = 0.3f;
    private float fTime;
    private bool bPressed;
    private bool bBought = false;
    private Image uiParentImage;

    void Start()
    {
        // Clicks on parts of the image with alpha below 0.5 pass through, so only the visible
        // shape responds.
        GetComponent<Button>().image.eventAlphaThreshold = 0.5f;
        GetComponent<Button>().onClick.AddListener(Clicked);

        // Update uses this panel's fillAmount to skip work while the panel is mostly closed.
        uiParentImage = transform.parent.parent.parent.gameObject.GetComponent<Image>();

        // Types after None never show a lock, whatever their rank.
        if (Kneersite.kPlayer.rlRanks.IsUnlocked(eType) || eType > Equipment.EquipmentType.None)
        {
            Destroy(goLockInst);
        }
        // An empty sID stands for the "no equipment" entry. It becomes the selection only when
        // nothing else has been selected, including by an equipped store item.
        if (sID != string.Empty && StoreInventory.IsVirtualGoodEquipped(sID))
        {
            Equipment.sSelected = sID;
        }
        if (sID == string.Empty)
        {
            if(Equipment.sSelected == null)
            {
                Equipment.sSelected = sID;
            }
        }
        else
        {
            int iNumber = Kneersite.kPlayer.rlRanks.GetUnlockNumber(eType: eType);
            // A result of −2 shows the "knight's move" label instead of a rank number.
            if (iNumber == -2)
            {
                GetComponentInChildren<Text>().text = "knight's\nmove";
            }
            else
            {
                GetComponentInChildren<Text>().text = "rank\n" + iNumber.ToString("00");
            }
            Refresh();
        }
    }

    void OnEnable()
    {
        // When the panel is reopened, the selected button opens its description again.
        if (sID == Equipment.sSelected)
        {
            Clicked();
        }
    }

    private void Refresh()
    {
        if (sID == string.Empty)
        {
            bBought = true;
        }
        else
        {
            bBought = StoreInventory.GetItemBalance(sID) > 0;
            if (bBought && goLockInst != null)
            {
                Destroy(goLockInst);
            }
            if(bBought)
            {
                // Each type owns one bit, and the modulo keeps the shift below 32.
                iPurchased |= 1 << ((int)eType % 32);
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (uiParentImage.fillAmount < 0.1f)
        {
            return;
        }

        if (goLockInst != null && StoreInventory.GetItemBalance(sID) > 0)
        {
            Destroy(goLockInst);
        }

        Refresh();

        if (sID == Equipment.sSelected)
        {
            iBorder.color = new Color(0.90234375f, 0.09765625f, 0.09765625f);
            // The selected button also publishes its type to Equipment.
            Equipment.eType = eType;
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
        transform.parent.transform.parent.transform.parent.GetComponent<UI_Menu_Disable>().ToggleDescription(eType, gameObject.name, true);
    }

    public void OnPointerDown(PointerEventData eventData)
    {
    }

    public void OnPointerUp(PointerEventData eventData)
    {
    }
}

/*
 * Runs one button in the hat selection grid. In Start it finds the "Tier" child image to use as
 * the border, takes the selection from the store's equipped state, and adds a lock copying the
 * button's sprite for hats that are neither unlocked nor owned. Hats.HatType.Headphones and
 * Hats.HatType.Mohawk get fixed labels, and the others get a rank label. While the panel is open,
 * Update refreshes ownership into the shared iPurchased bitmask and reports an achievement once
 * all 16 low bits are set. When this button's hat becomes the newly selected one, Update marks its
 * border, stores the hat type, and refreshes the player's hand.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;
using UnityEngine.EventSystems;
using Soomla.Store;

public class Hat_Selection_Button : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    public Hats.HatType hType;
    public string sID;
    public GameObject goLock;

    /// <summary>
    /// Shared by all hat buttons, with one bit set for each owned hat type.
    /// </summary>
    public static int iPurchased = 0;

    private float fThreshold = 0.3f;
    private float fTime;
    private bool bPressed;
    private bool bBought = false;
    private GameObject goLockInst;
    private Image iBorder;

    private Image uiParentImage;

    void Start()
    {
        GetComponent<Button>().image.eventAlphaThreshold = 0.5f;
        GetComponent<Button>().onClick.AddListener(Clicked);

        uiParentImage = transform.parent.parent.parent.gameObject.GetComponent<Image>();

        // The first child image named "Tier" becomes the border, and the loop stops there.
        foreach (Image i in GetComponentsInChildren<Image>())
        {
            if (i.gameObject.name == "Tier")
            {
                iBorder = i;
                break;
            }
        }

        if (sID != string.Empty && StoreInventory.IsVirtualGoodEquipped(sID))
        {
            Hats.sSelected = sID;
        }
        // An empty sID is the "no hat" entry. It becomes the selection only if nothing has been
        // chosen yet.
        if (sID == string.Empty)
        {
            if (Hats.sSelected == null)
            {
                Hats.sSelected = sID;
            }
        }
        else
        {
            if (!Kneersite.kPlayer.rlRanks.IsUnlocked(hType) && goLockInst == null && StoreInventory.GetItemBalance(sID) <= 0)
            {
                goLockInst = Instantiate(goLock) as GameObject;
                goLockInst.GetComponent<RectTransform>().SetParent(transform, false);
                goLockInst.GetComponent<Image>().sprite = GetComponent<Image>().sprite;
                        
                // These two hats get a fixed label and return early, so the rank label is skipped.
                if (hType == Hats.HatType.Headphones)
                {
                    GetComponentInChildren<Text>().text = "cache";
                    return;
                }
                else if (hType == Hats.HatType.Mohawk)
                {
                    GetComponentInChildren<Text>().text = "like";
                    return;
                }

                int iNumber = Kneersite.kPlayer.rlRanks.GetUnlockNumber(hType: hType);
                if (iNumber == -2)
                {
                    GetComponentInChildren<Text>().text = "knight's\nmove";
                }
                else
                {
                    GetComponentInChildren<Text>().text = "rank\n" + iNumber.ToString("00");
                }
            }
        }
    }

    void OnEnable()
    {
        if (sID == Hats.sSelected)
        {
            Clicked();
        }
    }

    private void Refresh()
    {
        if (sID == string.Empty)
        {
            bBought = true;
            // The "no hat" entry always counts as owned.
            iPurchased |= 1 << ((int)hType % 32);
        }
        else
        {
            bBought = StoreInventory.GetItemBalance(sID) > 0;
            if (bBought)
            {
                iPurchased |= 1 << ((int)hType % 32);
            }
            // 65535 means bits 0 to 15 are all set, and it is checked again on every Refresh.
            if (iPurchased == 65535)
            {
                Social.ReportProgress("YOUR_ACHIEVEMENT_ID_BEING_FASHIONABLE", 100.0, s => { });
            }

            // Hat types after None never keep a lock.
            if (bBought && goLockInst != null || hType > Hats.HatType.None)
            {
                Destroy(goLockInst);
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

        // The border turns red and the hand refreshes only when the selected hat type changes.
        // Comparing against Hats.hSelectedHat stops this from repeating every frame.
        if (sID == Hats.sSelected && Hats.hSelectedHat != hType)
        {
            iBorder.color = new Color(0.90234375f, 0.09765625f, 0.09765625f);
            Hats.hSelectedHat = hType;
            Kneersite.kPlayer.lhHand.Refresh();
        }
        else if (Hats.hSelectedHat != hType)
        {
            if (!bBought)
            {
                iBorder.color = new Color(0.5f, 0.5f, 0.5f);
            }
            else
            {
                iBorder.color = new Color(0.09765625f, 0.09765625f, 0.09765625f);
            }
        }
    }

    public void Clicked()
    {
        transform.parent.transform.parent.transform.parent.GetComponent<UI_Menu_Disable>().ToggleDescription(hType, gameObject.name, false);
    }

    public void OnPointerDown(PointerEventData eventData)
    {
    }

    public void OnPointerUp(PointerEventData eventData)
    {
    }
}

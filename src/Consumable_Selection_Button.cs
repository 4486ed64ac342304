/*
 * A grid button for one consumable. Start registers the click, finds the child image named "Tier"
 * as the border, and may overlay a lock copied from goLock. The lock appears when the type comes
 * before None, its rank is not unlocked and the store balance is zero. While the menu image three
 * parents up is filled to at least 0.1, Update re-reads the store balance, updates the quantity
 * text and removes the lock once the item is owned. It then tints the border. Clicking forwards
 * cType and the object name to that ancestor's UI_Menu_Disable.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Runtime.CompilerServices;
using UnityEngine.EventSystems;
using Soomla.Store;

public class Consumable_Selection_Button : MonoBehaviour, IPointerDownHandler, IPointerUpHandler {
	//Instance Fields
	public Consumable.ConsumableType cType;
	/// <summary>
	/// Store item id. An empty id makes Refresh treat the item as owned and skip the quantity text.
	/// </summary>
	public string sID;

	public GameObject goLock;

	private float fThreshold = 0.3f;
	private float fTime;
	private bool bPressed = false;
	private bool bBought = false;

	private GameObject goLockInst;
	private Image iBorder;

	[SerializeField]
	Text tQuantity;

	private Image uiParentImage;

	//Inherited Methods
	// Use this for initialization
	void Start () {
		// Touches on button pixels with alpha below 0.5 are ignored.
		GetComponent<Button>().image.eventAlphaThreshold = 0.5f;
		GetComponent<Button>().onClick.AddListener(Clicked);
		// Three levels up must exist and carry an Image, because Update reads its fillAmount every
		// frame.
		uiParentImage = transform.parent.parent.parent.gameObject.GetComponent<Image>();

		foreach (Image iCheck in GetComponentsInChildren<Image>())
		{
			if (iCheck.gameObject.name == "Tier")
			{
				iBorder = iCheck;
				break;
			}
		}

		// Checking goLockInst == null keeps a second Start-time lock from being created.
		if (cType < Consumable.ConsumableType.None && Kneersite.kPlayer.rlRanks.IsUnlocked(cType) == false && goLockInst == null && StoreInventory.GetItemBalance(sID) <= 0)
		{
			goLockInst = Instantiate(goLock) as GameObject;
			goLockInst.GetComponent<RectTransform>().SetParent(transform, false);
			goLockInst.GetComponent<Image>().sprite = GetComponent<Image>().sprite;
			// Only the consumable argument matters here, since the other categories are passed as
			// None. A result of -2 shows "knight's move". Any other value is shown as a two-digit
			// rank, for example 5 becomes "rank\n05".
			int iCheck = Kneersite.kPlayer.rlRanks.GetUnlockNumber(UI_Menu_Disable.Choosable.None, Equipment.EquipmentType.None, cType, Hats.HatType.None);
			if (iCheck == -2)
				goLockInst.GetComponentInChildren<Text>().text = "knight's\nmove";
			else
				goLockInst.GetComponentInChildren<Text>().text = "rank\n" + iCheck.ToString("00");
		}
		Refresh();
	}

	private void Refresh()
	{
		if (sID == string.Empty)
		{
			bBought = true;
			return;
		}

		int iCount = StoreInventory.GetItemBalance(sID);
		bBought = iCount > 0;
		if (bBought && goLockInst != null)
		{
			Destroy(goLockInst);
		}

		if (tQuantity == null)
		{
			tQuantity = GetComponentInChildren<Text>();
		}
		
		// The count is shown with two digits, for example 3 becomes "03". A count of zero or less
		// clears the text.
		tQuantity.text = (iCount > 0) ? iCount.ToString ("00") : string.Empty;
	}

	void Update()
	{
		// Skipped while the panel is nearly closed, so the store is not queried every frame.
		if (uiParentImage.fillAmount < 0.1f)
			return;


		Refresh();


		// Red marks the consumable currently set through Description_Consumable_UI.Equip. Grey
		// marks one that is not owned, and near-black marks the rest.
		if (cType == Consumable.cType)
			iBorder.color = new Color(231.0f / 256.0f, 25.0f / 256.0f, 25.0f / 256.0f);
		else if (!bBought)
			iBorder.color = Color.grey;
		else
			iBorder.color = new Color(25.0f / 256.0f, 25.0f / 256.0f, 25.0f / 256.0f);
	}
	
	//Instance Methods
	public void Clicked()
	{

		gameObject.transform.parent.parent.parent.GetComponent<UI_Menu_Disable>().ToggleDescription(cType, gameObject.name, true);
	}

	#region IPointerDownHandler implementation

	public void OnPointerDown (PointerEventData eventData)
	{
	}

	#endregion

	#region IPointerUpHandler implementation

	public void OnPointerUp (PointerEventData eventData)
	{
	}

	#endregion
}

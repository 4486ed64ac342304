using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using Soomla.Store;

public class UI_Controller : MonoBehaviour {
	//Static Fields
	public static UI_Controller uiController;

	//Instance Fields
	private bool bStarted = false;

	private int iValue = 0;

	//Inherited Methods
	private void Awake()
	{
		uiController = this;
	}

	// Use this for initialization
	void Start () {
		bStarted = false;
	}
	
	// Update is called once per frame
	void Update () {
		// The start fade plays once, on the first frame the player can no longer choose.
		if (bStarted == false && Kneersite.kPlayer.CanChoose() == false)
		{
			GetComponent<Animator>().Play("Start_Running_Fades");
			bStarted = true;
		}
	}

	//Instance Methods
	/// <summary>
	/// Increments the gold.
	/// </summary>
	/// <param name="iVal">The gold amount.</param>
	public void IncrementGold(int iVal)
	{
		// Gold only builds up here. The store is credited only in GiveGold, which then resets the
		// count to zero.
		iValue += iVal;
		// The animation restarts from time 0 on every increment.
		GetComponent<Animator>().Play("Gold_Drop_UI", 0, 0.0f);
	}

	public void GiveGold()
	{
		StoreInventory.GiveItem("DMS_CURRENCY_GOLD", iValue);
		iValue = 0;
	}

}

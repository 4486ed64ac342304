using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class Gold_UI : MonoBehaviour
{
	public Text uiScore;
	public static List<Gold_UI> instances;

	#region Method(s)

	// Use this for initialization
	void Awake()
	{
		// The shared list is created lazily by the first instance to wake.
		if (instances == null)
		{
			instances = new List<Gold_UI>();
		}
		if (!instances.Contains(this))
		{
			instances.Add(this);
		}
		Refresh();
	}

	void OnDestroy()
	{
		// Disabled instances stay in the list, so they show the current balance when enabled again.
		instances.Remove(this);
	}

	public void Refresh()
	{
		// Balance is padded to at least three digits, for example 7 shows as 007.
		uiScore.text = Soomla.Store.StoreInventory.GetItemBalance("DMS_CURRENCY_GOLD").ToString("000");
	}
	#endregion
}

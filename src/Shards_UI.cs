/*
 * Shows shards: the stored shard balance while the player can choose, and otherwise the run's
 * shard count, which Update refreshes every frame. Instances register in a static list in Awake so
 * that other code can call Refresh on each one.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class Shards_UI : MonoBehaviour
{
	public static List<Shards_UI> instances;
	public Text uiScore;
	public Image uiShards;
	public Sprite sDoubleShards;

	bool bSpriteChanged;
	#region Method(s)

	void Awake()
	{
		if (instances == null)
		{
			instances = new List<Shards_UI>();
		}
		if (!instances.Contains(this))
		{
			instances.Add(this);
		}
	}

	// Use this for initialization
	void Start()
	{
		Refresh();
	}

	void OnDestroy()
	{
		instances.Remove(this);
	}

	public void Refresh()
	{
		if (Kneersite.kPlayer.CanChoose())
		{
			uiScore.text = Soomla.Store.StoreInventory.GetItemBalance("DMS_CURRENCY_SHARDS").ToString("0,000");
		}
		else
		{
			if (!bSpriteChanged)
			{
				if (Soomla.Store.ShopAssets.DMS_IAP_COMPLETE_PACK.GetBalance() > 0)
				{
					uiShards.sprite = sDoubleShards;
				}
				// The flag is set even without the pack, so the sprite check runs once per
				// instance.
				bSpriteChanged = true;
			}
			uiScore.text = ((int)Kneersite.kPlayer.fShards).ToString("0,000");
		}
	}

	public void Update()
	{
		if (!Kneersite.kPlayer.CanChoose())
		{
			uiScore.text = ((int)Kneersite.kPlayer.fShards).ToString("0,000");
		}
	}
	#endregion
}

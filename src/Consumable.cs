/*
 * Keeps one selected consumable in the static cType, which every instance shares, and maps each
 * ConsumableType to its gold and shard store goods and its icon by the enum's integer value. Start
 * drops a selection whose shard good has no balance left. Consume takes one shard unit from the
 * store inventory and leaves cType set, while Use clears the selection.
 */
using UnityEngine;
using Soomla.Store;

public class Consumable : MonoBehaviour {
	/// <summary>
	/// Set only by the first Awake; later instances leave it pointing at the first one.
	/// </summary>
	public static Consumable cConsumable;
	public static ConsumableType cType;
	public enum ConsumableType {
		Second_Chance,
		Tread_Lightly,
		Critical_Striking,
		Planned_Approach,
		Metal_Detector,
		Ninja_Start,
		Riposte,
		Sharpened_Edge,
		Quicken_Pace,
		On_Point,
		Oath,
		None,
		Choji_Oil,
		TOTAL
	}
	public int[] iCost;
	public int[] iGold;
	/// <summary>
	/// Both arrays are indexed by ConsumableType cast to int, so their order must match the enum;
	/// the None slot repeats the Oath good, which keeps Choji_Oil at index 12.
	/// </summary>
	private VirtualGood[] vgGoldGoods = { ShopAssets.DMS_CONSUME_SECOND_CHANCE_GOLD, ShopAssets.DMS_CONSUME_TREAD_LIGHTLY_GOLD, ShopAssets.DMS_CONSUME_CRITICAL_STRIKING_GOLD, ShopAssets.DMS_CONSUME_PLANNED_APPROACH_GOLD, ShopAssets.DMS_CONSUME_METAL_DETECTOR_GOLD, ShopAssets.DMS_CONSUME_NINJA_START_GOLD, ShopAssets.DMS_CONSUME_RIPOSTE_GOLD, ShopAssets.DMS_CONSUME_SHARPENED_EDGE_GOLD, ShopAssets.DMS_CONSUME_QUICKEN_PACE_GOLD, ShopAssets.DMS_CONSUME_ON_POINT_GOLD, ShopAssets.DMS_CONSUME_KNIGHT_OATH_GOLD, ShopAssets.DMS_CONSUME_KNIGHT_OATH_GOLD, ShopAssets.DMS_CONSUME_CHOJI_OIL_GOLD };
	private VirtualGood[] vgShardGoods = { ShopAssets.DMS_CONSUME_SECOND_CHANCE_SHARDS, ShopAssets.DMS_CONSUME_TREAD_LIGHTLY_SHARDS, ShopAssets.DMS_CONSUME_CRITICAL_STRIKING_SHARDS, ShopAssets.DMS_CONSUME_PLANNED_APPROACH_SHARDS, ShopAssets.DMS_CONSUME_METAL_DETECTOR_SHARDS, ShopAssets.DMS_CONSUME_NINJA_START_SHARDS, ShopAssets.DMS_CONSUME_RIPOSTE_SHARDS, ShopAssets.DMS_CONSUME_SHARPENED_EDGE_SHARDS, ShopAssets.DMS_CONSUME_QUICKEN_PACE_SHARDS, ShopAssets.DMS_CONSUME_ON_POINT_SHARDS, ShopAssets.DMS_CONSUME_KNIGHT_OATH_SHARDS, ShopAssets.DMS_CONSUME_KNIGHT_OATH_SHARDS, ShopAssets.DMS_CONSUME_CHOJI_OIL_SHARDS };
	public string[] sAbility;
	public Sprite[] sConsumableIcons;

	void Awake() {
		if (cConsumable == null) {
			cConsumable = this;
		}
	}

	void Start() {
		// Example: cType is Riposte (6) and its shard good's balance is 0, so the selection falls
		// back to None.
		if (cType != ConsumableType.None && GetShardGood((int)cType).GetBalance() <= 0) {
			cType = ConsumableType.None;
		}
	}

	public VirtualGood GetGoldGood(int index) {
		return vgGoldGoods[index];
	}

	public VirtualGood GetShardGood(int index) {
		return vgShardGoods [index];
	}

	public bool IsSelected (ConsumableType cConsumable) {
		return cType == cConsumable;
	}

	public void Consume() {
		if (cType == ConsumableType.None) {
			return;
		}
		// Removes exactly one unit of the selected type's shard good, then increments two Play
		// Games events.
		StoreInventory.TakeItem(GetShardGood((int)cType).ItemId, 1);
		GooglePlayGames.PlayGamesPlatform.Instance.Events.IncrementEvent("YOUR_GPGS_EVENT_ID_THE_RIGHT_INGREDIENTS", 1);
		GooglePlayGames.PlayGamesPlatform.Instance.Events.IncrementEvent("YOUR_GPGS_EVENT_ID_AN_ALCHEMISTS_WORK", 1);
	}

	public void Use() {
		cType = ConsumableType.None;
	}

	public Sprite GetConsumableIcon() {
		// With no selection this reads index 11 (None), so the icon array needs an entry there.
		return sConsumableIcons[(int)cType];
	}

	public Sprite GetConsumableIcon(ConsumableType cConsum) {
		return sConsumableIcons[(int)cConsum];
	}
}

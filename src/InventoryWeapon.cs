/*
 * Shows a weapon's two part icons: white if the part is owned, black if not, at full alpha only
 * when the blueprint sID has a balance. The handler listens to the static
 * ExpansionWeapons.InventoryUpdate event from construction until OnDestroy and records which icon
 * the latest update concerns. Update then pulses that icon's alpha.
 */
using UnityEngine;
using UnityEngine.UI;
using Soomla.Store;

public class InventoryWeapon : MonoBehaviour {
	public string sID;

	public ExpansionWeapons.Parts pPart1;
	public ExpansionWeapons.Parts pPart2;
	public Image uiPart1;
	public Image uiPart2;

	private bool bPart1JustUpdated = false;
	private bool bPart2JustUpdated = false;
	private bool bBlueprintJustUpdated = false;

	public InventoryWeapon() {
		// Subscribes in the constructor, not Awake, so the handler is registered as soon as the
		// instance exists; OnDestroy removes it.
		ExpansionWeapons.InventoryUpdate += ExpansionWeapons_InventoryUpdate;
	}

	void OnDestroy() {
		ExpansionWeapons.InventoryUpdate -= ExpansionWeapons_InventoryUpdate;
	}

	void ExpansionWeapons_InventoryUpdate (InventoryUpdateEventArgs args) {
		// All flags are cleared first, so only the most recent matching update pulses; an
		// unrelated update stops any pulse.
		bPart1JustUpdated = false;
		bPart2JustUpdated = false;
		bBlueprintJustUpdated = false;
		if (args.iType == InventoryUpdateEventArgs.ItemType.Part) {
			if (args.sID == pPart1.ToString ()) {
				bPart1JustUpdated = true;
			} else if (args.sID == pPart2.ToString ()) {
				bPart2JustUpdated = true;
			}
		} else if (args.iType == InventoryUpdateEventArgs.ItemType.Blueprint) {
			// A blueprint update sets a flag that pulses both part icons.
			if (args.sID == sID) {
				bBlueprintJustUpdated = true;
			}
		}
	}

	void OnEnable() {
		if (ExpansionWeapons.HasPart(pPart1)) {
			uiPart1.color = Color.white;
		} else {
			uiPart1.color = Color.black;
		}

		if (ExpansionWeapons.HasPart(pPart2)) {
			uiPart2.color = Color.white;
		} else {
			uiPart2.color = Color.black;
		}

		// Alpha is reset to 1 or 0.5 here, overwriting any pulse until the next Update.
		if (StoreInventory.GetItemBalance(sID) > 0) {
			uiPart1.color = new Color(uiPart1.color.r, uiPart1.color.g, uiPart1.color.b, 1f);
			uiPart2.color = new Color(uiPart2.color.r, uiPart2.color.g, uiPart2.color.b, 1f);
		} else {
			uiPart1.color = new Color(uiPart1.color.r, uiPart1.color.g, uiPart1.color.b, .5f);
			uiPart2.color = new Color(uiPart2.color.r, uiPart2.color.g, uiPart2.color.b, .5f);
		}
	}

	void Update() {
		// sin/4 + 0.75 swings alpha between 0.5 and 1.0, with one cycle about every 1.26 seconds
		// of real time.
		float fAlpha = (Mathf.Sin(Time.realtimeSinceStartup * 5f) / 4) + .75f;
		if (bBlueprintJustUpdated || bPart1JustUpdated) {
			uiPart1.color = new Color(uiPart1.color.r, uiPart1.color.g, uiPart1.color.b, fAlpha);
		}
		if (bBlueprintJustUpdated || bPart2JustUpdated) {
			uiPart2.color = new Color(uiPart2.color.r, uiPart2.color.g, uiPart2.color.b, fAlpha);
		}
	}
}

// The shop: the buttons that open the choosers, the four chooser prefabs with their selection
// buttons, description panels and gem buttons, and the rank board with its popup.
using UnityEngine;
using UnityEngine.UI;
using E = Equipment.EquipmentType;
using C = Consumable.ConsumableType;
using H = Hats.HatType;

public static partial class Scenes
{
	// Stands in for the curve of a chooser's close clip, which drains the panel's fill.
	class Chooser_Close_Clip : MonoBehaviour
	{
		/// <summary>
		/// Sets the fill of the Image on this same object to zero. ShopChooser registers this
		/// method by name as an event of the chooser's close clip. The chooser object is made with
		/// MakeImage, so the Image is there.
		/// </summary>
		void Drain()
		{
			GetComponent<Image>().fillAmount = 0;
		}
	}

	/// <summary>
	/// Builds the four choosers in a fixed order: weapons, equipment, consumables, then hats, and
	/// then the rank board. For each chooser it fills the description panel, hands the panel to
	/// that chooser's UI_Menu_Disable, then passes the chooser to Prefab and stores it on
	/// Chooser_UI. The Equipment, Consumable and Hats lookups must find a component, because their
	/// fields are read in the loops below.
	/// </summary>
	static void BuildShop(GameObject goCanvas, Kneersite k)
	{
		Chooser_UI cui = SceneComponent<Chooser_UI>();
		Equipment e = SceneComponent<Equipment>();
		Consumable c = SceneComponent<Consumable>();
		Hats h = SceneComponent<Hats>();
		// These three buttons call Chooser_UI methods by name. If cui is null, MakeButton adds no
		// listener and the buttons do nothing.
		MakeButton("Weapons_Button", goCanvas, cui, "ToggleWeaponChooser");
		MakeButton("Equipment_Button", goCanvas, cui, "ToggleEquipmentChooser");
		MakeButton("Consumables_Button", goCanvas, cui, "ToggleConsumableChooser");
		UI_Hats_Button uhb = ButtonWith<UI_Hats_Button>("Hats_Button", goCanvas, "Clicked");
		// The hats button keeps the Image on its own object as its icon.
		uhb.uiIcon = uhb.GetComponent<Image>();

		// One Lock image with its text, created with no parent and passed to Prefab. Every
		// consumable and hat button shares this one object as goLock, while weapon and equipment
		// buttons each get a Lock image of their own as goLockInst.
		GameObject goLock = MakeImage("Lock", null).gameObject;
		MakeText("Lock_Text", goLock);
		Prefab(goLock);
		// A single Locked object is used as goLocked by all four description panels.
		GameObject goLocked = Prefab(MakeImage("Locked", null).gameObject);
		GameObject goContent, goPanel;
		Image iBorder;

		// goContent and goPanel are overwritten by each later ShopChooser call, so each chooser's
		// block must finish using them before the next call.
		UI_Menu_Disable umd = ShopChooser("Weapons", out goContent, out goPanel);
		foreach (Weapon w in k.lhHand.Weapons)
		{
			// Empty slots in the hand's weapon list are skipped, so there can be fewer buttons
			// than slots.
			if (w == null)
				continue;
			// The button is named after the weapon's object, and the Border image returned through
			// iBorder is stored on the selection button.
			Weapon_Selection_Button wsb = ShopChoice(w.name, goContent, "Border", out iBorder).AddComponent<Weapon_Selection_Button>();
			wsb.cType = w.cWeaponName;
			wsb.sID = w.sID;
			wsb.iBorder = iBorder;
			wsb.goLockInst = MakeImage("Lock", wsb.gameObject).gameObject;
		}
		Description_UI dui = goPanel.AddComponent<Description_UI>();
		dui.uiName = MakeText("Weapon_Name", goPanel);
		dui.uiWeaponIcon = MakeImage("Weapon_Icon", goPanel);
		dui.uiSpeed = MakeImage("Speed_Bar", goPanel);
		dui.uiRange = MakeImage("Range_Bar", goPanel);
		dui.uiCritical = MakeImage("Critical_Bar", goPanel);
		dui.uiScore = MakeImage("Score_Bar", goPanel);
		dui.uiBlueprint = MakeText("Blueprint", goPanel, "find the blueprint");
		dui.uiWeaponPart1 = MakeImage("Weapon_Part_1", goPanel);
		dui.uiWeaponPart2 = MakeImage("Weapon_Part_2", goPanel);
		// The gem image sits under the second weapon part rather than under the panel, so it is
		// hidden whenever that part is inactive.
		dui.uiGem = MakeImage("Weapon_Gem", dui.uiWeaponPart2.gameObject);
		// Three gem sprites, named Gem_0, Gem_1 and Gem_2 by Blanks.
		dui.sGems = Blanks("Gem", 3);
		// The gem buttons, shown with the parts of an expansion weapon.
		foreach (string sGem in new string[] { "Ruby", "Topaz", "Amethyst" })
		{
			// The gem buttons also sit under the second part. For "Ruby" this makes Ruby_Gem with
			// the ID DMS_GEM_RUBY and the amount text Ruby_Amount.
			Gem_Button gb = ButtonWith<Gem_Button>(sGem + "_Gem", dui.uiWeaponPart2.gameObject, "Equip");
			gb.sID = "DMS_GEM_" + sGem.ToUpper();
			gb.uiAmount = MakeText(sGem + "_Amount", gb.gameObject);
			// Besides the button's own Equip, a click also calls the panel's ChangeGemSprite with
			// the same gem ID.
			gb.GetComponent<Button>().onClick.AddPersistentListener(dui, "ChangeGemSprite", gb.sID);
		}
		dui.bShards = MakeButton("Weapon_Buy_Shards", goPanel, dui, "BuyShards");
		dui.uiShards = MakeText("Weapon_Shards_Cost", dui.bShards.gameObject);
		dui.bGold = MakeButton("Weapon_Buy_Gold", goPanel, dui, "BuyGold");
		dui.uiGold = MakeText("Weapon_Gold_Cost", dui.bGold.gameObject);
		// The forge button calls BuyShards, the same method as the shards button.
		dui.bForge = MakeButton("Weapon_Forge", goPanel, dui, "BuyShards");
		// The forge time text sits under Forge_Timer, which is made inactive, so the text stays
		// hidden until that parent is activated.
		dui.uiForgeTime = MakeText("Forge_Time", Make("Forge_Timer", goPanel, 0, 0, false));
		dui.goPurchased = MakeButton("Weapon_Equip", goPanel, dui, "Equip").gameObject;
		dui.goLocked = goLocked;
		// The panel is handed to the chooser before the chooser goes to Prefab and is stored on
		// Chooser_UI.
		umd.duiDescriptions = dui;
		cui.goWeapons = Prefab(umd.gameObject);

		umd = ShopChooser("Equipment", out goContent, out goPanel);
		for (int i = 0; i < e.sAbility.Length; i++)
		{
			// Index i is cast straight to EquipmentType, so the order of sAbility must match the
			// enum. The None entry gets the fixed label Shinobi Robes and an empty ID; every other
			// entry takes its name and ID from GetGoldGood(i).
			Equipment_Selection_Button esb = ShopChoice((E)i == E.None ? "Shinobi Robes" : e.GetGoldGood(i).Name, goContent, "Border", out iBorder).AddComponent<Equipment_Selection_Button>();
			esb.eType = (E)i;
			esb.sID = (E)i == E.None ? string.Empty : e.GetGoldGood(i).ItemId;
			esb.iBorder = iBorder;
			// The None entry gets no lock image, so its goLockInst is left unset.
			if ((E)i != E.None)
				esb.goLockInst = MakeImage("Lock", esb.gameObject).gameObject;
		}
		Description_Equipment_UI deui = goPanel.AddComponent<Description_Equipment_UI>();
		deui.tName = MakeText("Equipment_Name", goPanel);
		deui.tAbility = MakeText("Equipment_Ability", goPanel);
		deui.tRecharge = MakeText("Equipment_Recharge", goPanel);
		deui.bShards = MakeButton("Equipment_Buy_Shards", goPanel, deui, "BuyShards");
		deui.tCost = MakeText("Equipment_Shards_Cost", deui.bShards.gameObject);
		deui.bGold = MakeButton("Equipment_Buy_Gold", goPanel, deui, "BuyGold");
		deui.tGold = MakeText("Equipment_Gold_Cost", deui.bGold.gameObject);
		deui.goPurchased = MakeButton("Equipment_Equip", goPanel, deui, "Equip").gameObject;
		// Both buy buttons start inactive, while the equip button stays active.
		deui.bShards.gameObject.SetActive(false);
		deui.bGold.gameObject.SetActive(false);
		deui.goLocked = goLocked;
		umd.deuiDescriptions = deui;
		cui.goEquipment = Prefab(umd.gameObject);

		umd = ShopChooser("Consumables", out goContent, out goPanel);
		for (int i = 0; i < c.sAbility.Length; i++)
		{
			// Same scheme as equipment: None becomes Empty Bottle with an empty ID, and every
			// other index is read through GetGoldGood(i).
			Consumable_Selection_Button csb = ShopChoice((C)i == C.None ? "Empty Bottle" : c.GetGoldGood(i).Name, goContent, "Tier", out iBorder).AddComponent<Consumable_Selection_Button>();
			csb.cType = (C)i;
			csb.sID = (C)i == C.None ? string.Empty : c.GetGoldGood(i).ItemId;
			csb.goLock = goLock;
		}
		Description_Consumable_UI dcui = goPanel.AddComponent<Description_Consumable_UI>();
		dcui.tName = MakeText("Consumable_Name", goPanel);
		dcui.tAbility = MakeText("Consumable_Ability", goPanel);
		dcui.iIcon = MakeImage("Consumable_Icon", goPanel);
		dcui.bShards = MakeButton("Consumable_Buy_Shards", goPanel, dcui, "BuyShards");
		dcui.tCost = MakeText("Consumable_Shards_Cost", dcui.bShards.gameObject);
		dcui.bGold = MakeButton("Consumable_Buy_Gold", goPanel, dcui, "BuyGold");
		dcui.tGold = MakeText("Consumable_Gold_Cost", dcui.bGold.gameObject);
		// The consumable panel keeps the select Button itself, where the other panels keep the
		// equip button's object.
		dcui.bPurchased = MakeButton("Consumable_Select", goPanel, dcui, "Equip");
		dcui.goLocked = goLocked;
		umd.dcuiDescriptions = dcui;
		cui.goConsumables = Prefab(umd.gameObject);

		umd = ShopChooser("Hats", out goContent, out goPanel);
		for (int i = 0; i < h.sHatIcons.Length; i++)
		{
			// Hats are counted by sHatIcons and named through GetGood rather than GetGoldGood;
			// None gets the label None and an empty ID.
			Hat_Selection_Button hsb = ShopChoice((H)i == H.None ? "None" : h.GetGood(i).Name, goContent, "Tier", out iBorder).AddComponent<Hat_Selection_Button>();
			hsb.hType = (H)i;
			hsb.sID = (H)i == H.None ? string.Empty : h.GetGood(i).ItemId;
			hsb.goLock = goLock;
		}
		Description_Hats_UI dhui = goPanel.AddComponent<Description_Hats_UI>();
		dhui.tName = MakeText("Hat_Name", goPanel);
		dhui.tCondition = MakeText("Hat_Condition", goPanel);
		dhui.iIcon = MakeImage("Hat_Icon", goPanel);
		dhui.bBuy = MakeButton("Hat_Buy", goPanel, dhui, "BuyHat");
		dhui.tPrice = MakeText("Hat_Price", dhui.bBuy.gameObject);
		dhui.iCurrency = MakeImage("Hat_Currency", dhui.bBuy.gameObject);
		dhui.sShards = Blank("Shards_Icon");
		dhui.sGold = Blank("Gold_Icon");
		dhui.goPurchased = MakeButton("Hat_Equip", goPanel, dhui, "Equip").gameObject;
		dhui.goLocked = goLocked;
		umd.dhuiDescriptions = dhui;
		cui.goHats = Prefab(umd.gameObject);

		// The rank board: a row for each rank with up to three unlock icons, the popup that a newly
		// reached rank shows, the name of the rank reached and the total score.
		GameObject goRow = MakeImage("Rank_Row", null, false).gameObject;
		// The row is built inactive and with no parent, then passed to Prefab as the board's
		// goRankDescription.
		Rank_Descriptions rd = goRow.AddComponent<Rank_Descriptions>();
		rd.tNumber = MakeText("Rank_Number", goRow);
		rd.tName = MakeText("Rank_Title", goRow);
		rd.tScoreRequired = MakeText("Rank_Score", goRow);
		rd.ruUnlocks = new Rank_Unlock_Icon[3];
		// Exactly three unlock slots, Unlock_0 to Unlock_2. Each slot's own Image is its
		// background, with the icon and border images under it.
		for (int i = 0; i < 3; i++)
		{
			Image iBack = MakeImage("Unlock_" + i, goRow);
			Rank_Unlock_Icon rui = iBack.gameObject.AddComponent<Rank_Unlock_Icon>();
			rui.sBackground = iBack;
			rui.sIcon = MakeImage("Unlock_Icon", iBack.gameObject);
			rui.sBorder = MakeImage("Unlock_Border", iBack.gameObject);
			// The achievement name text is added directly under an inactive object, not made with
			// MakeText, so no text is set and it starts hidden.
			rui.tAchievmentName = Make("Achievement_Name", iBack.gameObject, 0, 0, false).AddComponent<Text>();
			rd.ruUnlocks[i] = rui;
		}
		GameObject goRanks = Make("Ranks", goCanvas);
		Rank_Container rc = Make("Rank_Board", goRanks).AddComponent<Rank_Container>();
		rc.goRankDescription = Prefab(goRow);
		// The board takes its rank list from the player passed in.
		rc.rlRanks = k.rlRanks;
		rc.tRankBoard = MakeText("Current_Rank", goRanks);
		// The total score text gets its own Rank_Score_UI and is not stored on the container.
		MakeText("Total_Score", goRanks).gameObject.AddComponent<Rank_Score_UI>();
		// The ranked-up popup starts inactive. Menu_Close_Button deactivates the close button's
		// parent, which here is the popup itself.
		rc.goRankedUp = Make("Ranked_Up", goCanvas, 0, 0, false);
		MakeText("Ranked_Up_Text", rc.goRankedUp, "new rank");
		ButtonWith<Menu_Close_Button>("Ranked_Up_Close", rc.goRankedUp, "Clicked");
		// One background sprite and one border sprite for each kind of unlock: weapon, equipment,
		// consumable, hat and achievement.
		rc.sWeaponBack = Blank("Weapon_Back");
		rc.sEquipBack = Blank("Equipment_Back");
		rc.sConsumeBack = Blank("Consumable_Back");
		rc.sHatBack = Blank("Hat_Back");
		rc.sAchievementBack = Blank("Achievement_Back");
		rc.sWeaponBorder = Blank("Weapon_Border");
		rc.sEquipBorder = Blank("Equipment_Border");
		rc.sConsumeBorder = Blank("Consumable_Border");
		rc.sHatBorder = Blank("Hat_Border");
		rc.sAchievementBorder = Blank("Achievement_Border");
	}

	// The component of that type in the scene being built.
	static T SceneComponent<T>() where T : Component
	{
		// Walks Engine.Objects in order and returns the component from the first object that has
		// one; any later object with the same component is never reached.
		foreach (GameObject go in Engine.Objects)
			if (go.GetComponent<T>() != null)
				return go.GetComponent<T>();
		// No object carries a T.
		return null;
	}

	// A chooser panel whose fill the close clip drains, with the description panel and the
	// selection buttons' place three levels below it (panel/Scroll/Content/Button).
	static UI_Menu_Disable ShopChooser(string sName, out GameObject goContent, out GameObject goPanel)
	{
		// The chooser is made with no parent and carries the Image that Drain empties.
		GameObject go = MakeImage(sName, null).gameObject;
		// The event's method name "Drain" must match the method of Chooser_Close_Clip, which is
		// added to the same object on the next line.
		go.AddComponent<Animator>().AddClipEvent(sName + "_Chooser_Close", 0.9f, "Drain");
		go.AddComponent<Chooser_Close_Clip>();
		goPanel = Make(sName + "_Description", go);
		goContent = Make(sName + "_Content", Make(sName + "_Scroll", go));
		return go.AddComponent<UI_Menu_Disable>();
	}

	// A selection button with its label and its border.
	static GameObject ShopChoice(string sName, GameObject goContent, string sBorder, out Image iBorder)
	{
		// A null target means no click listener is added here.
		GameObject go = MakeButton(sName, goContent, null, null).gameObject;
		MakeText(sName + "_Text", go);
		iBorder = MakeImage(sBorder, go);
		return go;
	}
}

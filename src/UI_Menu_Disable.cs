/*
 * Opens and closes a chooser panel through its Animator and hands description requests to the
 * matching description panel. Toggle(true) activates the panel, first clicking any open
 * Menu_Close_Button, and plays the clip named after the object plus "_Chooser_Open". Toggle(false)
 * plays the close clip once. While closing, Update destroys the object when its Image fill has
 * dropped to 0.1 or less.
 */
using UnityEngine;

public class UI_Menu_Disable : MonoBehaviour {

    public Description_UI duiDescriptions;
    public Description_Equipment_UI deuiDescriptions;
    public Description_Consumable_UI dcuiDescriptions;
    public Description_Hats_UI dhuiDescriptions;

    /// <summary>
    /// Set while the close clip runs so repeated close calls don't restart it; Update reads it to
    /// know when to destroy.
    /// </summary>
    private bool bClosing;

    /// <summary>
    /// Integer values matter: they index weapon descriptions and pick bits in
    /// Weapon_Selection_Button. None is 18, and the values after it start at Kunasagi = 19; their
    /// buttons have the lock removed unconditionally.
    /// </summary>
    public enum Choosable {
        Cursed_Sword,
        Cursed_Staff,
        Cursed_Axe,
        Takeda_Spear,
        Hellfire,
        Masamune,
        Vorpal_Blade,
        Cadeceus,
        Pipistrelle_Axe,
        Shinigami_Staff,
        Kneersite_Sword,
        Kneersite_Staff,
        Kneersite_Axe,
        Gamblers_Axe,
        Deadmans_Blade,
        Rooks_Axe,
        Queens_Staff,
        Knights_Sword,
        None,
        Kunasagi,
        Masakari,
        Amenonuhoko,
        Pharsites_Sword,
        Pharsites_Axe,
        Pharsites_Spear,
        Tengu_Arm,
        Tengu_Wing,
        Tengu_Leg,
    }

    public void Toggle(bool bOpen) {
        if (bOpen) {
            bClosing = false;
            gameObject.SetActive(true);
            if (Menu_Close_Button.mcButton != null) {
                Menu_Close_Button.mcButton.Clicked();
            }
            GetComponent<Animator>().Play(gameObject.name + "_Chooser_Open");
            SoundContainer.esInstance.PlayScrollOpen(0);
        }
        else {
            if (!bClosing) {
                GetComponent<Animator>().Play(gameObject.name + "_Chooser_Close");
                bClosing = true;
                SoundContainer.esInstance.PlayScrollClose(0);
            }
        }
    }

    public void ToggleDescription(Choosable cType, Weapon_Selection_Button wsbCurrent) {
        duiDescriptions.SetDescription((int)cType, wsbCurrent);
    }

    public void ToggleDescription(Equipment.EquipmentType eType, string sName, bool bOpen) {
        deuiDescriptions.SetDescription(sName, (int)eType);
    }

    public void ToggleDescription(Consumable.ConsumableType cType, string sName, bool bOpen) {
        dcuiDescriptions.SetDescription(sName, (int)cType);
    }

    public void ToggleDescription(Hats.HatType hType, string sName, bool bOpen) {
        dhuiDescriptions.SetDescription(sName, (int)hType);
    }

    void Start() {
	
	}
	
	// Update is called once per frame
	void Update () {
        if (bClosing && GetComponent<UnityEngine.UI.Image>().fillAmount <= 0.1 && gameObject.activeSelf)
        {
            bClosing = false;
            Destroy(gameObject);
        }
	}
}

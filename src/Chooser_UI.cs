/*
 * Opens and closes four chooser menus (weapons, consumables, equipment, hats) together with a
 * shared backdrop animator. Each public Toggle*Chooser method creates its menu from a prefab the
 * first time it is called, parents it under this object and asks for it to open. Every later call
 * passes false, so it closes. ToggleChooser always runs CloseAll first. Escape calls CloseAll
 * every frame it is pressed. The static cChooser refers to the last instance whose Awake ran.
 */
using UnityEngine;
using UnityEngine.UI;

public class Chooser_UI : MonoBehaviour {

	//Static Fields
	public static Chooser_UI cChooser;

	//Instance Fields
	[HideInInspector]
	public Animator aWeapons, aConsumables, aEquipment, aHats;
	/// <summary>
	/// Backdrop animator driven through its "Open" bool parameter. It must be assigned, because
	/// CloseAll uses it without a null check.
	/// </summary>
	public Animator aBack;

	/// <summary>
	/// Prefabs copied on demand. Each resulting Animator is cached in the matching hidden a* field,
	/// and a non-null field means that menu already exists.
	/// </summary>
	public GameObject goWeapons, goConsumables, goEquipment, goHats;

	//Inherited Methods
	private void Awake()
	{
		cChooser = this;
	}
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown(KeyCode.Escape))
			CloseAll();
	}
	//Instance Methods
	private void ToggleChooser(Animator aAnim, bool bOpen)
	{
		CloseAll();
		// The backdrop opens only when bOpen is true and aAnim is one of the four menu animators.
		// Trace: first weapons call gives true, and a second call gives false.
		aBack.SetBool("Open", (aWeapons == aAnim && bOpen) || (aEquipment == aAnim && bOpen) || (aConsumables == aAnim && bOpen) || (aHats == aAnim && bOpen));

		// The same bOpen goes to every menu created so far, not only aAnim. Each one needs a
		// UI_Menu_Disable component.
		if (aWeapons != null)
			aWeapons.GetComponent<UI_Menu_Disable>().Toggle(bOpen);
		if (aEquipment != null)
			aEquipment.GetComponent<UI_Menu_Disable>().Toggle(bOpen);
		if (aConsumables != null)
			aConsumables.GetComponent<UI_Menu_Disable>().Toggle(bOpen);
		if (aHats != null)
			aHats.GetComponent<UI_Menu_Disable>().Toggle(bOpen);
	}

	public void CloseAll()
	{
		aBack.SetBool("Open", false);
		
		if (aWeapons != null)
			aWeapons.GetComponent<UI_Menu_Disable>().Toggle(false);
		if (aEquipment != null)
			aEquipment.GetComponent<UI_Menu_Disable>().Toggle(false);
		if (aConsumables != null)
			aConsumables.GetComponent<UI_Menu_Disable>().Toggle(false);
		if (aHats != null)
			aHats.GetComponent<UI_Menu_Disable>().Toggle(false);
	}
	
	public void ToggleWeaponChooser()
	{
		bool bOpen = false;
		if (aWeapons == null)
		{
			bOpen = true;
			
			// Reached only on first use, so each menu is instantiated at most once per chooser.
			GameObject goInstantiate = Instantiate(goWeapons) as GameObject;
			// Passing false keeps the prefab's local layout instead of its world position.
			goInstantiate.transform.SetParent(transform, false);
			// Resets the name so Unity's "(Clone)" suffix does not appear.
			goInstantiate.name = goWeapons.name;
			aWeapons = goInstantiate.GetComponent<Animator>();
		}
		
		ToggleChooser(aWeapons, bOpen);
	}
	
	public void ToggleConsumableChooser()
	{
		bool bOpen = false;
		if (aConsumables == null)
		{
			bOpen = true;
			
			GameObject goInstantiate = Instantiate(goConsumables) as GameObject;
			goInstantiate.transform.SetParent(transform, false);
			goInstantiate.name = goConsumables.name;
			aConsumables = goInstantiate.GetComponent<Animator>();
		}
		
		ToggleChooser(aConsumables, bOpen);
	}
	
	public void ToggleEquipmentChooser()
	{
		bool bOpen = false;
		if (aEquipment == null)
		{
			bOpen = true;
			
			GameObject goInstantiate = Instantiate(goEquipment) as GameObject;
			goInstantiate.transform.SetParent(transform, false);
			goInstantiate.name = goEquipment.name;
			aEquipment = goInstantiate.GetComponent<Animator>();
		}
		
		ToggleChooser(aEquipment, bOpen);
	}

	public void ToggleHatsChooser()
	{
		bool bOpen = false;
		if (aHats == null)
		{
			bOpen = true;				

			GameObject goInstantiate = Instantiate(goHats) as GameObject;
			goInstantiate.transform.SetParent(transform, false);
			goInstantiate.name = goHats.name;
			aHats = goInstantiate.GetComponent<Animator>();
		}

		ToggleChooser(aHats, bOpen);
	}
}

using UnityEngine;

public class Menu_Close_Button : MonoBehaviour {
	// The close button of the menu panel that was opened last
	public static Menu_Close_Button mcButton;

	// Each time its panel opens
	void OnEnable () {
		mcButton = this;
	}

	// Closes the panel the button sits on
	public void Clicked () {
		transform.parent.gameObject.SetActive(false);
	}
}

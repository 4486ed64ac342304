using UnityEngine;
using UnityEngine.UI;

public class UI_Hats_Button : MonoBehaviour
{
	public Image uiIcon;
	#region Method(s)

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Refreshed every frame so a hat change elsewhere shows without a notification.
		uiIcon.sprite = Hats.hHat.GetHatIcon();
	}

	public void Clicked()
	{
		// Only opens the chooser while the player is allowed to choose.
		if (Kneersite.kPlayer.CanChoose())
		{
			Chooser_UI.cChooser.ToggleHatsChooser();
		}
	}
	#endregion
}

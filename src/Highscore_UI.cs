/*
 * Shows the locally stored high score, padded to six digits, and seeds the stored value with "0"
 * when storage returns its null marker.
 */
using UnityEngine;
using UnityEngine.UI;
using Soomla;

public class Highscore_UI : MonoBehaviour
{
	public Text tHighscore;

	// Use this for initialization
	void Start()
	{
		if (KeyValueStorage.GetValue("Local_Highscore") == StaticHelper.sSoomlaNullString)
		{
			KeyValueStorage.SetValue("Local_Highscore", "0");
		}
	}

	void OnEnable()
	{
		int iHighscore = 0;
		// OnEnable can run before Start, and an unparsable value then shows as 000,000.
		int.TryParse(KeyValueStorage.GetValue("Local_Highscore"), out iHighscore);

		tHighscore.text = iHighscore.ToString("000,000");
	}
}

/*
 * Shows the run score padded to six digits, and blanks it while Kneersite.kPlayer.CanChoose() is
 * true.
 */
using UnityEngine;
using UnityEngine.UI;

public class Score_UI : MonoBehaviour
{
	public Text uiScore;

	#region Method(s)
	
	// Update is called once per frame
	void Update()
	{
		if (Kneersite.kPlayer.CanChoose())
		{
			uiScore.text = string.Empty;
		}
		else
		{
			uiScore.text = ((int)Kneersite.kPlayer.fScore).ToString("000,000");
		}
	}
	#endregion
}

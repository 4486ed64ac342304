/*
 * Button handlers that reload the Game scene or quit the application.
 */
using UnityEngine;

public class Exit : MonoBehaviour
{
	#region Method(s)

	public void Back()
	{
		Loading_UI.lLoading.LoadLevel("Game");
	}
	public void Quit()
	{
		Application.Quit();
	}
	#endregion
}

/*
 * Button handler that opens the address held in sURL.
 */
using UnityEngine;

public class Website : MonoBehaviour
{
	public string sURL;

	public void Clicked()
	{
		Application.OpenURL(sURL);
	}
}

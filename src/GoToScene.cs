using UnityEngine;

public class GoToScene : MonoBehaviour {
	public string sName;

	//Looks a lot simpler than other scripts but does what it says - allow buttons to easily go to other scenes
	public void Clicked() {
		// The scene load is started before the event is reported.
		Loading_UI.lLoading.LoadLevel(sName);
		// Only the "Expansion" scene counts towards the exploring event.
		if (sName == "Expansion") {
			GooglePlayGames.PlayGamesPlatform.Instance.Events.IncrementEvent("YOUR_GPGS_EVENT_ID_EXPLORING_THE_EXPANSION", 1);
		}
	}
}

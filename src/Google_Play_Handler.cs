using UnityEngine;
using UnityEngine.SocialPlatforms;
using GooglePlayGames;
using GooglePlayGames.BasicApi;

public class Google_Play_Handler : MonoBehaviour {

	void Awake()
	{
	}

	// Use this for initialization
	void Start ()
	{
		PlayGamesClientConfiguration config = new PlayGamesClientConfiguration.Builder()
			.Build();

		// The configuration must be set and the platform activated before Authenticate, or Social
		// calls use Unity's default provider.
		PlayGamesPlatform.InitializeInstance(config);
		// recommended for debugging:
		PlayGamesPlatform.DebugLogEnabled = true;
		// Activate the Google Play Games platform
		PlayGamesPlatform.Activate();
		Social.localUser.Authenticate((bool success) => 
		{
			// Called whether or not sign-in succeeded, so loading never waits on it.
			Loading_UI.lLoading.GooglePlayDone();
		});
	}
}

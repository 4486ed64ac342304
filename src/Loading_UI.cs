using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
using Soomla;
using Soomla.Store;

//Class: Loading_UI for loading between levels 
//			and to allow storage of certain variables 
//			even when switching scenes

[RequireComponent(typeof(GUI_SoomlaStore))]
public class Loading_UI : MonoBehaviour 
{
	#region Variable(s)

	public static Loading_UI lLoading;	//The loading object which is used in others levels

	public Animator aLoading;
	public string[] sHints;
	public Text tHintBox;
	private AsyncOperation aoLoading;
	private string sLevelName = "...";
	private bool bSoomlaStoreDone;
	private bool bSoomlaProfileDone;
	private bool bGooglePlayDone;

	#endregion

	#region Method(s)

	//Create the object with don't destroy on any load
	void Awake()
	{
		// First instance persists across scenes; later copies destroy themselves so only one
		// loader exists.
		if (lLoading == null)
		{
			DontDestroyOnLoad(gameObject);
			lLoading = this;
		}
		else
		{
			Destroy(gameObject);
		}
		// These run even in a copy that is about to be destroyed.
		Application.backgroundLoadingPriority = ThreadPriority.High;
		if (Advertisement.isSupported)
		{
			Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID");
		}
	}

	public void SoomlaStoreDone()
	{
		bSoomlaStoreDone = true;
		// The game starts on store readiness alone; profile and Play Games flags are only
		// recorded.
		StartGame();
	}

	public void SoomlaProfileDone()
	{
		bSoomlaProfileDone = true;
	}

	public void GooglePlayDone()
	{
		bGooglePlayDone = true;
	}

	public void StartGame()
	{
		if (Package_Manager.IsInstalled("com.welvovia.knightsmove"))
		{
			KeyValueStorage.SetValue("Knight's Move Installed", "True");
		}
		LoadLevel("Game");
	}

	//Restart the current level
	public void RestartLevel()
	{
		Ground_Scroll.ResetBg();
		LoadLevel(SceneManager.GetActiveScene().name);
	}

	//Generic load function that sets up the screen and loads the level
	public void LoadLevel(string sName)
	{
		sLevelName = sName;
		// Toggling off and on restarts the loading animator from its entry state.
		aLoading.gameObject.SetActive(false);
		aLoading.gameObject.SetActive(true);
		// Each call adds another repeating invoke; the matching cancel runs only when loading
		// finishes.
		InvokeRepeating("ChangeHint", 0.0f, 5.0f);
		// Short delay lets the loading screen appear before the scene load begins.
		Invoke("Load", 0.3f);
	}

	void ChangeScene()
	{
	}

	void Load()
	{
		aoLoading = SceneManager.LoadSceneAsync(sLevelName);
		aoLoading.allowSceneActivation = true;
		sLevelName = string.Empty;
	}

	/// <summary>
	/// Polled each physics step until the async load reports done.
	/// </summary>
	void FixedUpdate()
	{
		//Wait for loading to complete
		if (aoLoading == null)
		{
			return;
		}

		//When complete hide animation
		if (aoLoading.isDone)
		{
			aLoading.SetTrigger("End");
			Invoke("Deactivate", 0.5f); 
			CancelInvoke("ChangeHint");
			aoLoading = null;
			// Frees assets left over from the previous scene after the switch.
			Resources.UnloadUnusedAssets();
			sLevelName = "...";
		}
	}

	//Change the hint text to a random hint
	void ChangeHint()
	{
		// Needs at least one hint, otherwise indexing an empty array throws.
		tHintBox.text = sHints[Random.Range(0, sHints.Length)].ToLowerInvariant();
	}

	void Deactivate()
	{
		aLoading.gameObject.SetActive(false);
	}
	#endregion
}

// Stand-in for the social-network library: no network is reachable, so the player stays logged out and nothing is posted.
using UnityEngine;

namespace Soomla.Profile
{
	public enum Provider
	{
		FACEBOOK
	}

	public static class SoomlaProfile
	{
		private static bool bInitialized;

		public static void Initialize()
		{
			bInitialized = true;
		}

		public static bool IsLoggedIn(Provider pProvider)
		{
			// Always false here, and Login below only logs, whereas Soomla Profile opens the
			// provider's sign-in.
			return false;
		}

		public static void Login(Provider pProvider, string sPayload = "", Reward rReward = null)
		{
			Debug.Log("[profile] " + pProvider + " login failed: no social network is reachable" + (bInitialized ? "" : " (profile not initialized)"));
		}

		public static void Logout(Provider pProvider)
		{
		}

		public static void UpdateStoryWithConfirmation(Provider pProvider, string sMessage, string sName, string sCaption, string sDescription, string sLink, string sPicture, string sPayload, Reward rReward, string sCustomMessage)
		{
			Debug.Log("[profile] " + pProvider + " story \"" + sName + "\" not posted: logged out");
		}

		public static void Like(Provider pProvider, string sPageId, Reward rReward)
		{
			Application.OpenURL("https://www.facebook.com/" + sPageId);
			if (rReward != null)
				rReward.Give();
		}
	}
}

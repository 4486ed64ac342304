// Stand-in for the engine's Social API: every call goes to the active platform, which the games
// service's Activate sets; with none active the calls do nothing.
using System;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
	public static class Social
	{
		public static ISocialPlatform Active;

		public static ILocalUser localUser
		{
			get { return Active != null ? Active.localUser : null; }
		}

		public static void ReportProgress(string sAchievementID, double dProgress, Action<bool> callback)
		{
			if (Active != null)
				Active.ReportProgress(sAchievementID, dProgress, callback);
		}

		public static void ReportScore(long lScore, string sBoardID, Action<bool> callback)
		{
			if (Active != null)
				Active.ReportScore(lScore, sBoardID, callback);
		}

		public static void ShowAchievementsUI()
		{
			if (Active != null)
				Active.ShowAchievementsUI();
		}

		public static void ShowLeaderboardUI()
		{
			if (Active != null)
				Active.ShowLeaderboardUI();
		}
	}
}

namespace UnityEngine.SocialPlatforms
{
	public interface ILocalUser
	{
		bool authenticated { get; }
		void Authenticate(Action<bool> callback);
	}

	public interface ISocialPlatform
	{
		ILocalUser localUser { get; }
		void ReportProgress(string sAchievementID, double dProgress, Action<bool> callback);
		void ReportScore(long lScore, string sBoardID, Action<bool> callback);
		void ShowAchievementsUI();
		void ShowLeaderboardUI();
	}
}

namespace UnityEngine.SocialPlatforms.GameCenter
{
	// The game imports this namespace and uses nothing in it.
	public static class GameCenterPlatform
	{
	}
}

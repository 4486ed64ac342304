// Stand-in for the games-service library: the player is never signed in, so every report is printed and answered false.
using System;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using GooglePlayGames.BasicApi;

namespace GooglePlayGames
{
	public class PlayGamesPlatform : ISocialPlatform
	{
		public static bool DebugLogEnabled;

		private static PlayGamesPlatform pgpInstance;
		private readonly PlayGamesLocalUser pluUser = new PlayGamesLocalUser();
		private readonly EventsClient ecEvents = new EventsClient();

		private PlayGamesPlatform()
		{
		}

		public static PlayGamesPlatform Instance
		{
			get
			{
				if (pgpInstance == null)
					pgpInstance = new PlayGamesPlatform();
				return pgpInstance;
			}
		}

		public static void InitializeInstance(PlayGamesClientConfiguration pgccConfig)
		{
			// The configuration is ignored here, whereas the real platform keeps it for
			// activation.
			pgpInstance = new PlayGamesPlatform();
		}

		public static PlayGamesPlatform Activate()
		{
			Social.Active = Instance;
			return Instance;
		}

		public ILocalUser localUser
		{
			get { return pluUser; }
		}

		public EventsClient Events
		{
			get { return ecEvents; }
		}

		/// <summary>
		/// Every report in this class only logs and then answers false. The real platform sends it
		/// to the games service.
		/// </summary>
		public void IncrementAchievement(string sAchievementId, int iSteps, Action<bool> callback)
		{
			Report("achievement " + sAchievementId + " +" + iSteps, callback);
		}

		public void SignOut()
		{
			Report("sign-out: not signed in", null);
		}

		public void ReportProgress(string sAchievementID, double dProgress, Action<bool> callback)
		{
			Report("progress " + dProgress + " on " + sAchievementID, callback);
		}

		public void ReportScore(long lScore, string sBoardID, Action<bool> callback)
		{
			Report("score " + lScore + " to " + sBoardID, callback);
		}

		public void ShowAchievementsUI()
		{
			Report("achievements UI not shown: not signed in", null);
		}

		public void ShowLeaderboardUI()
		{
			Report("leaderboard UI not shown: not signed in", null);
		}

		internal static void Report(string sLine, Action<bool> callback)
		{
			Debug.Log("[games] " + sLine);
			if (callback != null)
				callback(false);
		}
	}

	internal class PlayGamesLocalUser : ILocalUser
	{
		public bool authenticated
		{
			// Always false here, so no sign-in ever succeeds.
			get { return false; }
		}

		public void Authenticate(Action<bool> callback)
		{
			PlayGamesPlatform.Report("sign-in: not signed in (games-service stand-in)", callback);
		}
	}
}

namespace GooglePlayGames.BasicApi
{
	public class PlayGamesClientConfiguration
	{
		private PlayGamesClientConfiguration()
		{
		}

		public class Builder
		{
			public PlayGamesClientConfiguration Build()
			{
				return new PlayGamesClientConfiguration();
			}
		}
	}

	public class EventsClient
	{
		internal EventsClient()
		{
		}

		public void IncrementEvent(string sEventId, uint uSteps)
		{
			PlayGamesPlatform.Report("event " + sEventId + " +" + uSteps, null);
		}
	}
}

// Stand-in for the ad library: an ad is always ready and counts as watched to the end at once.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult
	{
		Failed,
		Skipped,
		Finished
	}

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		private static string sGameId;

		public static bool isSupported
		{
			get { return true; }
		}

		public static void Initialize(string sGameId)
		{
			Advertisement.sGameId = sGameId;
		}

		public static bool IsReady(string sZoneId)
		{
			return true;
		}

		public static void Show(string sZoneId, ShowOptions soOptions)
		{
			Debug.Log("[ads] showing " + sZoneId);
			if (soOptions != null && soOptions.resultCallback != null)
				soOptions.resultCallback(ShowResult.Finished);
		}
	}
}

// Stand-in for the engine's Application, Debug and Resources: the save folder, the addresses the game
// opens (printed), and the end of the host's loop.
using System;
using System.IO;

namespace UnityEngine
{
	public enum ThreadPriority { Low, BelowNormal, Normal, High }

	public static class Application
	{
		public static ThreadPriority backgroundLoadingPriority = ThreadPriority.Normal;

		// The folder named by PERSISTENT_DATA_PATH, else save/ in the working folder.
		public static string persistentDataPath
		{
			get
			{
				string sPath = Environment.GetEnvironmentVariable("PERSISTENT_DATA_PATH");
				if (string.IsNullOrEmpty(sPath))
					sPath = Path.Combine(Directory.GetCurrentDirectory(), "save");
				Directory.CreateDirectory(sPath);
				return sPath;
			}
		}

		public static void OpenURL(string sURL)
		{
			Console.WriteLine("[url] " + sURL);
		}

		public static void Quit()
		{
			Engine.bQuit = true;
		}
	}

	public static class Debug
	{
		public static void Log(object oMessage)
		{
			Console.WriteLine(oMessage);
		}

		public static void LogException(Exception e)
		{
			Console.WriteLine("Exception: " + e);
		}

		public static void ClearDeveloperConsole()
		{
		}
	}

	public static class Resources
	{
		public static AsyncOperation UnloadUnusedAssets()
		{
			return new AsyncOperation { isDone = true };
		}
	}
}

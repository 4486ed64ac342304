// Working replacement of the store library's key-value storage: strings kept in one JSON file in the save folder.
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using UnityEngine;

namespace Soomla
{
	public static class KeyValueStorage
	{
		private const string sFileName = "storage.json";
		private static Dictionary<string, string> dictValues;
		private static string sLoadedFolder;

		public static string GetValue(string sKey)
		{
			string sValue;
			return Values().TryGetValue(sKey, out sValue) ? sValue : null;
		}

		public static void SetValue(string sKey, string sValue)
		{
			Dictionary<string, string> dictCurrent = Values();
			string sOld;
			if (dictCurrent.TryGetValue(sKey, out sOld) && sOld == sValue)
				return;
			dictCurrent[sKey] = sValue;
			string sPath = Path.Combine(sLoadedFolder, sFileName);
			File.WriteAllText(sPath + ".tmp", JsonSerializer.Serialize(dictCurrent));
			File.Move(sPath + ".tmp", sPath, true);
		}

		// Loads the file on first use, and again whenever the save folder has changed.
		private static Dictionary<string, string> Values()
		{
			string sFolder = Application.persistentDataPath;
			if (dictValues == null || sFolder != sLoadedFolder)
			{
				string sPath = Path.Combine(sFolder, sFileName);
				dictValues = null;
				if (File.Exists(sPath))
					dictValues = JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(sPath));
				if (dictValues == null)
					dictValues = new Dictionary<string, string>();
				sLoadedFolder = sFolder;
			}
			return dictValues;
		}
	}
}

/*
 * Keeps two running totals, score and shards, in static fields and stores them in a binary file
 * under the app's persistent data path. Save copies the fields into a SavedData object and
 * serializes it, replacing any earlier file. Load reads the file back only if it exists; otherwise
 * the fields keep their current values.
 */
using System;
using UnityEngine;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using Soomla.Store;

public static class SaveData
{
	public static float fAccumulatedScore = 0;
	public static float fAccumulatedShards = 0;

	public static void Save()
	{
		BinaryFormatter bf = new BinaryFormatter();
		FileStream file = File.Open(Application.persistentDataPath + "/save.dms", FileMode.Create);

		SavedData data = new SavedData();
		data.fAccumulatedScore = fAccumulatedScore;
		data.fAccumulatedShards = fAccumulatedShards;

		bf.Serialize(file, data);
		file.Close();
	}

	public static void Load()
	{
		if(File.Exists(Application.persistentDataPath + "/save.dms"))
		{
			BinaryFormatter bf = new BinaryFormatter();
			bf.Binder = new SavedDataBinder();
			// A corrupt file throws here; the stream is still closed on the way out.
			using FileStream file = File.Open(Application.persistentDataPath + "/save.dms", FileMode.Open);
			SavedData data = (SavedData)bf.Deserialize(file);
			file.Close();

			fAccumulatedScore = data.fAccumulatedScore;
			fAccumulatedShards = data.fAccumulatedShards;
		}
	}
}

//only allows the save data type to be read back from the save file
sealed class SavedDataBinder : SerializationBinder
{
	public override Type BindToType(string assemblyName, string typeName)
	{
		// Matches on the full type name alone and ignores the assembly name. Any other type name
		// throws, which stops deserialization.
		if(typeName == typeof(SavedData).FullName)
		{
			return typeof(SavedData);
		}

		throw new SerializationException("Unexpected type in save file: " + typeName);
	}
}


[Serializable]
class SavedData
{
	public float fAccumulatedScore;
	public float fAccumulatedShards;
}

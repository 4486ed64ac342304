/*
 * Checks SaveData against its file. Totals written by Save come back from Load after being zeroed
 * in memory. A file holding some other serialized type makes Load throw SerializationException
 * instead of being read.
 */
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;
using Xunit;

public class SaveTests
{
	[Fact]
	public void SaveThenLoadBringsBackTheTotals()
	{
		TestGame.Start(bLaunch: false);
		SaveData.fAccumulatedScore = 1234;
		SaveData.fAccumulatedShards = 56;
		SaveData.Save();
		// Zeroing the totals first means the asserted values can only have come from the file.
		SaveData.fAccumulatedScore = 0;
		SaveData.fAccumulatedShards = 0;

		SaveData.Load();

		Assert.True(File.Exists(Application.persistentDataPath + "/save.dms"));
		Assert.Equal(1234, SaveData.fAccumulatedScore);
		Assert.Equal(56, SaveData.fAccumulatedShards);
	}

	[Fact]
	public void LoadRefusesAnotherTypeInTheFile()
	{
		TestGame.Start(bLaunch: false);
		using (FileStream fs = File.Create(Application.persistentDataPath + "/save.dms"))
#pragma warning disable SYSLIB0011
			new BinaryFormatter().Serialize(fs, new System.Collections.Generic.List<string> { "score" });
#pragma warning restore SYSLIB0011

		Assert.Throws<SerializationException>(() => SaveData.Load());
	}
}

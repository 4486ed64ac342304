// The start: a console host that plays the engine's part. It loads the scenes, runs the frames and
// turns typed commands into touches and clicks, printing a status line after each.
using System;

public static class Program
{
	public static void Main()
	{
		Host.Start();
		Console.WriteLine(Host.Status());
		string sLine;
		while (!UnityEngine.Engine.bQuit && (sLine = Console.ReadLine()) != null)
		{
			if (sLine.Trim() == "quit")
				break;
			if (sLine.Trim().Length == 0)
				continue;
			string sAnswer = Host.Run(sLine);
			if (sAnswer.Length > 0)
				Console.WriteLine(sAnswer);
			Console.WriteLine(Host.Status());
		}
	}
}

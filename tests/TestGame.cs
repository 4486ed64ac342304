// Starts each test from a fresh engine, a fresh save folder and fresh game statics, then launches
// the game through the example's scenes, as the host does.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;
using Soomla.Store;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class TestGame
{
	public static StringWriter swOutput;
	static Dictionary<FieldInfo, object> dictStatics;
	static Dictionary<VirtualGood, PurchaseType> dictPrices;

	// bTutorial: a first play, with the tutorial's slides still to show; otherwise they count as
	// seen, so that no slide pauses the game.
	public static void Start(int iSeed = 1, bool bLaunch = true, bool bTutorial = false)
	{
		Engine.Reset();
		Environment.SetEnvironmentVariable("PERSISTENT_DATA_PATH", Path.Combine(Path.GetTempPath(), "runner-tests", Guid.NewGuid().ToString("N")));
		// The game's statics go back to their first values, and the prices to those of ShopAssets.
		if (dictStatics == null)
		{
			dictStatics = new Dictionary<FieldInfo, object>();
			dictPrices = new Dictionary<VirtualGood, PurchaseType>();
			foreach (Type t in typeof(Kneersite).Assembly.GetTypes())
			{
				if (t.ContainsGenericParameters)
					continue;
				foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					object o = f.IsLiteral ? null : f.GetValue(null);
					if (!f.IsLiteral && !f.IsInitOnly)
						dictStatics[f] = o is Array ? ((Array)o).Clone() : o;
					if (o is VirtualGood)
						dictPrices[(VirtualGood)o] = ((VirtualGood)o).PurchaseType;
				}
			}
		}
		foreach (KeyValuePair<FieldInfo, object> kv in dictStatics)
			kv.Key.SetValue(null, kv.Value is Array ? ((Array)kv.Value).Clone() : kv.Value);
		foreach (KeyValuePair<VirtualGood, PurchaseType> kv in dictPrices)
			kv.Key.PurchaseType = kv.Value;
		swOutput = new StringWriter();
		Console.SetOut(swOutput);
		UnityEngine.Random.InitState(iSeed);
		if (!bTutorial)
		{
			Soomla.KeyValueStorage.SetValue("First_Play_Tutorial", "Done");
			foreach (Tutorial.Slides s in Enum.GetValues(typeof(Tutorial.Slides)))
				Soomla.KeyValueStorage.SetValue(s + "_Tutorial", "Shown");
		}
		if (bLaunch)
		{
			Host.Start();
			Host.Wait(1);
		}
	}

	public static string Output
	{
		get { return swOutput.ToString(); }
	}

	// The swipe prompt shown, if one is.
	public static string Prompt()
	{
		foreach (Animator a in QTE_Controller.qteController.aSwipes)
			if (a.gameObject.activeSelf && !a.GetCurrentAnimatorStateInfo(0).IsName("QTE_End"))
				return a.name;
		return null;
	}

	// Plays as a player would until bDone or the end screen: the swipe asked for, a heavy attack on
	// a foe in its critical window, and a revive while there is one.
	public static void Play(float fSeconds, Func<bool> bDone)
	{
		for (float fEnd = Time.time + fSeconds; Time.time < fEnd && !Kneersite.kPlayer.IsDead() && !bDone(); )
		{
			BaseEnemy be = BaseEnemy.beNearestEnemy;
			if (Kneersite.kPlayer.IsRevive())
			{
				foreach (string sButton in new string[] { "Watch", "Yes", "No" })
					if (Host.Click(sButton) == string.Empty)
						break;
				Host.Wait(0.1f);
				Host.Pointer("Switch", true);
			}
			else if (Prompt() != null && Time.timeScale < 1)
				Host.Swipe((QTE_Controller.Swipe)Enum.Parse(typeof(QTE_Controller.Swipe), Prompt()));
			else if (be != null && !(be is QTEEnemy) && be.bCanBeKilled && be.bInCritical && Kneersite.kPlayer.IsRunning())
			{
				// One swing, played out before the next.
				Host.Click("Heavy_Attack");
				Host.Wait(0.35f);
			}
			else
				Host.Wait(Host.FRAME);
		}
	}
}

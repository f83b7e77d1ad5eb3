using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts a scene that example/ builds, with cleared PlayerPrefs, and plays it with
/// taps and waits as the start does. What the scripts print is kept in log.
/// </summary>
public abstract class Play
{
	protected const float FireX = 1148, MissileX = 956, ButtonY = 100;
	protected static List<string> loads = new List<string>();
	protected StringWriter log = new StringWriter();

	static Play() { Engine.Loaded += loads.Add; }

	protected Play()
	{
		Console.SetOut(log);
		PlayerPrefs.DeleteAll();
		AppStore.answerPaid = false;
		selectedBikeData.cameFromLevelCompeter = false;
		loads.Clear();
	}

	protected static GameObject Get(string name) { return Engine.Named(name); }
	protected static string Scene { get { return Application.loadedLevelName; } }

	/// <summary>Starts LEVEL1 and plays it up to the car group, blown up by five bullets.</summary>
	protected static void BlowUpCarGroup()
	{
		Host.Start("LEVEL1");
		Host.Tap(600, 400);
		Host.Wait(8);
		Host.Tap(FireX, ButtonY, 5);
	}

	/// <summary>Starts a level and drives up to its first enemy hut.</summary>
	protected static void DriveToHut(string level)
	{
		Host.Start(level);
		Host.Tap(600, 400);
		Host.Wait(7);
	}
}

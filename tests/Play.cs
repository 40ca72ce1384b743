using System.Linq;
using System.Reflection;
using ChartboostSDK;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Drives the game through the player's scenes and commands, from a fresh start as a new process would have.
static class Play
{
	public static void Start()
	{
		typeof(AdInitializer).GetField("initialized", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
		Chartboost.Reset();
		Advertisement.Reset();
		InterstitialAd.NoFill = false;
		UnityEngine.Random.InitState(1);
		Player.Start(null);
	}

	public static void Do(params string[] lines)
	{
		foreach (string line in lines) Player.Execute(line);
	}

	public static void ToMenu()
	{
		Start();
		Do("wait 11.5");
	}

	public static void ToLevel(int id)
	{
		ToMenu();
		Do("call LevelSelection.LevelSelect " + id, "wait 5.5", "call InGameUIClicks.LevelObjectiveOK");
	}

	// Picks the tool, walks to the marker and runs the repair to its end.
	public static void Repair(string tool)
	{
		Do("call ItemPicker.ActiveItem " + System.Array.IndexOf(Scenes.Tools, tool), "call ItemPicker.OnActiveItemExit", "wait 0.5",
			"enter Player Marker", "call StartTaskTimer.StartTask", "wait 19");
	}

	public static GameObject Find(string name) { return Engine.Find(name); }
	public static bool Shown(string name) { GameObject o = Engine.Find(name); return o != null && o.activeInHierarchy; }
	public static T Get<T>(string name) { return Engine.Find(name).GetComponent<T>(); }

	// What was printed since the last Clear.
	public static string[] Printed() { return Engine.Printed.ToArray(); }
	public static void Clear() { Engine.Printed.Clear(); }
	public static string[] Ads() { return Engine.Printed.Where(l => l.StartsWith("[ad]") && !l.Contains("banner")).ToArray(); }
}

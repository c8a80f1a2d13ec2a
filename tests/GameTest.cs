using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from a fresh engine with no prefs, launches the world that example/ registers
/// and plays it with example/'s commands; an exception in a script fails the test.
/// </summary>
public abstract class GameTest : IDisposable
{
	protected GameTest()
	{
		Host.Echo = false;
		Host.PrefsPath = Path.Combine(Path.GetTempPath(), "game-tests-playerprefs.json");
		Host.Reset(false);
		NativePlugin.Reset();
	}

	public void Dispose()
	{
		Assert.Empty(Host.Errors);
	}

	/// <summary>Starts the player again on the same prefs, as a new launch does.</summary>
	protected static void Launch(eEXTERNAL_Build_Type build = eEXTERNAL_Build_Type.Free)
	{
		Host.Reset(true);
		World.Register(build);
		Session.Start();
	}

	protected static void Do(params string[] commands)
	{
		foreach (string command in commands)
		{
			Assert.True(Session.Run(command), command);
		}
	}

	/// <summary>Launches with every level unlocked and plays the one with that display number.</summary>
	protected static void PlayLevel(int display)
	{
		PlayerPrefs.SetString("LevelInfo", "[{\"IsUnlocked\":1,\"BestSteps\":0},{\"IsUnlocked\":1,\"BestSteps\":0},{\"IsUnlocked\":1,\"BestSteps\":0}]");
		Launch();
		Do("tap Play", "tap " + display);
	}

	protected static readonly string[] Level1Solution = { "swipe right", "swipe right", "swipe right", "swipe right" };

	/// <summary>Level 3: to the split tile, the far half over to the other, the joined block into the hole.</summary>
	protected static readonly string[] Level3Solution = { "swipe up", "swipe up", "swipe left", "swipe left", "touch MainCube2",
		"swipe right", "swipe right", "swipe right", "swipe right", "swipe right" };

	protected static bool Shown(string name)
	{
		return GameObject.Find(name) != null;
	}

	protected static T Get<T>(string name)
	{
		return GameObject.Find(name).GetComponent<T>();
	}

	/// <summary>The screen the manager shows.</summary>
	protected static string ScreenOf(string manager)
	{
		Transform screens = GameObject.Find(manager).transform;
		return screens.childCount == 0 ? null : screens.GetChild(screens.childCount - 1).name;
	}

	protected static Boxactivity Box
	{
		get { return Get<Boxactivity>(Shown("split") ? "bridge" : "MainCube"); }
	}

	protected static bool Sent(string request)
	{
		return Host.Output.Contains("native: " + request);
	}

	/// <summary>The first word of a restored activity, as the menu's restore callback compares it.</summary>
	protected static string ActivityName()
	{
		string folder = AppContext.BaseDirectory;
		while (!File.Exists(Path.Combine(folder, "Game.csproj")))
		{
			folder = Path.GetDirectoryName(folder);
		}
		string code = File.ReadAllText(Path.Combine(folder, "002_part", "src", "MainMenuItemManager.cs"));
		return Regex.Match(code, @"elements \[0\]\.Equals \(""(\w+)""\)").Groups[1].Value;
	}
}

// Gives the engine one command at a time as input, runs the frames it takes, and tells what the
// player would see: the screens shown, their texts and, in a level, the block and its moves.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Session
{
	/// <summary>Frames run after each command so that rolls and screen entries finish.</summary>
	const float Settle = 0.6f;

	/// <summary>Boots the registered world and runs until the launch screen has passed.</summary>
	public static void Start()
	{
		Host.Boot();
		Host.Run(1);
	}

	/// <summary>Runs one command line; returns false for one it does not know.</summary>
	public static bool Run(string line)
	{
		string[] words = line.Trim().Split(' ', 4, StringSplitOptions.RemoveEmptyEntries);
		switch (words.Length == 0 ? "" : words[0])
		{
			case "tap":
				if (!Tap(words[1]))
				{
					return false;
				}
				break;
			case "touch":
				Vector3 point = Camera.main.WorldToScreenPoint(GameObject.Find(words[1]).transform.position);
				Click(point.x, point.y);
				break;
			case "swipe":
				float dx = words[1] == "right" ? 100 : words[1] == "left" ? -100 : 0;
				float dy = words[1] == "up" ? 100 : words[1] == "down" ? -100 : 0;
				float x = UnityEngine.Screen.width / 2, y = UnityEngine.Screen.height / 2;
				Host.SetMouse(x, y, true, true, false);
				Host.Frame();
				Host.SetMouse(x + dx, y + dy, false, false, true);
				Host.Frame();
				break;
			case "back":
				Host.PressKey(KeyCode.Escape);
				Host.Frame();
				break;
			case "wait":
				Host.Run(float.Parse(words[1], CultureInfo.InvariantCulture));
				return true;
			case "send":
				GameObject.Find(words[1]).SendMessage(words[2], words.Length > 3 ? words[3] : "");
				break;
			default:
				return false;
		}
		Host.Run(Settle);
		return true;
	}

	/// <summary>Touches and releases the newest shown button of that name, in two frames.</summary>
	public static bool Tap(string item)
	{
		GUITexture button = Host.Objects.LastOrDefault(o => o.name == item && o.activeInHierarchy && o.GetComponent<GUIItemButton>() != null)?.GetComponent<GUITexture>();
		if (button == null)
		{
			return false;
		}
		Click(button.pixelInset.center.x, button.pixelInset.center.y);
		return true;
	}

	static void Click(float x, float y)
	{
		Host.SetMouse(x, y, true, true, false);
		Host.Frame();
		Host.SetMouse(x, y, false, false, true);
		Host.Frame();
	}

	/// <summary>What the player sees now, a line each.</summary>
	public static string State()
	{
		List<string> lines = new List<string>();
		List<string> texts = new List<string>();
		List<string> items = new List<string>();
		List<string> shown = new List<string>();
		foreach (string manager in new[] { "ScreenManager", "SubScreenManager" })
		{
			Transform screens = GameObject.Find(manager).transform;
			List<string> names = new List<string>();
			for (int i = 0; i < screens.childCount; i++)
			{
				names.Add(screens.GetChild(i).name);
				texts.AddRange(Texts(screens.GetChild(i).gameObject));
				items.AddRange(screens.GetChild(i).GetComponentsInChildren<GUITexture>().Select(t => t.name));
			}
			shown.Add(names.Count == 0 ? "-" : string.Join(", ", names));
		}
		GameObject popUp = GameObject.Find("SplitPopUp(Clone)");
		if (popUp != null)
		{
			shown.Add("SplitPopUp");
			texts.AddRange(Texts(popUp));
			items.AddRange(popUp.GetComponentsInChildren<GUITexture>().Select(t => t.name));
		}
		lines.Add("screens: " + string.Join(" | ", shown));
		lines.Add("items: " + string.Join(" ", items));
		lines.Add("texts: " + string.Join(" | ", texts));
		if (Application.loadedLevel > 0)
		{
			Boxactivity box = GameObject.Find(GameObject.Find("split") == null ? "MainCube" : "bridge").GetComponent<Boxactivity>();
			GameObject block = GameObject.Find("MainCube");
			string where = block != null ? "block " + block.transform.position : "halves " + GameObject.Find("MainCube1").transform.position + " " + GameObject.Find("MainCube2").transform.position;
			lines.Add(Application.loadedLevelName + ": " + where + ", moves " + box.steps);
		}
		return string.Join(Environment.NewLine, lines);
	}

	static IEnumerable<string> Texts(GameObject screen)
	{
		return screen.GetComponentsInChildren<GUIText>().Where(t => t.enabled && t.text != "").Select(t => t.text);
	}
}

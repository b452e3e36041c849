using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The start: does the engine's part and no more. It registers the scenes, loads the menu, runs
/// the frames and takes a player's input from standard input, one command a line, printing after
/// each what changed on the screen.
/// </summary>
public static class Program
{
	public static void Main()
	{
		Scenes.Register();
		AudienceNetwork.InterstitialAd.Shown += placement => Console.WriteLine("full-screen ad shown (" + placement + ")");
		Screen screen = new Screen();
		Engine.LoadScene(0);
		Engine.Frame();
		screen.Print();
		string line;
		while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
		{
			if (line.Trim().Length == 0) continue;
			Console.WriteLine("> " + line.Trim());
			string refusal = Commands.Run(line.Trim());
			if (refusal != null) Console.WriteLine(refusal);
			screen.Print();
		}
	}
}

/// <summary>
/// A player's commands: click a button, tap a board object, set a slider, wait.
/// Each returns null when done, else why it was not. A player acts on a screen that has been
/// drawn, so a frame runs before each click, tap and slider move.
/// </summary>
public static class Commands
{
	public static string Run(string line)
	{
		string[] words = line.Split(' ', 2);
		string rest = words.Length > 1 ? words[1].Trim() : "";
		int cut = rest.LastIndexOf(' ');
		float number;
		switch (words[0])
		{
			case "click":
				return Click(rest);
			case "tap":
				return Tap(rest);
			case "set":
				if (cut < 0 || !float.TryParse(rest.Substring(cut + 1), NumberStyles.Float, CultureInfo.InvariantCulture, out number)) return "set NAME VALUE";
				return Set(rest.Substring(0, cut), number);
			case "wait":
				if (!float.TryParse(rest, NumberStyles.Float, CultureInfo.InvariantCulture, out number)) return "wait SECONDS";
				Engine.Wait(number);
				return null;
		}
		return "commands: click NAME, tap NAME, set NAME VALUE, wait SECONDS, quit";
	}

	/// <summary>Presses the button on the active object NAME, if it is interactable, then runs a frame.</summary>
	public static string Click(string name)
	{
		Engine.Frame();
		GameObject go = GameObject.Find(name);
		Button button = go == null ? null : go.GetComponent<Button>();
		if (button == null) return "no button " + name + " on the screen";
		if (!button.interactable) return name + " is off";
		try { button.onClick.Invoke(); }
		catch (Exception e) { Debug.Log(e); }
		// A scene loaded at the end of the frame shows once its first frame has run.
		if (Engine.Frame()) Engine.Frame();
		return null;
	}

	/// <summary>Touches the board object NAME for one frame.</summary>
	public static string Tap(string name)
	{
		Engine.Frame();
		GameObject go = GameObject.Find(name);
		if (go == null) return "nothing named " + name + " on the screen";
		Engine.Tap(go);
		return null;
	}

	/// <summary>Moves the slider NAME to value, if it is interactable, then runs a frame.</summary>
	public static string Set(string name, float value)
	{
		Engine.Frame();
		GameObject go = GameObject.Find(name);
		Slider slider = go == null ? null : go.GetComponent<Slider>();
		if (slider == null) return "no slider " + name + " on the screen";
		if (!slider.interactable) return name + " is off";
		try { slider.value = value; }
		catch (Exception e) { Debug.Log(e); }
		Engine.Frame();
		return null;
	}
}

/// <summary>
/// The renderer's stand-in: prints, in plain lines, what changed on the screen since it last looked:
/// objects shown or hidden, texts, buttons turned on or off, sprites, tiles recoloured, objects made
/// or destroyed, tokens that moved and the camera.
/// </summary>
public sealed class Screen
{
	Dictionary<GameObject, Dictionary<string, string>> last = new Dictionary<GameObject, Dictionary<string, string>>();

	public void Print()
	{
		foreach (string line in Changes()) Console.WriteLine(line);
	}

	public List<string> Changes()
	{
		List<string> lines = new List<string>();
		IReadOnlyList<GameObject> objects = Engine.Objects;
		bool newScene = last.Count > 0 || objects.Count > 0;
		foreach (GameObject go in objects)
			if (last.ContainsKey(go)) newScene = false;
		if (newScene) lines.Add("scene " + Engine.SceneIndex + (Engine.SceneIndex == 0 ? ": the menu" : ": the board"));

		Dictionary<GameObject, Dictionary<string, string>> now = new Dictionary<GameObject, Dictionary<string, string>>();
		foreach (GameObject go in objects)
		{
			Dictionary<string, string> look = Look(go);
			now[go] = look;
			string name = go.name;
			if (!last.TryGetValue(go, out Dictionary<string, string> was))
			{
				if (newScene) lines.AddRange(Content(go, look, ""));
				else if (go.activeInHierarchy) lines.Add("+ " + name + " at " + go.transform.position);
				continue;
			}
			bool parentTurned = go.transform.parent != null && now.TryGetValue(go.transform.parent.gameObject, out Dictionary<string, string> p)
				&& last[go.transform.parent.gameObject]["shown"] != p["shown"];
			if (was["shown"] != look["shown"])
			{
				if (!parentTurned) lines.Add((go.activeInHierarchy ? "shown " : "hidden ") + name);
				if (go.activeInHierarchy) lines.AddRange(Content(go, look, "  "));
				continue;
			}
			if (!go.activeInHierarchy) continue;
			foreach (KeyValuePair<string, string> part in look)
				if (part.Key != "shown" && (!was.TryGetValue(part.Key, out string before) || before != part.Value))
					lines.Add(name + " " + part.Key + " " + part.Value);
		}
		if (!newScene)
			foreach (GameObject go in last.Keys)
				if (!now.ContainsKey(go)) lines.Add("- " + go.name);
		last = now;
		return lines;
	}

	/// <summary>What a shown object shows: its text, that it is a button or a slider, its sprite.</summary>
	static IEnumerable<string> Content(GameObject go, Dictionary<string, string> look, string indent)
	{
		if (!go.activeInHierarchy) yield break;
		if (look.TryGetValue("text", out string text)) yield return indent + go.name + " text " + text;
		if (look.TryGetValue("button", out string button)) yield return indent + "button " + go.name + (button == "off" ? " (off)" : "");
		if (look.TryGetValue("slider", out string slider)) yield return indent + "slider " + go.name + " " + slider;
		if (look.TryGetValue("sprite", out string sprite)) yield return indent + go.name + " sprite " + sprite;
	}

	static Dictionary<string, string> Look(GameObject go)
	{
		Dictionary<string, string> look = new Dictionary<string, string>();
		look["shown"] = go.activeInHierarchy ? "yes" : "no";
		Text text = go.GetComponent<Text>();
		if (text != null) look["text"] = "\"" + text.text + "\"" + (text.font != null ? " (font " + text.font.name + ", size " + text.fontSize + ")" : "");
		Button button = go.GetComponent<Button>();
		if (button != null) look["button"] = button.interactable ? "on" : "off";
		Slider slider = go.GetComponent<Slider>();
		if (slider != null) look["slider"] = slider.value + " (" + slider.minValue + " to " + slider.maxValue + ")" + (slider.interactable ? "" : " off");
		Image image = go.GetComponent<Image>();
		if (image != null && image.sprite != null) look["sprite"] = image.sprite.name;
		MeshRenderer renderer = go.GetComponent<MeshRenderer>();
		if (renderer != null) look["colour"] = renderer.material.color.ToString();
		AudioSource sound = go.GetComponent<AudioSource>();
		if (sound != null) look["volume"] = sound.volume.ToString(CultureInfo.InvariantCulture);
		if (go.GetComponent<Camera>() != null) look["at"] = go.transform.position.ToString();
		playerMoving token = go.GetComponent<playerMoving>();
		if (token != null)
			look["on"] = token.points != null && token.points[token.playerMoveNo].transform.position.ToString() == go.transform.position.ToString()
				? "square " + token.playerMoveNo : "its way to square " + token.playerMoveNo;
		return look;
	}
}

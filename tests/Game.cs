using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine stand-in and the scripts keep static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the game as host/ builds and joins it: a scene loaded through the engine stand-in, then
/// clicks, taps, sliders and waits as a player's commands. Each launch has its own PlayerPrefs file
/// and resets the scripts' static state.
/// </summary>
static class Game
{
	static string prefsFile;

	static Game()
	{
		Scenes.Register();
		// The scripts' Debug.Log lines would only crowd the test output.
		Console.SetError(TextWriter.Null);
	}

	/// <summary>A new launch of the game at the menu; English is chosen unless it is a fresh install.</summary>
	public static void Launch(bool english = true)
	{
		if (prefsFile != null) File.Delete(prefsFile);
		prefsFile = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".txt");
		Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", prefsFile);
		if (english) PlayerPrefs.SetInt("lang", 1);
		typeof(spalshscript).GetField("isFirstTime", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
		MainMenu.isPlayingTypeDual = false;
		Admanager.isRewarded = false;
		Time.timeScale = 1;
		Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		foreach (bool[] squares in new[] { playerMoving.city, playerMoving.Player1City, playerMoving.mortCity, playerMoving.Player2City, playerMoving.player2Mort_city })
			Array.Clear(squares);
		Engine.LoadScene(0);
		Engine.Frame();
	}

	/// <summary>A game started from the menu, against the computer or dual.</summary>
	public static void Board(bool dual = false, bool english = true)
	{
		Launch(english);
		Click(dual ? "dualPlayerBtn" : "computerBtn");
	}

	public static void Click(string name) { Assert.Null(Commands.Click(name)); }
	public static void Tap(string name) { Assert.Null(Commands.Tap(name)); }
	public static void Set(string name, float value) { Assert.Null(Commands.Set(name, value)); }
	public static void Wait(float seconds) { Engine.Wait(seconds); }

	public static bool Shown(string name) { return GameObject.Find(name) != null; }
	public static string Label(string name) { return GameObject.Find(name).GetComponent<Text>().text; }
	public static bool On(string name) { return GameObject.Find(name).GetComponent<Button>().interactable; }
	public static Color Tile(int square) { return GameObject.Find("c" + square).GetComponent<MeshRenderer>().material.color; }
	public static int Money(string key) { return PlayerPrefs.GetInt(key); }

	/// <summary>Seeds the engine's Random with the first seed whose draws pass the check, so no test rests on luck.</summary>
	public static void Seed(Func<bool> draws)
	{
		for (int seed = 0; ; seed++)
		{
			UnityEngine.Random.InitState(seed);
			if (draws())
			{
				UnityEngine.Random.InitState(seed);
				return;
			}
		}
	}

	/// <summary>The player whose turn it is rolls pips, with the draws after it passing then, and moves till the token stands.</summary>
	public static void Roll(int pips, Func<bool> then = null)
	{
		Seed(() => UnityEngine.Random.Range(1, 7) == pips && (then == null || then()));
		Click("diceBtn");
		Moved();
	}

	/// <summary>Runs frames until the token of the player whose turn it is stands on its square two frames running, its move done.</summary>
	public static void Moved()
	{
		playerMoving token = Token();
		for (int i = 0, standing = 0; i < 1000 && standing < 2; i++)
		{
			Engine.Frame();
			standing = Stands(token) ? standing + 1 : 0;
		}
	}

	static bool Stands(playerMoving token)
	{
		Vector3 at = token.transform.position, square = token.points[token.playerMoveNo].transform.position;
		return at.x == square.x && at.y == square.y && at.z == square.z;
	}

	public static playerMoving Token()
	{
		return RollDice.playerArray[RollDice.playerSelected].GetComponent<playerMoving>();
	}

	/// <summary>Starts a token, else that of the player whose turn it is, on a chosen square.</summary>
	public static void Place(int square, playerMoving token = null)
	{
		token = token ?? Token();
		token.playerMoveNo = square;
		token.transform.position = Scenes.Square(square);
	}

	/// <summary>The player whose turn it is lands on the city at square from the one before it and buys it.</summary>
	public static void Buy(int square)
	{
		Place(square - 1);
		Roll(1);
		Click("buy_Btn_cityPanel");
	}

	/// <summary>The player whose turn it is lands on income tax (square 5) and ends the turn; the draws after the roll pass then.</summary>
	public static void TaxAndEndTurn(Func<bool> then = null)
	{
		Place(4);
		Roll(1, then);
		Wait(2);
		Click("endTurn");
	}

	/// <summary>Player 1 lands on income tax and ends the turn; the computer then rolls pips from where it stands and moves.</summary>
	public static void ComputerRolls(int pips, Func<bool> then = null)
	{
		TaxAndEndTurn(() => UnityEngine.Random.Range(1, 7) == pips && (then == null || then()));
		Moved();
	}
}

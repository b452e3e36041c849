/*
 * Checks the menu scene through the Game helper: the splash timing, the language choice with its
 * stored "lang" key, texts and fonts, the sound toggle stored under "sound", the choice of game
 * mode, and the full-screen ad count. A last test restarts the game in a separate host process
 * that reads the same PlayerPrefs file.
 */
using System.Diagnostics;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>What the menu offers, and what a restart keeps.</summary>
public class MenuTests
{
	static Text Txt(string name)
	{
		return GameObject.Find(name).GetComponent<Text>();
	}

	[Fact]
	public void SplashShowsFiveSecondsOncePerLaunch()
	{
		Game.Launch();
		// The splash is still shown at 4.9 seconds and gone at 5.1.
		Game.Wait(4.9f);
		Assert.True(Game.Shown("Splash"));
		Assert.True(Game.Shown("AnimBg"));
		Game.Wait(0.2f);
		Assert.False(Game.Shown("Splash"));
		Assert.False(Game.Shown("AnimBg"));

		// Reloading the scene without a new Launch shows no splash.
		Engine.LoadScene(0);
		Engine.Frame();
		Assert.False(Game.Shown("Splash"));
	}

	[Fact]
	public void LanguageSetsTheMenuTextsAndFonts()
	{
		// With english: false no "lang" key is set, so the menu starts as on a fresh install.
		Game.Launch(english: false);
		Game.Click("LangBtn");
		Assert.Equal("fganh", Game.Label("HindiBtnTxt"));

		Game.Click("HindiBtn");
		// Hindi is stored as 2 and English as 1.
		Assert.Equal(2, PlayerPrefs.GetInt("lang"));
		Assert.False(Game.Shown("LangSelectedPanel"));
		Assert.Equal("·¤´ŒØêÅUÚU", Game.Label("computerTxt"));
		Assert.Equal("Öæáæ", Game.Label("LangBtnTxt"));
		// Hindi switches the fonts to Chanakya at size 40 and enables hindiGlyph. English brings
		// back mainsceneFont at size 28 and disables hindiGlyph.
		Assert.Equal("Chanakya", Txt("dualplayerTxt").font.name);
		Assert.Equal(40, Txt("dualplayerTxt").fontSize);
		Assert.True(Txt("computerTxt").GetComponent<hindiGlyph>().enabled);

		Game.Click("LangBtn");
		// The HindiBtn sprite marks the language in use when the panel opens again.
		Assert.Equal("highlight", GameObject.Find("HindiBtn").GetComponent<Image>().sprite.name);
		Game.Click("EnglishBtn");
		Assert.Equal(1, PlayerPrefs.GetInt("lang"));
		Assert.Equal("DUAL PLAYER", Game.Label("dualplayerTxt"));
		Assert.Equal("mainsceneFont", Txt("LangBtnTxt").font.name);
		Assert.Equal(28, Txt("LangBtnTxt").fontSize);
		Assert.False(Txt("computerTxt").GetComponent<hindiGlyph>().enabled);
	}

	[Fact]
	public void SoundTurnsOffAndOnAndIsKept()
	{
		Game.Launch();
		Game.Click("sound");
		// A stored 1 means the sound is off, with volume 0. A stored 0 means on, with volume 1.
		Assert.Equal(1, PlayerPrefs.GetInt("sound"));
		Assert.Equal(0f, GameObject.Find("click_btn").GetComponent<AudioSource>().volume);
		Assert.Equal("sound_off", GameObject.Find("sound").GetComponent<Image>().sprite.name);

		Game.Click("sound");
		Assert.Equal(0, PlayerPrefs.GetInt("sound"));
		Assert.Equal(1f, GameObject.Find("move").GetComponent<AudioSource>().volume);
		Assert.Equal("sound_on", GameObject.Find("sound").GetComponent<Image>().sprite.name);
	}

	[Fact]
	public void StartsAGameAgainstTheComputerOrDual()
	{
		Game.Board();
		Assert.Equal("Computer", Game.Label("player2Name"));
		Assert.Equal("₹ 20000/-", Game.Label("player1Price"));
		Assert.Equal("₹ 20000/-", Game.Label("player2Price"));
		// Against the computer there is no Player2 token. In a dual game there is no Computer
		// token, and playerArray[1] is Player2.
		Assert.False(Game.Shown("Player2"));

		Game.Board(dual: true);
		Assert.Equal("Player 2", Game.Label("player2Name"));
		Assert.Equal("₹ 20000/-", Game.Label("player2Price"));
		Assert.False(Game.Shown("Computer"));
		Assert.Same(GameObject.Find("Player2"), RollDice.playerArray[1]);
	}

	[Fact]
	public void FullScreenAdShowsOnTheButtonsThatCallIt()
	{
		int shown = 0;
		System.Action<string> count = placement => shown++;
		// Shown is a static event, so the finally block unsubscribes the counter to keep later
		// tests from counting into it.
		AudienceNetwork.InterstitialAd.Shown += count;
		try
		{
			Game.Launch();
			Game.Click("LangBtn");
			Game.Click("EnglishBtn");
			Assert.Equal(1, shown);
			// Among the start of the game and the rules clicks exactly one more ad shows, which
			// makes the count 2.
			Game.Click("computerBtn");
			Game.Click("rulesBtn");
			Game.Click("rulesPanelBackBtn");
			Assert.Equal(2, shown);
		}
		finally
		{
			AudienceNetwork.InterstitialAd.Shown -= count;
		}
	}

	[Fact]
	public void MoneyLanguageAndSoundAreKeptAcrossARestart()
	{
		Game.Launch(english: false);
		Game.Click("LangBtn");
		Game.Click("EnglishBtn");
		Game.Click("sound");
		Game.Click("computerBtn");
		Game.Buy(1);

		// A restart: the start run anew on the same PlayerPrefs file.
		ProcessStartInfo start = new ProcessStartInfo("dotnet", "\"" + Path.Combine(System.AppContext.BaseDirectory, "host.dll") + "\"")
		{
			RedirectStandardInput = true,
			RedirectStandardOutput = true,
			RedirectStandardError = true,
		};
		// The child process inherits PLAYERPREFS_FILE from this process, so it reads the prefs
		// file that Launch made.
		using (Process host = Process.Start(start))
		{
			// Standard error is drained because a redirected stream left unread can fill its pipe
			// and stall the host.
			host.ErrorDataReceived += (sender, line) => { };
			host.BeginErrorReadLine();
			// Closing standard input after the one command ends the host's input. ReadToEnd then
			// returns only when the host has finished writing.
			host.StandardInput.WriteLine("click computerBtn");
			host.StandardInput.Close();
			string screen = host.StandardOutput.ReadToEnd();
			host.WaitForExit();
			// The kept state shows in the host's output: sound off, the 19000 left after buying
			// Agra, and a game against the computer.
			Assert.Contains("sound sprite sound_off", screen);
			Assert.Contains("player1Price text \"₹ 19000/-\"", screen);
			Assert.Contains("player2Name text \"Computer\"", screen);
		}
	}
}

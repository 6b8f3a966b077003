// One test a job of shared/JOBS.md, through the host's levels and typed commands, then the paths that count nothing.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The tests run one at a time because each one redirects Console and drives the engine's static
/// state.
/// </summary>
public class JobTests {
	/// <summary>
	/// This point lies inside Gullu's collider, which Program.Level1 sets to x 400 to 620 and y 100
	/// to 460.
	/// </summary>
	const string Gullu = "click 500 300";
	const string MenuButton = "click 50 700";

	public JobTests() {
		MainMenu.Vol = true; // static, as in the game: each test starts with sound on
	}

	static string Play(params string[] commands) {
		var output = new StringWriter();
		// Everything the session prints goes to this writer, and Run loads Splash again, so each
		// call is a fresh session from the start.
		Console.SetOut(output);
		Program.Run(new StringReader(string.Join("\n", commands)));
		return output.ToString();
	}

	// From the splash, through the menu's Play button, into Level1.
	static string[] Level(params string[] commands) {
		return new[] { "wait 2", "click 700 500" }.Concat(commands).ToArray();
	}

	static string[] Hits(int count) {
		// Each hit is followed by a second of frames, since a click that comes straight after a
		// hit counts nothing; Hits(3) gives six commands.
		return Enumerable.Repeat(new[] { Gullu, "wait 1" }, count).SelectMany(c => c).ToArray();
	}

	// What each `screen` printed, with the lines printed since the one before.
	static List<string> Screens(string output) {
		var screens = new List<string>();
		string block = "";
		foreach (var line in output.Split('\n')) {
			block += line + "\n";
			// Lines printed after the last screen go into no block.
			if (line.StartsWith("objects: ")) {
				screens.Add(block);
				block = "";
			}
		}
		return screens;
	}

	[Fact]
	public void Splash_ShowsThenTheMenuAfterTwoSeconds() {
		// wait 1.9 is 95 frames, which is short of the two seconds before the menu, so only the
		// splash object is listed.
		Assert.Equal("level Splash\nobjects: SplashScreen\n", Play("wait 1.9", "screen"));
		Assert.Contains("level Menu", Play("wait 2"));
	}

	[Fact]
	public void Play_OpensLevel1() {
		Assert.Contains("level Level1", Screens(Play(Level("screen")))[0]);
	}

	[Fact]
	public void About_OpensAboutUsAndItsMainMenuButtonReturns() {
		// click 700 180 opens AboutUs from the menu, and the search starts after the AboutUs
		// screen, so the menu load it finds is the one the button caused.
		var output = Play("wait 2", "click 700 180", "screen", MenuButton);
		Assert.Contains("level AboutUs\nbox 0 0 1024 768 aboutBackground \"\"", output);
		Assert.Contains("level Menu", output.Substring(output.IndexOf("objects: AboutUs")));
	}

	[Fact]
	public void SoundToggle_FlipsTheVolumeButton() {
		// click 950 100 is the menu's sound toggle, pressed twice with a screen after each press.
		var screens = Screens(Play("wait 2", "click 950 100", "wait 0.1", "screen", "click 950 100", "wait 0.1", "screen"));
		Assert.Contains("button 904 80 120 54 btnEmpty VolumeOff", screens[0]);
		Assert.Contains("button 904 80 120 54 btnEmpty VolumeOn", screens[1]);
	}

	[Fact]
	public void Quit_EndsTheGame() {
		// The quit stops the input loop, so the screen command is never run and "quit" is the last
		// output.
		Assert.EndsWith("quit\n", Play("wait 2", "click 700 350", "screen"));
	}

	[Fact]
	public void AdBanner_IsAskedForByTheMenuAndTheLevel() {
		// One banner line comes from the menu and one from Level1, since each adds an
		// AdvertisementManager.
		Assert.Equal(2, Play(Level()).Split('\n').Count(l => l == "ad banner YOUR_AD_UNIT_ID BANNER BOTTOM CENTER_HORIZONTAL"));
	}

	[Fact]
	public void BackgroundMusic_PlaysWhileSoundIsOn() {
		Assert.Contains("music on bgmusicaud\nmusic off bgmusicaud\nsound bgmusicaud\nmusic on bgmusicaud\n",
			Play("wait 2", "click 950 100", "click 950 100", "wait 0.1"));
	}

	[Fact]
	public void ChooseTool_EachButtonSelectsItsTool() {
		// Each tool button is pressed, then Gullu is hit and a second is waited, so the six hit
		// sounds come in button order.
		var buttons = new[] { "click 950 560", "click 820 700", "click 650 520", "click 400 520", "click 260 720", "click 120 520" };
		var output = Play(Level(buttons.SelectMany(b => new[] { b, Gullu, "wait 1" }).ToArray()));
		Assert.Equal(new[] { "AudioStone", "AudioPunch", "AudioStike", "AudioTommato", "AudioJutta", "AudioEgg" },
			output.Split('\n').Where(l => l.StartsWith("sound Audio")).Select(l => l.Substring(6)));
	}

	[Fact]
	public void HitGullu_CountsPlaysShowsTheToolAndChangesTheSprite() {
		var screens = Screens(Play(Level(Gullu, "screen", "wait 1", "screen", Gullu, "wait 1", Gullu, "screen")));
		Assert.Contains("log Gullu Nu Pe Gai!1\nsound AudioJutta\n", screens[0]);
		// Objects are listed in creation order, so these lines show which sprite and tool objects
		// are active after each hit.
		Assert.Contains("objects: Main Camera, gulluSprite1, Gullu, JuttiArray0, Spawner,", screens[0]);
		Assert.Contains("objects: Main Camera, gulluSprite1, Gullu, Spawner,", screens[1]);
		Assert.Contains("objects: Main Camera, gulluSprite2, Gullu, JuttiArray2, Spawner,", screens[2]);
	}

	[Fact]
	public void Hud_FollowsTheHits() {
		var screens = Screens(Play(Level(new[] { "screen" }.Concat(Hits(3)).Append("screen").ToArray())));
		Assert.Contains("box 874 70 132 35 btnEmpty powerTexture0\nbox 0 0 170 183 btnEmpty moveTexture0\nlabel 0 30 110 145 labelStyle \"0\"", screens[0]);
		Assert.Contains("box 874 70 132 35 btnEmpty powerTexture2\nbox 0 0 170 183 btnEmpty moveTexture1\nlabel 0 30 110 145 labelStyle \"3\"", screens[1]);
	}

	[Fact]
	public void Police_ComeAtTheSeventhHitWithTheSirenAndGoAfterTwoSeconds() {
		// This is six spaced hits and then a seventh, and wait 2.1 is 105 frames, just past the
		// police's two seconds.
		var screens = Screens(Play(Level(Hits(6).Append(Gullu).Append("screen").Append("wait 2.1").Append("screen").ToArray())));
		Assert.Contains("sound AudioPolice", screens[0]);
		Assert.Contains("policeSprite0", screens[0]);
		Assert.DoesNotContain("police", screens[1]);
		// The same run with sound turned off in the menu first shows no police.
		var soundOff = new[] { "wait 2", "click 950 100", "click 700 500" }.Concat(Hits(6)).Append(Gullu).Append("wait 2.1").Append("screen");
		Assert.DoesNotContain("police", Screens(Play(soundOff.ToArray()))[0]);
	}

	[Fact]
	public void Pause_OpensTheAlertWhoseButtonsReloadAndReturnToTheMenu() {
		// MenuButton in the level opens the alert, and click 160 420 reloads, shown by the count
		// back at 0; MenuButton and click 150 300 then return to the menu.
		var output = Play(Level(Gullu, "wait 1", MenuButton, "screen", "click 160 420", "wait 0.1", "screen", MenuButton, "click 150 300"));
		var screens = Screens(output);
		Assert.Contains("box 28 190 270 310 bgAlert \"\"", screens[0]);
		Assert.DoesNotContain("bgAlert", screens[1]);
		Assert.Contains("labelStyle \"0\"", screens[1]);
		Assert.Contains("level Menu", output.Substring(output.LastIndexOf("objects: ")));
	}

	[Fact]
	public void GameOver_FollowsTheTenthHitWithItsMusicAndButtons() {
		// After ten hits GameOver loads, then click 50 500 opens the page and MenuButton goes back
		// to the menu.
		Assert.Matches("(?s)level GameOver\nmusic on bgSound\n.*url https://social.example/pages/game-page\nlevel Menu\n",
			Play(Level(Hits(10).Append("click 50 500").Append(MenuButton).ToArray())));
	}

	[Fact]
	public void ClicksBesideGulluTooSoonOrWhilePaused_CountNothing() {
		// click 300 300 misses the collider, the second Gullu comes too soon, and the Gullu after
		// MenuButton falls while paused, so only one hit counts.
		var output = Play(Level("click 300 300", Gullu, Gullu, "wait 1", MenuButton, Gullu, "wait 1", "screen"));
		Assert.Single(output.Split('\n'), l => l.StartsWith("log Gullu Nu Pe Gai!"));
		Assert.Contains("labelStyle \"1\"", Screens(output)[0]);
	}

	[Fact]
	public void Reload_StartsTheCountAgain() {
		var screens = Screens(Play(Level(Hits(3).Append(MenuButton).Append("click 160 420").Append(Gullu).Append("wait 0.1").Append("screen").ToArray())));
		// One hit before the reload and the first hit after it both log count 1.
		Assert.Equal(2, screens[0].Split('\n').Count(l => l == "log Gullu Nu Pe Gai!1"));
		Assert.Contains("labelStyle \"1\"", screens[0]);
	}

	[Fact]
	public void SoundOff_SilencesTheLevelAndTheGameOverMusic() {
		// Sound is switched off in the menu before Play, so the level and GameOver print no sound
		// and no music start.
		var output = Play(new[] { "wait 2", "click 950 100", "click 700 500" }.Concat(Hits(10)).ToArray());
		var level = output.Substring(output.IndexOf("level Level1"));
		Assert.DoesNotContain("sound ", level);
		Assert.DoesNotContain("music on", level);
		Assert.Contains("level GameOver", level);
	}
}

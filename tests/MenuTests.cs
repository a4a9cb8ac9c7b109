/*
 * Xunit tests of the menus and screens around the board. Each test starts from the program that
 * the Play base class has already opened with seed 1 and its own data folder. A test sends command
 * strings through Run, then reads the lines that "show" returns (camera offset, sprites with
 * position and optional colour, texts) or inspects scene objects by name. Some tests set script
 * fields directly, such as score, swaps, high scores or the bag, to reach a state without playing
 * up to it. Camera lines tell the screens apart: "0 40" home, "0 0" board, "28 0" settings, "-28
 * 0" high scores, "-56 0" debug.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

// The menus, screens and older scenes around the board, driven by the start program's commands.
public class MenuTests : Play
{
	// Home screen, then the board, then the option cluster slid in; with the settings button the options screen.
	const string Board = "click 540 896", Cluster = "click 252 192", Settings = "click 668 432";

	[Fact]
	public void OptionClusterSlidesInAndOutAndButtonTakesPressedColour()
	{
		Run(Board, "wait 80", "press 252 192");
		// The show runs between press and release, so it catches the button's pressed colour
		// before the click completes.
		Assert.Contains("sprite optionsButton 252 192 color 0.83 0.84 0.87", Run("show"));
		Run("release", "wait 60");
		Assert.Contains("sprite hideOptions 796 432", Run("show"));
		// Once the cluster has slid in, its replay button's collider is live.
		Assert.True(Find<BoxCollider2D>("replayButton").enabled);
		Run("click 796 432", "wait 60");
		// Find only returns active objects in the scene list, so null means the cluster is gone or
		// inactive after hiding.
		Assert.Null(GameObject.Find("optCluster"));
		Assert.Contains("sprite optionsButton 252 192", Run("show"));
	}

	[Fact]
	public void SettingsScreenAndToastMenu()
	{
		Run(Board, "wait 80", Cluster, "wait 60", Settings, "wait 60");
		List<string> shown = Run("show");
		Assert.Contains("camera 28 0", shown);
		Assert.Contains("text Game", shown);
		Run("click 540 800", "wait 30");
		Assert.Contains("sprite toastMainMenu 796 640", Run("show"));
		Run("click 284 640", "wait 30");
		Assert.Null(GameObject.Find("toastMenu"));
		Run("click 540 320", "wait 60");
		Assert.Contains("camera 0 0", Run("show"));
	}

	[Fact]
	public void EndScreenRanksScoreListsWordsAndScrolls()
	{
		// Seed 31 deals "watt", "won" and "age" down three columns.
		UnityEngine.Random.InitState(31);
		// Reopening after the reseed makes the deal follow seed 31 instead of the seed 1 used by
		// the base constructor.
		Program.Open();
		Run(Board, "wait 80", "press 540 768", "move 540 880", "move 540 992", "move 540 1104", "release", "wait 150");
		Run("press 620 547", "move 620 656", "move 620 768", "release", "wait 150");
		Run("press 700 992", "move 700 1104", "move 700 1216", "release", "wait 150");
		Run(Cluster, "wait 60", "click 284 432", "wait 40");
		List<string> shown = Run("show");
		// Show writes newlines as a backslash followed by n, so the expected text escapes them the
		// same way.
		Assert.Contains("text 1. watt\\n2. won\\n3. age\\n", shown);
		// Score, swaps used, words played, then the % of 3, 4, 5, 6, 7 and more than 7 letter words.
		int fields = shown.IndexOf("text % > 7 Letter Words:");
		// Of the three words, won and age have three letters and watt has four, so 2/3 gives 66.67
		// and 1/3 gives 33.33, with two decimals.
		Assert.Equal(new[] { "text 17", "text 0", "text 3", "text 66.67", "text 33.33", "text 0.00", "text 0.00", "text 0.00", "text 0.00" }, shown.Skip(fields + 1).Take(9));
		Assert.Contains("text High Score 1: No High Score: 17", shown);
		Assert.Contains("sprite endObjectBot 636 96", shown);
		Transform page = GameObject.Find("whiteBackground").transform;
		Run("scroll -1", "scroll -1");
		// Precision 3 compares to three decimal places; the page's y is read after each scroll and
		// after a drag of 10 screen pixels.
		Assert.Equal(-41.4f, page.position.y, 3);
		Run("scroll 1");
		Assert.Equal(-41.7f, page.position.y, 3);
		Run("touch 540 800", "move 540 810");
		// The 10 pixel drag lifts the page by exactly 3 units, from -41.7 to -38.7.
		Assert.Equal(-38.7f, page.position.y, 3);
	}

	[Fact]
	public void ReplayDealsFreshBoardAndResetsTheGame()
	{
		Run(Board, "wait 80");
		WordCheck wordCheck = Find<WordCheck>("tempBoard");
		// Score, swaps, played words and a high-score counter are given non-default values so the
		// reset by replay can be seen.
		wordCheck.totalScore = 30;
		wordCheck.totalNumberOfSwaps = 40;
		wordCheck.wordsPlayed.Add("cat");
		Find<HighScoreScript>("HighScore").numberOfThree = 1;
		Run(Cluster, "wait 60", "click 412 432", "wait 60");
		List<string> shown = Run("show");
		Assert.Contains("camera 0 0", shown);
		// "text  0" and "text  50" are the score and swap lines of a fresh board, as in
		// StartTests.
		Assert.Contains("text  0", shown);
		Assert.Contains("text  50", shown);
		Assert.Empty(wordCheck.wordsPlayed);
		Assert.Equal(0, Find<HighScoreScript>("HighScore").numberOfThree);
		// A full refreshed board again holds 49 letter tiles.
		Assert.Equal(49, GameObject.FindGameObjectsWithTag("Letter").Length);
	}

	[Fact]
	public void HomeFromEndScreenStartsNewGameOnHomeScreen()
	{
		Run(Board, "wait 80", "press 780 1104", "move 780 992", "move 780 880", "release", "wait 150");
		Run("press 300 1216", "move 380 1216", "release", "wait 40");
		// The end screen is opened, then the cluster is opened again from there and its home
		// button is clicked.
		Run(Cluster, "wait 60", "click 284 432", "wait 40", Cluster, "wait 60", "click 540 432", "wait 60");
		List<string> shown = Run("show");
		Assert.Contains("camera 0 40", shown);
		Assert.DoesNotContain("text Words Played", shown);
		Assert.Null(GameObject.Find("grayBackground"));
		WordCheck wordCheck = Find<WordCheck>("tempBoard");
		Assert.Equal(0, wordCheck.totalScore);
		Assert.Equal(50, wordCheck.totalNumberOfSwaps);
		Assert.Empty(wordCheck.wordsPlayed);
	}

	[Fact]
	public void HighScoresClearSaveAndLoad()
	{
		Run(Board, "wait 80", "click 828 192", "wait 60");
		Assert.Contains("camera -28 0", Run("show"));
		HighScoreScript highScore = Find<HighScoreScript>("HighScore");
		highScore.highScoreOne = 42;
		// The flag asks the high score script to refresh its texts, which the single wait lets
		// happen.
		highScore.updateMessages = true;
		Assert.Contains("text High Score 1: No High Score: 42", Run("wait 1", "show"));
		StringWriter log = new StringWriter();
		TextWriter console = Console.Out;
		// Console output is captured to read the save log, and it is restored before any assert
		// runs.
		Console.SetOut(log);
		Run("click 668 640", "click 412 640");
		Console.SetOut(console);
		// The log shows the saved value 42 written out, and the file under the test's own data
		// folder shows the save reached disk.
		Assert.Contains("from save obj42", log.ToString());
		Assert.True(File.Exists(Path.Combine(data, "playerInfo.txt")));
		Assert.Contains("text High Score 1: No High Score", Run("show"));
		Run("click 540 320", "wait 60");
		Assert.Contains("camera 0 0", Run("show"));
		highScore.highScoreOne = 42;
		highScore.Save();
		// Reopening keeps the same data folder, so loading on the high score screen brings 42
		// back.
		Program.Open();
		Run(Board, "wait 80", "click 828 192", "wait 60", "click 540 640", "wait 1");
		Assert.Contains("text High Score 1: No High Score: 42", Run("show"));
	}

	[Fact]
	public void GraphDrawsAPointPerScore()
	{
		// The graph script is reachable on HighScore before the board is opened, so its lists can
		// be filled in advance.
		HSGraphScript graph = Find<HSGraphScript>("HighScore");
		// A single score stands at the left.
		graph.allScores.Add(7);
		graph.allDates.Add("06/07/2022");
		Run(Board, "wait 80", "click 828 192", "wait 60");
		Assert.Equal(new[] { "sprite point(Clone) 388 922" }, Run("show").Where(l => l.StartsWith("sprite point(Clone)")));
		// Spread from the first date on the left to the last on the right, the score upwards.
		graph.allScores = new List<int> { 5, 10, 8 };
		graph.allDates = new List<string> { "01/02/2020", "05/06/2021", "03/04/2020" };
		graph.DrawGraph();
		// The x follows the date and not the list order: 05/06/2021, listed second, is the latest
		// date and ends furthest right at 700.
		Assert.Equal(new[] { "sprite point(Clone) 700 960", "sprite point(Clone) 428 934", "sprite point(Clone) 388 922", "sprite point(Clone) 388 896" }, Run("show").Where(l => l.StartsWith("sprite point(Clone)")));
	}

	[Fact]
	public void PageTutorialClicksThroughToOptions()
	{
		Run(Board, "wait 80", Cluster, "wait 60", Settings, "wait 60", "click 540 1120");
		Assert.Contains("sprite tut1 540 960", Run("show"));
		Run("click 540 1400");
		Assert.Contains("sprite tut2 540 960", Run("show"));
		// Six clicks on top of the first one step through pages tut3 to tut8.
		for (int i = 0; i < 6; i++) Run("click 540 1400");
		Assert.Contains("sprite tut8 540 960", Run("show"));
		Run("click 540 1400");
		Assert.Contains("camera 28 0", Run("show"));
		// Leaving the tutorial goes back to settings while tut1 still exists and is active.
		Assert.NotNull(GameObject.Find("tut1"));
	}

	[Fact]
	public void PagedTutorialNextPrevNumbersAndReturn()
	{
		// This tutorial starts from the home screen rather than the board, after a long wait for
		// it to open.
		Run("wait 1", "click 540 704", "wait 101", "click 700 736");
		List<string> shown = Run("show");
		Assert.Contains("sprite tutPicture2 540 1184", shown);
		Assert.Contains(shown, l => l.StartsWith("text Left click a letter"));
		Run("click 380 736", "click 380 736");
		Assert.Contains("sprite tutBlock7 972 608 color 0.83 0.84 0.87", Run("show"));
		Run("click 540 608");
		Assert.Contains("sprite tutPicture4 540 1184", Run("show"));
		Run("click 540 480");
		Assert.Contains("camera 0 40", Run("show"));
	}

	[Fact]
	public void DebugMenuPanelLettersWordsAndRemoveTen()
	{
		// A touch held for 510 waits, not a click, opens the debug toast.
		Run(Board, "wait 80", "touch 540 416", "wait 510", "release");
		Assert.Contains("sprite debugToast 540 1664", Run("show"));
		Run("click 252 1664");
		Assert.Contains("camera -56 0", Run("show"));
		BoardSpawn spawn = Find<BoardSpawn>("tempBoard");
		int bag = spawn.letterList.Count;
		Run("click 540 640");
		// The button removes exactly ten letters from the bag.
		Assert.Equal(bag - 10, spawn.letterList.Count);
		Find<WordCheck>("tempBoard").wordsPlayed.AddRange("a b c d e f g h".Split(' '));
		SaveGameInProgress save = Find<SaveGameInProgress>("tempBoard");
		save.highScoreNames[0] = "ann";
		save.highScoreScores[0] = 9;
		// Setting tempDebugCheck makes the panel refresh its texts within the next waits.
		spawn.tempDebugCheck = true;
		List<string> shown = Run("wait 2", "show");
		Assert.Contains("text a b c d e f g ", shown);
		Assert.Contains("text ann ", shown);
		string counts = Find<DebugLetterListScript>("debugPanel").debugSecondLetterList.text;
		Assert.Contains("text " + counts.Replace("\n", "\\n"), shown);
		// Every count in the second list follows a colon, and together they add up to the letters
		// left in the bag.
		Assert.Equal(bag - 10, Regex.Matches(counts, @":(\d+)").Sum(m => int.Parse(m.Groups[1].Value)));
		Run("click 540 320", "touch 540 416", "wait 510", "release");
		Assert.Contains("camera 0 0", Run("show"));
		Assert.Null(GameObject.Find("debugMenu"));
	}

	[Fact]
	public void ClicksAndTouchesWhereNoColliderLiesThrowNothing()
	{
		// The settings screen with the option cluster and the toast menu open, then the main menu scene.
		Run(Board, "wait 80", Cluster, "wait 60", Settings, "wait 60", "click 540 800", "wait 30");
		StringWriter log = new StringWriter();
		TextWriter console = Console.Out;
		Console.SetOut(log);
		// The backdrop collider is disabled so the clicks and touches at 540 1800 meet no collider
		// at all.
		Find<BoxCollider2D>("backdrop").enabled = false;
		Run("click 540 1800", "touch 540 1800", "release", "click 796 640", "wait 1");
		// The backdrop is looked up again after the main menu click, so the one active at that
		// point is disabled.
		Find<BoxCollider2D>("backdrop").enabled = false;
		Run("click 540 1800", "touch 540 1800", "release");
		Console.SetOut(console);
		Assert.DoesNotContain("Exception", log.ToString());
		Assert.NotNull(GameObject.Find("playButton"));
	}

	[Fact]
	public void MainMenuHighScoreSceneAndBackToGame()
	{
		Run("wait 1");
		// The home camera's viewport height, checked again after coming back from the main menu.
		Assert.Equal(0.316f, Camera.main.rect.height, 3);
		Run(Board, "wait 80", Cluster, "wait 60", Settings, "wait 60", "click 540 800", "wait 30", "click 796 640", "wait 1");
		Assert.NotNull(GameObject.Find("playButton"));
		Assert.NotNull(GameObject.Find("firstTimeCheckGO"));
		Assert.Equal(0.316f, Camera.main.rect.height, 3);
		Run("click 540 800");
		Assert.NotNull(GameObject.Find("mainMenuButton"));
		Run("click 540 160");
		SpriteRenderer loading = Find<SpriteRenderer>("loadingOne");
		Run("click 540 1120");
		Assert.True(loading.enabled);
		Assert.NotNull(GameObject.Find("gameOpen"));
		// Going from the main menu back into the game leaves exactly one active firstTime script,
		// not a duplicate.
		Assert.Single(UnityEngine.Object.FindObjectsOfType(typeof(firstTime)));
	}
}

/*
 * Xunit tests of play on the board, driven by drags made of press, one or more moves and release,
 * and by clicks and a key. In these tests a screen point maps to the world as x = 540 + 32·wx and
 * y = 960 + 32·wy, so 780 1104 is the tile at (7.5, 4.5) and each row is 3.5 units below the one
 * above. TileAt finds the one letter tile at an exact world position and fails if there is none or
 * more than one. Some tests reseed and reopen the program to get another deal, or set score and
 * swaps directly.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The board's jobs from the start program (seed 1 deals "o s u t o n w" on the top row).
public class StartTests : Play
{
	const string OpenBoard = "click 540 896";

	static GameObject TileAt(float x, float y)
	{
		return GameObject.FindGameObjectsWithTag("Letter").Single(t => t.transform.position == new Vector3(x, y, 0));
	}

	[Fact]
	public void OpenShowsHomeThenTheDealtBoard()
	{
		Assert.Contains("camera 0 40", Run("wait 1", "show"));
		Run(OpenBoard, "wait 80");
		Assert.Equal(new[] { "camera 0 0", "text Score: ", "text  0", "text No. Swaps: ", "text  50" }, Run("show").Take(5));
		// A 7 by 7 board gives 49 letter tiles, plus 7 noLet objects.
		Assert.Equal(49, GameObject.FindGameObjectsWithTag("Letter").Length);
		Assert.Equal(7, GameObject.FindGameObjectsWithTag("noLet").Length);
		Assert.Equal(17, Object.FindObjectsOfType(typeof(SpriteRenderer)).Count(s => ((SpriteRenderer)s).gameObject.name == "highlight(Clone)"));
	}

	[Fact]
	public void WordIsScoredAndTheBoardRefills()
	{
		Run(OpenBoard, "wait 80");
		// The W on the top row is taken before the word is played, so its fall can be followed
		// afterwards.
		GameObject w = TileAt(7.5f, 8);
		Run("press 780 1104", "move 780 992", "move 780 880", "release");
		Assert.Contains("text You played eel for 3 points.", Run("show"));
		Run("wait 150");
		// The three tiles of eel below it are cleared, so the W drops three rows of 3.5, from 8 to
		// -2.5.
		Assert.Equal(new Vector3(7.5f, -2.5f, 0), w.transform.position);
		Assert.Equal(49, GameObject.FindGameObjectsWithTag("Letter").Length);
		Assert.Equal(7, GameObject.FindGameObjectsWithTag("noLet").Length);
		Assert.Equal(3, Find<WordCheck>("tempBoard").totalScore);
		Assert.Equal(new[] { "eel" }, Find<WordCheck>("tempBoard").wordsPlayed);
		// One word is one step of the combo, whatever its length.
		Assert.Equal(1, Find<WordCheck>("tempBoard").comboCount);
	}

	[Fact]
	public void NonWordIsReleasedAndTheBoardKept()
	{
		Run(OpenBoard, "wait 80");
		GameObject[] tiles = GameObject.FindGameObjectsWithTag("Letter");
		Run("press 300 1104", "move 300 992", "move 300 880", "release");
		Assert.Contains("text iic isn't found in our dictionary.", Run("show"));
		Run("wait 20");
		// Assert.Equal compares the arrays element by element, so the same tiles in the same order
		// means nothing was replaced.
		Assert.Equal(tiles, GameObject.FindGameObjectsWithTag("Letter"));
		GameObject c = TileAt(-7.5f, -2.5f);
		Assert.True(c.GetComponent<BoxCollider2D>().enabled);
		Assert.Equal(Color.white, c.GetComponent<SpriteRenderer>().color);
		Assert.False(c.GetComponent<LetterValues>().selected);
		// Eleven tiles, turning on the special square at the top right, are released the same way.
		Run("press 300 1216", "move 380 1216", "move 460 1216", "move 540 1216", "move 620 1216", "move 700 1216", "move 780 1216", "move 780 1104", "move 780 992", "move 780 880", "move 780 768", "release");
		Assert.Contains("text osutonweele isn't found in our dictionary.", Run("show"));
		Run("wait 20");
		Assert.Equal(Color.white, TileAt(7.5f, -6).GetComponent<SpriteRenderer>().color);
	}

	[Fact]
	public void RedMinimumGivesSwaps()
	{
		Random.InitState(4);
		Program.Open();
		// First a seven-tile non-word whose last tile holds a red 4: it must not count towards the next word.
		Run(OpenBoard, "wait 80", "press 540 1216", "move 540 1104", "move 540 992", "move 540 880", "move 540 768", "move 540 656", "move 540 547", "release", "wait 20");
		Assert.Contains("text dqrcngu isn't found in our dictionary.", Run("show"));
		Run("press 300 992", "move 380 992", "move 460 992", "move 540 992", "release");
		Assert.Contains("text You played odor for 5 points and 1 swap(s).", Run("show"));
		// One swap earned raises the count from 50 to 51 after the wait.
		Assert.Contains("text  51", Run("wait 60", "show"));
	}

	[Fact]
	public void SwapsTradePlaces()
	{
		Run(OpenBoard, "wait 80");
		GameObject o = TileAt(-7.5f, 8), s = TileAt(-5, 8);
		// Dragging from one tile onto its neighbour swaps them and uses one of the 50 swaps.
		Run("press 300 1216", "move 380 1216", "release", "wait 40");
		Assert.Equal(new Vector3(-5, 8, 0), o.transform.position);
		Assert.Equal(new Vector3(-7.5f, 8, 0), s.transform.position);
		Assert.Contains("text  49", Run("show"));
		// The swap button, touched while the two tiles are held.
		Run("press 300 1216", "move 380 1216", "touch 636 192", "wait 40", "release");
		Assert.Equal(new Vector3(-7.5f, 8, 0), o.transform.position);
		Assert.Contains("text  48", Run("show"));
		// The space key swaps two tiles clicked while WordCheck holds another.
		GameObject t = TileAt(0, 8), o2 = TileAt(2.5f, 8);
		// The first click goes to WordCheck, so the space key swaps the next two clicked tiles, at
		// (0, 8) and (2.5, 8).
		Run("click 300 1216", "click 540 1216", "click 620 1216", "key space", "wait 40");
		Assert.Equal(new Vector3(2.5f, 8, 0), t.transform.position);
		Assert.Equal(new Vector3(0, 8, 0), o2.transform.position);
	}

	[Fact]
	public void UndoPutsTheLastSwapBackAfterThreeWords()
	{
		Run(OpenBoard, "wait 80");
		GameObject o = TileAt(-7.5f, 8);
		Run("press 300 1216", "move 380 1216", "release", "wait 40");
		Run("press 540 1216", "move 620 1216", "move 700 1216", "release", "wait 100");
		// The three words after the swap are what make the undo button work.
		Run("press 620 768", "move 620 656", "move 620 547", "release", "wait 150");
		Run("press 460 768", "move 460 656", "move 460 547", "release", "wait 150");
		Assert.Contains("text  49", Run("show"));
		Run("click 444 192", "wait 40");
		Assert.Equal(new Vector3(-7.5f, 8, 0), o.transform.position);
		// The undo both moves the tile back and returns the spent swap, so 49 becomes 50.
		Assert.Contains("text  50", Run("show"));
	}

	[Fact]
	public void SelectionRunsInALineAndTurnsOnlyOnSpecialSquares()
	{
		WordCheck wordCheck = Find<WordCheck>("tempBoard");
		Run(OpenBoard, "wait 80", "press 380 1216", "move 380 1104", "move 460 1104");
		// The turn at (-5, 4.5) is not taken, so only s and i are kept.
		Assert.Equal("si", wordCheck.wordPoten);
		Run("release", "wait 40", "press 460 1216", "move 540 1216", "move 540 1104");
		// Here the turn at (0, 8) is accepted, giving three letters.
		Assert.Equal("utn", wordCheck.wordPoten);
	}

	[Fact]
	public void RedMinimumNotMetGivesNoSwaps()
	{
		Random.InitState(2);
		Program.Open();
		Run(OpenBoard, "wait 80", "press 300 992", "move 380 992", "move 460 992", "release");
		Assert.Contains("text You played hoe for 6 points.", Run("show"));
		Assert.Contains("text  50", Run("wait 60", "show"));
	}

	[Fact]
	public void RedSevenAsksForSevenLetters()
	{
		Run(OpenBoard, "wait 80");
		// From 500 points new tiles may carry a red 7; this draw puts one on the S that drops to (7.5, 1).
		Find<WordCheck>("tempBoard").totalScore = 500;
		// Reseeding right before the word fixes which tiles and numbers the refill draws.
		Random.InitState(2);
		Run("press 780 1104", "move 780 992", "move 780 880", "release", "wait 150");
		NumberChildObject number = TileAt(7.5f, 1).GetComponentInChildren<NumberChildObject>();
		Assert.Equal("7(Clone)", number.currentNum.name);
		Assert.Equal(7, number.minValueNumber);
	}

	[Fact]
	public void NoSwapWithoutSwapsLeftNorUndoBeforeThreeWords()
	{
		Run(OpenBoard, "wait 80");
		GameObject o = TileAt(-7.5f, 8);
		// With only one swap made and no word played, the undo click leaves the tile where the
		// swap put it.
		Run("press 300 1216", "move 380 1216", "release", "wait 40", "click 444 192", "wait 40");
		Assert.Equal(new Vector3(-5, 8, 0), o.transform.position);
		Find<WordCheck>("tempBoard").totalNumberOfSwaps = 0;
		// With swaps at zero, a swap drag leaves both tiles in place.
		Run("press 380 1216", "move 300 1216", "release", "wait 40");
		Assert.Equal(new Vector3(-5, 8, 0), o.transform.position);
	}
}

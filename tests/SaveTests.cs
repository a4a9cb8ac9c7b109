using System.Linq;
using UnityEngine;
using Xunit;

// A game in progress is saved and comes back when the program starts again on the same data folder.
public class SaveTests : Play
{
	static string[] Tiles()
	{
		return GameObject.FindGameObjectsWithTag("Letter").Select(t => t.name + " " + t.transform.position.x + " " + t.transform.position.y).OrderBy(t => t).ToArray();
	}

	static void Restart()
	{
		Random.InitState(7);
		Program.Open();
	}

	[Fact]
	public void SavedGameOpensOnTheBoard()
	{
		Run("click 540 896", "wait 80", "press 780 1104", "move 780 992", "move 780 880", "release", "wait 150");
		string[] tiles = Tiles();
		Restart();
		Assert.Equal(new[] { "camera 0 0", "text Score: ", "text  3", "text No. Swaps: ", "text  50" }, Run("wait 2", "show").Take(5));
		Assert.Equal(tiles, Tiles());
		Assert.Equal(new[] { "eel" }, Find<WordCheck>("tempBoard").wordsPlayed);
	}

	[Fact]
	public void ReplayedGameOpensOnTheHomeScreen()
	{
		Run("click 540 896", "wait 80", "press 780 1104", "move 780 992", "move 780 880", "release", "wait 150");
		Run("click 252 192", "wait 60", "click 412 432", "wait 80");
		Restart();
		Assert.Contains("camera 0 40", Run("wait 2", "show"));
	}
}

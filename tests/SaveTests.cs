using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// A game in progress is saved and comes back when the program starts again on the same data folder.
public class SaveTests : Play
{
	static string[] Tiles()
	{
		return GameObject.FindGameObjectsWithTag("Letter").Select(t => t.name + " " + t.transform.position.x + " " + t.transform.position.y + " " + t.GetComponentInChildren<NumberChildObject>().minValueNumber).OrderBy(t => t).ToArray();
	}

	static void Restart()
	{
		Random.InitState(7);
		Program.Open();
	}

	static string Bag()
	{
		return string.Concat(Find<BoardSpawn>("tempBoard").letterList.Select(l => l.name));
	}

	[Fact]
	public void SavedGameOpensOnTheBoard()
	{
		Run("click 540 896", "wait 80", "press 780 1104", "move 780 992", "move 780 880", "release", "wait 150");
		Run("press 780 547", "move 780 656", "move 780 768", "release", "wait 150");
		// A swap saves again once the new tiles have their red minimums.
		Run("press 300 1216", "move 380 1216", "release", "wait 40");
		string[] tiles = Tiles();
		string bag = Bag();
		Assert.Contains(tiles, t => t.EndsWith(" 4"));
		Restart();
		Assert.Equal(new[] { "camera 0 0", "text Score: ", "text  6", "text No. Swaps: ", "text  49" }, Run("wait 2", "show").Take(5));
		Assert.Equal(tiles, Tiles());
		Assert.Equal(bag, Bag());
		Assert.Equal(new[] { "eel", "see" }, Find<WordCheck>("tempBoard").wordsPlayed);
		List<string> shown = Run("click 252 192", "wait 60", "click 284 432", "wait 40", "show");
		int words = shown.IndexOf("text % > 7 Letter Words:");
		// After the score and the swaps used: the words played and the % of 3 and 4 letter words.
		Assert.Equal(new[] { "text 2", "text 100.00", "text 0.00" }, shown.Skip(words + 3).Take(3));
	}

	[Fact]
	public void BoardWithEmptyNodesIsSaved()
	{
		Run("click 540 896", "wait 80");
		// With the bag run out, the word's column keeps two empty nodes.
		Find<BoardSpawn>("tempBoard").letterList.Clear();
		Run("press 780 1104", "move 780 992", "move 780 880", "release", "wait 150");
		string[] tiles = Tiles();
		Assert.Equal(47, tiles.Length);
		Restart();
		Run("wait 2");
		Assert.Equal(tiles, Tiles());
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

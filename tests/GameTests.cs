/*
 * Plays the game end to end: each test seeds saved levels into PlayerPrefs, feeds lines to
 * Program.Main as standard input and checks what it prints. Main prints one line for the opening
 * scene and then one per input line, with any logged text in between.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// Plays the game through the example start's own Main, with its standard input and output.
public class GameTests
{
	const string FreshMenu = "LvlSelect: Level1Unlocked Level2Locked Level3Locked Level4Locked Level5Locked";

	static string[] Play(string input, params int[] savedLevels)
	{
		// PlayerPrefs is static and shared across tests, so keys past the given count keep values
		// from earlier plays.
		for (int n = 1; n <= savedLevels.Length; n++) PlayerPrefs.SetInt("SavedLevel" + n, savedLevels[n - 1]);
		var output = new StringWriter();
		Console.SetIn(new StringReader(input));
		Console.SetOut(output);
		Program.Main();
		return output.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries);
	}

	[Fact]
	public void FreshSaveOpensOnlyLevel1AndAClickLoadsIt()
	{
		// Buttons sit at x = 100·n, so 300 hits locked Level 3 and the menu repeats, while 100
		// opens Level 1, Cave.
		Assert.Equal(new[] { FreshMenu, FreshMenu, "Cave:" }, Play("click 300 100\nclick 100 100\n", 0, 0, 0, 0, 0));
	}

	[Fact]
	public void PlayerAtLevelEndSavesAndUnlocksTheNextLevel()
	{
		var lines = Play("click 100 100\nenter Player\nclick 200 100\n", 0, 0, 0, 0, 0);
		Assert.Equal(new[] { FreshMenu, "Cave:", "SavedLevel = 1",
			"LvlSelect: Level1Unlocked Level2Unlocked Level3Locked Level4Locked Level5Locked", "Jungle:" }, lines);
		Assert.Equal(1, PlayerPrefs.GetInt("SavedLevel1"));
	}

	[Fact]
	public void AnotherTagAtLevelEndSavesNothing()
	{
		// After a non-Player tag enters, the frame still shows Cave and nothing is logged.
		Assert.Equal(new[] { FreshMenu, "Cave:", "Cave:" }, Play("click 100 100\nenter Enemy\n", 0, 0, 0, 0, 0));
		Assert.Equal(0, PlayerPrefs.GetInt("SavedLevel1"));
	}

	[Fact]
	public void MenuShowsTheIconsThatTheSaveSets()
	{
		Assert.Equal(new[] { "LvlSelect: Level1Unlocked Level2Locked Level3Unlocked Level4Locked Level5Unlocked" }, Play("", 0, 2, 0, 4));
	}
}

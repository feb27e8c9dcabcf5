// On Main, a logged-in player sees the news and the list in order with the own place; the title data and the qualifying ladder are read from the backend.
using System.IO;
using Host;
using UnityEngine;
using Xunit;

public class BoardsTests : JobTest
{
	[Fact]
	public void MainShowsNewsAndTheListAndReadsTitleDataAndLadder()
	{
		Commands commands = Player.TwoRacers(output);
		// A bracket qualifying pass (as the race menu's mode leaves it).
		Memory.GameSubScreen = "Bracket Qualifying";
		Memory.QualifyingNumber = 5;
		// Header's and MainMenu's next ten-second reads.
		string screen = Run(commands, "frames 600", "screen");
		Assert.Contains("Label \"Welcome to the strip!", screen);
		Assert.Matches("Label \"1. first\".*\n  Label \"2. second\".*\n  Label \"Your Place: 2\"", screen);
		Assert.Equal("BracketNTQualifying", Memory.RaceStatus);
		Assert.Equal(5u, MainMenu.QualifyLeftPlacement["second"]);
		Assert.Equal(1, Memory.Round1LeftPosition);
		// The next start reads the list's top hundred into the groups.
		Player.FreshStatics();
		Player.Start(new StringWriter(), EngineHost.DataPath).Execute("frames 2");
		Assert.Equal(13950, Leaderboards.MonzaLeaders["first"]);
	}
}

// J10: on Main, a logged-in player's list standing, the news, the title data and the qualifying ladder are read from the backend.
using System.IO;
using Host;
using UnityEngine;
using Xunit;

public class J10BoardsTests : JobTest
{
	[Fact]
	public void MainReadsTheListNewsTitleDataAndLadder()
	{
		Commands commands = Player.Start(new StringWriter());
		Player.Register(commands, "racer@example.com", "racer");
		Player.BuyCar(commands);
		Memory.ListRacing = true;
		Memory.TheListNumber = 13950;
		// A bracket qualifying pass (as the race menu's mode leaves it).
		Memory.GameSubScreen = "Bracket Qualifying";
		Memory.QualifyingNumber = 5;
		// On Main (as the hub's Main button leaves it), Header's next ten-second read.
		Memory.GameScreen = "Main";
		commands.Execute("frames 600");
		Assert.Equal(0u, Header.TheListHighScores["racer"]);
		Assert.Contains("racer", Header.TheListMyScores.Keys);
		Assert.StartsWith("Welcome to the strip!", Memory.News);
		Assert.Equal("BracketNTQualifying", Memory.RaceStatus);
		Assert.Equal(5u, MainMenu.QualifyLeftPlacement["racer"]);
		Assert.Equal(1, Memory.Round1LeftPosition);
		// The next start reads the list's top hundred into the groups.
		Player.FreshStatics();
		Player.Start(new StringWriter(), EngineHost.DataPath).Execute("frames 2");
		Assert.Equal(13950, Leaderboards.MonzaLeaders["racer"]);
	}
}

// After a test-and-tune pass, Back on the track pays the round's items, keeps the run's stats, leaves the room and returns to the garage's time ticket; quitting keeps the cash; a loss ends the streak, a lost round the tournament; each tournament pays its class and meets its rivals.
using Host;
using PELLANOR.WheelController3D;
using UnityEngine;
using Xunit;

public class PayoutTests : JobTest
{
	[Fact]
	public void BackPaysTheRoundAndReturnsToTheGarage()
	{
		Commands commands = Racer.Menu(output);
		int cash = Memory.ModCash;
		Vehicle car = Racer.Enter(commands, "TandT");
		Racer.Run(commands, car, 4);
		Assert.Equal("Left", Memory.Winner);
		Assert.Contains("Button \"\" [Back]", Run(commands, "screen"));

		commands.Execute("click Back");
		commands.Execute("frames 3");
		Assert.Equal(100, TimingSystem.RoundMoneyFullPass);
		Assert.Equal(100, TimingSystem.RoundMoneySafeStop);
		Assert.Equal(100, TimingSystem.RoundMoneyRoundWin);
		Assert.Equal(cash + TimingSystem.RoundMoneyBurnout + TimingSystem.RoundMoneyCourtesy + TimingSystem.RoundMoneyReaction + TimingSystem.RoundMoneyShifting + 300 + TimingSystem.RoundMoneyStreak, Memory.ModCash);
		Assert.Equal(1, Memory.TotalWins);
		Assert.Equal(1, Memory.WinStreak);
		Assert.Equal((int)Memory.MPHLeft, Memory.TopMPH);
		Assert.Equal(Memory.ETLeft, Memory.LowET);
		Assert.False(PhotonNetwork.inRoom);
		Assert.Equal(Scenes.Garage, EngineHost.SceneName);
		Assert.Equal("TimeTicket", Memory.GameScreen);
		Assert.Contains("Button \"Replay\"", Run(commands, "screen"));

		// Quitting sends the game to the background first, where it saves what was earned.
		int earned = Memory.ModCash;
		commands.Execute("quit");
		Player.FreshStatics();
		Player.Start(output, EngineHost.DataPath);
		Assert.Equal(earned, Memory.ModCash);
	}

	[Fact]
	public void LossesEndTheStreakAndTheTournament()
	{
		Commands commands = Racer.Menu(output);
		// A streak of two wins.
		Memory.WinStreak = 2;
		Racer.Run(commands, Racer.Enter(commands, "Computer"), 3);
		Run(commands, "click Back", "frames 3");
		Assert.Equal(0, Memory.WinStreak);

		// A lost first round ends the tournament at the ticket's Back; the next entry starts at round 1.
		Run(commands, "click Back", "frames 2");
		Racer.Run(commands, Racer.Enter(commands, "StreetTournament"), 3);
		Assert.Equal("Right", Memory.Winner);
		Run(commands, "click Back", "frames 3", "click Back", "frames 2");
		Assert.Equal("TournamentLose", Memory.GameSubScreen);
		// ProTournament's final (round 4), won on a dial-in under the car's 11.5 pays class 2's final; a new entry after it starts again
		// at round 1, against the class's first rival.
		Memory.GameSubScreen = "ProTournament";
		Memory.RoundNumber = 4;
		Run(commands, "type 1 11.30", "frames 2");
		Racer.Run(commands, Racer.Enter(commands, "ProTournament"), 4);
		Assert.Equal("Left", Memory.Winner);
		Run(commands, "click Back", "frames 3");
		Assert.Equal(1500, TimingSystem.RoundMoneyRoundWin);
		Run(commands, "click Back", "frames 2", "click ProTournament", "frames 1");
		Assert.Equal(1, Memory.RoundNumber);
		Assert.Equal("Magic", Memory.CompetitorName);
	}
}

// J8: after a test-and-tune pass, Back on the track pays the round's items, keeps the run's stats, leaves the room and returns to the garage's time ticket; quitting keeps the cash.
using Host;
using PELLANOR.WheelController3D;
using UnityEngine;
using Xunit;

public class J8PayoutTests : JobTest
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
}

// From the garage's race menu a race against the computer, driven by keys: staging, the tree, the run, ET and MPH, the winner and the boards; then the rules the result rests on.
using Host;
using PELLANOR.WheelController3D;
using UnityEngine;
using Xunit;

public class RaceTests : JobTest
{
	[Fact]
	public void ComputerRaceGivesTimesAndWinner()
	{
		Commands commands = Racer.Menu(output);
		Vehicle car = Racer.Enter(commands, "Computer");
		Assert.Equal("_Track", EngineHost.SceneName);
		Assert.Equal("Computer", Memory.CompetitorName);
		Racer.Run(commands, car, 4);
		Assert.True(Racer.Until(() => Memory.Winner != string.Empty, 1500));

		Assert.InRange(Memory.ReactionLeft, 0f, 0.5f);
		Assert.True(Memory.SixtyFootLeftTime > 0 && Memory.ETLeftEight > Memory.SixtyFootLeftTime && Memory.ETLeft > Memory.ETLeftEight);
		Assert.True(Memory.MPHLeft > Memory.MPHLeftEight && Memory.MPHLeftEight > 0);
		Assert.True(Memory.ETRight > 0 && Memory.MPHRight > 0);
		string screen = Run(commands, "screen");
		Assert.Contains("ETSignLeft: " + Memory.ETLeft.ToString("0.0000"), screen);
		Assert.Contains("MPHSignLeft: " + Memory.MPHLeft.ToString("0.00"), screen);
		Assert.Contains("WinSign" + Memory.Winner + ": W", screen);
		Assert.Contains(Memory.WinnerText, screen);
	}

	[Fact]
	public void LeavingBeforeTheGreenRedLightsAndLoses()
	{
		Commands commands = Racer.Menu(output);
		Vehicle car = Racer.Enter(commands, "Computer");
		Racer.Run(commands, car, 3);
		Assert.True(Memory.ReactionLeft < 0);
		Assert.Equal(6, TimingSystem.lightIndexL);
		Assert.Equal("Right", Memory.Winner);
		Assert.Equal("FOUL LEFT, WIN RIGHT >>>>", Memory.WinnerText);
	}

	/// <summary>Both lanes' finished runs against their dials: a breakout loses, two breakouts go to the lane less under, else the smaller package (|ET - dial| + RT) wins.</summary>
	[Theory]
	[InlineData(10.90f, 11f, 0.05f, 7.10f, 7f, 0.05f, "BREAKOUT LEFT, WIN RIGHT >>>>")]
	[InlineData(10.98f, 11f, 0.05f, 6.95f, 7f, 0.05f, "<<<< WIN LEFT, DOUBLE BREAKOUT")]
	[InlineData(11.05f, 11f, 0.02f, 7.10f, 7f, 0.05f, "<<<< WIN LEFT BY 0.0800 SECONDS")]
	[InlineData(11.10f, 11f, 0.02f, 7.05f, 7f, 0.02f, "WIN RIGHT BY 0.0500 SECONDS >>>>")]
	public void BracketResultByDialAndPackage(float etLeft, float dialLeft, float rtLeft, float etRight, float dialRight, float rtRight, string result)
	{
		Commands commands = Racer.Menu(output);
		Racer.Enter(commands, "Computer");
		Memory.ETLeft = etLeft; Memory.DialLeft = dialLeft; Memory.ReactionLeft = rtLeft;
		Memory.ETRight = etRight; Memory.DialRight = dialRight; Memory.ReactionRight = rtRight;
		commands.Execute("frames 2");
		Assert.Equal(result, Memory.WinnerText);
		Assert.Contains("WinSign" + Memory.Winner + ": W", Run(commands, "screen"));
	}
}

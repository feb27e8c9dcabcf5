// J7: from the garage's race menu a race against the computer, driven by keys: staging, the tree, the run, ET and MPH, the winner and the boards; then the rules the result rests on.
using System;
using System.IO;
using System.Linq;
using Host;
using PELLANOR.WheelController3D;
using UnityEngine;
using Xunit;

/// <summary>A player with a car at the race menu, who drives a mode's run with the keys.</summary>
static class Racer
{
	/// <summary>The race menu of a player who has bought a car, by the hub's Race button.</summary>
	internal static Commands Menu(StringWriter output)
	{
		// A new process: no room left from an earlier run.
		PhotonNetwork.Disconnect();
		Memory.ModCash = 60000;
		Commands commands = Player.Start(output);
		Player.BuyCar(commands);
		foreach (string line in new[] { "click Back", "frames 2", "click Race", "frames 2" })
			commands.Execute(line);
		Assert.Equal("RaceMenu", Memory.GameScreen);
		return commands;
	}

	/// <summary>Clicks the mode; the room is made, the track loads and the cars stand in their lanes; the player's own car.</summary>
	internal static Vehicle Enter(Commands commands, string mode)
	{
		commands.Execute("click " + mode);
		Assert.True(Until(() => TreeOnLeft.TreeOnL, 10));
		return UnityEngine.Object.FindObjectsOfType<Vehicle>().Single(v => v.CompType == 0);
	}

	/// <summary>No room is left behind for the next run's menu.</summary>
	internal static void Leave()
	{
		PhotonNetwork.Disconnect();
		Player.FreshStatics();
	}

	internal static bool Until(Func<bool> done, int frames)
	{
		for (int i = 0; i < frames && !done(); i++) EngineHost.Frame();
		return done();
	}

	/// <summary>First gear, a creep up to the stage beam, the brake held there; off on the given tree light, full throttle, shifts on the shift light; past the finish the chute and brake to a stop.</summary>
	internal static void Run(Commands commands, Vehicle car, int launchLight, int frames = 4000)
	{
		commands.Execute("key Z down");
		commands.Execute("frames 1");
		commands.Execute("key Z up");
		Assert.True(Until(() => StageLeft.StageL, frames));
		commands.Execute("key Space down");
		Assert.True(Until(() => TimingSystem.lightIndexL >= launchLight, frames));
		commands.Execute("key Space up");
		commands.Execute("key UpArrow down");
		while (car.transform.position.z < TimingSystem.RaceDistance && frames-- > 0)
		{
			commands.Execute(car.ShiftLightOn && car.Gear < 6 ? "key Z down" : "key Z up");
			EngineHost.Frame();
		}
		foreach (string line in new[] { "key Z up", "key UpArrow up", "key W down", "frames 1", "key W up", "key Space down" })
			commands.Execute(line);
		Assert.True(Until(() => car.GetComponent<Rigidbody>().velocity.magnitude < 0.5f, 1000));
		commands.Execute("key Space up");
		commands.Execute("frames 1");
	}

	internal static string Screen(Commands commands, StringWriter output)
	{
		output.GetStringBuilder().Clear();
		commands.Execute("screen");
		return output.ToString().Replace("\r", "");
	}
}

public class J7RaceTests : IDisposable
{
	readonly StringWriter output = new StringWriter();

	public J7RaceTests() => Player.FreshStatics();

	public void Dispose() => Racer.Leave();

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
		string screen = Racer.Screen(commands, output);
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
		Assert.Contains("WinSign" + Memory.Winner + ": W", Racer.Screen(commands, output));
	}
}

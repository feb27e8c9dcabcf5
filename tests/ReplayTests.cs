// The time ticket's Replay plays the recorded run back on the track, with the replay controls, and their Back returns to the garage's race menu.
using System.Linq;
using Host;
using PELLANOR.WheelController3D;
using UnityEngine;
using Xunit;

public class ReplayTests : JobTest
{
	[Fact]
	public void ReplayPlaysTheRecordedRun()
	{
		Commands commands = Racer.Menu(output);
		Racer.Run(commands, Racer.Enter(commands, "TandT"), 4);
		float et = Memory.ETLeft;
		commands.Execute("click Back");
		commands.Execute("frames 3");
		string[] record = Memory.RecordLeft;
		int recorded = record.Count(r => r != null);
		Assert.True(recorded > 1000);

		commands.Execute("click Replay");
		commands.Execute("frames 3");
		Assert.Equal("_Track", EngineHost.SceneName);
		Assert.True(Memory.Replay);
		Vehicle car = UnityEngine.Object.FindObjectsOfType<Vehicle>().Single();
		Assert.False(car.GetComponent<DriverInput>().enabled);
		Assert.Contains("Button \"\" [Restart]", Run(commands, "screen"));
		// The car goes where the record has it and crosses the finish again.
		Assert.True(Racer.Until(() => car.transform.position.z > TimingSystem.RaceDistance, recorded));
		Assert.InRange(Memory.iReplay, 1, recorded);
		float[] at = record[Memory.iReplay - 1].Split(',').Skip(9).Take(3).Select(float.Parse).ToArray();
		Assert.InRange(Vector3.Distance(car.transform.position, new Vector3(at[0], at[1], at[2])), 0f, 5f);
		Assert.InRange(Memory.ETLeft, et - 0.1f, et + 0.1f);

		commands.Execute("click Back");
		commands.Execute("frames 3");
		Assert.False(Memory.Replay);
		Assert.Equal(Scenes.Garage, EngineHost.SceneName);
		Assert.Equal("RaceMenu", Memory.GameScreen);
	}
}

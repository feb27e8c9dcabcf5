// From the start, the intro scene hands over to the garage through Intro's own code.
using System;
using System.IO;
using Host;
using UnityEngine;
using Xunit;

// The engine stand-in is one process-wide player loop: tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class StartTests
{
	[Fact]
	public void IntroHandsOverToGarage()
	{
		EngineHost.DataPath = Path.Combine(Path.GetTempPath(), "j1-" + Guid.NewGuid().ToString("N"));
		Scenes.Register();
		StringWriter output = new StringWriter();
		new Commands(output).Run(new StringReader("screen\nframes 3\nscreen\nquit\n"));
		string[] screens = output.ToString().Split("scene ", StringSplitOptions.RemoveEmptyEntries);
		Assert.StartsWith(Scenes.Intro + " ", screens[0]);
		Assert.StartsWith(Scenes.Garage + " ", screens[1]);
		Assert.Null(UnityEngine.Object.FindObjectOfType<Intro>());
		Assert.NotNull(UnityEngine.Object.FindObjectOfType<Music>());
	}
}

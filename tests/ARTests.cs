// Camera view 6 sets up AR on the track; AREnable switches the AR parts, ARMenu's sliders and tap turn, scale and place on the stand-in and keep PlayerPrefs, and the placed car races; in the garage My Car's AR button places the car and Dashboard's Back leaves it.
using Host;
using UnityARInterface;
using UnityEngine;
using Xunit;

public class ARTests : JobTest
{
	static T Find<T>() where T : UnityEngine.Object => UnityEngine.Object.FindObjectOfType<T>();

	// A registered player with a car, on Main with camera view 6 and an AR device's answer to AREnable's check.
	Commands ViewSix()
	{
		Commands commands = Player.Start(output);
		Player.Register(commands, "racer@example.com", "racer");
		Player.BuyCar(commands);
		Memory.ARSupported = true;
		commands.Execute("click Back");
		for (int view = 1; view < 6; view++)
			Run(commands, "frames 1", "click Camera " + view);
		commands.Execute("frames 2");
		return commands;
	}

	[Fact]
	public void ViewSixSetsUpARWhoseControlsTurnScaleAndPlaceThenRaces()
	{
		Commands commands = ViewSix();
		Assert.False(Find<ARController>().enabled || Find<ARMenu>().enabled);
		Run(commands, "click Race", "frames 2", "click Computer", "frames 70");
		Assert.Equal("_Track", EngineHost.SceneName);
		Assert.True(Memory.ARSetup && Memory.AREnabled);
		ARController ar = Find<ARController>();
		Assert.True(ar.enabled && Find<ARPlaneVisualizer>().enabled && Find<ARMenu>().enabled);

		// The rotation bar at mid-screen, the scale bar halfway down, then a tap on the ground ahead.
		Run(commands, "touch 640 100", "click Black", "frames 2", "touch 50 360", "click Black#2", "frames 2", "touch 640 300", "frames 2");
		Assert.Equal(340f, ar.rotation.eulerAngles.y, 2);
		Assert.Equal(15f, ar.scale);
		Assert.Equal(-20f, PlayerPrefs.GetFloat("ARRotationTrack"));
		Assert.Equal(15f, PlayerPrefs.GetFloat("ARScaleTrack"));
		Assert.True(PlayerPrefs.HasKey("ARZHitTrack"));

		commands.Execute("click Race >>");
		commands.Execute("frames 2");
		Assert.False(Memory.ARSetup);
		Assert.False(GameObject.Find("ARPlane").GetComponent<Renderer>().enabled);
		// The setup's disabled driver input polls again: the car races to a result.
		Racer.Run(commands, Racer.Own(), 4);
		Assert.True(Memory.ETLeft > 0);
		Assert.Contains("ETSignLeft: " + Memory.ETLeft.ToString("0.0000"), Run(commands, "screen"));
	}

	[Fact]
	public void MyCarsARButtonPlacesTheCarInTheGarage()
	{
		Commands commands = ViewSix();
		string screen = Run(commands, "click My Car", "frames 2", "click AR", "frames 70", "screen");
		Assert.True(Memory.AREnabled && Memory.ARSetup && Find<ARMenu>().enabled);
		Assert.Contains("Button \"Test Drive >>\"", screen);
		// After the placement only Dashboard's Back is drawn.
		screen = Run(commands, "click Test Drive >>", "frames 3", "screen");
		Assert.Single(System.Text.RegularExpressions.Regex.Matches(screen, "\\[Back\\]"));
		Run(commands, "click Back", "frames 3");
		Assert.False(Memory.AREnabled || Memory.ARSetup);
		Assert.Equal("GarageMyCar", Memory.GameScreen);
	}
}

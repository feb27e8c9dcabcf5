// The city track's ambience: the street tree's lamps, the beacons and the crowd's camera flashes change as time runs; the car's ornament tilts on throttle.
using System.Collections.Generic;
using Host;
using PELLANOR.WheelController3D;
using UnityEngine;
using Xunit;

public class AmbienceTests : JobTest
{
	[Fact]
	public void CityLightsChangeOverTime()
	{
		Commands commands = Racer.Menu(output);
		commands.Execute("click Track");
		commands.Execute("frames 1");
		commands.Execute("click Rockingham");
		commands.Execute("frames 1");
		Vehicle car = Racer.Enter(commands, "Computer");
		Assert.Equal("_City", EngineHost.SceneName);
		TimingSystemLights street = UnityEngine.Object.FindObjectOfType<TimingSystemLights>();
		FlashingLights beacon = UnityEngine.Object.FindObjectOfType<FlashingLights>();
		CameraFlash flash = UnityEngine.Object.FindObjectOfType<CameraFlash>();
		HashSet<float> amber = new HashSet<float>(), blink = new HashSet<float>(), flashes = new HashSet<float>();
		for (int i = 0; i < 150; i++)
		{
			commands.Execute("frames 1");
			amber.Add(street.YellowFlare1A.brightness);
			blink.Add(beacon.flare.brightness);
			flashes.Add(flash.lf.brightness);
		}
		Assert.Equal(new HashSet<float> { 0f, 1f }, amber);
		Assert.Equal(new HashSet<float> { 0f, 1f }, blink);
		Assert.Contains(1f, flashes);

		// The car's hood ornament tilts up on throttle.
		Transform ornament = car.GetComponentInChildren<Butterflies>().transform;
		Assert.Equal(0f, ornament.localEulerAngles.x, 2);
		Run(commands, "key UpArrow down", "frames 20");
		Assert.True(car.Throttle);
		Assert.InRange(ornament.localEulerAngles.x, 80f, 90f);
	}
}

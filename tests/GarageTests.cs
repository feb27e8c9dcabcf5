// From the start, the new-car list browsed by arrow and condition, the car bought into the garage and there at the next start; a car beyond the cash is refused.
using Host;
using PELLANOR.WheelController3D;
using UnityEngine;
using Xunit;

public class GarageTests : JobTest
{
	[Fact]
	public void NewCarBrowsedByListAndConditionIsBoughtAndKept()
	{
		// 60000 covers Car 02's 50000 and leaves the 10000 asserted after the purchase.
		Memory.ModCash = 60000;
		Commands commands = Player.Start(output);
		// RightArrow steps from the list's first car to Car 02, and Turn Key picks that condition,
		// which puts 3 at index 35 of its VehicleID.
		string screen = Run(commands, "click RightArrow", "frames 2", "click Turn Key", "frames 6", "screen");
		Assert.Contains("Label \"Car 02 Turn Key $50000 Cash\"", screen);
		Vehicle shown = GameObject.Find("Car").GetComponent<Vehicle>();
		Assert.Equal(Memory.VehicleID, shown.VehicleID);
		Assert.StartsWith("02", shown.VehicleID);
		Assert.Equal("3", shown.VehicleID.Substring(35, 1));
		// The plate appears in the screen's world section, not among the UI labels.
		Assert.Contains("world:\n  LicensePlate: " + Memory.PlateID, screen);

		Player.BuyCar(commands);
		Assert.Equal(10000, Memory.ModCash);
		string car = Memory.VehicleID;
		Player.FreshStatics();
		// Restarted on the same folder with a car owned, the game opens on Main rather than on the
		// new-car list.
		commands = Player.Start(output, EngineHost.DataPath);
		Assert.Equal(1, Memory.VehicleCount);
		Assert.Equal(car, Memory.VehicleID);
		Assert.Equal(10000, Memory.ModCash);
		Assert.Equal("Main", Memory.GameScreen);
		Assert.Contains("Button \"Camera 1\"", Run(commands, "screen"));
	}

	[Fact]
	public void TapsOnTheOwnCarOpenTheFullScreenViewAndBackCloses()
	{
		Commands commands = Player.Start(output);
		Player.Register(commands, "racer@example.com", "racer");
		Player.BuyCar(commands);
		// A tap at 640 360 opens the full-screen view and hides the garage buttons, and Back only
		// appears after a second tap.
		Assert.DoesNotContain("Button \"Engine\"", Run(commands, "touch 640 360", "frames 3", "screen"));
		Assert.True(Memory.FullScreen && TBOrbit.FullScreen);
		Assert.DoesNotContain("Button \"\" [Back]", Run(commands, "screen"));
		Assert.Contains("Button \"\" [Back]", Run(commands, "touch 640 360", "frames 3", "screen"));
		Assert.Contains("Button \"Engine\"", Run(commands, "click Back", "frames 2", "screen"));
		Assert.False(Memory.FullScreen || TBOrbit.FullScreen);
		Assert.Equal("GarageMyCar", Memory.GameScreen);
	}

	[Fact]
	public void CarBeyondTheCashIsRefused()
	{
		// With 100 cash, buying the Restored car offers gold instead and leaves the garage, the
		// cash and the screen as they were.
		Memory.ModCash = 100;
		Commands commands = Player.Start(output);
		string screen = Run(commands, "click Restored", "frames 3", "click Purchase", "frames 2", "screen");
		Assert.Contains("Button \"Not Enough Cash. Would You Like To Add Gold Coins?\"", screen);
		Assert.Equal(0, Memory.VehicleCount);
		Assert.Equal(100, Memory.ModCash);
		Assert.Equal("GarageAllCars", Memory.GameScreen);
	}
}

// J3: from the start, the new-car list browsed by arrow and condition, the car bought into the garage and there at the next start; a car beyond the cash is refused.
using Host;
using PELLANOR.WheelController3D;
using UnityEngine;
using Xunit;

public class J3GarageTests : JobTest
{
	[Fact]
	public void NewCarBrowsedByListAndConditionIsBoughtAndKept()
	{
		Memory.ModCash = 60000;
		Commands commands = Player.Start(output);
		string screen = Run(commands, "click RightArrow", "frames 2", "click Turn Key", "frames 6", "screen");
		Assert.Contains("Label \"Car 02 Turn Key $50000 Cash\"", screen);
		Vehicle shown = GameObject.Find("Car").GetComponent<Vehicle>();
		Assert.Equal(Memory.VehicleID, shown.VehicleID);
		Assert.StartsWith("02", shown.VehicleID);
		Assert.Equal("3", shown.VehicleID.Substring(35, 1));
		Assert.Contains("world:\n  LicensePlate: " + Memory.PlateID, screen);

		Player.BuyCar(commands);
		Assert.Equal(10000, Memory.ModCash);
		string car = Memory.VehicleID;
		Player.FreshStatics();
		Player.Start(output, EngineHost.DataPath);
		Assert.Equal(1, Memory.VehicleCount);
		Assert.Equal(car, Memory.VehicleID);
		Assert.Equal(10000, Memory.ModCash);
		Assert.Equal("Main", Memory.GameScreen);
	}

	[Fact]
	public void CarBeyondTheCashIsRefused()
	{
		Memory.ModCash = 100;
		Commands commands = Player.Start(output);
		string screen = Run(commands, "click Restored", "frames 3", "click Purchase", "frames 2", "screen");
		Assert.Contains("Button \"Not Enough Cash. Would You Like To Add Gold Coins?\"", screen);
		Assert.Equal(0, Memory.VehicleCount);
		Assert.Equal(100, Memory.ModCash);
		Assert.Equal("GarageAllCars", Memory.GameScreen);
	}
}

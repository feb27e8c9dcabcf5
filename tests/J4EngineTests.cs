// J4: the engine shop from the garage: a part bought with cash is installed, lifts the dyno and horsepower and is there at the next start; an owned part installs for free; a gold purchase waits for the backend.
using Host;
using UnityEngine;
using Xunit;

public class J4EngineTests : JobTest
{
	[Fact]
	public void HeadsBoughtWithCashAreInstalledOnTheDynoAndKept()
	{
		Commands commands = Shop.Open(output, 20000);
		string screen = Run(commands, "click Engine", "frames 2", "click Heads", "frames 2", "click Purchase", "frames 2", "screen");
		Assert.Equal("1", Memory.VehicleID.Substring(89, 1));
		Assert.Equal(19500, Memory.ModCash);
		Assert.Equal(300, Memory.Horsepower);
		Assert.Contains("Label \"300 HP (+50)\"", screen);
		Run(commands, "click Back", "frames 2");

		Player.FreshStatics();
		commands = Player.Start(output, EngineHost.DataPath);
		screen = Run(commands, "click My Car", "frames 2", "click Engine", "frames 2", "click Heads", "frames 2", "screen");
		Assert.Equal(300, Memory.Horsepower);
		Assert.Contains("Label \"Installed\" [PartsButton]", screen);
		Assert.DoesNotContain("Button \"Purchase\"", screen);
	}

	[Fact]
	public void OwnedLowerHeadsInstallWithoutCharge()
	{
		Commands commands = Shop.Open(output, 20000);
		Run(commands, "click Engine", "frames 2", "click Heads", "frames 2", "click Purchase", "frames 2", "click RightArrow", "frames 2", "click Purchase", "frames 2", "click LeftArrow", "frames 2");
		Assert.Equal("2", Memory.VehicleID.Substring(89, 1));
		Assert.Equal(17000, Memory.ModCash);
		Run(commands, "click Install", "frames 2");
		Assert.Equal("1", Memory.VehicleID.Substring(89, 1));
		Assert.Equal(17000, Memory.ModCash);
	}

	[Fact]
	public void GoldPurchaseOfInternalsInstallsNothingBeforeTheBackendCharges()
	{
		Commands commands = Shop.Open(output, 0);
		Memory.CipherGold(5);
		string car = Memory.VehicleID;
		Run(commands, "click Engine", "frames 2", "click Internals", "frames 2", "click RightArrow", "frames 2", "click Purchase", "frames 3");
		Assert.Equal(car, Memory.VehicleID);
		Assert.Equal(5, Memory.GetGold());
	}
}

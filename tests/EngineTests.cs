// The engine shop from the garage: a part bought with cash is installed, lifts the dyno and horsepower and is there at the next start; an owned part installs for free; a gold purchase waits for the backend.
using Host;
using UnityEngine;
using Xunit;

public class EngineTests : JobTest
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
		// The account form stays off the shop screens.
		Assert.DoesNotContain("Button \"Register\"", screen);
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
	public void ShortCashOffersGoldAndTheOfferOpensTheGoldScreen()
	{
		Commands commands = Shop.Open(output, 0);
		Run(commands, "click Engine", "frames 2", "click Heads", "frames 2", "click Purchase", "frames 2", "click Not Enough Cash. Would You Like To Add Gold Coins?", "frames 2");
		Assert.Equal("Gold", Memory.GameScreen);
	}

	[Fact]
	public void GoldPowerAdderInstallsOnceTheBackendChargesAndSavesTheInstalledHorsepower()
	{
		Commands commands = Player.Start(output);
		Player.Register(commands, "racer@example.com", "racer");
		Player.BuyCar(commands);
		Memory.AddGold(10);
		Run(commands, "frames 2", "click Engine", "frames 2", "click More", "frames 2", "click Power Adders", "frames 2", "click Purchase", "frames 1");
		Assert.Equal("000000000", Memory.PowerAdder);
		Assert.Equal(10, Memory.GetGold());
		Run(commands, "frames 2");
		Assert.Equal("100000000", Memory.PowerAdder);
		Assert.Equal(0, Memory.GetGold());

		// Back from a screen of the second engine menu returns there; the car is saved with the installed parts' figure, not the dyno's preview.
		string screen = Run(commands, "click Back", "frames 3", "screen");
		Assert.Contains("Button \"Power Adders\"", screen);
		Assert.Contains("Horsepower: 390 HP", screen);
		Assert.Contains("\"Horsepower\":\"390\"", PlayerPrefs.GetString("Garage"));
	}
}

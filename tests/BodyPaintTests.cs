// Body and paint: custom paint bought with cash, a colour sprayed and encoded in PaintID, read back onto the car at the next start; a wing removed and put back; a typed plate on the car and not on the window stickers.
using Host;
using PELLANOR.WheelController3D;
using UnityEngine;
using Xunit;

/// <summary>
/// Purchases are checked by single characters at fixed positions of VehicleID and by the cash that
/// is left from the 10000 each Shop.Open gives.
/// </summary>
public class BodyPaintTests : JobTest
{
	[Fact]
	public void CustomPaintBoughtWithCashIsSprayedAndReadBack()
	{
		Commands commands = Shop.Open(output, 10000);
		Run(commands, "click Paint", "frames 2", "click Paint", "frames 2", "click Purchase", "frames 4");
		Assert.Equal("PaintSprayBody", Memory.GameScreen);
		Assert.Equal("4", Memory.VehicleID.Substring(35, 1));
		// Custom paint costs 5000, so 10000 - 5000 = 5000 is left.
		Assert.Equal(5000, Memory.ModCash);
		Run(commands, "click Color1", "frames 3", "click Back", "frames 2");
		// The sprayed colour is kept in PaintID, and its first digits 0478 match the red 0.478
		// that is read back onto the car below.
		Assert.StartsWith("047801100003", Memory.PaintID);
		string paint = Memory.PaintID;

		Player.FreshStatics();
		commands = Player.Start(output, EngineHost.DataPath);
		Run(commands, "click My Car", "frames 3");
		// After a restart on the same folder, both Memory and the car shown in My Car carry the
		// saved PaintID.
		Assert.Equal(paint, Memory.PaintID);
		Assert.Equal(paint, GameObject.Find("Car").GetComponent<Vehicle>().PaintID);
		Assert.Equal(0.478f, PaintCar.ColorRed, 3);
	}

	[Fact]
	public void RemovedWingInstallsAgainWithoutCharge()
	{
		Commands commands = Shop.Open(output, 10000);
		Run(commands, "click Paint", "frames 2", "click Wing", "frames 2", "click Purchase", "frames 2", "click Remove", "frames 2");
		// The wing costs 1500 (10000 - 1500 = 8500), and Remove clears index 38 while the part
		// stays owned, so Install below sets it back to 1 with no charge.
		Assert.Equal("0", Memory.VehicleID.Substring(38, 1));
		Assert.Equal(8500, Memory.ModCash);
		Run(commands, "click Install", "frames 2");
		Assert.Equal("1", Memory.VehicleID.Substring(38, 1));
		Assert.Equal(8500, Memory.ModCash);
	}

	[Fact]
	public void TypedPlateIsPutOnTheCarAndSaved()
	{
		Commands commands = Shop.Open(output, 10000);
		Run(commands, "click Paint", "frames 2", "click Graphics", "frames 2", "click Purchase", "frames 2");
		// Four RightArrow clicks step to the plate, and clicking the button named by the current
		// PlateID opens it for typing into field 1.
		string screen = Run(commands, "click RightArrow", "frames 1", "click RightArrow", "frames 1", "click RightArrow", "frames 1", "click RightArrow", "frames 1",
			"click " + Memory.PlateID, "frames 1", "type 1 FAST1", "frames 3", "screen", "click Back", "frames 2");
		Assert.Contains("LicensePlate: FAST1", screen);
		// The typed plate reaches the saved Garage JSON once Back leaves the screen.
		Assert.Contains("\"PlateID\":\"FAST1\"", PlayerPrefs.GetString("Garage"));
	}

	[Fact]
	public void FinishedPlateKeepsOffTheWindowStickers()
	{
		// This test registers and adds 10 gold before buying, and its second purchase, one step
		// right of custom paint, sets index 9 of VehicleID to 1.
		Commands commands = Player.Start(output);
		Player.Register(commands, "racer@example.com", "racer");
		Memory.ModCash = 10000;
		Player.BuyCar(commands);
		Memory.AddGold(10);
		Run(commands, "frames 2", "click Paint", "frames 2", "click Paint", "frames 2", "click Purchase", "frames 4", "click RightArrow", "frames 2", "click Purchase", "frames 3");
		Assert.Equal("1", Memory.VehicleID.Substring(9, 1));
		// The side-window sticker is recorded so the plate change below can be shown not to alter
		// it.
		string sticker = Memory.SideWindowSticker;
		Run(commands, "click Back", "frames 2", "click Graphics", "frames 2", "click Purchase", "frames 2", "click RightArrow", "frames 1", "click RightArrow", "frames 1", "click RightArrow", "frames 1", "click RightArrow", "frames 1",
			"click " + Memory.PlateID, "frames 1", "type 1 FAST1", "frames 3", "click Back", "frames 2", "click Paint", "frames 2", "click RightArrow", "frames 3");
		Assert.Equal("FAST1", Memory.PlateID);
		Assert.Equal(sticker, Memory.SideWindowSticker);
	}
}

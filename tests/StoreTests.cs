// The store's products on the Gold screen; a purchase fails as unpaid (the message cleared by switching screens), and only a test's own paid answer is validated, granted and kept.
using System.IO;
using System.Text.Json;
using Host;
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

public class StoreTests : JobTest
{
	public override void Dispose()
	{
		StoreStandIn.AnswerPaidForTest(false);
		base.Dispose();
	}

	// A registered player with a car, on the given screen of the hub.
	Commands In(params string[] clicks)
	{
		Commands commands = Player.Start(output);
		Player.Register(commands, "buyer@example.com", "buyer");
		Player.BuyCar(commands);
		foreach (string click in clicks)
		{
			commands.Execute("click " + click);
			commands.Execute("frames 2");
		}
		return commands;
	}

	[Fact]
	public void ProductBoughtFromAddGoldFailsUnpaidAndGrantsNothing()
	{
		Commands commands = In("Engine", "Crate Engines", "Add Gold");
		int gold = Memory.GetGold(), cash = Memory.ModCash;
		Assert.Contains("Label \"Purchase Failed: PaymentDeclined\"", Run(commands, "click 500gold", "frames 3", "screen"));
		Assert.Equal(gold, Memory.GetGold());
		Assert.Equal(cash, Memory.ModCash);
		Assert.DoesNotContain("Purchase Failed", Run(commands, "click Cash", "frames 2", "screen"));
		commands.Execute("click Back");
		commands.Execute("frames 1");
		Assert.Equal("EngineCrate", Memory.GameScreen);
	}

	[Fact]
	public void PaidGoldAndRealRacerAreValidatedGrantedAndKept()
	{
		In();
		// The next start logs in from PlayerPrefs, which brings the real racers' tunes.
		Player.FreshStatics();
		Commands commands = Player.Start(output, EngineHost.DataPath);
		Run(commands, "frames 2", "click Back", "frames 2", "click Gold", "frames 2");
		// An Android phone's store, answering paid for this test alone.
		GoldMenu.isAndroid = true;
		StoreStandIn.AnswerPaidForTest(true);
		Run(commands, "click 500gold", "frames 10", "click 999_farmtruck", "frames 10");
		Assert.Equal(500, Memory.GetGold());
		Assert.Equal("GarageMyCar", Memory.GameScreen);
		Assert.Equal(2, Memory.VehicleCount);
		Assert.Equal("6616217400000010001000100000075050132970800930100089627421217314513010857780799892403333333218091438", Memory.VehicleID);
		Assert.Contains(Memory.VehicleID, PlayerPrefs.GetString("Garage"));
		Assert.Contains("\"Count\":\"2\"", PlayerPrefs.GetString("Garage"));
		JsonElement account = JsonDocument.Parse(File.ReadAllText(Path.Combine(EngineHost.DataPath, "playfab.json"))).RootElement.GetProperty("Accounts")[0];
		Assert.Equal(500, account.GetProperty("VirtualCurrency").GetProperty("GO").GetInt32());
		Assert.Equal("999_farmtruck", account.GetProperty("RealRacers")[0].GetString());
		Assert.Equal(0, account.GetProperty("Inventory").GetArrayLength());
	}
}

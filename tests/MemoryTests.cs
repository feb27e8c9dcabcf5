// Memory's money and car-type rules, called with the arguments the shops and the car code pass.
using System;
using System.IO;
using PlayFab;
using PlayFab.ClientModels;
using UnityEngine;
using Xunit;

public class MemoryTests
{
	/// <summary>
	/// A fixed vehicle ID that each test edits by character position through Substring; the tests
	/// compare whole strings rather than reading single fields.
	/// </summary>
	const string Car = "0120020000000280221000100000075050000000000400300000325215210010010010000015155050000000000000000000";

	// A fresh stand-in backend with a registered player, given gold the way a race prize is.
	static void LogInWithGold(int gold)
	{
		// Resetting the host and giving it a new temporary DataPath gives each test its own empty
		// backend storage.
		EngineHost.Reset();
		EngineHost.DataPath = Path.Combine(Path.GetTempPath(), "memory-" + Guid.NewGuid().ToString("N"));
		// The callbacks are empty because the registration result only arrives on later frames.
		PlayFabClientAPI.RegisterPlayFabUser(new RegisterPlayFabUserRequest { Email = "racer@example.com", Username = "racer", Password = "secret1" }, result => { }, error => { });
		// Resetting before AddGold makes the balance exactly the given amount, whatever an earlier
		// test left behind.
		Memory.ResetGold();
		// Clears a pending-purchase flag that an earlier test may have left set.
		Memory.PurchaseInProgress = false;
		Memory.AddGold(gold);
		// Two frames let the registration and the gold grant reach the backend and come back.
		EngineHost.Frames(2);
	}

	[Fact]
	public void GoldBuyIsChargedOnceOnTheBackendThenApplied()
	{
		LogInWithGold(20);
		Assert.Equal(20, Memory.GetGold());
		Memory.VehicleID = Car;
		// The only difference from Car is the character at position 9, which becomes "1".
		string stickers = Car.Substring(0, 9) + "1" + Car.Substring(10);
		// BodyMenu's window stickers: a second click while the first is pending charges nothing.
		Memory.PurchaseItem(Memory.VehicleID, stickers, 5, new string[0]);
		// The second call comes while the first is still pending, so it must not charge again.
		Memory.PurchaseItem(Memory.VehicleID, stickers, 5, new string[0]);
		Assert.True(Memory.PurchaseInProgress);
		// VehicleID keeps the old value until the backend's answer is processed on a later frame.
		Assert.Equal(Car, Memory.VehicleID);
		EngineHost.Frames(2);
		Assert.False(Memory.PurchaseInProgress);
		// The result is 20 - 5 = 15, which shows a single charge; two charges would leave 10.
		Assert.Equal(15, Memory.GetGold());
		Assert.Equal(stickers, Memory.VehicleID);
	}

	[Fact]
	public void GoldBuyWithTooLittleGoldChangesNothing()
	{
		// No login here: the balance of 3 is set directly, and no frames run because the refusal
		// must already have happened.
		Memory.CipherGold(3);
		Memory.PurchaseInProgress = false;
		Memory.VehicleID = Car;
		// BodyMenu's hood 4 costs 4 gold.
		Memory.PurchaseItem(Memory.VehicleID, Car.Substring(0, 46) + "4" + Car.Substring(47), 4, new string[0]);
		// A cost of 4 against 3 gold is refused before any pending state begins.
		Assert.False(Memory.PurchaseInProgress);
		Assert.Equal(3, Memory.GetGold());
		Assert.Equal(Car, Memory.VehicleID);
	}

	[Fact]
	public void EngineBuysApplyTheirSlots()
	{
		LogInWithGold(20);
		Memory.VehicleID = Car;
		Memory.Crate = "0000000000";
		Memory.PowerAdder = "000000000";
		// EngineMenu's crate 2: the install table in slots 4 and 5, PartIndex in slot 7.
		string[] vehicleIds = new string[6];
		string[] crateFlags = new string[6];
		vehicleIds[1] = Car.Substring(0, 83) + "2121112161" + Car.Substring(93);
		crateFlags[1] = "0100000000";
		object[] crate = new object[8];
		crate[4] = vehicleIds;
		crate[5] = crateFlags;
		crate[6] = 8;
		crate[7] = 2;
		// The new ID is null because the crate's install table in slot 4 supplies it.
		Memory.PurchaseItem(Memory.VehicleID, null, 3, crate);
		EngineHost.Frames(2);
		Assert.Equal(vehicleIds[1], Memory.VehicleID);
		Assert.Equal("0100000000", Memory.Crate);
		// The Roots blower adder: current VehicleID, PowerAdder and PartIndex in slots 22 to 24.
		object[] roots = new object[25];
		roots[22] = Memory.VehicleID;
		roots[23] = Memory.PowerAdder;
		roots[24] = 3;
		Memory.PurchaseItem(Memory.VehicleID, null, 5, roots);
		EngineHost.Frames(2);
		// The adder writes "803" at positions 93 to 95 of the ID the crate produced.
		Assert.Equal(vehicleIds[1].Substring(0, 93) + "803" + Car.Substring(96), Memory.VehicleID);
		Assert.Equal("001000000", Memory.PowerAdder);
		// The result is 20 - 3 (crate) - 5 (adder) = 12.
		Assert.Equal(12, Memory.GetGold());
	}

	[Fact]
	public void CarClassesFollowTheCarLists()
	{
		Memory.VehicleID = Car;
		Assert.True(Memory.bIsSteelBody(0));
		Assert.False(Memory.bIsProMod(0));
		Assert.True(Memory.bIsProMod(34));
		Assert.False(Memory.bIsSteelBody(34));
		Assert.True(Memory.bIsAltered(55));
		// Car 52 belongs to none of these three classes.
		Assert.False(Memory.bIsSteelBody(52) || Memory.bIsProMod(52) || Memory.bIsAltered(52));
		Assert.False(Memory.bIsDragster(53) || Memory.bIsFDragster(53) || Memory.bIsRoadster(53));
	}

	[Fact]
	public void RealRacerLiveryNeedsItsCarAndItsLettering()
	{
		string paint = "0125012501255210001000100010000011001000001000100010001000001100100052100010001000100000110010000010001000100010000011001000521000100010001000001100100000100010001000100000110010001";
		// Positions 40 and 41 of the paint ID become "72".
		string sullivanPaint = paint.Substring(0, 40) + "72" + paint.Substring(42);
		Assert.Equal(Memory.RealRacer.sullivan, Memory.bIsRealRacer("65" + Car.Substring(2)));
		Assert.Equal(Memory.RealRacer.sullivan, Memory.HasCustomPaint("65" + Car.Substring(2), sullivanPaint));
		Assert.Equal(Memory.RealRacer.none, Memory.HasCustomPaint("65" + Car.Substring(2), paint));
		Assert.Equal(Memory.RealRacer.none, Memory.HasCustomPaint(Car, sullivanPaint));
		Memory.VehicleID = "68" + Car.Substring(2);
		// Positions 12 and 13 of the paint ID become "75"; together with car "68" this gives azn.
		Memory.PaintID = paint.Substring(0, 12) + "75" + paint.Substring(14);
		Assert.Equal(Memory.RealRacer.azn, Memory.HasCustomPaint());
		Assert.True(Memory.bHasRS("69", "80"));
		Assert.False(Memory.bHasRS("01", "80"));
	}
}

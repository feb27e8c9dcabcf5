// The account form, the login from PlayerPrefs at the next start, the save kept by the backend, and the refusals.
using System.Collections.Generic;
using Host;
using PlayFab;
using PlayFab.ClientModels;
using PlayFab.Json;
using UnityEngine;
using Xunit;

/// <summary>
/// Restarts inside a test call Player.FreshStatics and then Player.Start with the same
/// EngineHost.DataPath, so only what the game wrote to that folder or to the backend carries over
/// into the next start.
/// </summary>
public class AccountTests : JobTest
{
	[Fact]
	public void RegisteredPlayerIsLoggedInFromPlayerPrefsWithTheBackendSave()
	{
		Commands commands = Player.Start(output);
		Assert.Contains("Button \"Register\"", Run(commands, "screen"));
		Player.Register(commands, "racer@example.com", "racer");
		// LoggedIn is already 1 after the three frames that Player.Register runs once it clicks
		// Register.
		Assert.Equal(1, Memory.LoggedIn);
		string car = Player.BuyCar(commands);
		Assert.DoesNotContain("Button \"Register\"", Run(commands, "screen"));

		// Next start: the local save is gone, the login from PlayerPrefs brings the garage back from the backend.
		PlayerPrefs.DeleteKey("Garage");
		Player.FreshStatics();
		commands = Player.Start(output, EngineHost.DataPath);
		Assert.Equal(1, Memory.LoggedIn);
		Assert.Equal("racer", Memory.LoginName);
		Assert.Equal(1, Memory.VehicleCount);
		Assert.Equal(car, Memory.VehicleID);
		Assert.DoesNotContain("Button \"Register\"", Run(commands, "screen"));
		// No update dialog appears here because the game version keeps the value its type
		// initializer gives it, unlike the last test, which lowers it to 0.9 before restarting.
		Assert.Null(UnityEngine.Object.FindObjectOfType<UpdateGameDialog>());
	}

	[Fact]
	public void FormRefusesInvalidEmailTakenNameAndWrongPassword()
	{
		Commands commands = Player.Start(output);
		// The name racer is registered straight through the client API first, with callbacks that
		// do nothing, so the form's second attempt below finds that name taken.
		PlayFabClientAPI.RegisterPlayFabUser(new RegisterPlayFabUserRequest { Email = "first@example.com", Username = "racer", Password = "secret1" }, r => { }, e => { });
		// This attempt is refused for its address, and the next one, with a valid address, is
		// refused for the name.
		Player.Register(commands, "not-an-email", "racer");
		Assert.Contains("Label \"That email address is invalid.\"", Run(commands, "screen"));
		Player.Register(commands, "second@example.com", "racer");
		Assert.Contains("Label \"That username is already taken.\"", Run(commands, "screen"));
		// Login switches the form to two fields, user name then password, and wrong99 is not the
		// secret1 that racer was registered with, so both the password message and the length hint
		// are shown.
		string screen = Run(commands, "click Login", "frames 1", "type 1 racer", "type 2 wrong99", "click Login", "frames 3", "screen");
		Assert.Contains("Label \"Invalid Password!\"", screen);
		Assert.Contains("Label \"Password is incorrect or invalid (6-24 characters).\"", screen);
		Assert.Equal(0, Memory.LoggedIn);
	}

	[Fact]
	public void PauseSavesAndResumeReloadsTheBackendGarage()
	{
		Commands commands = Player.Start(output);
		Player.Register(commands, "racer@example.com", "racer");
		string car = Player.BuyCar(commands);
		Memory.ModCash = 12345;
		commands.Execute("pause on");
		commands.Execute("frames 1");
		// Pausing writes the cash to PlayerPrefs within one frame.
		Assert.Equal(12345, PlayerPrefs.GetInt("ModCash"));
		// Meanwhile another device saves the garage with another car.
		GoldMenu.VGarage other = new GoldMenu.VGarage { Count = "1" };
		other.Vehicles[0] = new GoldMenu.VData { VehicleID = "02" + car.Substring(2) };
		// Garage is written straight to the backend's user data as JSON, and resuming must read it
		// back in place of the local car.
		PlayFabClientAPI.UpdateUserData(new UpdateUserDataRequest { Data = new Dictionary<string, string> { { "Garage", PlayFabSimpleJson.SerializeObject(other) } } }, r => { }, e => { });
		commands.Execute("pause off");
		commands.Execute("frames 3");
		Assert.Equal(other.Vehicles[0].VehicleID, Memory.VehicleID);
	}

	[Fact]
	public void LoginShowsTheUpdateDialogToAnOlderGameAndTheBanMessage()
	{
		Commands commands = Player.Start(output);
		Player.Register(commands, "racer@example.com", "racer");
		Player.FreshStatics();
		// With a version below the backend's, the version line shows V.0.90 in red beside V.1.00
		// in green.
		Memory.GameVersion = 0.9f;
		commands = Player.Start(output, EngineHost.DataPath);
		commands.Execute("frames 1");
		Assert.Contains("txtVersion: <color=red>V.0.90 <</color> <color=green>V.1.00</color>", Run(commands, "screen"));
		// After Play Offline, no update dialog remains and full screen is off.
		commands.Execute("press Play Offline");
		commands.Execute("frames 1");
		Assert.Null(UnityEngine.Object.FindObjectOfType<UpdateGameDialog>());
		Assert.False(Memory.FullScreen);

		// Setting isBanned to 1 in the player's backend data makes the next start stop on the
		// loading text with the ban message.
		PlayFabClientAPI.UpdateUserData(new UpdateUserDataRequest { Data = new Dictionary<string, string> { { "isBanned", "1" } } }, r => { }, e => { });
		Player.FreshStatics();
		commands = Player.Start(output, EngineHost.DataPath);
		commands.Execute("frames 1");
		Assert.Contains("txt_loading: This account has been banned permanently", Run(commands, "screen"));
	}
}

// J2: the account form, the login from PlayerPrefs at the next start, the save kept by the backend, and the refusals.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Reflection.Emit;
using Host;
using PlayFab;
using PlayFab.ClientModels;
using PlayFab.Json;
using UnityEngine;
using Xunit;

/// <summary>A player as the account tests drive one: a new process on a data folder, the form's registration, a car bought.</summary>
static class Player
{
	/// <summary>The program's start on the data folder (a new one by default).</summary>
	internal static Commands Start(StringWriter output, string data = null)
	{
		EngineHost.DataPath = data ?? Path.Combine(Path.GetTempPath(), "j2-" + Guid.NewGuid().ToString("N"));
		Scenes.Register();
		Commands commands = new Commands(output);
		EngineHost.Start(Scenes.Intro);
		commands.Execute("frames 3");
		return commands;
	}

	/// <summary>The game's statics as a new process has them.</summary>
	internal static void FreshStatics()
	{
		foreach (Type t in typeof(Memory).Assembly.GetTypes())
		{
			if (t.IsGenericTypeDefinition || t.IsEnum) continue;
			foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				if (!f.IsLiteral && !f.IsInitOnly) f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
			if (t.TypeInitializer == null) continue;
			// Reflection's Invoke of a type initializer that has run does nothing; a call from IL runs it again.
			DynamicMethod init = new DynamicMethod("init", null, Type.EmptyTypes, t.Module, true);
			ILGenerator il = init.GetILGenerator();
			il.Emit(OpCodes.Call, t.TypeInitializer);
			il.Emit(OpCodes.Ret);
			((Action)init.CreateDelegate(typeof(Action)))();
		}
	}

	/// <summary>Fills the Register form (email, user name, password, confirm) and sends it.</summary>
	internal static void Register(Commands commands, string email, string name, string password = "secret1")
	{
		foreach (string line in new[] { "type 1 " + email, "type 2 " + name, "type 3 " + password, "type 4 " + password, "click Register", "frames 3" })
			commands.Execute(line);
	}

	/// <summary>The first car of the new-car list bought (the list a garage without cars shows); GoldMenu saves it.</summary>
	internal static string BuyCar(Commands commands)
	{
		commands.Execute("click Purchase");
		commands.Execute("frames 3");
		Assert.Equal("GarageMyCar", Memory.GameScreen);
		return Memory.VehicleID;
	}
}

public class J2AccountTests : IDisposable
{
	readonly StringWriter output = new StringWriter();

	public J2AccountTests() => Player.FreshStatics();

	public void Dispose() => Player.FreshStatics();

	string Screen(Commands commands)
	{
		output.GetStringBuilder().Clear();
		commands.Execute("screen");
		return output.ToString();
	}

	[Fact]
	public void RegisteredPlayerIsLoggedInFromPlayerPrefsWithTheBackendSave()
	{
		Commands commands = Player.Start(output);
		Assert.Contains("Button \"Register\"", Screen(commands));
		Player.Register(commands, "racer@example.com", "racer");
		Assert.Equal(1, Memory.LoggedIn);
		string car = Player.BuyCar(commands);
		Assert.DoesNotContain("Button \"Register\"", Screen(commands));

		// Next start: the local save is gone, the login from PlayerPrefs brings the garage back from the backend.
		PlayerPrefs.DeleteKey("Garage");
		Player.FreshStatics();
		commands = Player.Start(output, EngineHost.DataPath);
		Assert.Equal(1, Memory.LoggedIn);
		Assert.Equal("racer", Memory.LoginName);
		Assert.Equal(1, Memory.VehicleCount);
		Assert.Equal(car, Memory.VehicleID);
		Assert.DoesNotContain("Button \"Register\"", Screen(commands));
		Assert.Null(UnityEngine.Object.FindObjectOfType<UpdateGameDialog>());
	}

	[Fact]
	public void FormRefusesInvalidEmailTakenNameAndWrongPassword()
	{
		Commands commands = Player.Start(output);
		PlayFabClientAPI.RegisterPlayFabUser(new RegisterPlayFabUserRequest { Email = "first@example.com", Username = "racer", Password = "secret1" }, r => { }, e => { });
		Player.Register(commands, "not-an-email", "racer");
		Assert.Contains("Label \"That email address is invalid.\"", Screen(commands));
		Player.Register(commands, "second@example.com", "racer");
		Assert.Contains("Label \"That username is already taken.\"", Screen(commands));
		foreach (string line in new[] { "click Login", "frames 1", "type 1 racer", "type 2 wrong99", "click Login", "frames 3" })
			commands.Execute(line);
		string screen = Screen(commands);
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
		Assert.Equal(12345, PlayerPrefs.GetInt("ModCash"));
		// Meanwhile another device saves the garage with another car.
		GoldMenu.VGarage other = new GoldMenu.VGarage { Count = "1" };
		other.Vehicles[0] = new GoldMenu.VData { VehicleID = "02" + car.Substring(2) };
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
		Memory.GameVersion = 0.9f;
		commands = Player.Start(output, EngineHost.DataPath);
		commands.Execute("frames 1");
		Assert.Contains("txtVersion: <color=red>V.0.90 <</color> <color=green>V.1.00</color>", Screen(commands));
		commands.Execute("press Play Offline");
		commands.Execute("frames 1");
		Assert.Null(UnityEngine.Object.FindObjectOfType<UpdateGameDialog>());
		Assert.False(Memory.FullScreen);

		PlayFabClientAPI.UpdateUserData(new UpdateUserDataRequest { Data = new Dictionary<string, string> { { "isBanned", "1" } } }, r => { }, e => { });
		Player.FreshStatics();
		commands = Player.Start(output, EngineHost.DataPath);
		commands.Execute("frames 1");
		Assert.Contains("txt_loading: This account has been banned permanently", Screen(commands));
	}
}

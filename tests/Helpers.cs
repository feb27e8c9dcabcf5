// Shared by the job tests: each a new process of the host driven by its commands; the player, the shops and the race as they drive them.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using Host;
using PELLANOR.WheelController3D;
using UnityEngine;
using Xunit;

/// <summary>Each test a new process: the game's statics as they start; what the host prints goes to output.</summary>
public abstract class JobTest : IDisposable
{
	protected readonly StringWriter output = new StringWriter();

	protected JobTest() => Player.FreshStatics();

	public virtual void Dispose() => Player.FreshStatics();

	/// <summary>Runs the command lines; what they printed.</summary>
	protected string Run(Commands commands, params string[] lines)
	{
		output.GetStringBuilder().Clear();
		foreach (string line in lines)
			commands.Execute(line);
		return output.ToString().Replace("\r", "");
	}
}

/// <summary>A player as the tests drive one: a new process on a data folder, the form's registration, a car bought.</summary>
static class Player
{
	/// <summary>The program's start on the data folder (a new one by default).</summary>
	internal static Commands Start(StringWriter output, string data = null)
	{
		EngineHost.DataPath = data ?? Path.Combine(Path.GetTempPath(), "game-" + Guid.NewGuid().ToString("N"));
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

	/// <summary>Two players registered in turn on one backend, as on two phones, each with a car and their list standing and bracket points
	/// saved by Header: "first" 13950 and 120, then "second" 13750 and 40, who stays logged in on Main.</summary>
	internal static Commands TwoRacers(StringWriter output)
	{
		Commands commands = null;
		foreach ((string name, int list, int points) in new[] { ("first", 13950, 120), ("second", 13750, 40) })
		{
			if (commands != null)
			{
				FreshStatics();
				File.Delete(Path.Combine(EngineHost.DataPath, "PlayerPrefs.json"));
			}
			commands = Start(output, commands == null ? null : EngineHost.DataPath);
			Register(commands, name + "@example.com", name);
			BuyCar(commands);
			Memory.ListRacing = true;
			Memory.TheListNumber = list;
			Memory.BracketPoints = points;
			commands.Execute("frames 2");
		}
		commands.Execute("click Back");
		commands.Execute("frames 2");
		Assert.Equal("Main", Memory.GameScreen);
		return commands;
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

/// <summary>A player with cash who has bought the first car of the list and stands in the own car's garage.</summary>
static class Shop
{
	internal static Commands Open(StringWriter output, int cash)
	{
		Memory.ModCash = cash;
		Commands commands = Player.Start(output);
		Player.BuyCar(commands);
		return commands;
	}
}

/// <summary>A player with a car at the race menu, who drives a mode's run with the keys.</summary>
static class Racer
{
	/// <summary>The race menu of a player who has bought a car, by the hub's Race button.</summary>
	internal static Commands Menu(StringWriter output)
	{
		Memory.ModCash = 60000;
		Commands commands = Player.Start(output);
		Player.BuyCar(commands);
		foreach (string line in new[] { "click Back", "frames 2", "click Race", "frames 2" })
			commands.Execute(line);
		Assert.Equal("RaceMenu", Memory.GameScreen);
		return commands;
	}

	/// <summary>Clicks the mode; the room is made, the track loads and the cars stand in their lanes; the player's own car.</summary>
	internal static Vehicle Enter(Commands commands, string mode)
	{
		commands.Execute("click " + mode);
		Assert.True(Until(() => TreeOnLeft.TreeOnL, 10));
		return Own();
	}

	/// <summary>The player's own car on the track.</summary>
	internal static Vehicle Own() => UnityEngine.Object.FindObjectsOfType<Vehicle>().Single(v => v.CompType == 0);

	internal static bool Until(Func<bool> done, int frames)
	{
		for (int i = 0; i < frames && !done(); i++) EngineHost.Frame();
		return done();
	}

	/// <summary>First gear, a creep up to the stage beam, the brake held there; off on the given tree light, full throttle, shifts on the shift light; past the finish the chute and brake to a stop.</summary>
	internal static void Run(Commands commands, Vehicle car, int launchLight, int frames = 4000)
	{
		commands.Execute("key Z down");
		commands.Execute("frames 1");
		commands.Execute("key Z up");
		Assert.True(Until(() => StageLeft.StageL, frames));
		commands.Execute("key Space down");
		Assert.True(Until(() => TimingSystem.lightIndexL >= launchLight, frames));
		commands.Execute("key Space up");
		commands.Execute("key UpArrow down");
		while (car.transform.position.z < TimingSystem.RaceDistance && frames-- > 0)
		{
			commands.Execute(car.ShiftLightOn && car.Gear < 6 ? "key Z down" : "key Z up");
			EngineHost.Frame();
		}
		foreach (string line in new[] { "key Z up", "key UpArrow up", "key W down", "frames 1", "key W up", "key Space down" })
			commands.Execute(line);
		Assert.True(Until(() => car.GetComponent<Rigidbody>().velocity.magnitude < 0.5f, 1000));
		commands.Execute("key Space up");
		commands.Execute("frames 1");
	}
}

// The program's start: does Unity's part for the game's scripts, driven by typed commands.
using System;
using System.IO;
using UnityEngine;

namespace Host
{
	public static class Program
	{
		/// <summary>dotnet run --project host [--data DIR] [script]: commands come from the script file, else standard input.
		/// DIR (else $GAME_DATA_DIR, else game-host under the user's local data folder) is Application.persistentDataPath,
		/// where PlayerPrefs and saves live.</summary>
		public static int Main(string[] args)
		{
			string script = null;
			EngineHost.DataPath = Environment.GetEnvironmentVariable("GAME_DATA_DIR") ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "game-host");
			for (int i = 0; i < args.Length; i++)
				if (args[i] == "--data" && i + 1 < args.Length) EngineHost.DataPath = args[++i];
				else script = args[i];
			Scenes.Register();
			using (TextReader input = script != null ? File.OpenText(script) : Console.In)
				new Commands(Console.Out).Run(input);
			return 0;
		}
	}
}

// The host's typed commands: each line drives the engine stand-in (frames, clicks, keys, touches) or prints the screen.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using UnityEngine;

namespace Host
{
	public sealed class Commands
	{
		readonly TextWriter output;

		public Commands(TextWriter output) { this.output = output; }

		/// <summary>Starts at the intro scene, then runs every command until quit or the end of input.</summary>
		public void Run(TextReader input)
		{
			EngineHost.Start(Scenes.Intro);
			string line;
			while (!EngineHost.QuitRequested && (line = input.ReadLine()) != null)
				if (!Execute(line)) break;
		}

		/// <summary>Runs one command line; false on quit.</summary>
		public bool Execute(string line)
		{
			line = line.Trim();
			if (line.Length == 0 || line.StartsWith("#")) return true;
			int sp = line.IndexOf(' ');
			string cmd = sp < 0 ? line : line.Substring(0, sp), rest = sp < 0 ? "" : line.Substring(sp + 1).Trim();
			string last = rest.Split(' ').Last();
			string head = rest.Contains(' ') ? rest.Substring(0, rest.LastIndexOf(' ')) : "";
			try
			{
				if (!Execute(cmd, rest, head, last, line)) return false;
			}
			catch (Exception e) when (e is FormatException || e is ArgumentException || e is OverflowException)
			{
				output.WriteLine("bad command: " + line);
			}
			return true;
		}

		bool Execute(string cmd, string rest, string head, string last, string line)
		{
			switch (cmd)
			{
				case "frames": EngineHost.Frames(int.Parse(rest)); break;
				case "click":
					{
						int hash = rest.LastIndexOf('#'), k = 1;
						bool numbered = hash > 0 && int.TryParse(rest.Substring(hash + 1), out k);
						string target = numbered ? rest.Substring(0, hash) : rest;
						if (!EngineHost.Click(target, numbered ? k : 1)) output.WriteLine("(no control \"" + target + "\" on the last frame)");
						break;
					}
				case "hold": if (!EngineHost.Hold(head, int.Parse(last))) output.WriteLine("(no control \"" + head + "\" on the last frame)"); break;
				case "type": { int s = rest.IndexOf(' '); EngineHost.Type(int.Parse(s < 0 ? rest : rest.Substring(0, s)), s < 0 ? "" : rest.Substring(s + 1)); break; }
				case "key": EngineHost.SetKey(Enum.Parse<KeyCode>(head, true), last == "down"); break;
				case "touch": EngineHost.Touch(float.Parse(head, CultureInfo.InvariantCulture), float.Parse(last, CultureInfo.InvariantCulture)); break;
				case "press": if (!EngineHost.Press(rest)) output.WriteLine("(no button \"" + rest + "\")"); break;
				case "screen": output.Write(Screen()); break;
				case "pause": EngineHost.Pause(rest == "on"); break;
				case "drop":
					{
						// A drag of a module onto a slot of the drop slots on show (the transmission's, under ChassisSetupShow).
						DragDropSystem slots = UnityEngine.Object.FindObjectOfType<DragDropSystem>();
						if (slots == null) output.WriteLine("(no drop slots on show)");
						else slots.Drop(int.Parse(head), float.Parse(last, CultureInfo.InvariantCulture));
						break;
					}
				case "quit":
					// As a phone closes an app: to the background first, where the game saves on its next frame.
					EngineHost.Pause(true);
					EngineHost.Frame();
					return false;
				default: output.WriteLine("unknown command: " + line); break;
			}
			return true;
		}

		/// <summary>The current scene and what the last frame drew.</summary>
		public static string Screen()
		{
			StringBuilder sb = new StringBuilder();
			sb.AppendLine("scene " + EngineHost.SceneName + " (frame " + Time.frameCount + ")");
			sb.AppendLine("imgui:");
			foreach (GUIControl c in EngineHost.LastGUI) sb.AppendLine("  " + c);
			sb.AppendLine("ugui:");
			foreach (string t in EngineHost.Texts(false)) sb.AppendLine("  " + t);
			sb.AppendLine("world:");
			foreach (string t in EngineHost.Texts(true)) sb.AppendLine("  " + t);
			return sb.ToString();
		}
	}
}

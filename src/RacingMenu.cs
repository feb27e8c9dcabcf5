using UnityEngine;

/// <summary>
/// The race menu in the garage: picks a race mode (Memory.GameSubScreen), lane, track and the
/// values the mode reads, opens a two-player room and loads the track once the room is joined.
/// After the race its time ticket screen offers the replay of the run.
/// </summary>
public class RacingMenu : MonoBehaviour
{
	public const string SceneNameMenu = "_Garage";

	// The modes TimingSystem and RacingInGame handle, Computer first.
	private static readonly string[] Modes = { "Computer", "TandT", "License", "Bracket Qualifying", "Bracket", "Bracket Race", "ProBracket", "HeadsUp", "ProHeadsUp", "Index", "Index Qualifying", "Index Race", "Battle",
		"x275 Qualifying", "x275 Race", "Nitrous X Qualifying", "Nitrous X Race", "Ultra Street Qualifying", "Ultra Street Race", "No Time Qualifying", "No Time Race", "ODR Qualifying", "ODR Race", "OPM Qualifying", "OPM Race", "IPM Qualifying", "IPM Race", "RvW Qualifying", "RvW Race",
		"StreetTournament", "ProTournament", "SuperProTournament", "RadialTournament", "OutlawTournament", "QuickTournament" };

	// Tournament rivals in RacingInGame's numbering, four to a class in the tournaments' order
	// (Street first), one a round. A win in the fourth round is the final that Dashboard pays; a
	// new entry after it starts again at round 1.
	private static readonly string[][] Rivals = { new[] { "Moose", "Hollywood", "Disco", "The Farmer" }, new[] { "Magic", "Plum Crazy", "Rooster", "The Outlaw" },
		new[] { "Rocky", "Roxy", "The Surgeon", "Wild Willy" }, new[] { "Assassin", "Mad Jack", "The General", "Reckless Op" },
		new[] { "Hammer", "The Kid", "Animal", "Ice" }, new[] { "Smoke", "Boss", "Wolf", "Slash" } };

	private static readonly string[] Tracks = { "_Track", "_Rockingham", "_City" };

	// Kept across the garage reloads, so the replay loads the track that was raced.
	private static string Track = "_Track";

	private GUISkin gSkin;

	private void Start()
	{
		gSkin = Resources.Load("GUI_Garage") as GUISkin;
	}

	private void OnGUI()
	{
		GUI.skin = gSkin;
		if (Memory.GameScreen == "RaceMenu" && !PhotonNetwork.inRoom)
		{
			if (GUI.Button(new Rect(0.02f * Screen.width, 0.02f * Screen.height, 0.15f * Screen.width, 0.06f * Screen.height), Track.Substring(1)))
			{
				Track = Tracks[(System.Array.IndexOf(Tracks, Track) + 1) % Tracks.Length];
			}
			if (GUI.Button(new Rect(0.19f * Screen.width, 0.02f * Screen.height, 0.15f * Screen.width, 0.06f * Screen.height), Memory.Lane == "Right" ? "Right" : "Left"))
			{
				Memory.Lane = Memory.Lane == "Right" ? "Left" : "Right";
			}
			if (GUI.Button(new Rect(0.36f * Screen.width, 0.02f * Screen.height, 0.15f * Screen.width, 0.06f * Screen.height), "Difficulty " + Memory.Difficulty))
			{
				Memory.Difficulty = (Memory.Difficulty + 1) % 3;
			}
			// The player's dial-in, the ET the bracket modes hold the lane to.
			float.TryParse(GUI.TextField(new Rect(0.53f * Screen.width, 0.02f * Screen.height, 0.1f * Screen.width, 0.06f * Screen.height), Memory.DialIn.ToString("0.00")), out Memory.DialIn);
			if (GUI.Button(new Rect(Screen.width - Screen.height / 5 - 0.01f * Screen.width, 0.01f * Screen.height, Screen.height / 5, Screen.height / 5), string.Empty, "Back"))
			{
				Memory.GameScreen = "Main";
			}
			for (int i = 0; i < Modes.Length; i++)
			{
				if (GUI.Button(new Rect((0.02f + 0.2f * (i / 12)) * (float)Screen.width, (0.12f + 0.07f * (i % 12)) * (float)Screen.height, 0.19f * Screen.width, 0.06f * Screen.height), Modes[i]))
				{
					if (Modes[i].Contains("Tournament"))
					{
						// The class Dashboard pays by: the tournament's place in the order, Street 1 to Quick 6.
						Header.ClassIndex = i - System.Array.IndexOf(Modes, "StreetTournament") + 1;
						if (Memory.GameSubScreen != Modes[i] || Memory.RoundNumber < 1 || Memory.RoundNumber > Rivals[0].Length)
						{
							Memory.RoundNumber = 1;
						}
					}
					Memory.GameSubScreen = Modes[i];
					Memory.RaceTypeEntered = Modes[i];
					Memory.CompetitorName = Modes[i].Contains("Tournament") ? Rivals[Header.ClassIndex - 1][Memory.RoundNumber - 1] : string.Empty;
					Memory.BattleSetup = "00010000";
					if (Memory.TreeIndex == 0)
					{
						Memory.TreeIndex = 1;
					}
					Race(true);
					// Head-to-head modes hold the car until a competitor joins, as Dashboard's waiting banners expect.
					Memory.LockedCar = Modes[i] == "Bracket" || Modes[i] == "ProBracket" || Modes[i] == "HeadsUp" || Modes[i] == "ProHeadsUp" || Modes[i] == "Index" || Modes[i] == "Battle" || Modes[i].EndsWith(" Race");
				}
			}
		}
		else if (Memory.GameScreen == "TimeTicket" && !PhotonNetwork.inRoom)
		{
			GUI.Label(new Rect(0.2f * Screen.width, 0.15f * Screen.height, 0.6f * Screen.width, 0.5f * Screen.height), Memory.WinnerText + "\n" + Memory.AnalysisText);
			if (GUI.Button(new Rect(0.3f * Screen.width, 0.7f * Screen.height, 0.19f * Screen.width, 0.08f * Screen.height), "Replay"))
			{
				Race(false);
			}
			if (GUI.Button(new Rect(Screen.width - Screen.height / 5 - 0.01f * Screen.width, 0.01f * Screen.height, Screen.height / 5, Screen.height / 5), string.Empty, "Back"))
			{
				Memory.GameScreen = "RaceMenu";
				// As the replay's Back: a lost tournament round ends the tournament.
				if (Memory.GameSubScreen.Contains("Tournament") && ((Memory.Lane == "Left" && Memory.Winner == "Right") || (Memory.Lane == "Right" && Memory.Winner == "Left")))
				{
					Memory.GameSubScreen = "TournamentLose";
				}
			}
		}
	}

	// A new run records itself; a replay plays the last record back. Either way the car starts
	// unlocked in a room of two, and the track loads once the room is joined.
	private void Race(bool record)
	{
		if (Memory.Lane != "Right")
		{
			Memory.Lane = "Left";
			Memory.DialLeft = Memory.DialIn;
		}
		else
		{
			Memory.DialRight = Memory.DialIn;
		}
		if (record)
		{
			Memory.RecordLeft = new string[14000];
			Memory.RecordRight = new string[14000];
		}
		if (!record && Memory.ReplayCamera == 0)
		{
			Memory.ReplayCamera = 1;
		}
		Memory.Record = record;
		Memory.Replay = !record;
		Memory.iReplay = 0;
		Memory.IsHost = true;
		Memory.LockedCar = false;
		PhotonNetwork.CreateRoom(null, new RoomOptions { MaxPlayers = 2 }, null);
	}

	public void OnJoinedRoom()
	{
		Application.LoadLevel(Track);
	}
}

/*
 * Spawns the cars for a drag race over the Photon network when the race scene loads, and shows a
 * loading banner while the scene unloads back to the menu. Awake reads shared settings from the
 * static Memory class, may swap in a backup car for the event, and instantiates the local car in
 * its lane. Depending on the mode it also spawns a computer opponent in the other lane, set up
 * from the last race, picked at random, or looked up by tournament opponent name. After that,
 * Photon callbacks either log events or send the player to the menu scene. LoadLevelName feeds
 * LoadTime to OnGUI so the banner can show a percentage.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Derives from Photon.MonoBehaviour so that PUN's named callbacks below (OnLeftRoom,
/// OnPhotonPlayerConnected and the rest) are delivered to it by method name.
/// </summary>
public class RacingInGame : Photon.MonoBehaviour
{
	public Transform playerPrefab;
	/// <summary>
	/// Spawn point of the left lane. Awake reads its position and rotation, so it must be assigned
	/// before the scene's Awake runs. The local car uses it when Memory.Lane is "Left", and a
	/// computer opponent uses it when the player is on the right.
	/// </summary>
	public Transform SpawnLeft;
	/// <summary>
	/// Spawn point of the right lane, used by the local car when Memory.Lane is "Right" and by the
	/// computer opponent when the player is on the left.
	/// </summary>
	public Transform SpawnRight;
	public Transform[] Spawn;
	/// <summary>
	/// Scene-load progress written by LoadLevelName: 0 to just under 1 while loading, then 1.01
	/// once the load reports done. OnGUI shows a percentage only while the value is strictly
	/// between 0 and 1.01. It starts at 0, so no percentage appears before a load begins.
	/// </summary>
	private float LoadTime;
	/// <summary>
	/// Skin loaded in Start and applied in every OnGUI pass. Its "VsBanner", "VsText" and
	/// "VsTextShadow" styles must exist, because OnGUI looks them up by name.
	/// </summary>
	private GUISkin gSkin;

	/// <summary>
	/// Runs once when the race scene loads. Without a Photon connection it sends the player
	/// straight back to the menu scene and spawns nothing. Otherwise it does three things in order:
	/// it restores a class-specific backup car, spawns the local car, then spawns at most one
	/// computer opponent. Only one opponent branch can run, chosen first by replay, then by
	/// "Computer" mode, then by tournament mode.
	/// </summary>
	public void Awake()
	{
		// Every later step calls PhotonNetwork.Instantiate, which needs a live connection.
		// Skipping the rest here keeps the spawn code from running offline.
		if (!PhotonNetwork.connected)
		{
			Application.LoadLevel(RacingMenu.SceneNameMenu);
		}
		else
		{
			#region Vehicle Backup

			// Each branch pairs one event's qualifying and race screens with a Battle setup whose
			// first character names that event's class. For Battle, the backup car is swapped in
			// only when Memory.Class differs from the class that digit maps to. For example,
			// BattleSetup "3…" with Class 0 takes the second branch, while Class 2 skips it. The
			// && makes Substring run only for Battle, but it then needs a non-empty BattleSetup.
			if (Memory.GameSubScreen == "Ultra Street Qualifying" || Memory.GameSubScreen == "Ultra Street Race" || (Memory.GameSubScreen == "Battle" && (Memory.BattleSetup.Substring(0, 1) == "2") && Memory.Class != 1))
			{
				// A backup ID of -1 means no backup car is stored for this class, so the current
				// car is kept.
				if (Memory.Garage.backupCarID.UltraStreet != -1)
				{
					// CarIndex is set before Loadvehicle is called, so that call works from the
					// backup index. Because this whole block runs before the spawn data below is
					// gathered, any Memory fields that Loadvehicle changes are the ones sent over
					// the network.
					Memory.CarIndex = Memory.Garage.backupCarID.UltraStreet;
					GoldMenu.Loadvehicle();
				}
			}
			else if (Memory.GameSubScreen == "Nitrous X Qualifying" || Memory.GameSubScreen == "Nitrous X Race" || (Memory.GameSubScreen == "Battle" && (Memory.BattleSetup.Substring(0, 1) == "3") && Memory.Class != 2))
			{
				if (Memory.Garage.backupCarID.NitrousX != -1)
				{
					Memory.CarIndex = Memory.Garage.backupCarID.NitrousX;
					GoldMenu.Loadvehicle();
				}
			}
			else if (Memory.GameSubScreen == "x275 Qualifying" || Memory.GameSubScreen == "x275 Race" || (Memory.GameSubScreen == "Battle" && (Memory.BattleSetup.Substring(0, 1) == "4") && Memory.Class != 3))
			{
				if (Memory.Garage.backupCarID.X275 != -1)
				{
					Memory.CarIndex = Memory.Garage.backupCarID.X275;
					GoldMenu.Loadvehicle();
				}
			}
			else if (Memory.GameSubScreen == "ODR Qualifying" || Memory.GameSubScreen == "ODR Race" || (Memory.GameSubScreen == "Battle" && (Memory.BattleSetup.Substring(0, 1) == "5") && Memory.Class != 4))
			{
				if (Memory.Garage.backupCarID.Odr != -1)
				{
					Memory.CarIndex = Memory.Garage.backupCarID.Odr;
					GoldMenu.Loadvehicle();
				}
			}
			else if (Memory.GameSubScreen == "No Time Qualifying" || Memory.GameSubScreen == "No Time Race" || (Memory.GameSubScreen == "Battle" && (Memory.BattleSetup.Substring(0, 1) == "6") && Memory.Class != 5))
			{
				if (Memory.Garage.backupCarID.NoTime != -1)
				{
					Memory.CarIndex = Memory.Garage.backupCarID.NoTime;
					GoldMenu.Loadvehicle();
				}
			}
			else if (Memory.GameSubScreen == "OPM Qualifying" || Memory.GameSubScreen == "OPM Race" || (Memory.GameSubScreen == "Battle" && (Memory.BattleSetup.Substring(0, 1) == "7") && Memory.Class != 6))
			{
				if (Memory.Garage.backupCarID.Opm != -1)
				{
					Memory.CarIndex = Memory.Garage.backupCarID.Opm;
					GoldMenu.Loadvehicle();
				}
			}
			else if (Memory.GameSubScreen == "IPM Qualifying" || Memory.GameSubScreen == "IPM Race" || (Memory.GameSubScreen == "Battle" && (Memory.BattleSetup.Substring(0, 1) == "8") && Memory.Class != 7))
			{
				if (Memory.Garage.backupCarID.Ipm != -1)
				{
					Memory.CarIndex = Memory.Garage.backupCarID.Ipm;
					GoldMenu.Loadvehicle();
				}
			}
			else if (Memory.GameSubScreen == "RvW Qualifying" || Memory.GameSubScreen == "RvW Race" || (Memory.GameSubScreen == "Battle" && (Memory.BattleSetup.Substring(0, 1) == "9") && Memory.Class != 8))
			{
				if (Memory.Garage.backupCarID.Rvw != -1)
				{
					Memory.CarIndex = Memory.Garage.backupCarID.Rvw;
					GoldMenu.Loadvehicle();
				}
			}

			#endregion
			// Instantiation data for the local car, passed to PhotonNetwork.Instantiate and handed
			// to the spawned object's PhotonView. The array is positional: vehicle ID, paint ID,
			// name, class, side and rear sticker, dial, plate, horsepower, then a final flag that
			// is 0 here and 1 in every computer spawn below. The dial is taken from the player's
			// own lane, for example DialLeft when Lane is "Left". Reordering the entries changes
			// what each index means to whatever reads this data.
			object[] data = new object[]
			{	Memory.VehicleID,
				Memory.PaintID,					
				Memory.UserName,
				Memory.Class,
				Memory.SideWindowSticker,	
				Memory.RearSticker,
				Memory.Lane == "Left" ? Memory.DialLeft : Memory.DialRight,
				Memory.PlateID,
				Memory.Horsepower,
				0
			};
			// The local car goes to the spawn point of its own lane. If Lane is neither "Left" nor
			// "Right", no local car is spawned.
			if (Memory.Lane == "Left")
			{
				// A non-zero result from HasCustomPaint selects the "BaseLowReal" prefab variant;
				// zero selects "BaseLow".
				if (Memory.HasCustomPaint() != 0)
				{
					// The prefab path is the first two characters of the vehicle ID plus the
					// variant name, loaded from Resources by Photon. For example, an ID starting
					// "07" with custom paint gives "07/BaseLowReal". Vehicle IDs shorter than two
					// characters would make Substring throw.
					PhotonNetwork.Instantiate(Memory.VehicleID.Substring(0, 2) + "/BaseLowReal", SpawnLeft.transform.position, SpawnLeft.transform.rotation, 0, data);
				}
				else
				{
					PhotonNetwork.Instantiate(Memory.VehicleID.Substring(0, 2) + "/BaseLow", SpawnLeft.transform.position, SpawnLeft.transform.rotation, 0, data);
				}
			}
			else if (Memory.Lane == "Right")
			{
				if (Memory.HasCustomPaint() != 0)
				{
					PhotonNetwork.Instantiate(Memory.VehicleID.Substring(0, 2) + "/BaseLowReal", SpawnRight.transform.position, SpawnRight.transform.rotation, 0, data);
				}
				else
				{
					PhotonNetwork.Instantiate(Memory.VehicleID.Substring(0, 2) + "/BaseLow", SpawnRight.transform.position, SpawnRight.transform.rotation, 0, data);
				}
			}
			// Replay respawns the last computer opponent, except on the listed screens, where no
			// replay opponent is created. Replay is checked before the "Computer" and tournament
			// branches, so with Replay set, a "Computer" screen reuses the previous opponent
			// rather than rolling a new one. Trace: Replay true and GameSubScreen "ODR Qualifying"
			// fails here, then fails the "Computer" and tournament tests, so the local car races
			// alone.
			if (Memory.Replay && (Memory.GameSubScreen != "TandT" && Memory.GameSubScreen != "Bracket Qualifying" && Memory.GameSubScreen != "Nitrous X Qualifying" && Memory.GameSubScreen != "ODR Qualifying" && Memory.GameSubScreen != "RvW Qualifying" && Memory.GameSubScreen != "IPM Qualifying" && Memory.GameSubScreen != "License"))
			{
				// Rebuilds the opponent from the competitor vehicle, paint and dial already stored
				// in Memory, with the name "Computer", class 0 and blank stickers. Plate and
				// horsepower are taken from the player's Memory fields, and the trailing 1 sets
				// this spawn apart from the local car's 0.
				object[] data2 = new object[]
				{	
					Memory.CompetitorVehicleID,
					Memory.CompetitorPaintID,
					 "Computer",
					0,
					string.Empty,	
					string.Empty,
					Memory.CompetitorDial,
					Memory.PlateID,
					Memory.Horsepower,
					1
				};
				// Resets the stored competitor identity so that anything reading these Memory
				// fields after spawning sees the computer opponent rather than an earlier named
				// one.
				Memory.CompetitorName = "Computer";
				Memory.CompetitorClass = 0;
				Memory.CompetitorSideWindow = string.Empty;
				Memory.CompetitorRearWindow = string.Empty;
				// The opponent always takes the lane the player is not in: a right-lane player
				// gets the computer at SpawnLeft. The prefab path is built from the competitor
				// vehicle ID in the same way as for the local car.
				if (Memory.Lane == "Right")
				{
					if (Memory.HasCustomPaint(Memory.CompetitorVehicleID, Memory.CompetitorPaintID) != 0)
					{
						PhotonNetwork.Instantiate(Memory.CompetitorVehicleID.Substring(0, 2) + "/BaseLowReal", SpawnLeft.transform.position, SpawnLeft.transform.rotation, 0, data2);
					}
					else
					{
						PhotonNetwork.Instantiate(Memory.CompetitorVehicleID.Substring(0, 2) + "/BaseLow", SpawnLeft.transform.position, SpawnLeft.transform.rotation, 0, data2);
					}
				}
				else if (Memory.Lane == "Left")
				{
					// A left-lane player gets the computer at SpawnRight. If Lane is neither
					// value, nothing is spawned in replay mode.
					if (Memory.HasCustomPaint(Memory.CompetitorVehicleID, Memory.CompetitorPaintID) != 0)
					{
						PhotonNetwork.Instantiate(Memory.CompetitorVehicleID.Substring(0, 2) + "/BaseLowReal", SpawnRight.transform.position, SpawnRight.transform.rotation, 0, data2);
					}
					else
					{
						PhotonNetwork.Instantiate(Memory.CompetitorVehicleID.Substring(0, 2) + "/BaseLow", SpawnRight.transform.position, SpawnRight.transform.rotation, 0, data2);
					}
				}
			}
			else if (Memory.GameSubScreen == "Computer")
			{
				// Quick race against the computer: a random vehicle and a separate random paint
				// are chosen, the dial and light adjustment are jittered by difficulty, and the
				// opponent is spawned in the other lane. The identity fields are set first so they
				// match the data sent below.
				Memory.CompetitorName = "Computer";
				Memory.CompetitorClass = 0;
				Memory.CompetitorSideWindow = string.Empty;
				Memory.CompetitorRearWindow = string.Empty;
				// Random.Range with integer bounds excludes the upper bound, and "00" zero-pads
				// the result. For example, 7 becomes "07", which selects the matching branch
				// below.
				Memory.CompetitorVehicleID = UnityEngine.Random.Range(1, 25).ToString("00");
				// Each branch sets a fixed vehicle ID together with that car's base dial and light
				// adjustment. The first two characters of each ID equal the key that chose it, so
				// the prefab folder used when spawning matches the branch. If no branch matches,
				// the ID stays the two-digit key itself, and only its first two characters are
				// used for the prefab path.
				if (Memory.CompetitorVehicleID == "01")
				{
					Memory.CompetitorVehicleID = "0120020000023010001000100000075050032975906240200059627421217314512710054450469880883333333328041638";
					Memory.CompetitorDial = 6.75f;
					Memory.ComputerLightAdjust = 0.075f;
				}
				else if (Memory.CompetitorVehicleID == "02")
				{
					Memory.CompetitorVehicleID = "0220020000023010001000100000075050030900760230000059627421217314512710050040369080442222233310000308";
					Memory.CompetitorDial = 7.95f;
					Memory.ComputerLightAdjust = 0.015f;
				}
				else if (Memory.CompetitorVehicleID == "03")
				{
					Memory.CompetitorVehicleID = "0320020000023010001000100000075050032975906250200059627421217314512710058850469880553322233424001337";
					Memory.CompetitorDial = 7.5f;
					Memory.ComputerLightAdjust = 0.04f;
				}
				else if (Memory.CompetitorVehicleID == "04")
				{
					Memory.CompetitorVehicleID = "0420020000023010001000100000075050032915710240000059627421217314512710054440369080683333333328041300";
					Memory.CompetitorDial = 7f;
					Memory.ComputerLightAdjust = 0.075f;
				}
				else if (Memory.CompetitorVehicleID == "05")
				{
					Memory.CompetitorVehicleID = "0520020000023010001000100000075050032915750030200059627421217314512710054440369080903333333630160300";
					Memory.CompetitorDial = 12.7f;
					Memory.ComputerLightAdjust = -0.18f;
				}
				else if (Memory.CompetitorVehicleID == "06")
				{
					Memory.CompetitorVehicleID = "0620020000023010001000100000075050032911720240700059627421217314512710054440369080942222233310020300";
					Memory.CompetitorDial = 7.81f;
					Memory.ComputerLightAdjust = 0.075f;
				}
				else if (Memory.CompetitorVehicleID == "07")
				{
					Memory.CompetitorVehicleID = "0720020000023010001000100000075050030010730230300059627421217314512710054440369080431222232210000300";
					Memory.CompetitorDial = 8.28f;
					Memory.ComputerLightAdjust = 0.02f;
				}
				else if (Memory.CompetitorVehicleID == "08")
				{
					Memory.CompetitorVehicleID = "0820020000023010001000100000075050032975906250200059627421217314512710054450469880583333333324041338";
					Memory.CompetitorDial = 7f;
					Memory.ComputerLightAdjust = 0.055f;
				}
				else if (Memory.CompetitorVehicleID == "09")
				{
					Memory.CompetitorVehicleID = "0920020000023010001000100000075050030901720230000059627421217314512710054440369080653322233410000308";
					Memory.CompetitorDial = 8f;
					Memory.ComputerLightAdjust = 0.06f;
				}
				else if (Memory.CompetitorVehicleID == "10")
				{
					Memory.CompetitorVehicleID = "1020020000023010001000100000075050032945730240200059627421217314512710000040369080073333333328030000";
					Memory.CompetitorDial = 7.6f;
					Memory.ComputerLightAdjust = 0.04f;
				}
				else if (Memory.CompetitorVehicleID == "11")
				{
					Memory.CompetitorVehicleID = "1120020000023010001000100000075050032945920240200059627421217314512710054450469880583333333324021338";
					Memory.CompetitorDial = 7.7f;
					Memory.ComputerLightAdjust = 0.04f;
				}
				else if (Memory.CompetitorVehicleID == "12")
				{
					Memory.CompetitorVehicleID = "1220020000023010001000100000075050032905806250200059627421217314512710058850469880583333333328041338";
					Memory.CompetitorDial = 7.22f;
					Memory.ComputerLightAdjust = 0.079f;
				}
				else if (Memory.CompetitorVehicleID == "13")
				{
					Memory.CompetitorVehicleID = "1320020000023010001000100000075050032975906250200059627421217314512710054450469880583333333644061338";
					Memory.CompetitorDial = 6.98f;
					Memory.ComputerLightAdjust = 0.06f;
				}
				else if (Memory.CompetitorVehicleID == "14")
				{
					Memory.CompetitorVehicleID = "1420020000023010001000100000075050032905740030000059627421217314512710054440369080963322233520000308";
					Memory.CompetitorDial = 11.68f;
					Memory.ComputerLightAdjust = -0.14f;
				}
				else if (Memory.CompetitorVehicleID == "15")
				{
					Memory.CompetitorVehicleID = "1520020000023010001000100000075050032910950240700059627421217314512710054450469880563322233514001330";
					Memory.CompetitorDial = 8.22f;
					Memory.ComputerLightAdjust = 0.04f;
				}
				else if (Memory.CompetitorVehicleID == "16")
				{
					Memory.CompetitorVehicleID = "1620020000023010001000100000075050032975906240200059627421217314512710054450469880583333333614061338";
					Memory.CompetitorDial = 6.98f;
					Memory.ComputerLightAdjust = 0.04f;
				}
				else if (Memory.CompetitorVehicleID == "17")
				{
					Memory.CompetitorVehicleID = "1720020000023010001000100000075050030905930250300059627421217314512710054450469880563322233514021330";
					Memory.CompetitorDial = 7.95f;
					Memory.ComputerLightAdjust = 0.068f;
				}
				else if (Memory.CompetitorVehicleID == "18")
				{
					Memory.CompetitorVehicleID = "1820020000023010001000100000075050032905940240200059627421217314512710054450469880583333333324041338";
					Memory.CompetitorDial = 7.3f;
					Memory.ComputerLightAdjust = 0.06f;
				}
				else if (Memory.CompetitorVehicleID == "19")
				{
					Memory.CompetitorVehicleID = "1920020000023010001000100000075050032905960250200059627421217314512710054450469880503333333640121337";
					Memory.CompetitorDial = 7.9f;
					Memory.ComputerLightAdjust = 0.05f;
				}
				else if (Memory.CompetitorVehicleID == "20")
				{
					Memory.CompetitorVehicleID = "2020020000023010001000100000075050032975906250200059627421217314512710054450469880883333333328041338";
					Memory.CompetitorDial = 6.79f;
					Memory.ComputerLightAdjust = 0.09f;
				}
				else if (Memory.CompetitorVehicleID == "21")
				{
					Memory.CompetitorVehicleID = "2120020000023010001000100000075050032915906240200059627421217314512710054450469880583333333634061338";
					Memory.CompetitorDial = 6.9f;
					Memory.ComputerLightAdjust = 0.05f;
				}
				else if (Memory.CompetitorVehicleID == "22")
				{
					Memory.CompetitorVehicleID = "2220020000023010001000100000075050032905906250200059627421217314512710054450469880783333333328041338";
					Memory.CompetitorDial = 6.75f;
					Memory.ComputerLightAdjust = 0.07f;
				}
				else if (Memory.CompetitorVehicleID == "23")
				{
					Memory.CompetitorVehicleID = "2320020000023010001000100000075050032975906250200059627421217314512710054450469880783333333328041638";
					Memory.CompetitorDial = 6.68f;
					Memory.ComputerLightAdjust = 0.06f;
				}
				else if (Memory.CompetitorVehicleID == "24")
				{
					Memory.CompetitorVehicleID = "2420020000023010001000100000075050032975906250200059627421217314512710054450469880883333333644061638";
					Memory.CompetitorDial = 6.7f;
					Memory.ComputerLightAdjust = 0.06f;
				}
				else if (Memory.CompetitorVehicleID == "25")
				{
					Memory.CompetitorVehicleID = "2520020000023010001000100000075050032905940250200059627421217314512710054450469880883333333328041638";
					Memory.CompetitorDial = 6.78f;
					Memory.ComputerLightAdjust = 0.05f;
				}
				else if (Memory.CompetitorVehicleID == "26")
				{
					Memory.CompetitorVehicleID = "2620020000023010001000100000075050032915806250200059627421217314512710058850469880583333333324041338";
					Memory.CompetitorDial = 7.52f;
					Memory.ComputerLightAdjust = 0.09f;
				}
				else if (Memory.CompetitorVehicleID == "27")
				{
					Memory.CompetitorVehicleID = "2722429000023010001000100000075050032975806250200059627421217314512710058850469880583333333644061338";
					Memory.CompetitorDial = 7.39f;
					Memory.ComputerLightAdjust = 0.04f;
				}
				else if (Memory.CompetitorVehicleID == "28")
				{
					Memory.CompetitorVehicleID = "2820020000023010001000100000075050030511406230000024325215210010010010054440307670642222233310020024";
					Memory.CompetitorDial = 9.58f;
					Memory.ComputerLightAdjust = 0.04f;
				}
				else if (Memory.CompetitorVehicleID == "29")
				{
					Memory.CompetitorVehicleID = "2920020000023010001000100000075050032975806250200059627421217314512710058850469880583333333324041338";
					Memory.CompetitorDial = 7.39f;
					Memory.ComputerLightAdjust = 0.06f;
				}
				else if (Memory.CompetitorVehicleID == "30")
				{
					Memory.CompetitorVehicleID = "3020020000023010001000100000075050032711405230000024325215210010010010054440307670642222233430000024";
					Memory.CompetitorDial = 9.5f;
					Memory.ComputerLightAdjust = 0.02f;
				}
				else if (Memory.CompetitorVehicleID == "40")
				{
					Memory.CompetitorVehicleID = "4020020000023010001000100000075050032975806250200059627421217314512710058850469880583333333324041338";
					Memory.CompetitorDial = 7.43f;
					Memory.ComputerLightAdjust = 0.09f;
				}
				// Paint is rolled independently of the vehicle, so any car can receive any of the
				// paint schemes. If no branch matches, the paint ID left from earlier in Memory is
				// kept.
				string text = UnityEngine.Random.Range(1, 25).ToString("00");
				if (text == "01")
				{
					Memory.CompetitorPaintID = "0549004700001910001000100010000011000856050804082700041000000120104319100010001000100000110008560509100867000010000001200936191000100010001000001100085605099608080086100000011909560";
				}
				else if (text == "02")
				{
					Memory.CompetitorPaintID = "0000020002300010001000100010000001030976021000100010001000001100100000100010001000100000010309760210001000100010000011001000001000100010001000000103097602100010001000100000110010000";
				}
				else if (text == "03")
				{
					Memory.CompetitorPaintID = "0773012903100806270627062710000011001000310569057305730780001100098508062706270627100000110010003105690573057307800011000985080627062706271000001100100031056905730573078000110009850";
				}
				else if (text == "04")
				{
					Memory.CompetitorPaintID = "0996026700390010001000100010000001030976270831083108311000001100100099100010001000100000010309762708310831083110000011001000991000100010001000000103097627083108310831100000110010000";
				}
				else if (text == "05")
				{
					Memory.CompetitorPaintID = "0004023905760010001000100010000001030976320004051009100970001100100000100010001000100000010309763200040510091009700011001000001000100010001000000103097632000405100910097000110010000";
				}
				else if (text == "06")
				{
					Memory.CompetitorPaintID = "0529005103760806510494080408900011001000001000100010001000001100100008065104940804089000114209190010001000100010000011001000080651049408040890001115097300100010001000100000110010000";
				}
				else if (text == "07")
				{
					Memory.CompetitorPaintID = "0161038000003206160820000010000011001000230843082000000500296090106200061608200000100000110010003500310039003910000011001000180616082000000790209100100000100010001000100000110010000";
				}
				else if (text == "08")
				{
					Memory.CompetitorPaintID = "0075007100710010001000100010000011001000100996100010001000001100078500100010001000100000110010001009961000100010000011000785001000100010001000001100100010099610001000100000110007853";
				}
				else if (text == "09")
				{
					Memory.CompetitorPaintID = "0600003500000010001000100010000001030976051000100010001000001100100000100010001000100000010309760510001000100010000011001000001000100010001000000103097605100010001000100000110010000";
				}
				else if (text == "10")
				{
					Memory.CompetitorPaintID = "0004023905761200040647088610000011001000120106040809650530009094074912000404270882100047510005941201060408096505300090940749120004064708860620108100095612010604080965053000909407490";
				}
				else if (text == "11")
				{
					Memory.CompetitorPaintID = "0525052205220010001000100010000011001000151000100010001000001100100000100010001000100000110010001510001000100010000011001000001000100010001000001100100015100010001000100000110010000";
				}
				else if (text == "12")
				{
					Memory.CompetitorPaintID = "0808054500040010001000100010000001030976001000100010001000000100079500100010001000100000010309760010001000100010000001000795001000100010001000000103097600100010001000100000010007950";
				}
				else if (text == "13")
				{
					Memory.CompetitorPaintID = "0000020002300010001000100010000011001000171000100010001000001100106500100010001000100000110010001710001000100010000011001065001000100010001000001100100018100010001000100062810010000";
				}
				else if (text == "14")
				{
					Memory.CompetitorPaintID = "0529005103760010001000100010000001030976200698070207021000001100100000100010001000100000010309762006980702070210000011001000001000100010001000000103097620069807020702100000110010000";
				}
				else if (text == "15")
				{
					Memory.CompetitorPaintID = "0004060406390010001000100010000011001000140996100010001000001080137400100010001000100000110010001409961000100010000010801374001000100010001000001100100014099610001000100000108013740";
				}
				else if (text == "16")
				{
					Memory.CompetitorPaintID = "0820036500003209960592004710000011001000001000100010001000001100100035011001100110100000110010000010001000100010000011001000181000100010001000236136144500100010001000100000110010000";
				}
				else if (text == "17")
				{
					Memory.CompetitorPaintID = "0100010001001810001000100010000011001000350604009400000940001100100018100010001000100000110010003500940090009009400011001000181000100010001000001100100035060400940000094000110010000";
				}
				else if (text == "18")
				{
					Memory.CompetitorPaintID = "0808054500043506270161047109000011001000200910091009060890001100095735062701610471090000110010002009100910090608900011000957350627016104710900001100100020091009100906089000110009570";
				}
				else if (text == "19")
				{
					Memory.CompetitorPaintID = "0549004700002809960200003510009961001293221000100010001000001100093128098403530031100099610005142210001000100010000011000875280996020000351000996100129322100010001000100000110009310";
				}
				else if (text == "20")
				{
					Memory.CompetitorPaintID = "0004028606672900040643091010000451001212280016059209370590207100096729000406430910100004510012122800160592093705902071000967290004064309101000045100121228001605920937059020710009670";
				}
				else if (text == "21")
				{
					Memory.CompetitorPaintID = "0600003500000010001000100010000011001000041000100010001000001100100000100010001000100000110010000410001000100010000011001000001000100010001000001100100004100010001000100000112310000";
				}
				else if (text == "22")
				{
					Memory.CompetitorPaintID = "0004023905763509140506000007500011001000001000100010001000001100100035091405060000075000110010000010001000100010000011001000350914050600000750001100100000100010001000100000110010000";
				}
				else if (text == "23")
				{
					Memory.CompetitorPaintID = "0980060800043506590533000407800010501364080902033300000880001100100000100010001000100000110010000809020333000008800011001000001000100010001000001100100018100010001000083015510010000";
				}
				else if (text == "24")
				{
					Memory.CompetitorPaintID = "0004023905763409250929093308300011001000080000042707840920001100100034092509290933083000110010000800000427078409200011001000340925092909330830001100100008000004270784092000110010003";
				}
				else if (text == "25")
				{
					Memory.CompetitorPaintID = "0600003500002709920286014110000011000964270769077307761000001100100027072207250725071069210012590010001000100010000011001000270992028601411000001100096427080008000808100000110010000";
				}
				// Difficulty 0 gives the widest spread and difficulty 1 a narrower one. Any other
				// value adds no jitter, so the table's base dial and light adjustment are used
				// unchanged.
				if (Memory.Difficulty == 0)
				{
					// Integer Range(-7, 3) yields -7 to 2, so the dial shifts by -0.07 to +0.02. A
					// base dial of 7.0 ends between 6.93 and 7.02.
					Memory.CompetitorDial += UnityEngine.Random.Range(-7, 3) / 100f;
					// Range(-2, 8) yields -2 to 7, so the light adjustment shifts by -0.02 to
					// +0.07.
					Memory.ComputerLightAdjust += UnityEngine.Random.Range(-2, 8) / 100f;
				}
				else if (Memory.Difficulty == 1)
				{
					// Range(-3, 2) yields -3 to 1, so the dial shifts by -0.03 to +0.01.
					Memory.CompetitorDial += UnityEngine.Random.Range(-3, 2) / 100f;
					// Range(1, 4) yields 1 to 3, so after subtracting 0.01 the light adjustment
					// rises by 0 to 0.02 and never falls.
					Memory.ComputerLightAdjust += UnityEngine.Random.Range(1, 4) / 100f - 0.01f;
				}
				// Built after the jitter, so the dial sent is the adjusted CompetitorDial. Apart
				// from the dial and the freshly rolled vehicle and paint, the layout matches the
				// replay opponent's data.
				object[] data3 = new object[]
				{
					Memory.CompetitorVehicleID,
					Memory.CompetitorPaintID,
					 "Computer",
					0,
					string.Empty,	
					string.Empty,
					Memory.CompetitorDial,
					Memory.PlateID,
					Memory.Horsepower,
					1
				};
				// A left-lane player gets the computer at SpawnRight.
				if (Memory.Lane == "Left")
				{
					if (Memory.HasCustomPaint(Memory.CompetitorVehicleID, Memory.CompetitorPaintID) != 0)
					{
						PhotonNetwork.Instantiate(Memory.CompetitorVehicleID.Substring(0, 2) + "/BaseLowReal", SpawnRight.transform.position, SpawnRight.transform.rotation, 0, data3);
					}
					else
					{
						PhotonNetwork.Instantiate(Memory.CompetitorVehicleID.Substring(0, 2) + "/BaseLow", SpawnRight.transform.position, SpawnRight.transform.rotation, 0, data3);
					}
					// LockedCar is cleared only after the opponent has been instantiated, in both
					// lane branches.
					Memory.LockedCar = false;
				}
				else
				{
					if (Memory.HasCustomPaint(Memory.CompetitorVehicleID, Memory.CompetitorPaintID) != 0)
					{
						PhotonNetwork.Instantiate(Memory.CompetitorVehicleID.Substring(0, 2) + "/BaseLowReal", SpawnLeft.transform.position, SpawnLeft.transform.rotation, 0, data3);
					}
					else
					{
						PhotonNetwork.Instantiate(Memory.CompetitorVehicleID.Substring(0, 2) + "/BaseLow", SpawnLeft.transform.position, SpawnLeft.transform.rotation, 0, data3);
					}
					Memory.LockedCar = false;
				}
			}
			else if (Memory.GameSubScreen == "StreetTournament" || Memory.GameSubScreen == "ProTournament" || Memory.GameSubScreen == "SuperProTournament" || Memory.GameSubScreen == "RadialTournament" || Memory.GameSubScreen == "OutlawTournament" || Memory.GameSubScreen == "QuickTournament")
			{
				// Looks up a tournament opponent by Memory.CompetitorName, which must already be
				// set before this scene loads. Each match sets a fixed paint, vehicle, dial and
				// light adjustment. Several reuse the quick-race vehicle and paint strings with
				// different dials. A name with no match leaves whatever competitor vehicle, paint
				// and dial Memory already holds.
				if (Memory.CompetitorName == "Moose") //1
				{
					Memory.CompetitorPaintID = "0549004700001910001000100010000011000856050804082700041000000120104319100010001000100000110008560509100867000010000001200936191000100010001000001100085605099608080086100000011909560";
					Memory.CompetitorVehicleID = "0120020000023010001000100000075050032975906240200059627421217314512710054450469880883333333328041638";
					Memory.CompetitorDial = 7f;
					Memory.ComputerLightAdjust = 0.075f;
				}
				else if (Memory.CompetitorName == "Hollywood")//2
				{
					Memory.CompetitorPaintID = "0000020002300010001000100010000001030976021000100010001000001100100000100010001000100000010309760210001000100010000011001000001000100010001000000103097602100010001000100000110010000";
					Memory.CompetitorVehicleID = "0220020000023010001000100000075050030900760230000059627421217314512710050040369080442222233310000308";
					Memory.CompetitorDial = 8.78f;
					Memory.ComputerLightAdjust = 0f;
				}
				else if (Memory.CompetitorName == "Disco")//3
				{
					Memory.CompetitorPaintID = "0773012903100806270627062710000011001000310569057305730780001100098508062706270627100000110010003105690573057307800011000985080627062706271000001100100031056905730573078000110009850";
					Memory.CompetitorVehicleID = "0320020000023010001000100000075050032975906250200059627421217314512710058850469880553322233424001337";
					Memory.CompetitorDial = 8.45f;
					Memory.ComputerLightAdjust = 0.035f;
				}
				else if (Memory.CompetitorName == "The Farmer")//4
				{
					Memory.CompetitorPaintID = "0996026700390010001000100010000001030976270831083108311000001100100099100010001000100000010309762708310831083110000011001000991000100010001000000103097627083108310831100000110010000";
					Memory.CompetitorVehicleID = "0420020000023010001000100000075050032915710240000059627421217314512710054440369080683333333328041300";
					Memory.CompetitorDial = 7.42f;
					Memory.ComputerLightAdjust = 0.075f;
				}
				else if (Memory.CompetitorName == "Magic")//5
				{
					Memory.CompetitorPaintID = "0004023905760010001000100010000001030976320004051009100970001100100000100010001000100000010309763200040510091009700011001000001000100010001000000103097632000405100910097000110010000";
					Memory.CompetitorVehicleID = "0520020000023010001000100000075050032915750030200059627421217314512710054440369080903333333630160300";
					Memory.CompetitorDial = 12.7f;
					Memory.ComputerLightAdjust = -0.125f;
				}
				else if (Memory.CompetitorName == "Plum Crazy")//6
				{
					Memory.CompetitorPaintID = "0529005103760806510494080408900011001000001000100010001000001100100008065104940804089000114209190010001000100010000011001000080651049408040890001115097300100010001000100000110010000";
					Memory.CompetitorVehicleID = "0620020000023010001000100000075050032911720240700059627421217314512710054440369080942222233310020300";
					Memory.CompetitorDial = 8.12f;
					Memory.ComputerLightAdjust = 0.075f;
				}
				else if (Memory.CompetitorName == "Rooster")//7
				{
					Memory.CompetitorPaintID = "0161038000003206160820000010000011001000230843082000000500296090106200061608200000100000110010003500310039003910000011001000180616082000000790209100100000100010001000100000110010000";
					Memory.CompetitorVehicleID = "0720020000023010001000100000075050030010730230300059627421217314512710054440369080431222232210000300";
					Memory.CompetitorDial = 9.02f;
					Memory.ComputerLightAdjust = 0f;
				}
				else if (Memory.CompetitorName == "The Outlaw")//8
				{
					Memory.CompetitorPaintID = "0075007100710010001000100010000011001000100996100010001000001100078500100010001000100000110010001009961000100010000011000785001000100010001000001100100010099610001000100000110007853";
					Memory.CompetitorVehicleID = "0820020000023010001000100000075050032975906250200059627421217314512710054450469880583333333324041338";
					Memory.CompetitorDial = 7.4f;
					Memory.ComputerLightAdjust = 0.05f;
				}
				else if (Memory.CompetitorName == "Rocky")//9
				{
					Memory.CompetitorPaintID = "0600003500000010001000100010000001030976051000100010001000001100100000100010001000100000010309760510001000100010000011001000001000100010001000000103097605100010001000100000110010000";
					Memory.CompetitorVehicleID = "0920020000023010001000100000075050030901720230000059627421217314512710054440369080653322233410000308";
					Memory.CompetitorDial = 8.58f;
					Memory.ComputerLightAdjust = 0.03f;
				}
				else if (Memory.CompetitorName == "Roxy")//10
				{
					Memory.CompetitorPaintID = "0004023905761200040647088610000011001000120106040809650530009094074912000404270882100047510005941201060408096505300090940749120004064708860620108100095612010604080965053000909407490";
					Memory.CompetitorVehicleID = "1020020000023010001000100000075050032945730240200059627421217314512710000040369080073333333328030000";
					Memory.CompetitorDial = 8.08f;
					Memory.ComputerLightAdjust = 0f;
				}
				else if (Memory.CompetitorName == "The Surgeon")//11
				{
					Memory.CompetitorPaintID = "0525052205220010001000100010000011001000151000100010001000001100100000100010001000100000110010001510001000100010000011001000001000100010001000001100100015100010001000100000110010000";
					Memory.CompetitorVehicleID = "1120020000023010001000100000075050032945920240200059627421217314512710054450469880583333333324021338";
					Memory.CompetitorDial = 8.45f;
					Memory.ComputerLightAdjust = 0.03f;
				}
				else if (Memory.CompetitorName == "Wild Willy")//12
				{
					Memory.CompetitorPaintID = "0808054500040010001000100010000001030976001000100010001000000100079500100010001000100000010309760010001000100010000001000795001000100010001000000103097600100010001000100000010007950";
					Memory.CompetitorVehicleID = "1220020000023010001000100000075050032905806250200059627421217314512710058850469880583333333328041338";
					Memory.CompetitorDial = 7.6f;
					Memory.ComputerLightAdjust = 0.08f;
				}
				else if (Memory.CompetitorName == "Assassin")//13
				{
					Memory.CompetitorPaintID = "0000020002300010001000100010000011001000171000100010001000001100106500100010001000100000110010001710001000100010000011001065001000100010001000001100100018100010001000100062810010000";
					Memory.CompetitorVehicleID = "1320020000023010001000100000075050032975906250200059627421217314512710054450469880583333333644061338";
					Memory.CompetitorDial = 7.4f;
					Memory.ComputerLightAdjust = 0.09f;
				}
				else if (Memory.CompetitorName == "Mad Jack")//14
				{
					Memory.CompetitorPaintID = "0529005103760010001000100010000001030976200698070207021000001100100000100010001000100000010309762006980702070210000011001000001000100010001000000103097620069807020702100000110010000";
					Memory.CompetitorVehicleID = "1420020000023010001000100000075050032905740030000059627421217314512710054440369080963322233520000308";
					Memory.CompetitorDial = 11.85f;
					Memory.ComputerLightAdjust = -0.15f;
				}
				else if (Memory.CompetitorName == "The General")//15
				{
					Memory.CompetitorPaintID = "0004060406390010001000100010000011001000140996100010001000001080137400100010001000100000110010001409961000100010000010801374001000100010001000001100100014099610001000100000108013740";
					Memory.CompetitorVehicleID = "1520020000023010001000100000075050032910950240700059627421217314512710054450469880563322233514001330";
					Memory.CompetitorDial = 8.82f;
					Memory.ComputerLightAdjust = 0.04f;
				}
				else if (Memory.CompetitorName == "Reckless Op")//16
				{
					Memory.CompetitorPaintID = "0820036500003209960592004710000011001000001000100010001000001100100035011001100110100000110010000010001000100010000011001000181000100010001000236136144500100010001000100000110010000";
					Memory.CompetitorVehicleID = "1620020000023010001000100000075050032975906240200059627421217314512710054450469880583333333614061338";
					Memory.CompetitorDial = 7.35f;
					Memory.ComputerLightAdjust = 0.075f;
				}
				else if (Memory.CompetitorName == "Hammer")//17
				{
					Memory.CompetitorPaintID = "0100010001001810001000100010000011001000350604009400000940001100100018100010001000100000110010003500940090009009400011001000181000100010001000001100100035060400940000094000110010000";
					Memory.CompetitorVehicleID = "1720020000023010001000100000075050030905930250300059627421217314512710054450469880563322233514021330";
					Memory.CompetitorDial = 8.57f;
					Memory.ComputerLightAdjust = 0.068f;
				}
				else if (Memory.CompetitorName == "The Kid")//18
				{
					Memory.CompetitorPaintID = "0808054500043506270161047109000011001000200910091009060890001100095735062701610471090000110010002009100910090608900011000957350627016104710900001100100020091009100906089000110009570";
					Memory.CompetitorVehicleID = "1820020000023010001000100000075050032905940240200059627421217314512710054450469880583333333324041338";
					Memory.CompetitorDial = 7.69f;
					Memory.ComputerLightAdjust = 0.085f;
				}
				else if (Memory.CompetitorName == "Animal")//19
				{
					Memory.CompetitorPaintID = "0549004700002809960200003510009961001293221000100010001000001100093128098403530031100099610005142210001000100010000011000875280996020000351000996100129322100010001000100000110009310";
					Memory.CompetitorVehicleID = "1920020000023010001000100000075050032905960250200059627421217314512710054450469880503333333640121337";
					Memory.CompetitorDial = 8.67f;
					Memory.ComputerLightAdjust = 0.03f;
				}
				else if (Memory.CompetitorName == "Ice")//20
				{
					Memory.CompetitorPaintID = "0004028606672900040643091010000451001212280016059209370590207100096729000406430910100004510012122800160592093705902071000967290004064309101000045100121228001605920937059020710009670";
					Memory.CompetitorVehicleID = "2020020000023010001000100000075050032975906250200059627421217314512710054450469880883333333328041338";
					Memory.CompetitorDial = 7.05f;
					Memory.ComputerLightAdjust = 0.11f;
				}
				else if (Memory.CompetitorName == "Smoke")//21
				{
					Memory.CompetitorPaintID = "0600003500000010001000100010000011001000041000100010001000001100100000100010001000100000110010000410001000100010000011001000001000100010001000001100100004100010001000100000112310000";
					Memory.CompetitorVehicleID = "2120020000023010001000100000075050032915906240200059627421217314512710054450469880583333333634061338";
					Memory.CompetitorDial = 7.28f;
					Memory.ComputerLightAdjust = 0.09f;
				}
				else if (Memory.CompetitorName == "Boss")//22
				{
					Memory.CompetitorPaintID = "0004023905763509140506000007500011001000001000100010001000001100100035091405060000075000110010000010001000100010000011001000350914050600000750001100100000100010001000100000110010000";
					Memory.CompetitorVehicleID = "2220020000023010001000100000075050032905906250200059627421217314512710054450469880783333333328041338";
					Memory.CompetitorDial = 7.1f;
					Memory.ComputerLightAdjust = 0.09f;
				}
				else if (Memory.CompetitorName == "Wolf")//23
				{
					Memory.CompetitorPaintID = "0980060800043506590533000407800010501364080902033300000880001100100000100010001000100000110010000809020333000008800011001000001000100010001000001100100018100010001000083015510010000";
					Memory.CompetitorVehicleID = "2320020000023010001000100000075050032975906250200059627421217314512710054450469880783333333328041638";
					Memory.CompetitorDial = 7f;
					Memory.ComputerLightAdjust = 0.11f;
				}
				else if (Memory.CompetitorName == "Slash")//24
				{
					Memory.CompetitorPaintID = "0004023905763409250929093308300011001000080000042707840920001100100034092509290933083000110010000800000427078409200011001000340925092909330830001100100008000004270784092000110010003";
					Memory.CompetitorVehicleID = "2420020000023010001000100000075050032975906250200059627421217314512710054450469880883333333644061638";
					Memory.CompetitorDial = 6.9f;
					Memory.ComputerLightAdjust = 0.07f;
				}
				else if (Memory.CompetitorName == "Big Head")//25
				{
					Memory.CompetitorPaintID = "0600003500002709920286014110000011000964270769077307761000001100100027072207250725071069210012590010001000100010000011001000270992028601411000001100096427080008000808100000110010000";
					Memory.CompetitorVehicleID = "2520020000023010001000100000075050032905940250200059627421217314512710054450469880883333333328041638";
					Memory.CompetitorDial = 6.98f;
					Memory.ComputerLightAdjust = 0.11f;
				}
				// Writes the opponent's lane dial, which is the lane opposite the player. The
				// player's own data was built earlier from the player's lane, so this write cannot
				// change what was sent for the local car.
				if (Memory.Lane == "Left")
				{
					if (Memory.GameSubScreen == "StreetTournament")
					{
						// Street: the lane dial is the base dial plus -0.07 to +0.02, and the
						// light adjustment rises by -0.02 to +0.07. For example, a base of 8.12
						// gives a right-lane dial between 8.05 and 8.14.
						Memory.DialRight = Memory.CompetitorDial + UnityEngine.Random.Range(-7, 3) / 100f;
						Memory.ComputerLightAdjust += UnityEngine.Random.Range(-2, 8) / 100f;
					}
					else if (Memory.GameSubScreen == "ProTournament")
					{
						// Pro uses the narrower spread: the dial shifts -0.03 to +0.01 and the
						// light adjustment rises 0 to 0.02.
						Memory.DialRight = Memory.CompetitorDial + UnityEngine.Random.Range(-3, 2) / 100f;
						Memory.ComputerLightAdjust += UnityEngine.Random.Range(1, 4) / 100f - 0.01f;
					}
					else if (Memory.GameSubScreen == "SuperProTournament")
					{
						// Super Pro uses the base dial exactly and leaves the light adjustment at
						// its table value.
						Memory.DialRight = Memory.CompetitorDial;
					}
					else if (Memory.GameSubScreen == "RadialTournament" || Memory.GameSubScreen == "OutlawTournament" || Memory.GameSubScreen == "QuickTournament")
					{
						// These three modes set the opponent lane's dial to 0. Any other
						// tournament screen leaves the lane dial unchanged.
						Memory.DialRight = 0f;
					}
				}
				else
				{
					// Same rules as above, but written to DialLeft because the player is in the
					// right lane or in neither lane.
					if (Memory.GameSubScreen == "StreetTournament")
					{
						Memory.DialLeft = Memory.CompetitorDial + UnityEngine.Random.Range(-7, 3) / 100f;
						Memory.ComputerLightAdjust += UnityEngine.Random.Range(-2, 8) / 100f;
					}
					else if (Memory.GameSubScreen == "ProTournament")
					{
						Memory.DialLeft = Memory.CompetitorDial + UnityEngine.Random.Range(-3, 2) / 100f;
						Memory.ComputerLightAdjust += UnityEngine.Random.Range(1, 4) / 100f - 0.01f;
					}
					else if (Memory.GameSubScreen == "SuperProTournament")
					{
						Memory.DialLeft = Memory.CompetitorDial;
					}
					else if (Memory.GameSubScreen == "RadialTournament" || Memory.GameSubScreen == "OutlawTournament" || Memory.GameSubScreen == "QuickTournament")
					{
						Memory.DialLeft = 0f;
					}
				}
				// In tournaments the opponent's name is also used as the text of both stickers,
				// unlike the computer and replay opponents, which get blank stickers.
				Memory.CompetitorSideWindow = Memory.CompetitorName;
				Memory.CompetitorRearWindow = Memory.CompetitorName;
				// Sends CompetitorDial itself; the jittered or zeroed value lives only in DialLeft
				// or DialRight. Class is sent as 0 while the sticker slots carry the opponent's
				// name.
				object[] data4 = new object[]
				{
					Memory.CompetitorVehicleID,
					Memory.CompetitorPaintID,
					 Memory.CompetitorName,
					0,
					Memory.CompetitorName,	
					Memory.CompetitorName,
					Memory.CompetitorDial,
					Memory.PlateID,
					Memory.Horsepower,
					1
				};
				// Same lane rule as the quick race: a left-lane player gets the opponent at
				// SpawnRight, and any other lane puts it at SpawnLeft. LockedCar is cleared after
				// either spawn.
				if (Memory.Lane == "Left")
				{
					if (Memory.HasCustomPaint(Memory.CompetitorVehicleID, Memory.CompetitorPaintID) != 0)
					{
						PhotonNetwork.Instantiate(Memory.CompetitorVehicleID.Substring(0, 2) + "/BaseLowReal", SpawnRight.transform.position, SpawnRight.transform.rotation, 0, data4);
					}
					else
					{
						PhotonNetwork.Instantiate(Memory.CompetitorVehicleID.Substring(0, 2) + "/BaseLow", SpawnRight.transform.position, SpawnRight.transform.rotation, 0, data4);
					}
					Memory.LockedCar = false;
				}
				else
				{
					if (Memory.HasCustomPaint(Memory.CompetitorVehicleID, Memory.CompetitorPaintID) != 0)
					{
						PhotonNetwork.Instantiate(Memory.CompetitorVehicleID.Substring(0, 2) + "/BaseLowReal", SpawnLeft.transform.position, SpawnLeft.transform.rotation, 0, data4);
					}
					else
					{
						PhotonNetwork.Instantiate(Memory.CompetitorVehicleID.Substring(0, 2) + "/BaseLow", SpawnLeft.transform.position, SpawnLeft.transform.rotation, 0, data4);
					}
					Memory.LockedCar = false;
				}
			}
		}
	}

	/// <summary>
	/// Loads the skin once, so OnGUI does not load it from Resources on every frame.
	/// </summary>
	private void Start()
	{
		// The "as" cast leaves gSkin null if the resource is missing or is not a GUISkin, and
		// OnGUI would then fail on GetStyle.
		gSkin = Resources.Load("GUI_Loading") as GUISkin;
	}

	/// <summary>
	/// Draws the loading overlay in one of two forms. While LoadTime is inside its progress range,
	/// it shows the banner with a percentage. Otherwise, while Memory.UnloadingLevel is set, it
	/// shows the same banner without a number. In all other cases it draws nothing.
	/// </summary>
	private void OnGUI()
	{
		GUI.skin = gSkin;
		// The two text styles get the same scaled size on every GUI pass, before any label uses
		// them, so the shadow stays the same size as the text it sits under.
		gSkin.GetStyle("VsText").fontSize = Header.GetScaledFontSize(22);
		gSkin.GetStyle("VsTextShadow").fontSize = Header.GetScaledFontSize(22);
		// The upper bound is exclusive, so the 1.01 that LoadLevelName writes on completion hides
		// the percentage. The initial 0 also fails the test, so the first frame of a load falls
		// through to the UnloadingLevel branch.
		if (LoadTime > 0f && LoadTime < 1.01f)
		{
			// The left banner spans 10% to 50% of the width. The second call uses a negative width
			// from 90%, covering 50% to 90%, so the two banners mirror each other about the
			// centre.
			GUI.Label(new Rect(0.1f * Screen.width, 0.41f * Screen.height, 0.4f * Screen.width, 0.18f * Screen.height), string.Empty, "VsBanner");
			GUI.Label(new Rect(0.9f * Screen.width, 0.41f * Screen.height, -0.4f * Screen.width, 0.18f * Screen.height), string.Empty, "VsBanner");
			// The shadow label is drawn first, offset slightly right and down, so the main text
			// drawn next sits on top of it. For example, a progress of 0.456 shows as "46%" under
			// the "F0" format.
			GUI.Label(new Rect(0.003f * Screen.width, 0.433f * Screen.height, Screen.width, 0.14f * Screen.height), "Loading Main Menu... " + (LoadTime * 100f).ToString("F0") + "%", "VsTextShadow");
			GUI.Label(new Rect(0f * Screen.width, 0.427f * Screen.height, Screen.width, 0.14f * Screen.height), "Loading Main Menu... " + (LoadTime * 100f).ToString("F0") + "%", "VsText");
			// Clearing the flag while a percentage is visible means the banner without a number no
			// longer appears once the load has finished and LoadTime has moved past the range.
			Memory.UnloadingLevel = false;
		}
		else if (Memory.UnloadingLevel)
		{
			// Covers the time before LoadLevelName has reported any progress. It shows the same
			// banner and text without a percentage for as long as Memory.UnloadingLevel stays set.
			GUI.Label(new Rect(0.1f * Screen.width, 0.41f * Screen.height, 0.4f * Screen.width, 0.18f * Screen.height), string.Empty, "VsBanner");
			GUI.Label(new Rect(0.9f * Screen.width, 0.41f * Screen.height, -0.4f * Screen.width, 0.18f * Screen.height), string.Empty, "VsBanner");
			GUI.Label(new Rect(0.003f * Screen.width, 0.433f * Screen.height, Screen.width, 0.14f * Screen.height), "Loading Main Menu... ", "VsTextShadow");
			GUI.Label(new Rect(0f * Screen.width, 0.427f * Screen.height, Screen.width, 0.14f * Screen.height), "Loading Main Menu... ", "VsText");
		}
	}

	/// <summary>
	/// Only logs the new master client. No game state is changed here.
	/// </summary>
	public void OnMasterClientSwitched(PhotonPlayer player)
	{
		Debug.Log("OnMasterClientSwitched: " + player);
	}

	/// <summary>
	/// Called by PUN after the local client leaves the room. It starts the tracked load back to the
	/// menu so that OnGUI can show its progress.
	/// </summary>
	public void OnLeftRoom()
	{
		Debug.Log("OnLeftRoom (local)");
		StartCoroutine(LoadLevelName());
	}

    /// <summary>
    /// Loses the connection and returns to the menu without setting LoadTime, so OnGUI shows no
    /// percentage for this load.
    /// </summary>
    public void OnDisconnectedFromPhoton()
	{
		Debug.Log("OnDisconnectedFromPhoton");
		SceneManager.LoadSceneAsync(RacingMenu.SceneNameMenu);
	}

	/// <summary>
	/// Only logs who sent the instantiation. The spawn data from Awake is not read here.
	/// </summary>
	public void OnPhotonInstantiate(PhotonMessageInfo info)
	{
		Debug.Log("OnPhotonInstantiate " + info.sender);
	}

	/// <summary>
	/// Called for each remote player who joins. In a two-player room, the second player fills it,
	/// so the room is closed to keep anyone else from joining.
	/// </summary>
	public void OnPhotonPlayerConnected(PhotonPlayer player)
	{
		Debug.Log("OnPhotonPlayerConnected: " + player);
		// Rooms with any other MaxPlayers value stay open, and only the log line runs.
		if (PhotonNetwork.room.MaxPlayers == 2)
		{
			PhotonNetwork.room.IsOpen = false;
		}
	}

	/// <summary>
	/// Only logs the departure. The race and the room state are not changed here.
	/// </summary>
	public void OnPhotonPlayerDisconnected(PhotonPlayer player)
	{
		Debug.Log("OnPlayerDisconneced: " + player);
	}

	/// <summary>
	/// Like a disconnect, this goes to the menu without tracked progress.
	/// </summary>
	public void OnFailedToConnectToPhoton()
	{
		Debug.Log("OnFailedToConnectToPhoton");
		SceneManager.LoadSceneAsync(RacingMenu.SceneNameMenu);
	}

	/// <summary>
	/// Loads the menu scene asynchronously and copies its progress into LoadTime once per frame for
	/// OnGUI to read.
	/// </summary>
	private IEnumerator LoadLevelName()
	{
		// Resets LoadTime first so that a value left from an earlier load is not shown at the
		// start of this one.
		LoadTime = 0f;
		AsyncOperation load = SceneManager.LoadSceneAsync(RacingMenu.SceneNameMenu);
		// Loops until Unity reports the operation complete, at which point progress reaches 1 and
		// the scene has been switched.
		while (load.progress < 1f)
		{
			LoadTime = load.progress;
			// Yielding null resumes the loop on the next frame, so LoadTime updates once per
			// frame.
			yield return null;
		}
		// The done marker 1.01 lies just past OnGUI's range, so the percentage overlay stops
		// drawing.
		LoadTime = 1.01f;
	}
}

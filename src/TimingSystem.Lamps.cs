/*
 * Every GUI event, this drives a two-lane start-light tree in two forms: the scene lamps, by
 * setting each light's brightness and color, and a screen overlay built from GUI.Label calls with
 * named styles from gSkin. The state comes from static flags: pre-stage, stage and back-up for
 * each lane, lightIndexL and lightIndexR, TreeCountStart and the Memory settings. The two level
 * names matched below get a tall tree with a mode header, dial-ins and a countdown. Any other
 * level gets a simpler pipe-and-lamp layout with traffic-style signs. Unity may call OnGUI several
 * times per frame, so every lamp write below repeats on each event.
 */
using UnityEngine;

public partial class TimingSystem : MonoBehaviour
{
	private void OnGUI()
	{
		// Outside a room the method does nothing, so scene lamps keep whatever brightness they had
		// last.
		if (PhotonNetwork.room == null)
		{
			return;
		}
		// Rooms with more than two players get no tree. Each left, right and flare light listed is
		// forced dark and nothing is drawn.
		if (PhotonNetwork.room.MaxPlayers > 2)
		{
			YellowL1.brightness = 0f;
			YellowL2.brightness = 0f;
			YellowL3.brightness = 0f;
			GreenL.brightness = 0f;
			RedL.brightness = 0f;
			YellowR1.brightness = 0f;
			YellowR2.brightness = 0f;
			YellowR3.brightness = 0f;
			GreenR.brightness = 0f;
			RedR.brightness = 0f;
			LeftFlare1.brightness = 0f;
			LeftFlare2.brightness = 0f;
			LeftFlare3.brightness = 0f;
			LeftFlare4.brightness = 0f;
			LeftFlare5.brightness = 0f;
			LeftFlare6.brightness = 0f;
			LeftFlare7.brightness = 0f;
			LeftFlare8.brightness = 0f;
			LeftFlare9.brightness = 0f;
			LeftFlare10.brightness = 0f;
			LeftFlare11.brightness = 0f;
			LeftFlare12.brightness = 0f;
			RightFlare1.brightness = 0f;
			RightFlare2.brightness = 0f;
			RightFlare3.brightness = 0f;
			RightFlare4.brightness = 0f;
			RightFlare5.brightness = 0f;
			RightFlare6.brightness = 0f;
			RightFlare7.brightness = 0f;
			RightFlare8.brightness = 0f;
			RightFlare9.brightness = 0f;
			RightFlare10.brightness = 0f;
			RightFlare11.brightness = 0f;
			RightFlare12.brightness = 0f;
			return;
		}
		// The skin and the scaled font size are set before the replay check, so they are in place
		// even when a replay returns right after.
		GUI.skin = this.gSkin;
		GUI.depth = 2;
		this.gSkin.GetStyle("TimeSlipTextCent").fontSize = Header.GetScaledFontSize(18);
		// In a replay the method stops here, before any lamp write, so scene lamps stay frozen at
		// their last values.
		if (Memory.Replay)
		{
			return;
		}
		// Two helmet labels split the screen at its centre. The first has a negative width, so it
		// covers the left half from the middle outward, and the second covers the right half.
		if (Memory.CameraView == 3)
		{
			GUI.Label(new Rect(Screen.width / 2, 0f, -Screen.width / 2, Screen.height), string.Empty, "HelmetView");
			GUI.Label(new Rect(Screen.width / 2, 0f, Screen.width / 2, Screen.height), string.Empty, "HelmetView");
		}
		// Only these two level names use the tall-tree layout and the index-to-lamp table; every
		// other level falls to the else branch at the end.
		if (Application.loadedLevelName == "_Track" || Application.loadedLevelName == "_Rockingham")
		{
			// && binds tighter than ||, so the replay test applies only to the right-lane case.
			// The overlay appears only when the player's own lane has its tree flag set.
			if ((TreeOnLeft.TreeOnL && Memory.Lane == "Left") || (TreeOnRight.TreeOnR && Memory.Lane == "Right" && !Memory.Replay))
			{
				// Positions are fractions of the screen. At 1920x1080 the tree frame starts at
				// x=1574.4 and is 326.4 px wide and 842.4 px tall.
				GUI.Label(new Rect(0.82f * Screen.width, -0.01f * Screen.height, 0.17f * Screen.width, 0.78f * Screen.height), string.Empty, "Tree");
				// Both lamp columns are drawn unlit first with TreeL0. The lit styles below are
				// drawn over them in the same rectangles, so an index with no match shows a dark
				// column.
				GUI.Label(new Rect(0.826f * Screen.width, 0.315f * Screen.height, 0.05f * Screen.width, 0.43f * Screen.height), string.Empty, "TreeL0");
				// The right column starts at 0.985 of the width, and its negative width reaches
				// back to 0.935. At 1920 px that spans 1795.2 to 1891.2, reusing the left-column
				// styles for the right side.
				GUI.Label(new Rect(0.935f * Screen.width + 0.05f * Screen.width, 0.315f * Screen.height, -0.05f * Screen.width, 0.43f * Screen.height), string.Empty, "TreeL0");
				// Only the first matching branch draws a header. List racing is tested before
				// plain TandT, so a list race in TandT shows "List Race" rather than "Test &
				// Tune".
				if (Memory.GameSubScreen == "TandT" && Memory.ListRacing)
				{
					GUI.Label(new Rect(0.82f * Screen.width, 0.01f * Screen.height, 0.17f * Screen.width, 0.03f * Screen.height), "List Race", "TimeSlipTextCent");
				}
				else if (Memory.GameSubScreen == "TandT")
				{
					GUI.Label(new Rect(0.82f * Screen.width, 0.01f * Screen.height, 0.17f * Screen.width, 0.03f * Screen.height), "Test & Tune", "TimeSlipTextCent");
				}
				else if (Memory.GameSubScreen == "Bracket Qualifying" || Memory.GameSubScreen == "Index Qualifying" || Memory.GameSubScreen == "x275 Qualifying" || Memory.GameSubScreen == "Nitrous X Qualifying" || Memory.GameSubScreen == "Ultra Street Qualifying" || Memory.GameSubScreen == "No Time Qualifying" || Memory.GameSubScreen == "ODR Qualifying" || Memory.GameSubScreen == "OPM Qualifying" || Memory.GameSubScreen == "IPM Qualifying" || Memory.GameSubScreen == "RvW Qualifying")
				{
					GUI.Label(new Rect(0.82f * Screen.width, 0.01f * Screen.height, 0.17f * Screen.width, 0.03f * Screen.height), "Qualifier", "TimeSlipTextCent");
				}
				else if (Memory.GameSubScreen == "License")
				{
					GUI.Label(new Rect(0.82f * Screen.width, 0.01f * Screen.height, 0.17f * Screen.width, 0.03f * Screen.height), "License", "TimeSlipTextCent");
				}
				else if (Memory.GameSubScreen == "Bracket" || Memory.GameSubScreen == "Bracket Race" || Memory.GameSubScreen == "Index Race" || Memory.GameSubScreen == "ProBracket" || Memory.GameSubScreen == "Index" || Memory.GameSubScreen == "Computer" || Memory.GameSubScreen == "ProTournament" || Memory.GameSubScreen == "SuperProTournament" || (Memory.GameSubScreen == "Battle" && Memory.BattleSetup.Substring(0, 1) == "0"))
				{
					// Each lane gets its own half-width cell with its dial formatted to two
					// decimals, so a dial of 8.5 shows as "8.50".
					GUI.Label(new Rect(0.82f * Screen.width, 0.01f * Screen.height, 0.08f * Screen.width, 0.03f * Screen.height), Memory.DialLeft.ToString("0.00"), "TimeSlipTextCent");
					GUI.Label(new Rect(0.91f * Screen.width, 0.01f * Screen.height, 0.08f * Screen.width, 0.03f * Screen.height), Memory.DialRight.ToString("0.00"), "TimeSlipTextCent");
				}
				else if (Memory.GameSubScreen == "QuickTournament" || Memory.GameSubScreen == "HeadsUp")
				{
					GUI.Label(new Rect(0.82f * Screen.width, 0.01f * Screen.height, 0.17f * Screen.width, 0.03f * Screen.height), "Heads Up", "TimeSlipTextCent");
				}
				else if (Memory.GameSubScreen == "x275 Race")
				{
					GUI.Label(new Rect(0.82f * Screen.width, 0.01f * Screen.height, 0.17f * Screen.width, 0.03f * Screen.height), "[x275]", "TimeSlipTextCent");
				}
				else if (Memory.GameSubScreen == "Nitrous X Race")
				{
					GUI.Label(new Rect(0.82f * Screen.width, 0.01f * Screen.height, 0.17f * Screen.width, 0.03f * Screen.height), "[N/X]", "TimeSlipTextCent");
				}
				else if (Memory.GameSubScreen == "Ultra Street Race")
				{
					GUI.Label(new Rect(0.82f * Screen.width, 0.01f * Screen.height, 0.17f * Screen.width, 0.03f * Screen.height), "[U/S]", "TimeSlipTextCent");
				}
				else if (Memory.GameSubScreen == "No Time Race")
				{
					GUI.Label(new Rect(0.82f * Screen.width, 0.01f * Screen.height, 0.17f * Screen.width, 0.03f * Screen.height), "[N/T]", "TimeSlipTextCent");
				}
				else if (Memory.GameSubScreen == "ODR Race")
				{
					GUI.Label(new Rect(0.82f * Screen.width, 0.01f * Screen.height, 0.17f * Screen.width, 0.03f * Screen.height), "[ODR]", "TimeSlipTextCent");
				}
				else if (Memory.GameSubScreen == "OPM Race")
				{
					GUI.Label(new Rect(0.82f * Screen.width, 0.01f * Screen.height, 0.17f * Screen.width, 0.03f * Screen.height), "[OPM]", "TimeSlipTextCent");
				}
				else if (Memory.GameSubScreen == "IPM Race")
				{
					GUI.Label(new Rect(0.82f * Screen.width, 0.01f * Screen.height, 0.17f * Screen.width, 0.03f * Screen.height), "[IPM]", "TimeSlipTextCent");
				}
				else if (Memory.GameSubScreen == "RvW Race")
				{
					GUI.Label(new Rect(0.82f * Screen.width, 0.01f * Screen.height, 0.17f * Screen.width, 0.03f * Screen.height), "[RvW]", "TimeSlipTextCent");
				}
				else if (Memory.GameSubScreen == "Battle" && Memory.BattleSetup.Substring(0, 1) == "2")
				{
					GUI.Label(new Rect(0.82f * Screen.width, 0.01f * Screen.height, 0.17f * Screen.width, 0.03f * Screen.height), "[U/S]", "TimeSlipTextCent");
				}
				else if (Memory.GameSubScreen == "Battle" && Memory.BattleSetup.Substring(0, 1) == "3")
				{
					GUI.Label(new Rect(0.82f * Screen.width, 0.01f * Screen.height, 0.17f * Screen.width, 0.03f * Screen.height), "[N/X]", "TimeSlipTextCent");
				}
				else if (Memory.GameSubScreen == "Battle" && Memory.BattleSetup.Substring(0, 1) == "4")
				{
					GUI.Label(new Rect(0.82f * Screen.width, 0.01f * Screen.height, 0.17f * Screen.width, 0.03f * Screen.height), "x275", "TimeSlipTextCent");
				}
				else if (Memory.GameSubScreen == "Battle" && Memory.BattleSetup.Substring(0, 1) == "5")
				{
					GUI.Label(new Rect(0.82f * Screen.width, 0.01f * Screen.height, 0.17f * Screen.width, 0.03f * Screen.height), "[ODR]", "TimeSlipTextCent");
				}
				else if (Memory.GameSubScreen == "Battle" && Memory.BattleSetup.Substring(0, 1) == "6")
				{
					GUI.Label(new Rect(0.82f * Screen.width, 0.01f * Screen.height, 0.17f * Screen.width, 0.03f * Screen.height), "[N/T]", "TimeSlipTextCent");
				}
				else if (Memory.GameSubScreen == "Battle" && Memory.BattleSetup.Substring(0, 1) == "7")
				{
					GUI.Label(new Rect(0.82f * Screen.width, 0.01f * Screen.height, 0.17f * Screen.width, 0.03f * Screen.height), "[OPM]", "TimeSlipTextCent");
				}
				else if (Memory.GameSubScreen == "Battle" && Memory.BattleSetup.Substring(0, 1) == "8")
				{
					GUI.Label(new Rect(0.82f * Screen.width, 0.01f * Screen.height, 0.17f * Screen.width, 0.03f * Screen.height), "[IPM]", "TimeSlipTextCent");
				}
				else if (Memory.GameSubScreen == "Battle" && Memory.BattleSetup.Substring(0, 1) == "9")
				{
					GUI.Label(new Rect(0.82f * Screen.width, 0.01f * Screen.height, 0.17f * Screen.width, 0.03f * Screen.height), "[RvW]", "TimeSlipTextCent");
				}
				else if (Memory.GameSubScreen == "Battle" && Memory.BattleSetup.Substring(0, 1) == "A")
				{
					GUI.Label(new Rect(0.82f * Screen.width, 0.01f * Screen.height, 0.17f * Screen.width, 0.03f * Screen.height), "6.0 Index", "TimeSlipTextCent");
				}
				else if (Memory.GameSubScreen == "Battle" && Memory.BattleSetup.Substring(0, 1) == "B")
				{
					GUI.Label(new Rect(0.82f * Screen.width, 0.01f * Screen.height, 0.17f * Screen.width, 0.03f * Screen.height), "8.50 Index", "TimeSlipTextCent");
				}
				else if (Memory.GameSubScreen == "Battle")
				{
					GUI.Label(new Rect(0.82f * Screen.width, 0.01f * Screen.height, 0.17f * Screen.width, 0.03f * Screen.height), "Grudge", "TimeSlipTextCent");
				}
				// The pre-stage and stage bulbs use fixed rows for each lane and are drawn
				// independently, so a lane that is both pre-staged and staged shows both bulbs.
				if (PreStageLeft.PreStageL)
				{
					GUI.Label(new Rect(0.826f * Screen.width, 0.1068f * Screen.height, 0.06f * Screen.width, 0.05f * Screen.height), string.Empty, "YellowOn");
				}
				if (StageLeft.StageL)
				{
					GUI.Label(new Rect(0.826f * Screen.width, 0.2415f * Screen.height, 0.06f * Screen.width, 0.05f * Screen.height), string.Empty, "YellowOn");
				}
				if (PreStageRight.PreStageR)
				{
					GUI.Label(new Rect(0.9248f * Screen.width, 0.1068f * Screen.height, 0.06f * Screen.width, 0.05f * Screen.height), string.Empty, "YellowOn");
				}
				if (StageRight.StageR)
				{
					GUI.Label(new Rect(0.9248f * Screen.width, 0.2415f * Screen.height, 0.06f * Screen.width, 0.05f * Screen.height), string.Empty, "YellowOn");
				}
				// Index values map to left-column styles: 2 to TreeL1, 3 to TreeL2, 4 to TreeL3, 5
				// to TreeLG, 6 to TreeLR and 8 to TreeLP. Values such as 0, 1 or 7 draw nothing
				// extra over the dark column.
				if (TimingSystem.lightIndexL == 2)
				{
					GUI.Label(new Rect(0.826f * Screen.width, 0.315f * Screen.height, 0.05f * Screen.width, 0.43f * Screen.height), string.Empty, "TreeL1");
				}
				else if (TimingSystem.lightIndexL == 3)
				{
					GUI.Label(new Rect(0.826f * Screen.width, 0.315f * Screen.height, 0.05f * Screen.width, 0.43f * Screen.height), string.Empty, "TreeL2");
				}
				else if (TimingSystem.lightIndexL == 4)
				{
					GUI.Label(new Rect(0.826f * Screen.width, 0.315f * Screen.height, 0.05f * Screen.width, 0.43f * Screen.height), string.Empty, "TreeL3");
				}
				else if (TimingSystem.lightIndexL == 5)
				{
					GUI.Label(new Rect(0.826f * Screen.width, 0.315f * Screen.height, 0.05f * Screen.width, 0.43f * Screen.height), string.Empty, "TreeLG");
				}
				else if (TimingSystem.lightIndexL == 6)
				{
					GUI.Label(new Rect(0.826f * Screen.width, 0.315f * Screen.height, 0.05f * Screen.width, 0.43f * Screen.height), string.Empty, "TreeLR");
				}
				else if (TimingSystem.lightIndexL == 8 && Memory.GameSubScreen == "Battle" && (Memory.BattleSetup.Substring(0, 1) == "C" || Memory.BattleSetup.Substring(0, 1) == "D"))
				{
					GUI.Label(new Rect(0.826f * Screen.width, 0.315f * Screen.height, 0.05f * Screen.width, 0.43f * Screen.height), string.Empty, "TreeL0");
				}
				else if (TimingSystem.lightIndexL == 8)
				{
					GUI.Label(new Rect(0.826f * Screen.width, 0.315f * Screen.height, 0.05f * Screen.width, 0.43f * Screen.height), string.Empty, "TreeLP");
				}
				// The right column repeats the left mapping with lightIndexR, using the mirrored
				// rectangle from the base draw.
				if (TimingSystem.lightIndexR == 2)
				{
					GUI.Label(new Rect(0.935f * Screen.width + 0.05f * Screen.width, 0.315f * Screen.height, -0.05f * Screen.width, 0.43f * Screen.height), string.Empty, "TreeL1");
				}
				else if (TimingSystem.lightIndexR == 3)
				{
					GUI.Label(new Rect(0.935f * Screen.width + 0.05f * Screen.width, 0.315f * Screen.height, -0.05f * Screen.width, 0.43f * Screen.height), string.Empty, "TreeL2");
				}
				else if (TimingSystem.lightIndexR == 4)
				{
					GUI.Label(new Rect(0.935f * Screen.width + 0.05f * Screen.width, 0.315f * Screen.height, -0.05f * Screen.width, 0.43f * Screen.height), string.Empty, "TreeL3");
				}
				else if (TimingSystem.lightIndexR == 5)
				{
					GUI.Label(new Rect(0.935f * Screen.width + 0.05f * Screen.width, 0.315f * Screen.height, -0.05f * Screen.width, 0.43f * Screen.height), string.Empty, "TreeLG");
				}
				else if (TimingSystem.lightIndexR == 6)
				{
					GUI.Label(new Rect(0.935f * Screen.width + 0.05f * Screen.width, 0.315f * Screen.height, -0.05f * Screen.width, 0.43f * Screen.height), string.Empty, "TreeLR");
				}
				else if (TimingSystem.lightIndexR == 8 && Memory.GameSubScreen == "Battle" && (Memory.BattleSetup.Substring(0, 1) == "C" || Memory.BattleSetup.Substring(0, 1) == "D"))
				{
					GUI.Label(new Rect(0.935f * Screen.width + 0.05f * Screen.width, 0.315f * Screen.height, -0.05f * Screen.width, 0.43f * Screen.height), string.Empty, "TreeL0");
				}
				else if (TimingSystem.lightIndexR == 8)
				{
					GUI.Label(new Rect(0.935f * Screen.width + 0.05f * Screen.width, 0.315f * Screen.height, -0.05f * Screen.width, 0.43f * Screen.height), string.Empty, "TreeLP");
				}
				// The countdown is hidden in the modes listed and in any subscreen whose name
				// contains "Tournament", which covers QuickTournament, ProTournament and
				// SuperProTournament.
				if (Memory.GameSubScreen != "TandT" && Memory.GameSubScreen != "Bracket Qualifying" && Memory.GameSubScreen != "Index Qualifying" && Memory.GameSubScreen != "x275 Qualifying" && Memory.GameSubScreen != "Nitrous X Qualifying" && Memory.GameSubScreen != "Ultra Street Qualifying" && Memory.GameSubScreen != "No Time Qualifying" && Memory.GameSubScreen != "ODR Qualifying" && Memory.GameSubScreen != "OPM Qualifying" && Memory.GameSubScreen != "IPM Qualifying" && Memory.GameSubScreen != "RvW Qualifying" && Memory.GameSubScreen != "Computer" && Memory.GameSubScreen != "License" && !Memory.GameSubScreen.Contains("Tournament"))
				{
					// The count shows only once TreeCountStart is at most 8. A negative value is
					// shown as "0", and the "0" format rounds to a whole number, so 3.6 appears as
					// "4".
					if (!(TimingSystem.TreeCountStart > 8f))
					{
						if (TimingSystem.TreeCountStart < 0f)
						{
							GUI.Label(new Rect(0.82f * Screen.width, 0.12f * Screen.height, 0.17f * Screen.width, 0.03f * Screen.height), "0", "TimeSlipTextCent");
						}
						else
						{
							GUI.Label(new Rect(0.82f * Screen.width, 0.12f * Screen.height, 0.17f * Screen.width, 0.03f * Screen.height), TimingSystem.TreeCountStart.ToString("0"), "TimeSlipTextCent");
						}
					}
				}
			}
			// Each scene lamp has an on object and an off object, and every call switches exactly
			// one of each pair active to match the lane's pre-stage or stage flag.
			if (Application.loadedLevelName == "_Track" || Application.loadedLevelName == "_Rockingham")
			{
				if (PreStageLeft.PreStageL)
				{
					PreStageL.SetActive(true);
					PreStageLOff.SetActive(false);
				}
				else
				{
					PreStageL.SetActive(false);
					PreStageLOff.SetActive(true);
				}
				if (StageLeft.StageL)
				{
					StageL.SetActive(true);
					StageLOff.SetActive(false);
				}
				else
				{
					StageL.SetActive(false);
					StageLOff.SetActive(true);
				}
				if (PreStageRight.PreStageR)
				{
					PreStageR.SetActive(true);
					PreStageROff.SetActive(false);
				}
				else
				{
					PreStageR.SetActive(false);
					PreStageROff.SetActive(true);
				}
				if (StageRight.StageR)
				{
					StageR.SetActive(true);
					StageROff.SetActive(false);
				}
				else
				{
					StageR.SetActive(false);
					StageROff.SetActive(true);
				}
			}
			// The scene lamps follow the same index table as the overlay: 2, 3 and 4 light one
			// yellow each, 5 lights green, 6 lights red, and 8 lights all three yellows. Any other
			// value leaves the lamps as the previous call set them.
			if (TimingSystem.lightIndexL == 2)
			{
				YellowL1.brightness = 1f;
				YellowL2.brightness = 0f;
				YellowL3.brightness = 0f;
				GreenL.brightness = 0f;
				RedL.brightness = 0f;
			}
			else if (TimingSystem.lightIndexL == 3)
			{
				YellowL1.brightness = 0f;
				YellowL2.brightness = 1f;
				YellowL3.brightness = 0f;
				GreenL.brightness = 0f;
				RedL.brightness = 0f;
			}
			else if (TimingSystem.lightIndexL == 4)
			{
				YellowL1.brightness = 0f;
				YellowL2.brightness = 0f;
				YellowL3.brightness = 1f;
				GreenL.brightness = 0f;
				RedL.brightness = 0f;
			}
			else if (TimingSystem.lightIndexL == 5)
			{
				YellowL1.brightness = 0f;
				YellowL2.brightness = 0f;
				YellowL3.brightness = 0f;
				GreenL.brightness = 1f;
				RedL.brightness = 0f;
			}
			else if (TimingSystem.lightIndexL == 6)
			{
				YellowL1.brightness = 0f;
				YellowL2.brightness = 0f;
				YellowL3.brightness = 0f;
				GreenL.brightness = 0f;
				RedL.brightness = 1f;
			}
			else if (TimingSystem.lightIndexL == 8 && Memory.GameSubScreen == "Battle" && (Memory.BattleSetup.Substring(0, 1) == "C" || Memory.BattleSetup.Substring(0, 1) == "D"))
			{
				YellowL1.brightness = 0f;
				YellowL2.brightness = 0f;
				YellowL3.brightness = 0f;
				GreenL.brightness = 0f;
				RedL.brightness = 0f;
			}
			else if (TimingSystem.lightIndexL == 8)
			{
				YellowL1.brightness = 1f;
				YellowL2.brightness = 1f;
				YellowL3.brightness = 1f;
				GreenL.brightness = 0f;
				RedL.brightness = 0f;
			}
			// The right lamps repeat the left-side table with lightIndexR, including the "C"/"D"
			// Battle exception.
			if (TimingSystem.lightIndexR == 2)
			{
				YellowR1.brightness = 1f;
				YellowR2.brightness = 0f;
				YellowR3.brightness = 0f;
				GreenR.brightness = 0f;
				RedR.brightness = 0f;
			}
			else if (TimingSystem.lightIndexR == 3)
			{
				YellowR1.brightness = 0f;
				YellowR2.brightness = 1f;
				YellowR3.brightness = 0f;
				GreenR.brightness = 0f;
				RedR.brightness = 0f;
			}
			else if (TimingSystem.lightIndexR == 4)
			{
				YellowR1.brightness = 0f;
				YellowR2.brightness = 0f;
				YellowR3.brightness = 1f;
				GreenR.brightness = 0f;
				RedR.brightness = 0f;
			}
			else if (TimingSystem.lightIndexR == 5)
			{
				YellowR1.brightness = 0f;
				YellowR2.brightness = 0f;
				YellowR3.brightness = 0f;
				GreenR.brightness = 1f;
				RedR.brightness = 0f;
			}
			else if (TimingSystem.lightIndexR == 6)
			{
				YellowR1.brightness = 0f;
				YellowR2.brightness = 0f;
				YellowR3.brightness = 0f;
				GreenR.brightness = 0f;
				RedR.brightness = 1f;
			}
			else if (TimingSystem.lightIndexR == 8 && Memory.GameSubScreen == "Battle" && (Memory.BattleSetup.Substring(0, 1) == "C" || Memory.BattleSetup.Substring(0, 1) == "D"))
			{
				YellowR1.brightness = 0f;
				YellowR2.brightness = 0f;
				YellowR3.brightness = 0f;
				GreenR.brightness = 0f;
				RedR.brightness = 0f;
			}
			else if (TimingSystem.lightIndexR == 8)
			{
				YellowR1.brightness = 1f;
				YellowR2.brightness = 1f;
				YellowR3.brightness = 1f;
				GreenR.brightness = 0f;
				RedR.brightness = 0f;
			}
			// This runs after the index table, so with LockedCar it overrides both red lamps from
			// WinFlareCount: below 0.75 they go dark, above it they light. At exactly 0.75 neither
			// branch runs and the table's values stay.
			if (Memory.LockedCar && WinFlareCount < 0.75f)
			{
				RedL.brightness = 0f;
				RedR.brightness = 0f;
			}
			else if (Memory.LockedCar && WinFlareCount > 0.75f)
			{
				RedL.brightness = 1f;
				RedR.brightness = 1f;
			}
		}
		else
		{
			// Other levels start each call from a base pattern: when CityTimer is above 0.5 all
			// three yellows light, otherwise only the middle pair. Both third lamps are reset to
			// yellow each call because the index check below may have turned them green.
			if (Memory.CityTimer > 0.5f)
			{
				YellowL1.brightness = 1f;
				YellowR1.brightness = 1f;
				YellowL2.brightness = 1f;
				YellowR2.brightness = 1f;
				YellowL3.brightness = 1f;
				YellowR3.brightness = 1f;
				YellowL3.color = Color.yellow;
				YellowR3.color = Color.yellow;
				RedL.brightness = 0f;
				RedR.brightness = 0f;
				GreenL.brightness = 0f;
				GreenR.brightness = 0f;
			}
			else
			{
				YellowL1.brightness = 0f;
				YellowR1.brightness = 0f;
				YellowL2.brightness = 1f;
				YellowR2.brightness = 1f;
				YellowL3.brightness = 0f;
				YellowR3.brightness = 0f;
				YellowL3.color = Color.yellow;
				YellowR3.color = Color.yellow;
				RedL.brightness = 0f;
				RedR.brightness = 0f;
				GreenL.brightness = 0f;
				GreenR.brightness = 0f;
			}
			// An index of 5 or more, which includes 6 and 8, lights green and also lights the
			// third lamp recolored green.
			if (TimingSystem.lightIndexL >= 5)
			{
				GreenL.brightness = 1f;
				YellowL3.brightness = 1f;
				YellowL3.color = Color.green;
			}
			if (TimingSystem.lightIndexR >= 5)
			{
				GreenR.brightness = 1f;
				YellowR3.brightness = 1f;
				YellowR3.color = Color.green;
			}
			// Stage is applied after pre-stage, so a lane with both flags ends with its first lamp
			// dark and red lit.
			if (PreStageLeft.PreStageL)
			{
				YellowL1.brightness = 1f;
				RedL.brightness = 0f;
				GreenL.brightness = 0f;
			}
			if (StageLeft.StageL)
			{
				YellowL1.brightness = 0f;
				RedL.brightness = 1f;
				GreenL.brightness = 0f;
			}
			if (PreStageRight.PreStageR)
			{
				YellowR1.brightness = 1f;
				RedR.brightness = 0f;
				GreenR.brightness = 0f;
			}
			if (StageRight.StageR)
			{
				YellowR1.brightness = 0f;
				RedR.brightness = 1f;
				GreenR.brightness = 0f;
			}
			// These index overrides come last and win over the staging flags. For index 6, green
			// and the third lamp are set first, then this chain turns red on and green off, so the
			// third lamp stays lit in green beside the red.
			if (TimingSystem.lightIndexL == 4)
			{
				YellowL1.brightness = 1f;
				RedL.brightness = 0f;
				GreenL.brightness = 0f;
			}
			else if (TimingSystem.lightIndexL == 5)
			{
				YellowL1.brightness = 0f;
				RedL.brightness = 0f;
				GreenL.brightness = 1f;
			}
			else if (TimingSystem.lightIndexL == 6)
			{
				YellowL1.brightness = 0f;
				RedL.brightness = 1f;
				GreenL.brightness = 0f;
			}
			if (TimingSystem.lightIndexR == 4)
			{
				YellowR1.brightness = 1f;
				RedR.brightness = 0f;
				GreenR.brightness = 0f;
			}
			else if (TimingSystem.lightIndexR == 5)
			{
				YellowR1.brightness = 0f;
				RedR.brightness = 0f;
				GreenR.brightness = 1f;
			}
			else if (TimingSystem.lightIndexR == 6)
			{
				YellowR1.brightness = 0f;
				RedR.brightness = 1f;
				GreenR.brightness = 0f;
			}
			// The pipe layout sizes its lamp housings by screen width, so their shape does not
			// depend on the aspect ratio. At 1920x1080 each housing is 134.4 px wide and 384 px
			// tall, starting at y=151.2.
			if ((TreeOnLeft.TreeOnL && Memory.Lane == "Left") || (TreeOnRight.TreeOnR && Memory.Lane == "Right" && !Memory.Replay))
			{
				GUI.Label(new Rect(0.855f * Screen.width, 0.05f * Screen.height, 0.145f * Screen.width, 0.09f * Screen.height), string.Empty, "Pipe");
				// Both lamps are drawn off first, and the lit overlays further down are drawn over
				// the same rectangles.
				GUI.Label(new Rect(0.8325f * Screen.width, 0.14f * Screen.height, 0.07f * Screen.width, 0.2f * Screen.width), string.Empty, "LightOff");
				GUI.Label(new Rect(0.9175f * Screen.width, 0.14f * Screen.height, 0.07f * Screen.width, 0.2f * Screen.width), string.Empty, "LightOff");
				// The sign under each lamp sits at 0.14 of the height plus the housing height. The
				// first match wins: an index of 5 or more gives Go, then back-up without stage
				// gives Reverse, then pre-stage without stage gives PreStage, then stage gives
				// Stop, and otherwise Stage.
				if (TimingSystem.lightIndexL >= 5)
				{
					GUI.Label(new Rect(0.8575f * Screen.width, 0.14f * Screen.height + 0.2f * Screen.width, 0.02f * Screen.width, 0.03f * Screen.height), string.Empty, "Connector");
					GUI.Label(new Rect(0.8325f * Screen.width, 0.15f * Screen.height + 0.2f * Screen.width, 0.07f * Screen.width, 0.07f * Screen.width), string.Empty, "Go");
				}
				else if (BackUpLeft.BackUpL && !StageLeft.StageL)
				{
					GUI.Label(new Rect(0.8575f * Screen.width, 0.14f * Screen.height + 0.2f * Screen.width, 0.02f * Screen.width, 0.03f * Screen.height), string.Empty, "Connector");
					GUI.Label(new Rect(0.8325f * Screen.width, 0.15f * Screen.height + 0.2f * Screen.width, 0.07f * Screen.width, 0.07f * Screen.width), string.Empty, "Reverse");
				}
				else if (PreStageLeft.PreStageL && !StageLeft.StageL)
				{
					GUI.Label(new Rect(0.8575f * Screen.width, 0.14f * Screen.height + 0.2f * Screen.width, 0.02f * Screen.width, 0.03f * Screen.height), string.Empty, "Connector");
					GUI.Label(new Rect(0.8325f * Screen.width, 0.15f * Screen.height + 0.2f * Screen.width, 0.07f * Screen.width, 0.07f * Screen.width), string.Empty, "PreStage");
				}
				else if (StageLeft.StageL)
				{
					GUI.Label(new Rect(0.8575f * Screen.width, 0.14f * Screen.height + 0.2f * Screen.width, 0.02f * Screen.width, 0.03f * Screen.height), string.Empty, "Connector");
					GUI.Label(new Rect(0.8325f * Screen.width, 0.15f * Screen.height + 0.2f * Screen.width, 0.07f * Screen.width, 0.07f * Screen.width), string.Empty, "Stop");
				}
				else
				{
					GUI.Label(new Rect(0.8575f * Screen.width, 0.14f * Screen.height + 0.2f * Screen.width, 0.02f * Screen.width, 0.03f * Screen.height), string.Empty, "Connector");
					GUI.Label(new Rect(0.8325f * Screen.width, 0.15f * Screen.height + 0.2f * Screen.width, 0.07f * Screen.width, 0.07f * Screen.width), string.Empty, "Stage");
				}
				// The right sign uses the same priority with the right-lane flags and lightIndexR,
				// shifted to the right housing.
				if (TimingSystem.lightIndexR >= 5)
				{
					GUI.Label(new Rect(0.9425f * Screen.width, 0.14f * Screen.height + 0.2f * Screen.width, 0.02f * Screen.width, 0.03f * Screen.height), string.Empty, "Connector");
					GUI.Label(new Rect(0.9175f * Screen.width, 0.15f * Screen.height + 0.2f * Screen.width, 0.07f * Screen.width, 0.07f * Screen.width), string.Empty, "Go");
				}
				else if (BackUpRight.BackUpR && !StageRight.StageR)
				{
					GUI.Label(new Rect(0.9425f * Screen.width, 0.14f * Screen.height + 0.2f * Screen.width, 0.02f * Screen.width, 0.03f * Screen.height), string.Empty, "Connector");
					GUI.Label(new Rect(0.9175f * Screen.width, 0.15f * Screen.height + 0.2f * Screen.width, 0.07f * Screen.width, 0.07f * Screen.width), string.Empty, "Reverse");
				}
				else if (PreStageRight.PreStageR && !StageRight.StageR)
				{
					GUI.Label(new Rect(0.9425f * Screen.width, 0.14f * Screen.height + 0.2f * Screen.width, 0.02f * Screen.width, 0.03f * Screen.height), string.Empty, "Connector");
					GUI.Label(new Rect(0.9175f * Screen.width, 0.15f * Screen.height + 0.2f * Screen.width, 0.07f * Screen.width, 0.07f * Screen.width), string.Empty, "PreStage");
				}
				else if (StageRight.StageR)
				{
					GUI.Label(new Rect(0.9425f * Screen.width, 0.14f * Screen.height + 0.2f * Screen.width, 0.02f * Screen.width, 0.03f * Screen.height), string.Empty, "Connector");
					GUI.Label(new Rect(0.9175f * Screen.width, 0.15f * Screen.height + 0.2f * Screen.width, 0.07f * Screen.width, 0.07f * Screen.width), string.Empty, "Stop");
				}
				else
				{
					GUI.Label(new Rect(0.9425f * Screen.width, 0.14f * Screen.height + 0.2f * Screen.width, 0.02f * Screen.width, 0.03f * Screen.height), string.Empty, "Connector");
					GUI.Label(new Rect(0.9175f * Screen.width, 0.15f * Screen.height + 0.2f * Screen.width, 0.07f * Screen.width, 0.07f * Screen.width), string.Empty, "Stage");
				}
				// The staging colors are drawn before the index colors, so at index 4, 5 or 6 the
				// later draw covers the staging color in the same rectangle.
				if (PreStageLeft.PreStageL)
				{
					GUI.Label(new Rect(0.8325f * Screen.width, 0.14f * Screen.height, 0.07f * Screen.width, 0.2f * Screen.width), string.Empty, "YellowLight");
				}
				if (StageLeft.StageL)
				{
					GUI.Label(new Rect(0.8325f * Screen.width, 0.14f * Screen.height, 0.07f * Screen.width, 0.2f * Screen.width), string.Empty, "RedLight");
				}
				if (PreStageRight.PreStageR)
				{
					GUI.Label(new Rect(0.9175f * Screen.width, 0.14f * Screen.height, 0.07f * Screen.width, 0.2f * Screen.width), string.Empty, "YellowLight");
				}
				if (StageRight.StageR)
				{
					GUI.Label(new Rect(0.9175f * Screen.width, 0.14f * Screen.height, 0.07f * Screen.width, 0.2f * Screen.width), string.Empty, "RedLight");
				}
				// Only indexes 4, 5 and 6 draw a colour over the lamp here, matching the lamp
				// overrides above. Other values leave the staging color or the unlit lamp showing.
				if (TimingSystem.lightIndexL == 4)
				{
					GUI.Label(new Rect(0.8325f * Screen.width, 0.14f * Screen.height, 0.07f * Screen.width, 0.2f * Screen.width), string.Empty, "YellowLight");
				}
				else if (TimingSystem.lightIndexL == 5)
				{
					GUI.Label(new Rect(0.8325f * Screen.width, 0.14f * Screen.height, 0.07f * Screen.width, 0.2f * Screen.width), string.Empty, "GreenLight");
				}
				else if (TimingSystem.lightIndexL == 6)
				{
					GUI.Label(new Rect(0.8325f * Screen.width, 0.14f * Screen.height, 0.07f * Screen.width, 0.2f * Screen.width), string.Empty, "RedLight");
				}
				// These returns end the method early, but nothing follows them, so they skip only
				// the remaining right-index checks.
				if (TimingSystem.lightIndexR == 4)
				{
					GUI.Label(new Rect(0.9175f * Screen.width, 0.14f * Screen.height, 0.07f * Screen.width, 0.2f * Screen.width), string.Empty, "YellowLight");
					return;
				}
				if (TimingSystem.lightIndexR == 5)
				{
					GUI.Label(new Rect(0.9175f * Screen.width, 0.14f * Screen.height, 0.07f * Screen.width, 0.2f * Screen.width), string.Empty, "GreenLight");
					return;
				}
				if (TimingSystem.lightIndexR == 6)
				{
					GUI.Label(new Rect(0.9175f * Screen.width, 0.14f * Screen.height, 0.07f * Screen.width, 0.2f * Screen.width), string.Empty, "RedLight");
				}
			}
		}
	}
}

/*
 * Prepares a new run for both lanes and decides red-light fouls for the TimingSystem partial
 * class. ResetStats clears each lane's results, timers, stage counters and finish flags, and
 * redraws small random per-lane adjustments. It also picks the race distance from the current
 * subscreen, darkens every tree light and flare, blanks the signs and time tickets, and resets
 * round money and dial-ins. CheckRedLight acts only once both lanes' light indexes reach 6. It
 * then writes the matchup header and gives the automatic win to the lane whose reaction value is
 * not the smaller one.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public partial class TimingSystem : MonoBehaviour {

	/// <summary>
	/// Static, so every TimingSystem shares it; ResetStats overwrites it with 214 or 426 on each
	/// reset.
	/// </summary>
	public static int RaceDistance = 426;

	/// <summary>
	/// Both countdown starts are static and are put back to these same values by every ResetStats
	/// call.
	/// </summary>
	public static float TreeCountStart = 17.0f;
	public static float JoinRaceStart = 180.0f;

	//TREE SIGNAL RESET!

	private void ResetStats() {

		//RESETS

		Memory.ETRight = 0.000f;
		Memory.ETLeft = 0.000f;

		Memory.MPHLeft = 0.000f;
		Memory.MPHRight = 0.000f;

		Memory.ETRightEight = 0.000f;
		Memory.ETLeftEight = 0.000f;

		Memory.MPHRightEight = 0.000f;
		Memory.MPHLeftEight = 0.000f;

		Memory.ReactionLeft = 0.000f;
		Memory.ReactionRight = 0.000f;

		Memory.DQL = false;
		Memory.DQR = false;

		StageCountLeft = 0;
		StageCountRight = 0;

		StageCountStartLeft = 0;
		StageCountStartRight = 0;

		RaceTimerL = 0;
		RaceTimerR = 0;

		Memory.SixtyFootLeftTime = 0;
		Memory.SixtyFootRightTime = 0;

		lightIndexL = 0;
		lightIndexR = 0;

		QtrFinishR = false;
		QtrFinishL = false;

		EightFinishR = false;
		EightFinishL = false;

		SixtyFootR = false;
		SixtyFootL = false;

		// Only the master client draws a tree delay between 0.5 and 1.5 s. It also turns the
		// summed pings from milliseconds to seconds, e.g. 40 + 60 ms gives a TreeSync of 0.1.
		if (PhotonNetwork.isMasterClient) {
			TreeDelay = UnityEngine.Random.Range (0.5f, 1.5f);
			TreeSync = (ThirdPersonNetwork.PingServer + ThirdPersonNetwork.PingClient) / 1000f;
		}
		// Each lane gets its own independent offset between 0 and 0.010 for reaction and each
		// timing mark, redrawn on every reset.
		ReactionAdjustLeft = UnityEngine.Random.Range (0.000f, 0.010f);
		ReactionAdjustRight = UnityEngine.Random.Range (0.000f, 0.010f);

		ET1320AdjustLeft = UnityEngine.Random.Range (0.000f, 0.010f);
		ET1320AdjustRight = UnityEngine.Random.Range (0.000f, 0.010f);

		ET660AdjustLeft = UnityEngine.Random.Range (0.000f, 0.010f);
		ET660AdjustRight = UnityEngine.Random.Range (0.000f, 0.010f);

		ET60AdjustLeft = UnityEngine.Random.Range (0.000f, 0.010f);
		ET60AdjustRight = UnityEngine.Random.Range (0.000f, 0.010f);

		ResetGameStats = false;
		// Clients zero TreeSync, so only the master keeps a ping-based offset.
		if (!PhotonNetwork.isMasterClient)
			TreeSync = 0;
		// Restores normal game speed in case a previous run changed the time scale.
		Time.timeScale = 1;
		Memory.LeftLaneOverUnder = 0;
		Memory.RightLaneOverUnder = 0;
		Memory.LeftLaneTotalPackage = 0;
		Memory.RightLaneTotalPackage = 0;
		Memory.Winner = string.Empty;
		Memory.WinnerText = string.Empty;
		Memory.AnalysisText = "N/A";
		RedFirst = string.Empty;
		CrossFirst = string.Empty;

		// A short battle and these subscreens run the shorter 214 distance. Any other subscreen goes
		// back to 426.
		if (Memory.GameSubScreen == "Battle" && ((Memory.BattleSetup.Substring(3, 1) == "0") || (Memory.BattleSetup.Substring(0, 1) == "A"))) {
			// Reaching this test needs BattleSetup to have at least four characters when the
			// subscreen is Battle, because Substring(3, 1) is evaluated first and throws on
			// shorter strings.
			RaceDistance = 214;
		} else if (Memory.GameSubScreen == "Index Qualifying" ||
			Memory.GameSubScreen == "Index Race" ||
			Memory.GameSubScreen == "x275 Qualifying" ||
			Memory.GameSubScreen == "x275 Race" ||
			Memory.GameSubScreen == "Nitrous X Qualifying" ||
			Memory.GameSubScreen == "Nitrous X Race" ||
			Memory.GameSubScreen == "Ultra Street Qualifying" ||
			Memory.GameSubScreen == "Ultra Street Race" ||
			Memory.GameSubScreen == "ODR Qualifying" ||
			Memory.GameSubScreen == "ODR Race" ||
			Memory.GameSubScreen == "OPM Qualifying" ||
			Memory.GameSubScreen == "OPM Race" ||
			Memory.GameSubScreen == "RvW Qualifying" ||
			Memory.GameSubScreen == "RvW Race") {
			RaceDistance = 214;
		} else
			RaceDistance = 426;

		// The flashlight is moved to z 423 only for the 426 run and only when assigned; on 214 its
		// position is left as it was.
		if (RaceDistance == 426 && Flashlight) {
			Flashlight.transform.position = new Vector3 (0, 0, 423);
		}

		TreeCountStart = 17.0f;
		JoinRaceStart = 180.0f;

		// Every tree bulb and all twelve flares per side are dimmed so the next run starts dark.
		YellowL1.brightness = 0;
		YellowL2.brightness = 0;
		YellowL3.brightness = 0;
		GreenL.brightness = 0;
		RedL.brightness = 0;

		YellowR1.brightness = 0;
		YellowR2.brightness = 0;
		YellowR3.brightness = 0;
		GreenR.brightness = 0;
		RedR.brightness = 0;

		LeftFlare1.brightness = 0;
		LeftFlare2.brightness = 0;
		LeftFlare3.brightness = 0;
		LeftFlare4.brightness = 0;
		LeftFlare5.brightness = 0;
		LeftFlare6.brightness = 0;
		LeftFlare7.brightness = 0;
		LeftFlare8.brightness = 0;
		LeftFlare9.brightness = 0;
		LeftFlare10.brightness = 0;
		LeftFlare11.brightness = 0;
		LeftFlare12.brightness = 0;

		RightFlare1.brightness = 0;
		RightFlare2.brightness = 0;
		RightFlare3.brightness = 0;
		RightFlare4.brightness = 0;
		RightFlare5.brightness = 0;
		RightFlare6.brightness = 0;
		RightFlare7.brightness = 0;
		RightFlare8.brightness = 0;
		RightFlare9.brightness = 0;
		RightFlare10.brightness = 0;
		RightFlare11.brightness = 0;
		RightFlare12.brightness = 0;

		WinFlareCount = 0;

		// In a tournament the round money is zeroed only on round 1, so later rounds carry their
		// totals forward; any other subscreen resets it on every run, with courtesy starting at
		// 100.
		if (Memory.GameSubScreen.Contains ("Tournament") && Memory.RoundNumber == 1) {
			RoundMoneyBurnout = 0;
			RoundMoneyCourtesy = 100;
			RoundMoneyReaction = 0;
			RoundMoneyShifting = 0;
			RoundMoneyFullPass = 0;
			RoundMoneySafeStop = 0;
			RoundMoneyStreak = 0;
			RoundMoneyRoundWin = 0;

		} else if (!Memory.GameSubScreen.Contains ("Tournament")) {
			RoundMoneyBurnout = 0;
			RoundMoneyCourtesy = 100;
			RoundMoneyReaction = 0;
			RoundMoneyShifting = 0;
			RoundMoneyFullPass = 0;
			RoundMoneySafeStop = 0;
			RoundMoneyStreak = 0;
			RoundMoneyRoundWin = 0;

		}

		// Each sign and ticket object must carry a TextMesh, or GetComponent returns null and the
		// assignment throws.
		ETSignLeft.GetComponent<TextMesh> ().text = string.Empty;
		ETSignRight.GetComponent<TextMesh> ().text = string.Empty;
		MPHSignLeft.GetComponent<TextMesh> ().text = string.Empty;
		MPHSignRight.GetComponent<TextMesh> ().text = string.Empty;
		WinSignLeft.GetComponent<TextMesh> ().text = string.Empty;
		WinSignRight.GetComponent<TextMesh> ().text = string.Empty;

		TimeTicketLeftLeft.GetComponent<TextMesh> ().text = string.Empty;
		TimeTicketLeftCenter.GetComponent<TextMesh> ().text = string.Empty;
		TimeTicketLeftRight.GetComponent<TextMesh> ().text = string.Empty;

		TimeTicketRightLeft.GetComponent<TextMesh> ().text = string.Empty;
		TimeTicketRightCenter.GetComponent<TextMesh> ().text = string.Empty;
		TimeTicketRightRight.GetComponent<TextMesh> ().text = string.Empty;

		DriverInput.DestroyBio = false;

		// These static beam flags live on other classes; clearing them here keeps a car from
		// counting as staged before it re-enters the beams.
		PreStageLeft.PreStageL = false;
		StageLeft.StageL = false;
		PreStageRight.PreStageR = false;
		StageRight.StageR = false;
		// Only these subscreens force a dial of 0, and the Index ones force 6. Every other
		// subscreen keeps whatever dial the lane triggers copied from the vehicle's DialIn.
		if (Memory.GameSubScreen == "TandT" || Memory.GameSubScreen == "License" || Memory.GameSubScreen == "Bracket Qualifying") {
			Memory.DialLeft = 0;
			Memory.DialRight = 0;
		} else if (Memory.GameSubScreen == "Index Qualifying" || Memory.GameSubScreen == "Index Race") {
			Memory.DialLeft = 6;
			Memory.DialRight = 6;
		}
		Memory.TimeCheck = 4;

		// Cleared here and refilled by TreeOnLeft or TreeOnRight when the opponent's stage
		// collider enters.
		Memory.CompetitorName = string.Empty;

	}


	/// <summary>
	/// Nothing happens until both light indexes equal 6. Example: left -0.050 and right -0.020 make
	/// left the smaller value, so Winner becomes "Right" and the right sign shows W.
	/// </summary>
	void CheckRedLight() {

		if (lightIndexL == 6 && lightIndexR == 6) {

			// The local user is written into whichever lane Memory.Lane holds, which the tree
			// triggers set for the player's own car.
			if (Memory.Lane == "Left") {
				Memory.AnalysisText = Memory.UserName + " (Left)\n-vs-\n" + Memory.CompetitorName + " (Right)\n\n";
			} else
				Memory.AnalysisText = Memory.CompetitorName + " (Left)\n-vs-\n" + Memory.UserName + " (Right)\n\n";

			// Equal reactions decide nothing here, leaving Winner empty from the last reset with
			// only the header in AnalysisText.
			if (Memory.ReactionLeft != Memory.ReactionRight) {

				if (Memory.ReactionLeft < Memory.ReactionRight) {
					Debug.Log ("Left < Right");
					Memory.Winner = "Right";

					Memory.WinnerText = "FOUL LEFT, WIN RIGHT >>>>";
					Memory.AnalysisText = Memory.AnalysisText + "Left Lane Red Lights Worse Giving The Automatic Win to the Right Lane";

					//RED LIGHT WINNER SIDE
					WinSignRight.GetComponent<TextMesh> ().text = "W";

					//RED LIGHT LOSE SIDE
					WinSignLeft.GetComponent<TextMesh> ().text = string.Empty;

				} else if (Memory.ReactionRight < Memory.ReactionLeft) {
					Debug.Log ("Right < Left");
					Memory.Winner = "Left";

					Memory.WinnerText = "<<<< WIN LEFT, FOUL RIGHT";
					Memory.AnalysisText = Memory.AnalysisText + "Right Lane Red Lights Worse Giving The Automatic Win to the Left Lane";

					//RED LIGHT WINNER SIDE
					WinSignLeft.GetComponent<TextMesh> ().text = "W";

					//RED LIGHT LOSE SIDE
					WinSignRight.GetComponent<TextMesh> ().text = string.Empty;

				}


			}

		}

	}



}

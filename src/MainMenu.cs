/*
 * Drives the garage hub of a Unity racing game with immediate-mode GUI and keeps local copies of
 * PlayFab leaderboards for the tournament and points screens. Start schedules ReadLeaderBoard and
 * ReadPoints every ten seconds. These send GetLeaderboard requests, and each reply clears and
 * refills one dictionary keyed by display name, or by PlayFab id when the name is null, and may
 * record the player's position in Memory. Each frame OnGUI reads Memory.GameScreen, builds that
 * screen's buttons and sends clicks through Go, which saves or reloads the car through GoldMenu
 * and sets Memory.DestroyTheCar. NewCar browses and buys new cars, and Update merges the car code
 * into its parts inventory.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using PlayFab;
using PlayFab.ClientModels;
using GoogleARCore;

public partial class MainMenu : MonoBehaviour
{
	/// <summary>
	/// Loaded from Resources on the first OnGUI call that finds it null; until then nothing is
	/// drawn.
	/// </summary>
	GUISkin gSkin;
	/// <summary>
	/// Update keeps exactly one of this and ChassisSetupShow active, depending on whether the
	/// screen is ChassisTrans.
	/// </summary>
	public GameObject ChassisSetupHide;
	public GameObject ChassisSetupShow;
	Vector2 scrollPosition = Vector2.zero;
	Vector2 touchDeltaPosition = Vector2.zero;
	bool HaveCars = true;
	float HaveCarsCount = 5;
	/// <summary>
	/// Two-digit model code of the car NewCar shows, from Memory.PartIndex; a purchase needs
	/// Memory.VehicleID to start with it.
	/// </summary>
	string VehicleID = "00";
	/// <summary>
	/// One-based position in the current new-car list; NewCar keeps it between 1 and the list
	/// length and shows list[NewCarArrayPosition - 1].
	/// </summary>
	int NewCarArrayPosition = 1;
	/// <summary>
	/// Set by NewCar from Condition on every frame the new-car list is drawn, so it always matches
	/// the shown preset.
	/// </summary>
	int CashPrice;
	int GoldPrice;
	/// <summary>
	/// Vertical touch drag scaled to the screen width; Update computes it from the first touch.
	/// </summary>
	float TouchScroll;
	/// <summary>
	/// Class-level index that Update reuses as its loop counter.
	/// </summary>
	int k;
	int kmax;
	int ScrollHeight;
	int SalePrice;
	public static TouchScreenKeyboard keyboard;
	float VehicleDescriptionCount;
	int Class;

	/// <summary>
	/// Model numbers per category, in the order the arrows step through them; NewCarList picks one
	/// by screen name. A model may sit in several lists, e.g. 029 is in both Modern and Truck. The
	/// leading zeros are plain decimal literals in C#, so 010 is ten.
	/// </summary>
	int[] NewCarModern = new int[] {003, 007, 008, 011, 016, 029, 041, 042, 043, 073, 074, 076};
	int[] NewCarTruck = new int[] {004, 015, 024, 029, 034, 066, 067};
	/// <summary>
	/// NewCar treats every model in this list as a store-only car, except that models 69 and 70
	/// still get Stock and Tuned buttons.
	/// </summary>
	int[] NewCarRealRacers = new int[] {065, 066, 068, 069, 070, 071, 072, 073, 074, 075, 076, 077};
	int[] NewCarHotRods = new int[] {001, 004, 012, 014, 015, 020};
	int[] NewCarMusclCars = new int[] {002, 005, 006, 007, 009, 010, 011, 013, 017, 019, 021, 022, 023, 024, 025, 026, 027, 028, 030, 040, 043, 044, 045, 046, 047, 048, 049, 050, 051, 060, 061, 062, 063, 066, 067, 068, 069, 070, 071, 072, 075, 077};
	int[] NewCarImports = new int[] {003, 010, 016, 044, 045, 046, 068};
	int[] NewCarClassics = new int[] {001, 009, 014, 015, 017, 018, 020, 040, 050, 063};
	int[] NewCarProModified = new int[] {031, 032, 033, 034, 035, 036, 037, 038, 039, 064, 065};
	int[] NewCarFuelAltereds = new int[] {053, 054, 055, 056, 057, 058, 059};
	/// <summary>
	/// Returned for GarageAllCars and for any screen name NewCarList does not match; its order is
	/// the arrow order on those screens.
	/// </summary>
	int[] NewCarAll = new int[] {001, 002, 003, 004, 005, 006, 007, 008, 009, 010, 011, 012, 013, 014, 015, 016, 017, 018, 019, 020, 021, 022, 023, 024, 025, 026, 027, 028, 029, 030, 031, 032, 033, 034, 035, 036, 037, 038, 039, 040, 041, 042, 043, 044, 045, 046, 047, 048, 049, 050, 051, 052, 053, 054, 055, 056, 057, 058, 059, 060, 061, 062, 063, 064, 067, 065, 066, 068, 069, 070, 071, 072, 073, 074, 075, 076, 077};

	int WhichList;

	/// <summary>
	/// Clears any loading message left over when this menu is created.
	/// </summary>
	void Awake()
	{
		Memory.LoadingText = string.Empty;
	}

	void OnDestroy()
	{
	}

	/// <summary>
	/// Called by InvokeRepeating every ten seconds. The sub screen chooses between the left
	/// statistics (QualifyLeft, Round2 to Round5) and the right ones (Qualifying, Round2Ladder to
	/// Round5Ladder). Qualifying screens fetch only the 16-entry qualifying board. Race screens,
	/// once TournamentRoundNumber is not zero, fetch all five boards. Replies arrive asynchronously
	/// and in any order, and each callback writes only its own dictionary.
	/// </summary>
	void ReadLeaderBoard()
	{
		if (Memory.LoggedIn == 1)
		{
			if (Memory.GameSubScreen == "Bracket Qualifying" || Memory.GameSubScreen == "Index Qualifying" || Memory.GameSubScreen == "x275 Qualifying" || Memory.GameSubScreen == "Nitrous X Qualifying" || Memory.GameSubScreen == "Ultra Street Qualifying")
			{
				// Up to 16 qualifiers for the left side; the reply goes to
				// ConstructQualifyLeftList.
				PlayFabClientAPI.GetLeaderboard(new GetLeaderboardRequest
				{
					MaxResultsCount = 16,
					StatisticName = "QualifyLeft"
				}, ConstructQualifyLeftList, OnPlayFabError);
			}
		}
		if (Memory.LoggedIn == 1)
		{
			if (Memory.GameSubScreen == "No Time Qualifying" || Memory.GameSubScreen == "ODR Qualifying" || Memory.GameSubScreen == "OPM Qualifying" || Memory.GameSubScreen == "IPM Qualifying" || Memory.GameSubScreen == "RvW Qualifying")
			{
				PlayFabClientAPI.GetLeaderboard(new GetLeaderboardRequest
				{
					MaxResultsCount = 16,
					StatisticName = "Qualifying"
				}, ConstructQualifyRightList, OnPlayFabError);
			}
		}
		// Race boards halve in size each round, 16, 8, 4, 2 and 1, so each round holds the winners
		// of the one before.
		if (Memory.LoggedIn == 1 && Memory.TournamentRoundNumber != 0)
		{
			if (Memory.GameSubScreen == "Bracket Race" || Memory.GameSubScreen == "Index Race" || Memory.GameSubScreen == "x275 Race" || Memory.GameSubScreen == "Nitrous X Race" || Memory.GameSubScreen == "Ultra Street Race")
			{
				PlayFabClientAPI.GetLeaderboard(new GetLeaderboardRequest
				{
					MaxResultsCount = 16,
					StatisticName = "QualifyLeft"
				}, ConstructQualifyLeftList, OnPlayFabError);
				PlayFabClientAPI.GetLeaderboard(new GetLeaderboardRequest
				{
					MaxResultsCount = 8,
					StatisticName = "Round2"
				}, ConstructRound2Left, OnPlayFabError);
				PlayFabClientAPI.GetLeaderboard(new GetLeaderboardRequest
				{
					MaxResultsCount = 4,
					StatisticName = "Round3"
				}, ConstructRound3Left, OnPlayFabError);
				PlayFabClientAPI.GetLeaderboard(new GetLeaderboardRequest
				{
					MaxResultsCount = 2,
					StatisticName = "Round4"
				}, ConstructRound4Left, OnPlayFabError);
				PlayFabClientAPI.GetLeaderboard(new GetLeaderboardRequest
				{
					MaxResultsCount = 1,
					StatisticName = "Round5"
				}, ConstructRound5Left, OnPlayFabError);
			}
		}
		// Same five-round fetch as above, for the right-side ladder statistics.
		if (Memory.LoggedIn == 1 && Memory.TournamentRoundNumber != 0)
		{
			if (Memory.GameSubScreen == "No Time Race" || Memory.GameSubScreen == "ODR Race" || Memory.GameSubScreen == "OPM Race" || Memory.GameSubScreen == "IPM Race" || Memory.GameSubScreen == "RvW Race")
			{
				PlayFabClientAPI.GetLeaderboard(new GetLeaderboardRequest
				{
					MaxResultsCount = 16,
					StatisticName = "Qualifying"
				}, ConstructQualifyRightList, OnPlayFabError);
				PlayFabClientAPI.GetLeaderboard(new GetLeaderboardRequest
				{
					MaxResultsCount = 8,
					StatisticName = "Round2Ladder"
				}, ConstructRound2Right, OnPlayFabError);
				PlayFabClientAPI.GetLeaderboard(new GetLeaderboardRequest
				{
					MaxResultsCount = 4,
					StatisticName = "Round3Ladder"
				}, ConstructRound3Right, OnPlayFabError);
				PlayFabClientAPI.GetLeaderboard(new GetLeaderboardRequest
				{
					MaxResultsCount = 2,
					StatisticName = "Round4Ladder"
				}, ConstructRound4Right, OnPlayFabError);
				PlayFabClientAPI.GetLeaderboard(new GetLeaderboardRequest
				{
					MaxResultsCount = 1,
					StatisticName = "Round5Ladder"
				}, ConstructRound5Right, OnPlayFabError);
			}
		}
	}

	/// <summary>
	/// Rebuilds the left qualifying table from the reply, in the order returned. j is the one-based
	/// rank: the third entry gives j = 3. When the player's display name matches, that rank goes to
	/// Memory.Round1LeftPosition. Dictionary.Add needs unique keys, so a repeated name or id in one
	/// reply raises an exception and the remaining entries are not added.
	/// </summary>
	void ConstructQualifyLeftList(GetLeaderboardResult result)
	{
		// Cleared first, so the table shows only the latest reply and never keeps names that have
		// dropped off the board.
		QualifyLeftPlacement.Clear();
		int j = 1;
		foreach (var eachEntry in result.Leaderboard)
		{
			// Players without a display name are listed by PlayFab id; such entries can never
			// match Memory.UserName below.
			if (eachEntry.DisplayName != null)
			{
				QualifyLeftPlacement.Add(eachEntry.DisplayName, (uint)eachEntry.StatValue);
			}
			else
			{
				QualifyLeftPlacement.Add(eachEntry.PlayFabId, (uint)eachEntry.StatValue);
			}
			if (eachEntry.DisplayName == Memory.UserName)
			{
				Memory.Round1LeftPosition = j;
			}
			j++;
		}
	}
	
	/// <summary>
	/// Same as ConstructQualifyLeftList for the right-side Qualifying board; the player's rank goes
	/// to Memory.Round1RightPosition.
	/// </summary>
	void ConstructQualifyRightList(GetLeaderboardResult result)
	{
		QualifyRightPlacement.Clear();
		int j = 1;
		foreach (var eachEntry in result.Leaderboard)
		{
			if (eachEntry.DisplayName != null)
			{
				QualifyRightPlacement.Add(eachEntry.DisplayName, (uint)eachEntry.StatValue);
			}
			else
			{
				QualifyRightPlacement.Add(eachEntry.PlayFabId, (uint)eachEntry.StatValue); 
			}
			if (eachEntry.DisplayName == Memory.UserName)
			{
				Memory.Round1RightPosition = j;
			}
			j++;
		}
	}
	
	/// <summary>
	/// Unlike the qualifying tables, this stores the player's stat value itself as the round
	/// position, not the entry's rank in the reply.
	/// </summary>
	void ConstructRound2Left(GetLeaderboardResult result)
	{
		Round2LeftPlacement.Clear();
		foreach (var eachEntry in result.Leaderboard)
		{
			if (eachEntry.DisplayName != null)
			{
				Round2LeftPlacement.Add(eachEntry.DisplayName, (uint)eachEntry.StatValue);
			}
			else
			{
				Round2LeftPlacement.Add(eachEntry.PlayFabId, (uint)eachEntry.StatValue);
			}
			if (eachEntry.DisplayName == Memory.UserName)
			{
				Memory.Round2LeftPosition = eachEntry.StatValue;
			}
		}
	}
	/// <summary>
	/// Right-side counterpart of ConstructRound2Left: it fills Round2RightPlacement and
	/// Memory.Round2RightPosition from the stat value.
	/// </summary>
	void ConstructRound2Right(GetLeaderboardResult result)
	{
		Round2RightPlacement.Clear();
		foreach (var eachEntry in result.Leaderboard)
		{
			if (eachEntry.DisplayName != null)
			{
				Round2RightPlacement.Add(eachEntry.DisplayName, (uint)eachEntry.StatValue);
			}
			else
			{
				Round2RightPlacement.Add(eachEntry.PlayFabId, (uint)eachEntry.StatValue);
			}
			if (eachEntry.DisplayName == Memory.UserName)
			{
				Memory.Round2RightPosition = eachEntry.StatValue;
			}
		}
	}
	/// <summary>
	/// Round 3 of the left bracket, at most four entries; the player's stat value becomes
	/// Memory.Round3LeftPosition.
	/// </summary>
	void ConstructRound3Left(GetLeaderboardResult result)
	{
		Round3LeftPlacement.Clear();
		foreach (var eachEntry in result.Leaderboard)
		{
			if (eachEntry.DisplayName != null)
			{
				Round3LeftPlacement.Add(eachEntry.DisplayName, (uint)eachEntry.StatValue);
			}
			else
			{
				Round3LeftPlacement.Add(eachEntry.PlayFabId, (uint)eachEntry.StatValue);
			}
			if (eachEntry.DisplayName == Memory.UserName)
			{
				Memory.Round3LeftPosition = eachEntry.StatValue;
			}
		}
	}
	/// <summary>
	/// Round 3 of the right ladder; it fills Round3RightPlacement and Memory.Round3RightPosition.
	/// </summary>
	void ConstructRound3Right(GetLeaderboardResult result)
	{
		Round3RightPlacement.Clear();
		foreach (var eachEntry in result.Leaderboard)
		{
			if (eachEntry.DisplayName != null)
			{
				Round3RightPlacement.Add(eachEntry.DisplayName, (uint)eachEntry.StatValue);
			}
			else
			{
				Round3RightPlacement.Add(eachEntry.PlayFabId, (uint)eachEntry.StatValue);
			}
			if (eachEntry.DisplayName == Memory.UserName)
			{
				Memory.Round3RightPosition = eachEntry.StatValue;
			}
		}
	}
	/// <summary>
	/// Round 4 of the left bracket, at most two entries.
	/// </summary>
	void ConstructRound4Left(GetLeaderboardResult result)
	{
		Round4LeftPlacement.Clear();
		foreach (var eachEntry in result.Leaderboard)
		{
			if (eachEntry.DisplayName != null)
			{
				Round4LeftPlacement.Add(eachEntry.DisplayName, (uint)eachEntry.StatValue);
			}
			else
			{
				Round4LeftPlacement.Add(eachEntry.PlayFabId, (uint)eachEntry.StatValue);
			}
			if (eachEntry.DisplayName == Memory.UserName)
			{
				Memory.Round4LeftPosition = eachEntry.StatValue;
			}
		}
	}
	/// <summary>
	/// Round 4 of the right ladder, at most two entries.
	/// </summary>
	void ConstructRound4Right(GetLeaderboardResult result)
	{
		Round4RightPlacement.Clear();
		foreach (var eachEntry in result.Leaderboard)
		{
			if (eachEntry.DisplayName != null)
			{
				Round4RightPlacement.Add(eachEntry.DisplayName, (uint)eachEntry.StatValue);
			}
			else
			{
				Round4RightPlacement.Add(eachEntry.PlayFabId, (uint)eachEntry.StatValue);
			}
			if (eachEntry.DisplayName == Memory.UserName)
			{
				Memory.Round4RightPosition = eachEntry.StatValue;
			}
		}
	}
	/// <summary>
	/// Final left round, a single entry.
	/// </summary>
	void ConstructRound5Left(GetLeaderboardResult result)
	{
		Round5LeftPlacement.Clear();
		foreach (var eachEntry in result.Leaderboard)
		{
			if (eachEntry.DisplayName != null)
			{
				Round5LeftPlacement.Add(eachEntry.DisplayName, (uint)eachEntry.StatValue);
			}
			else
			{
				Round5LeftPlacement.Add(eachEntry.PlayFabId, (uint)eachEntry.StatValue);
			}
			if (eachEntry.DisplayName == Memory.UserName)
			{
				Memory.Round5LeftPosition = eachEntry.StatValue;
			}
		}
	}
	/// <summary>
	/// Final right round, a single entry.
	/// </summary>
	void ConstructRound5Right(GetLeaderboardResult result)
	{
		Round5RightPlacement.Clear();
		foreach (var eachEntry in result.Leaderboard)
		{
			if (eachEntry.DisplayName != null)
			{
				Round5RightPlacement.Add(eachEntry.DisplayName, (uint)eachEntry.StatValue);
			}
			else
			{
				Round5RightPlacement.Add(eachEntry.PlayFabId, (uint)eachEntry.StatValue);
			}
			if (eachEntry.DisplayName == Memory.UserName)
			{
				Memory.Round5RightPosition = eachEntry.StatValue;
			}
		}
	}

	/// <summary>
	/// Called every ten seconds, but it sends requests only on the Profile screen. Points1 fetches
	/// the top ten of five class point tables, Points2 the other five, and the card page fetches
	/// nothing. DrawPoints shows these same groups of five tables.
	/// </summary>
	void ReadPoints()
	{
		if (Memory.LoggedIn == 1)
		{
			if (Memory.GameScreen == "Profile")
			{
				if (Memory.GameSubScreen == "Points1")
				{
					PlayFabClientAPI.GetLeaderboard(new GetLeaderboardRequest
					{
						MaxResultsCount = 10,
						StatisticName = "BracketPoints"
					}, ConstructPoints1, OnPlayFabError);
					PlayFabClientAPI.GetLeaderboard(new GetLeaderboardRequest
					{
						MaxResultsCount = 10,
						StatisticName = "IndexPoints"
					}, ConstructPoints2, OnPlayFabError);
					PlayFabClientAPI.GetLeaderboard(new GetLeaderboardRequest
					{
						MaxResultsCount = 10,
						StatisticName = "x275Points"
					}, ConstructPoints3, OnPlayFabError);
					PlayFabClientAPI.GetLeaderboard(new GetLeaderboardRequest
					{
						MaxResultsCount = 10,
						StatisticName = "NitrousXPoints"
					}, ConstructPoints4, OnPlayFabError);
					PlayFabClientAPI.GetLeaderboard(new GetLeaderboardRequest
					{
						MaxResultsCount = 10,
						StatisticName = "USPoints"
					}, ConstructPoints5, OnPlayFabError);
				}
				else if (Memory.GameSubScreen == "Points2")
				{
					PlayFabClientAPI.GetLeaderboard(new GetLeaderboardRequest
					{
						MaxResultsCount = 10,
						StatisticName = "NTPoints"
					}, ConstructPoints6, OnPlayFabError);
					PlayFabClientAPI.GetLeaderboard(new GetLeaderboardRequest
					{
						MaxResultsCount = 10,
						StatisticName = "ODRPoints"
					}, ConstructPoints7, OnPlayFabError);
					PlayFabClientAPI.GetLeaderboard(new GetLeaderboardRequest
					{
						MaxResultsCount = 10,
						StatisticName = "OPMPoints"
					}, ConstructPoints8, OnPlayFabError);
					PlayFabClientAPI.GetLeaderboard(new GetLeaderboardRequest
					{
						MaxResultsCount = 10,
						StatisticName = "IPMPoints"
					}, ConstructPoints9, OnPlayFabError);
					PlayFabClientAPI.GetLeaderboard(new GetLeaderboardRequest
					{
						MaxResultsCount = 10,
						StatisticName = "RvWPoints"
					}, ConstructPoints10, OnPlayFabError);
				}
			}
		}
	}
	/// <summary>
	/// Each ConstructPoints method clears one class table and refills it from its reply, keyed as
	/// the placement tables are. Order is not kept here, because DrawPoints sorts by points.
	/// </summary>
	void ConstructPoints1(GetLeaderboardResult result)
	{
		BracketPoints.Clear();
		foreach (var eachEntry in result.Leaderboard)
		{
			if (eachEntry.DisplayName != null)
			{
				BracketPoints.Add(eachEntry.DisplayName, (uint)eachEntry.StatValue);
			}
			else
			{
				BracketPoints.Add(eachEntry.PlayFabId, (uint)eachEntry.StatValue);
			}
		}
	}
	/// <summary>
	/// Index class table, shown in the second column of Points1.
	/// </summary>
	void ConstructPoints2(GetLeaderboardResult result)
	{
		IndexPoints.Clear();
		foreach (var eachEntry in result.Leaderboard)
		{
			if (eachEntry.DisplayName != null)
			{
				IndexPoints.Add(eachEntry.DisplayName, (uint)eachEntry.StatValue);
			}
			else
			{
				IndexPoints.Add(eachEntry.PlayFabId, (uint)eachEntry.StatValue);
			}
		}
	}
	/// <summary>
	/// x275 class table, third column of Points1.
	/// </summary>
	void ConstructPoints3(GetLeaderboardResult result)
	{
		x275Points.Clear();
		foreach (var eachEntry in result.Leaderboard)
		{
			if (eachEntry.DisplayName != null)
			{
				x275Points.Add(eachEntry.DisplayName, (uint)eachEntry.StatValue);
			}
			else
			{
				x275Points.Add(eachEntry.PlayFabId, (uint)eachEntry.StatValue);
			}
		}
	}
	/// <summary>
	/// Nitrous X class table, fourth column of Points1.
	/// </summary>
	void ConstructPoints4(GetLeaderboardResult result)
	{
		NXPoints.Clear();
		foreach (var eachEntry in result.Leaderboard)
		{
			if (eachEntry.DisplayName != null)
			{
				NXPoints.Add(eachEntry.DisplayName, (uint)eachEntry.StatValue);
			}
			else
			{
				NXPoints.Add(eachEntry.PlayFabId, (uint)eachEntry.StatValue);
			}
		}
	}
	/// <summary>
	/// Ultra Street class table, fifth column of Points1.
	/// </summary>
	void ConstructPoints5(GetLeaderboardResult result)
	{
		USPoints.Clear();
		foreach (var eachEntry in result.Leaderboard)
		{
			if (eachEntry.DisplayName != null)
			{
				USPoints.Add(eachEntry.DisplayName, (uint)eachEntry.StatValue);
			}
			else
			{
				USPoints.Add(eachEntry.PlayFabId, (uint)eachEntry.StatValue);
			}
		}
	}
	/// <summary>
	/// No Time class table, first column of Points2.
	/// </summary>
	void ConstructPoints6(GetLeaderboardResult result)
	{
		NTPoints.Clear();
		foreach (var eachEntry in result.Leaderboard)
		{
			if (eachEntry.DisplayName != null)
			{
				NTPoints.Add(eachEntry.DisplayName, (uint)eachEntry.StatValue);
			}
			else
			{
				NTPoints.Add(eachEntry.PlayFabId, (uint)eachEntry.StatValue);
			}
		}
	}
	/// <summary>
	/// ODR class table, second column of Points2.
	/// </summary>
	void ConstructPoints7(GetLeaderboardResult result)
	{
		ODRPoints.Clear();
		foreach (var eachEntry in result.Leaderboard)
		{
			if (eachEntry.DisplayName != null)
			{
				ODRPoints.Add(eachEntry.DisplayName, (uint)eachEntry.StatValue);
			}
			else
			{
				ODRPoints.Add(eachEntry.PlayFabId, (uint)eachEntry.StatValue);
			}
		}
	}
	/// <summary>
	/// OPM class table, third column of Points2.
	/// </summary>
	void ConstructPoints8(GetLeaderboardResult result)
	{
		OPMPoints.Clear();
		foreach (var eachEntry in result.Leaderboard)
		{
			if (eachEntry.DisplayName != null)
			{
				OPMPoints.Add(eachEntry.DisplayName, (uint)eachEntry.StatValue);
			}
			else
			{
				OPMPoints.Add(eachEntry.PlayFabId, (uint)eachEntry.StatValue);
			}
		}
	}
	/// <summary>
	/// IPM class table, fourth column of Points2.
	/// </summary>
	void ConstructPoints9(GetLeaderboardResult result)
	{
		IPMPoints.Clear();
		foreach (var eachEntry in result.Leaderboard)
		{
			if (eachEntry.DisplayName != null)
			{
				IPMPoints.Add(eachEntry.DisplayName, (uint)eachEntry.StatValue);
			}
			else
			{
				IPMPoints.Add(eachEntry.PlayFabId, (uint)eachEntry.StatValue);
			}
		}
	}
	/// <summary>
	/// RvW class table, fifth column of Points2.
	/// </summary>
	void ConstructPoints10(GetLeaderboardResult result)
	{
		RvWPoints.Clear();
		foreach (var eachEntry in result.Leaderboard)
		{
			if (eachEntry.DisplayName != null)
			{
				RvWPoints.Add(eachEntry.DisplayName, (uint)eachEntry.StatValue);
			}
			else
			{
				RvWPoints.Add(eachEntry.PlayFabId, (uint)eachEntry.StatValue);
			}
		}
	}

	static Action<WriteEventResponse> qk;
	static Action<PlayFabError> ql;

	void Start()
	{
		// Unity invokes these by method name, first after ten seconds and then every ten seconds,
		// so renaming either method stops the polling without a compile error.
		InvokeRepeating("ReadLeaderBoard", 10f, 10f);
		InvokeRepeating("ReadPoints", 10f, 10f);
		AudioListener.pause = false;
		// The saved choice wins, and the current value is kept only when nothing has been saved
		// yet.
		Memory.MusicChoice = PlayerPrefs.GetInt("MusicChoice", Memory.MusicChoice);
		// A fresh start opens on the Main hub; a screen already set, for example by a returning
		// scene, is kept.
		if (Memory.GameScreen == string.Empty)
		{
			Memory.GameScreen = "Main";
		}
		// The first new car shown gets its preset and plate too.
		ConditionOld = string.Empty;
	}

	void Update()
	{
		if (Input.touchCount > 0)
        {
            if(Input.GetTouch(0).phase == TouchPhase.Moved)
            {
                touchDeltaPosition = Input.GetTouch(0).deltaPosition;
				// The drag is scaled to a 1200-pixel-wide reference and divided by five: at width
				// 1200 a 50-pixel drag gives 10, and at width 600 it gives 5.
				TouchScroll = (((float)Screen.width / (float)1200) * touchDeltaPosition.y) / 5;
			}
        }
		ChassisSetupShow.SetActive(Memory.GameScreen == "ChassisTrans");
		ChassisSetupHide.SetActive(Memory.GameScreen != "ChassisTrans");
		// A part the own car has held stays owned: each digit of the parts inventory keeps the
		// highest value the car's code has had at the same place.
		if (Memory.VehicleCount > 0 && !Memory.GameScreen.Contains("NewCar") && Memory.GameScreen != "GarageAllCars" && Memory.VehiclePartsInventory.Length == Memory.VehicleID.Length)
		{
			// Characters are compared by code, so digits rank in numeric order: inventory "0120"
			// with car code "0310" becomes "0320". Only equal lengths are merged. New-car and
			// GarageAllCars screens are skipped because Memory.VehicleID holds the shown car
			// there.
			char[] owned = Memory.VehiclePartsInventory.ToCharArray();
			for (k = 0; k < owned.Length; k++)
			{
				owned[k] = (char)Math.Max(owned[k], Memory.VehicleID[k]);
			}
			Memory.VehiclePartsInventory = new string(owned);
		}
	}

	/// <summary>
	/// The hub screens: Main, the own car, the new-car lists and the shop menus each lead to the
	/// screens that Garage, the shops, the profile, the race menu and the store draw, and Back
	/// returns to the hub above. Leaving a shop screen saves the car, leaving the new cars brings
	/// the own car back.
	/// </summary>
	void OnGUI()
	{
		// Nothing is drawn while GoldMenu is loading data or another view uses the whole screen.
		if (GoldMenu.loadingData || Memory.FullScreen)
		{
			return;
		}
		if (gSkin == null)
		{
			gSkin = Resources.Load("GUI_Garage") as GUISkin;
			return;
		}
		GUI.skin = gSkin;
		GUI.depth = 3;
		// screens and labels are parallel arrays, and each screen's branch must give them equal
		// lengths. back names the Back target, and an empty back hides the button.
		string[] screens = new string[0];
		string[] labels = new string[0];
		int[] list = null;
		string back = "Main";
		if (Memory.GameScreen == "Main")
		{
			// With no cars, My Car leads to the full car list instead of the own car.
			screens = new string[] { Memory.VehicleCount > 0 ? "GarageMyCar" : "GarageAllCars", "GarageNewCarMenu", "RaceMenu", "Profile", "Gold" };
			labels = new string[] { "My Car", "New Car", "Race", "Profile", "Gold" };
			back = string.Empty;
			if (GUI.Button(new Rect(0.02f * Screen.width, 0.02f * Screen.height, 0.15f * Screen.width, 0.07f * Screen.height), "Camera " + Memory.CameraView, "PartsButton"))
			{
				// Cycles the views 1 to 6: view 3 becomes 4 and view 6 wraps to 1.
				Memory.CameraView = Memory.CameraView % 6 + 1;
			}
			if (GUI.Button(new Rect(0.18f * Screen.width, 0.02f * Screen.height, 0.15f * Screen.width, 0.07f * Screen.height), Memory.MusicChoice == 0 ? "Music Off" : "Music On", "PartsButton"))
			{
				Memory.MusicChoice = Memory.MusicChoice == 0 ? 1 : 0;
				PlayerPrefs.SetInt("MusicChoice", Memory.MusicChoice);
			}
			// Header's reads: the news, the list's top ten by position and the player's own place.
			GUI.Label(new Rect(0.02f * Screen.width, 0.12f * Screen.height, 0.45f * Screen.width, 0.6f * Screen.height), Memory.News ?? string.Empty, "PartsText");
			float y = 0.12f;
			// The value is a zero-based place, so sorting ascending lists the leaders first, and
			// value 0 prints as "1. name".
			foreach (KeyValuePair<string, uint> entry in Header.TheListHighScores.OrderBy(e => e.Value))
			{
				GUI.Label(new Rect(0.55f * Screen.width, y * Screen.height, 0.4f * Screen.width, 0.05f * Screen.height), (entry.Value + 1) + ". " + entry.Key, "PartsText");
				y += 0.05f;
			}
			uint place;
			// The null check comes first, because a dictionary lookup with a null key throws.
			if (Memory.UserName != null && Header.TheListMyScores.TryGetValue(Memory.UserName, out place))
			{
				GUI.Label(new Rect(0.55f * Screen.width, (y + 0.02f) * Screen.height, 0.4f * Screen.width, 0.05f * Screen.height), "Your Place: " + (place + 1), "PartsText");
			}
		}
		else if (Memory.GameScreen == "Profile")
		{
			// The card, or a page of the class points tables that ReadPoints fetches.
			string[] pages = new string[] { string.Empty, "Points1", "Points2" };
			string[] pageLabels = new string[] { "Card", "Points 1", "Points 2" };
			// The empty sub screen is the card page, on which ReadPoints sends no requests.
			for (int i = 0; i < pages.Length; i++)
			{
				if (GUI.Button(new Rect((0.02f + 0.16f * i) * Screen.width, 0.8f * Screen.height, 0.15f * Screen.width, 0.075f * Screen.height), pageLabels[i], "PartsButton"))
				{
					Memory.GameSubScreen = pages[i];
				}
			}
			if (Memory.GameSubScreen == "Points1")
			{
				DrawPoints(new string[] { "Bracket", "Index", "x275", "Nitrous X", "Ultra Street" }, new Dictionary<string, uint>[] { BracketPoints, IndexPoints, x275Points, NXPoints, USPoints });
			}
			else if (Memory.GameSubScreen == "Points2")
			{
				DrawPoints(new string[] { "No Time", "ODR", "OPM", "IPM", "RvW" }, new Dictionary<string, uint>[] { NTPoints, ODRPoints, OPMPoints, IPMPoints, RvWPoints });
			}
		}
		else if (Memory.GameScreen == "GarageMyCar")
		{
			screens = new string[] { "EngineMenu1", "ChassisMenu", "PaintMenu" };
			labels = new string[] { "Engine", "Chassis", "Paint" };
			// The left arrow is shown only above slot 0 and the right arrow only below the last
			// filled slot, so SelectCar always gets a valid index.
			if (Memory.CarIndex > 0 && GUI.Button(new Rect(0.02f * Screen.width, 0.365f * Screen.height, Screen.width / 21, Screen.height / 5), string.Empty, "LeftArrow"))
			{
				SelectCar(Memory.CarIndex - 1);
			}
			if (Memory.CarIndex < Memory.VehicleCount - 1 && GUI.Button(new Rect(0.93f * Screen.width, 0.365f * Screen.height, Screen.width / 21, Screen.height / 5), string.Empty, "RightArrow"))
			{
				SelectCar(Memory.CarIndex + 1);
			}
			// Camera view 6 places the car by AR in the garage, as CarCamera does on a track;
			// Dashboard's Back leaves it.
			if (Memory.CameraView == 6 && !Memory.AREnabled && GUI.Button(new Rect(0.02f * Screen.width, 0.02f * Screen.height, 0.15f * Screen.width, 0.07f * Screen.height), "AR", "PartsButton"))
			{
				Memory.AREnabled = true;
				Memory.ARSetup = true;
			}
			// While AR is active, Back is hidden so that only the AR view's own control leaves it.
			if (Memory.AREnabled)
			{
				back = string.Empty;
			}
		}
		else if (Memory.GameScreen == "EngineMenu1" || Memory.GameScreen == "EngineMenu2")
		{
			// EngineMenu1 has five buttons, the last of which opens EngineMenu2. Back from
			// EngineMenu2 returns to EngineMenu1, and from EngineMenu1 to the own car.
			screens = Memory.GameScreen == "EngineMenu1" ? new string[] { "EngineCrate", "EngineBlock", "EngineHeads", "EngineInternal", "EngineMenu2" } : new string[] { "EngineIntake", "EngineIgnition", "EngineExhaust", "EngineBoost" };
			labels = Memory.GameScreen == "EngineMenu1" ? new string[] { "Crate Engines", "Block", "Heads", "Internals", "More" } : new string[] { "Intake", "Ignition", "Exhaust", "Power Adders" };
			back = Memory.GameScreen == "EngineMenu1" ? "GarageMyCar" : "EngineMenu1";
		}
		else if (Memory.GameScreen == "ChassisMenu")
		{
			screens = new string[] { "ChassisCage", "ChassisSuspension", "ChassisBars", "ChassisBrakes", "ChassisTires", "ChassisTrans" };
			labels = new string[] { "Roll Cage", "Suspension", "Wheelie Bars", "Chutes & Brakes", "Wheels & Tires", "Transmission" };
			back = "GarageMyCar";
		}
		else if (Memory.GameScreen == "PaintMenu")
		{
			// Custom paint and graphics are bought once: digit 35 stays "0" until then.
			bool custom = Memory.VehicleID.Substring(35, 1) != "0";
			// The last two buttons open the paint or graphics editors once bought, and their
			// purchase screens before that.
			screens = new string[] { "PaintHood", "PaintWing", "PaintBody", "PaintWeight", custom ? "PaintSprayBody" : "PaintPurchasePaint", custom ? "PaintGraphics" : "PaintPurchaseGraphics" };
			labels = new string[] { "Hood", "Wing", "Ride Height", "Weight", "Paint", "Graphics" };
			back = "GarageMyCar";
		}
		else if (Memory.GameScreen == "GarageNewCarMenu")
		{
			// Ten buttons take two rows: the first six form row 0, and Fuel Altereds and All are
			// the ninth and tenth buttons in row 1.
			screens = new string[] { "GarageNewCarModern", "GarageNewCarTrucks", "GarageNewCarRealRacers", "GarageNewCarHotRods", "GarageNewCarMuscleCars", "GarageNewCarImports", "GarageNewCarClassics", "GarageNewCarProModified", "GarageNewCarFuelAltereds", "GarageNewCarAll" };
			labels = new string[] { "Modern", "Trucks", "Real Racers", "Hot Rods", "Muscle Cars", "Imports", "Classics", "Pro Modified", "Fuel Altereds", "All" };
		}
		else if (Memory.GameScreen.StartsWith("Engine"))
		{
			// Intake, ignition, exhaust and power adders hang off the second engine menu.
			back = Memory.GameScreen == "EngineIntake" || Memory.GameScreen == "EngineIgnition" || Memory.GameScreen == "EngineExhaust" || Memory.GameScreen == "EngineBoost" ? "EngineMenu2" : "EngineMenu1";
		}
		else if (Memory.GameScreen.StartsWith("Chassis"))
		{
			back = "ChassisMenu";
		}
		else if (Memory.GameScreen.StartsWith("Paint"))
		{
			back = "PaintMenu";
		}
		else if (Memory.GameScreen == "GarageAllCars" || Memory.GameScreen.StartsWith("GarageNewCar"))
		{
			// The branch test puts GarageNewCarMenu in the earlier branch, so only the list
			// screens get a list.
			list = NewCarList();
			// Header keeps a player without a car on GarageAllCars.
			back = Memory.GameScreen != "GarageAllCars" ? "GarageNewCarMenu" : Memory.VehicleCount > 0 ? "Main" : string.Empty;
		}
		else
		{
			back = string.Empty;
		}
		// Buttons wrap six to a row: i = 7 sits at x = 0.02 + 0.16 = 0.18 of the width and y = 0.8
		// + 0.09 = 0.89 of the height.
		for (int i = 0; i < screens.Length; i++)
		{
			if (GUI.Button(new Rect((0.02f + 0.16f * (i % 6)) * Screen.width, (0.8f + 0.09f * (i / 6)) * Screen.height, 0.15f * Screen.width, 0.075f * Screen.height), labels[i], "PartsButton"))
			{
				Go(screens[i]);
			}
		}
		// Drawn after the menu buttons so the list's arrows and Purchase button sit over them.
		if (list != null)
		{
			NewCar(list);
		}
		// The message is itself the button and disappears on click; it is hidden on the Gold and
		// Cash screens.
		if (PopUpText != string.Empty && Memory.GameScreen != "Gold" && Memory.GameScreen != "Cash" && GUI.Button(new Rect(0.3f * Screen.width, 0.7f * Screen.height, 0.4f * Screen.width, 0.075f * Screen.height), PopUpText, "PartsText"))
		{
			// Clicking the offer to add gold answers yes, as the shops' Add Gold buttons do.
			if (PopUpText == "Not Enough Cash. Would You Like To Add Gold Coins?")
			{
				Memory.GameScreen = "Gold";
			}
			PopUpText = string.Empty;
		}
		// A square of one fifth of the screen height in the top-right corner.
		if (back != string.Empty && GUI.Button(new Rect(Screen.width - Screen.height / 5 - 0.01f * Screen.width, 0.01f * Screen.height, Screen.height / 5, Screen.height / 5), string.Empty, "Back"))
		{
			Go(back);
		}
	}

	/// <summary>
	/// The new-car list of the screen: the arrows step through it and set the model, the condition
	/// buttons pick the preset (models 69 and 70 pick theirs by PartIndex), and Purchase buys the
	/// shown car for cash into a new garage slot. Real racers are sold in the store.
	/// </summary>
	void NewCar(int[] list)
	{
		// PartIndex changes only on an arrow click; Go sets the first model when a list opens. At
		// position 3 the left arrow moves to 2 and shows list[1].
		if (NewCarArrayPosition > 1 && GUI.Button(new Rect(0.02f * Screen.width, 0.365f * Screen.height, Screen.width / 21, Screen.height / 5), string.Empty, "LeftArrow"))
		{
			NewCarArrayPosition--;
			Memory.PartIndex = list[NewCarArrayPosition - 1];
		}
		if (NewCarArrayPosition < list.Length && GUI.Button(new Rect(0.93f * Screen.width, 0.365f * Screen.height, Screen.width / 21, Screen.height / 5), string.Empty, "RightArrow"))
		{
			NewCarArrayPosition++;
			Memory.PartIndex = list[NewCarArrayPosition - 1];
		}
		// Real racers show no condition and no cash price, and Purchase sends them to the Gold
		// store.
		bool realRacer = Array.IndexOf(NewCarRealRacers, Memory.PartIndex) >= 0;
		// Models 69 and 70 are real racers but still offer Stock and Tuned; any other real racer
		// offers no buttons.
		string[] options = Memory.PartIndex == 69 || Memory.PartIndex == 70 ? new string[] { "Stock", "Tuned" } : realRacer ? new string[0] : new string[] { "Builder", "Restored", "Turn Key" };
		for (int i = 0; i < options.Length; i++)
		{
			if (GUI.Button(new Rect(0.35f * Screen.width + 0.1f * i * Screen.width, 0.08f * Screen.height, 0.095f * Screen.width, 0.06f * Screen.height), options[i], "PartsButton"))
			{
				// Two buttons can only mean Stock and Tuned, which set this class's PartIndex to 0
				// or 1. This is separate from Memory.PartIndex, the model number.
				if (options.Length == 2)
				{
					PartIndex = i;
				}
				else
				{
					Condition = options[i];
				}
			}
		}
		// Turn Key costs 50000, Restored 25000, and Builder or any other condition costs 0.
		CashPrice = Condition == "Turn Key" ? 50000 : Condition == "Restored" ? 25000 : 0;
		// Pads to two digits: model 7 gives "07", and 73 stays "73".
		VehicleID = Memory.PartIndex.ToString("00");
		GUI.Label(new Rect(0.35f * Screen.width, 0.15f * Screen.height, 0.3f * Screen.width, 0.06f * Screen.height), "Car " + VehicleID + (realRacer ? string.Empty : " " + Condition + " $" + CashPrice + " Cash"), "PartsText");
		// A click does nothing until Memory.VehicleID starts with the shown model's code, so the
		// car in Memory is the one priced here.
		if (GUI.Button(new Rect(0.817f * Screen.width, 0.628f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Purchase", "PartsButton") && Memory.VehicleID.Substring(0, 2) == VehicleID)
		{
			if (realRacer)
			{
				Memory.GameScreen = "Gold";
			}
			else if (Memory.SubtractModCash(CashPrice))
			{
				// As the store gives a real racer: the car goes into the next garage slot and
				// becomes the own car, saved by GoldMenu.
				GoldMenu.VData v = new GoldMenu.VData();
				v.VehicleID = Memory.VehicleID;
				v.PaintID = Memory.PaintID;
				v.PlateID = Memory.PlateID;
				// The starting inventory is the car's own code; Update then keeps the highest
				// digit ever held at each place.
				v.VehiclePartsInventory = Memory.VehicleID;
				// The new slot is the old count: with two cars it goes to index 2, which
				// Garage.Vehicles must already have room for.
				Memory.VehicleCount++;
				Memory.CarIndex = Memory.VehicleCount - 1;
				Memory.Garage.Vehicles[Memory.CarIndex] = v;
				// The garage stores its count and selection as strings.
				Memory.Garage.Count = Memory.VehicleCount.ToString();
				Memory.Garage.SelectedVehicle = Memory.CarIndex.ToString();
				// Go runs with the new-car screen as its source, so it reloads the car through
				// GoldMenu before bNewCar is set.
				Go("GarageMyCar");
				GoldMenu.bNewCar = true;
			}
			else
			{
				PopUpText = "Not Enough Cash. Would You Like To Add Gold Coins?";
			}
		}
	}

	// One column a class: its name, then the names with their points, highest first.
	void DrawPoints(string[] classes, Dictionary<string, uint>[] tables)
	{
		// classes and tables are parallel, one column each, 0.17 of the width apart. Rows go down
		// 0.05 of the height per entry, so ten entries end at 0.55.
		for (int i = 0; i < classes.Length; i++)
		{
			float y = 0.05f;
			GUI.Label(new Rect((0.02f + 0.17f * i) * Screen.width, y * Screen.height, 0.16f * Screen.width, 0.05f * Screen.height), classes[i], "PartsText");
			// Highest points first; equal values keep the dictionary's order.
			foreach (KeyValuePair<string, uint> entry in tables[i].OrderByDescending(e => e.Value))
			{
				y += 0.05f;
				GUI.Label(new Rect((0.02f + 0.17f * i) * Screen.width, y * Screen.height, 0.16f * Screen.width, 0.05f * Screen.height), entry.Key + " " + entry.Value, "PartsText");
			}
		}
	}

	/// <summary>
	/// Maps the screen name to its list. Go and OnGUI both call it, so a new category needs its
	/// case here and a button in GarageNewCarMenu.
	/// </summary>
	int[] NewCarList()
	{
		switch (Memory.GameScreen)
		{
			case "GarageNewCarModern": return NewCarModern;
			case "GarageNewCarTrucks": return NewCarTruck;
			case "GarageNewCarRealRacers": return NewCarRealRacers;
			case "GarageNewCarHotRods": return NewCarHotRods;
			case "GarageNewCarMuscleCars": return NewCarMusclCars;
			case "GarageNewCarImports": return NewCarImports;
			case "GarageNewCarClassics": return NewCarClassics;
			case "GarageNewCarProModified": return NewCarProModified;
			case "GarageNewCarFuelAltereds": return NewCarFuelAltereds;
			default: return NewCarAll;
		}
	}

	/// <summary>
	/// Shows another screen. A shop screen left for its menu saves the car and rebuilds it without
	/// the browsed parts; the own car comes back from the garage after the new cars; a shop screen
	/// or a new-car list starts at its first item.
	/// </summary>
	void Go(string screen)
	{
		// The screen being left, read before the change, decides what must be saved or reloaded.
		string from = Memory.GameScreen;
		Memory.GameScreen = screen;
		PopUpText = string.Empty;
		// Only a player with a car has a car to save when a shop screen is left.
		if ((from.StartsWith("Engine") || from.StartsWith("Chassis") || from.StartsWith("Paint")) && Memory.VehicleCount > 0)
		{
			// An engine screen leaves the last dyno preview in Horsepower: Header's Dyno figures
			// the installed parts' horsepower first and saves the car then.
			if (from.StartsWith("Engine"))
			{
				Memory.Dyno = true;
			}
			else
			{
				// Chassis and paint changes are written straight into the current garage slot.
				GoldMenu.UpdateVehicle(Memory.CarIndex);
			}
			// Tells the scene to drop the shown model so it is rebuilt from the saved data.
			Memory.DestroyTheCar = true;
		}
		else if ((from == "GarageAllCars" || from.StartsWith("GarageNewCar")) && !screen.StartsWith("GarageNewCar"))
		{
			GoldMenu.Loadvehicle();
			Memory.DestroyTheCar = true;
		}
		// Shop screens start at their first item.
		Memory.PartIndex = 1;
		if (screen == "GarageAllCars" || screen.StartsWith("GarageNewCar"))
		{
			// A changed condition makes Garage load the shown model's preset afresh.
			ConditionOld = string.Empty;
			// A list always opens at its first model, so the arrows and Memory.PartIndex agree.
			NewCarArrayPosition = 1;
			Memory.PartIndex = NewCarList()[0];
		}
	}

	/// <summary>
	/// Switches the own car to another slot: it sets the index in Memory and the garage, loads that
	/// car, saves the selection, then rebuilds the shown model.
	/// </summary>
	void SelectCar(int carIndex)
	{
		Memory.CarIndex = carIndex;
		Memory.Garage.SelectedVehicle = carIndex.ToString();
		GoldMenu.Loadvehicle();
		GoldMenu.SaveData(true);
		Memory.DestroyTheCar = true;
	}
}

/*
 * Runs the header's per-frame bookkeeping by watching values on the static Memory class and
 * comparing each with a stored "Old" copy. When a value changes, the matching save method is
 * called once and the new value is copied into the "Old" field, so the next frame sees no change.
 * While logged in, it also polls the PlayFab inventory on a real-time timer. For each tournament
 * round it fetches a leaderboard and checks that no other player holds the player's seed before
 * saving it. A second pass turns Memory.TournamentRoundCounter into lane-pick countdown text, a
 * forfeit, or a default advance to the next round's seed. The frame ends by resetting help-screen
 * scroll, reading touch drags and stepping the help-screen animation timers.
 */
using System;
using UnityEngine;
using PlayFab;
using PlayFab.ClientModels;

public partial class Header : MonoBehaviour
{
    /// <summary>
    /// Unity calls this once per frame, and the sections run top to bottom in a fixed order. Later
    /// sections read values that earlier ones, or a forfeit at the bottom, may have changed. A
    /// forfeit writes a next-round position near the end of the frame, but the leaderboard section
    /// for that round sits near the top. It therefore only reacts on the following frame, when the
    /// position first differs from its Old copy.
    /// </summary>
    private void Update()
    {
        // The null test comes first, so Count is only read when a garage list exists. An empty
        // garage (Count 0) forces GameScreen to GarageAllCars on every frame until a car is added,
        // which overrides any screen set elsewhere in the meantime.
        if (((Memory.Garage != null) && System.Convert.ToInt32(Memory.Garage.Count) <= 0))
        {
            Memory.GameScreen = "GarageAllCars";
        }

        if (Memory.Dyno == true)
        {
            // The flag is cleared after the call, so one request produces one Dyno() run. The car
            // is saved with the figure.
            Dyno();
            GoldMenu.UpdateVehicle(Memory.CarIndex);
            Memory.Dyno = false;
        }

        //Update Player Currency
        if (Memory.LoggedIn == 1)
        {
            // CurrencyUpdateTime holds the earliest real-time second at which the next poll may go
            // out. Time.realtimeSinceStartup is not affected by Time.timeScale, so pausing or
            // slowing game time does not delay the poll. The whole poll is skipped while
            // Memory.PlayfabServiceNotAvail is true, and the deadline is then left where it was.
            if (Time.realtimeSinceStartup >= CurrencyUpdateTime && Memory.PlayfabServiceNotAvail == false)
            {
                // The deadline is moved forward before the request is sent, so the frames that
                // pass while waiting for the asynchronous reply do not send more requests. For
                // example, with a frequency of 30 and a current time of 100, no further poll
                // starts until 130.
                CurrencyUpdateTime = Time.realtimeSinceStartup + CurrencyUpdateFrequency;
                Debug.Log("*Update Currency Timer*");
                // The lambda runs later, when PlayFab answers, and errors are routed to
                // OnPlayFabError instead. On an error the success lambda does not run, so neither
                // the stored gold nor the display changes for that poll.
                PlayFabClientAPI.GetUserInventory(new GetUserInventoryRequest(), result =>
                {
                    // Only the "GO" entry of the returned currency dictionary is read. Indexing a
                    // dictionary with a key it lacks throws, in which case the display refresh on
                    // the next line is not reached for that reply.
                    Memory.CipherGold(result.VirtualCurrency["GO"]);

                    // The display is refreshed only after the new amount has been handed to
                    // Memory, so it shows the value from this reply.
                    Memory.UpdateGoldDisplay();

                }, OnPlayFabError);
            }
        }

        //Running List**********************************************
        if (Memory.LoggedIn == 1)
        {
            // TheListNumber is used purely as a change signal: any difference from
            // TheListNumberOld while ListRacing is true triggers one SavePlayerStats call. If
            // ListRacing is false, the Old copy is not updated, so a change made then stays
            // pending and is saved on the first frame ListRacing is true.
            if (Memory.TheListNumber != Memory.TheListNumberOld && Memory.ListRacing == true)
            {
                SavePlayerStats();
                // Copying the number after the save marks this change as handled; without it
                // SavePlayerStats would be called again on every frame.
                Memory.TheListNumberOld = Memory.TheListNumber;
            }
        }

        //Qualifying Run From Left
        if (Memory.LoggedIn == 1)
        {
            // The left and right qualifying sections share QualifyingNumberOld. Whichever
            // sub-screen list matches first consumes the change, so each change is saved once, on
            // one side only. If the current sub-screen is in neither list, the change stays
            // pending until a matching sub-screen is shown.
            if (Memory.QualifyingNumber != Memory.QualifyingNumberOld)
            {
                // These five qualifying sub-screens form the left group. The tournament sections
                // below use the same five classes with "Race" names for the left side.
                if (Memory.GameSubScreen == "Bracket Qualifying" || Memory.GameSubScreen == "Index Qualifying" || Memory.GameSubScreen == "x275 Qualifying" || Memory.GameSubScreen == "Nitrous X Qualifying" || Memory.GameSubScreen == "Ultra Street Qualifying")
                {
                    SavePlayerQualifierStatsLeft();
                    Memory.QualifyingNumberOld = Memory.QualifyingNumber;
                    // WhichRace records which side the last qualifier was saved from: 1 for this
                    // left group, 2 for the right group below.
                    Memory.WhichRace = 1;
                }
            }
        }

        //Qualifying Run From Right
        if (Memory.LoggedIn == 1)
        {
            if (Memory.QualifyingNumber != Memory.QualifyingNumberOld)
            {
                // Right-side group of qualifying sub-screens. It is tested after the left group in
                // the same frame, but the left group has already copied QualifyingNumberOld when
                // it fires, so both can never save the same change.
                if (Memory.GameSubScreen == "No Time Qualifying" || Memory.GameSubScreen == "ODR Qualifying" || Memory.GameSubScreen == "OPM Qualifying" || Memory.GameSubScreen == "IPM Qualifying" || Memory.GameSubScreen == "RvW Qualifying")
                {
                    SavePlayerQualifierStatsRight();
                    Memory.QualifyingNumberOld = Memory.QualifyingNumber;
                    Memory.WhichRace = 2;
                }
            }
        }

        //2nd Round Update from Winner's Left Using Round2
        if (Memory.LoggedIn == 1)
        {
            // A round-2 seed is verified while TournamentRoundNumber is 0 or 1. The sections below
            // follow the same rule: the seed for round N+1 is checked only while the round number
            // is 0 or N.
            if (Memory.TournamentRoundNumber == 0 || Memory.TournamentRoundNumber == 1)
            {
                // Round 2 has eight seeds, so only positions up to 8 are looked up. A position of
                // 0 also passes when it differs from the Old copy; it still sends a lookup, but
                // the save step inside the reply is then skipped by the greater-than-zero test.
                if (Memory.Round2LeftPosition != Memory.Round2LeftPositionOld && Memory.Round2LeftPosition <= 8)
                {
                    if (Memory.GameSubScreen == "Bracket Race" || Memory.GameSubScreen == "Index Race" || Memory.GameSubScreen == "x275 Race" || Memory.GameSubScreen == "Nitrous X Race" || Memory.GameSubScreen == "Ultra Street Race")
                    {
                        // Fetches up to 16 rows of the Round2 statistic. The loop below treats
                        // each row's value as a seed already claimed by that row's player.
                        PlayFabClientAPI.GetLeaderboard(new GetLeaderboardRequest
                        {
                            MaxResultsCount = 16,
                            StatisticName = "Round2",

                        }, result =>
                        {

                            // A seed counts as taken only when another player's row holds the same
                            // value; the player's own row is skipped, so re-saving a seed they
                            // already hold is allowed. For example, with position 3 and another
                            // PlayFabId showing StatValue 3, the position becomes 0 and no save
                            // happens.
                            foreach (PlayerLeaderboardEntry player in result.Leaderboard)
                            {
                                if (player.StatValue == Memory.Round2LeftPosition && player.PlayFabId != Memory.PlayFab_UID)
                                {
                                    Debug.LogError("Tournament seed already claimed");
                                    Memory.Round2LeftPosition = 0;
                                }

                            }

                            // The save runs only if no conflict zeroed the position. A zeroing
                            // happens after the Old copy below has already been set, so on the
                            // next frame 0 differs from Old. That sends one more lookup, which
                            // saves nothing and leaves Old at 0.
                            if (Memory.Round2LeftPosition > 0)
                            {
                                SavePlayerRound2Stats();
                            }



                        }, OnPlayFabError);

                        // This copy runs right after the request is sent, not when the reply
                        // arrives. The lookup is therefore sent once per change, even though the
                        // reply takes several frames.
                        Memory.Round2LeftPositionOld = Memory.Round2LeftPosition;
                    }
                }
            }
        }
        //2nd Round Update from Winner's Right Using Round2Ladder
        if (Memory.LoggedIn == 1)
        {
            // Same seed check as the left side, but for the right group of race sub-screens. It
            // reads the Round2Ladder statistic and saves through SavePlayerRound2StatsRight, with
            // its own pair of Old fields, so left and right changes are tracked independently.
            if (Memory.TournamentRoundNumber == 0 || Memory.TournamentRoundNumber == 1)
            {
                if (Memory.Round2RightPosition != Memory.Round2RightPositionOld && Memory.Round2RightPosition <= 8)
                {
                    if (Memory.GameSubScreen == "No Time Race" || Memory.GameSubScreen == "ODR Race" || Memory.GameSubScreen == "OPM Race" || Memory.GameSubScreen == "IPM Race" || Memory.GameSubScreen == "RvW Race")
                    {
                        PlayFabClientAPI.GetLeaderboard(new GetLeaderboardRequest
                        {
                            MaxResultsCount = 16,
                            StatisticName = "Round2Ladder",

                        }, result =>
                        {

                            foreach (PlayerLeaderboardEntry player in result.Leaderboard)
                            {
                                // Same conflict rule as the left side: another player holding this
                                // value zeroes Round2RightPosition, which blocks the save below.
                                if (player.StatValue == Memory.Round2RightPosition && player.PlayFabId != Memory.PlayFab_UID)
                                {
                                    Debug.LogError("Tournament seed already claimed");
                                    Memory.Round2RightPosition = 0;
                                }

                            }

                            if (Memory.Round2RightPosition > 0)
                            {
                                SavePlayerRound2StatsRight();
                            }



                        }, OnPlayFabError);

                        Memory.Round2RightPositionOld = Memory.Round2RightPosition;
                    }
                }
            }
        }

        //3rd Round Update from Winner's Left Using Round3
        if (Memory.LoggedIn == 1)
        {
            // Round-3 seeds are verified while TournamentRoundNumber is 0 or 2, against the Round3
            // statistic.
            if (Memory.TournamentRoundNumber == 0 || Memory.TournamentRoundNumber == 2)
            {
                // Round 3 has four seeds, so positions above 4 are ignored here, and their Old
                // copy is left unchanged until the position falls back into range.
                if (Memory.Round3LeftPosition != Memory.Round3LeftPositionOld && Memory.Round3LeftPosition <= 4)
                {
                    if (Memory.GameSubScreen == "Bracket Race" || Memory.GameSubScreen == "Index Race" || Memory.GameSubScreen == "x275 Race" || Memory.GameSubScreen == "Nitrous X Race" || Memory.GameSubScreen == "Ultra Street Race")
                    {
                        PlayFabClientAPI.GetLeaderboard(new GetLeaderboardRequest
                        {
                            MaxResultsCount = 16,
                            StatisticName = "Round3",

                        }, result =>
                        {

                            foreach (PlayerLeaderboardEntry player in result.Leaderboard)
                            {
                                if (player.StatValue == Memory.Round3LeftPosition && player.PlayFabId != Memory.PlayFab_UID)
                                {
                                    Debug.LogError("Tournament seed already claimed");
                                    Memory.Round3LeftPosition = 0;
                                }

                            }

                            if (Memory.Round3LeftPosition > 0)
                            {
                                SavePlayerRound3Stats();
                            }



                        }, OnPlayFabError);

                        Memory.Round3LeftPositionOld = Memory.Round3LeftPosition;
                    }
                }
            }
        }
        //3rd Round Update from Winner's Right Using Round3Ladder
        if (Memory.LoggedIn == 1)
        {
            // Right-side round-3 check against Round3Ladder, under the same round-number and
            // four-seed limits as the left side.
            if (Memory.TournamentRoundNumber == 0 || Memory.TournamentRoundNumber == 2)
            {
                if (Memory.Round3RightPosition != Memory.Round3RightPositionOld && Memory.Round3RightPosition <= 4)
                {
                    if (Memory.GameSubScreen == "No Time Race" || Memory.GameSubScreen == "ODR Race" || Memory.GameSubScreen == "OPM Race" || Memory.GameSubScreen == "IPM Race" || Memory.GameSubScreen == "RvW Race")
                    {
                        PlayFabClientAPI.GetLeaderboard(new GetLeaderboardRequest
                        {
                            MaxResultsCount = 16,
                            StatisticName = "Round3Ladder",

                        }, result =>
                        {

                            foreach (PlayerLeaderboardEntry player in result.Leaderboard)
                            {
                                if (player.StatValue == Memory.Round3RightPosition && player.PlayFabId != Memory.PlayFab_UID)
                                {
                                    Debug.LogError("Tournament seed already claimed");
                                    Memory.Round3RightPosition = 0;
                                }

                            }

                            if (Memory.Round3RightPosition > 0)
                            {
                                SavePlayerRound3StatsRight();
                            }



                        }, OnPlayFabError);

                        Memory.Round3RightPositionOld = Memory.Round3RightPosition;
                    }
                }
            }
        }

        //4th Round Update from Winners Left Using Round4
        if (Memory.LoggedIn == 1)
        {
            // Round-4 seeds are verified while TournamentRoundNumber is 0 or 3.
            if (Memory.TournamentRoundNumber == 0 || Memory.TournamentRoundNumber == 3)
            {
                // Only two seeds exist in round 4, so the range check stops at 2.
                if (Memory.Round4LeftPosition != Memory.Round4LeftPositionOld && Memory.Round4LeftPosition <= 2)
                {
                    if (Memory.GameSubScreen == "Bracket Race" || Memory.GameSubScreen == "Index Race" || Memory.GameSubScreen == "x275 Race" || Memory.GameSubScreen == "Nitrous X Race" || Memory.GameSubScreen == "Ultra Street Race")
                    {
                        PlayFabClientAPI.GetLeaderboard(new GetLeaderboardRequest
                        {
                            MaxResultsCount = 16,
                            StatisticName = "Round4",

                        }, result =>
                        {

                            foreach (PlayerLeaderboardEntry player in result.Leaderboard)
                            {
                                if (player.StatValue == Memory.Round4LeftPosition && player.PlayFabId != Memory.PlayFab_UID)
                                {
                                    Debug.LogError("Tournament seed already claimed");
                                    Memory.Round4LeftPosition = 0;
                                }

                            }

                            if (Memory.Round4LeftPosition > 0)
                            {
                                SavePlayerRound4Stats();
                            }



                        }, OnPlayFabError);

                        Memory.Round4LeftPositionOld = Memory.Round4LeftPosition;
                    }
                }
            }
        }

        //4th Round Update from Winners Right Using Round4Ladder
        if (Memory.LoggedIn == 1)
        {
            // Right-side round-4 check against Round4Ladder, under the same limits as the left
            // side.
            if (Memory.TournamentRoundNumber == 0 || Memory.TournamentRoundNumber == 3)
            {
                if (Memory.Round4RightPosition != Memory.Round4RightPositionOld && Memory.Round4RightPosition <= 2)
                {
                    if (Memory.GameSubScreen == "No Time Race" || Memory.GameSubScreen == "ODR Race" || Memory.GameSubScreen == "OPM Race" || Memory.GameSubScreen == "IPM Race" || Memory.GameSubScreen == "RvW Race")
                    {
                        PlayFabClientAPI.GetLeaderboard(new GetLeaderboardRequest
                        {
                            MaxResultsCount = 16,
                            StatisticName = "Round4Ladder",

                        }, result =>
                        {

                            foreach (PlayerLeaderboardEntry player in result.Leaderboard)
                            {
                                if (player.StatValue == Memory.Round4RightPosition && player.PlayFabId != Memory.PlayFab_UID)
                                {
                                    Debug.LogError("Tournament seed already claimed");
                                    Memory.Round4RightPosition = 0;
                                }

                            }

                            if (Memory.Round4RightPosition > 0)
                            {
                                SavePlayerRound4StatsRight();
                            }



                        }, OnPlayFabError);

                        Memory.Round4RightPositionOld = Memory.Round4RightPosition;
                    }
                }
            }
        }

        //Final Round Update from Winners Left Using Round5
        if (Memory.LoggedIn == 1)
        {
            // Final-round seeds are verified while TournamentRoundNumber is 0 or 4.
            if (Memory.TournamentRoundNumber == 0 || Memory.TournamentRoundNumber == 4)
            {
                // The final has a single seed, so only 1 (or 0) gets through. Any other player
                // already holding 1 on Round5 zeroes the position and blocks
                // SavePlayerRound5Stats.
                if (Memory.Round5LeftPosition != Memory.Round5LeftPositionOld && Memory.Round5LeftPosition <= 1)
                {
                    if (Memory.GameSubScreen == "Bracket Race" || Memory.GameSubScreen == "Index Race" || Memory.GameSubScreen == "x275 Race" || Memory.GameSubScreen == "Nitrous X Race" || Memory.GameSubScreen == "Ultra Street Race")
                    {
                        PlayFabClientAPI.GetLeaderboard(new GetLeaderboardRequest
                        {
                            MaxResultsCount = 16,
                            StatisticName = "Round5",

                        }, result =>
                        {

                            foreach (PlayerLeaderboardEntry player in result.Leaderboard)
                            {
                                if (player.StatValue == Memory.Round5LeftPosition && player.PlayFabId != Memory.PlayFab_UID)
                                {
                                    Debug.LogError("Tournament seed already claimed");
                                    Memory.Round5LeftPosition = 0;
                                }

                            }

                            if (Memory.Round5LeftPosition > 0)
                            {
                                SavePlayerRound5Stats();
                            }



                        }, OnPlayFabError);

                        Memory.Round5LeftPositionOld = Memory.Round5LeftPosition;
                    }
                }
            }
        }

        //Final Round Update from Winners Right Using Round5Ladder
        if (Memory.LoggedIn == 1)
        {
            // Right-side final check against Round5Ladder; another player holding 1 there blocks
            // SavePlayerRound5StatsRight.
            if (Memory.TournamentRoundNumber == 0 || Memory.TournamentRoundNumber == 4)
            {
                if (Memory.Round5RightPosition != Memory.Round5RightPositionOld && Memory.Round5RightPosition <= 1)
                {
                    if (Memory.GameSubScreen == "No Time Race" || Memory.GameSubScreen == "ODR Race" || Memory.GameSubScreen == "OPM Race" || Memory.GameSubScreen == "IPM Race" || Memory.GameSubScreen == "RvW Race")
                    {
                        PlayFabClientAPI.GetLeaderboard(new GetLeaderboardRequest
                        {
                            MaxResultsCount = 16,
                            StatisticName = "Round5Ladder",

                        }, result =>
                        {

                            foreach (PlayerLeaderboardEntry player in result.Leaderboard)
                            {
                                if (player.StatValue == Memory.Round5RightPosition && player.PlayFabId != Memory.PlayFab_UID)
                                {
                                    Debug.LogError("Tournament seed already claimed");
                                    Memory.Round5RightPosition = 0;
                                }

                            }

                            if (Memory.Round5RightPosition > 0)
                            {
                                SavePlayerRound5StatsRight();
                            }



                        }, OnPlayFabError);

                        Memory.Round5RightPositionOld = Memory.Round5RightPosition;
                    }
                }
            }
        }

        //Bracket Points**********************************************
        if (Memory.LoggedIn == 1)
        {
            // Each points section uses the same save-then-copy pattern with no sub-screen
            // condition. A change in one class's points causes exactly one save for that class, on
            // the first logged-in frame that sees it, and changes made while logged out stay
            // pending until login.
            if (Memory.BracketPoints != Memory.BracketPointsOld)
            {
                SaveBracketPointsStats();
                Memory.BracketPointsOld = Memory.BracketPoints;


            }

        }
        //Index Points**********************************************
        if (Memory.LoggedIn == 1)
        {
            // Index points follow the same one-save-per-change rule as bracket points.
            if (Memory.IndexPoints != Memory.IndexPointsOld)
            {
                SaveIndexPointsStats();
                Memory.IndexPointsOld = Memory.IndexPoints;

            }

        }

        //x275 Points**********************************************
        if (Memory.LoggedIn == 1)
        {
            // x275 points follow the same pattern; several classes can each save in the same frame
            // if several totals changed.
            if (Memory.x275Points != Memory.x275PointsOld)
            {
                Savex275PointsStats();
                Memory.x275PointsOld = Memory.x275Points;

            }

        }

        //NX Points**********************************************
        if (Memory.LoggedIn == 1)
        {
            if (Memory.NXPoints != Memory.NXPointsOld)
            {
                SaveNXPointsStats();
                Memory.NXPointsOld = Memory.NXPoints;

            }

        }

        //US Points**********************************************
        if (Memory.LoggedIn == 1)
        {
            if (Memory.USPoints != Memory.USPointsOld)
            {
                SaveUSPointsStats();
                Memory.USPointsOld = Memory.USPoints;

            }

        }

        //NT Points**********************************************
        if (Memory.LoggedIn == 1)
        {
            if (Memory.NTPoints != Memory.NTPointsOld)
            {
                SaveNTPointsStats();
                Memory.NTPointsOld = Memory.NTPoints;

            }

        }

        //ODR Points**********************************************
        if (Memory.LoggedIn == 1)
        {
            // ODR points are saved the same way; the copy after the save stops a repeat on the
            // next frame.
            if (Memory.ODRPoints != Memory.ODRPointsOld)
            {
                SaveODRPointsStats();
                Memory.ODRPointsOld = Memory.ODRPoints;

            }
        }

        //OPM Points**********************************************
        if (Memory.LoggedIn == 1)
        {
            if (Memory.OPMPoints != Memory.OPMPointsOld)
            {
                SaveOPMPointsStats();
                Memory.OPMPointsOld = Memory.OPMPoints;
            }
        }

        //IPM Points**********************************************
        if (Memory.LoggedIn == 1)
        {
            if (Memory.IPMPoints != Memory.IPMPointsOld)
            {
                SaveIPMPointsStats();
                Memory.IPMPointsOld = Memory.IPMPoints;
            }
        }

        //RvW Points**********************************************
        if (Memory.LoggedIn == 1)
        {
            if (Memory.RvWPoints != Memory.RvWPointsOld)
            {
                // This is the last points class; after it, the method moves from saving to the
                // tournament lane clock.
                SaveRvWPointsStats();
                Memory.RvWPointsOld = Memory.RvWPoints;

            }

        }

        // These turn the shared round counter into seconds left for each player. The host window
        // is 240 < counter <= 300, shown as counter minus 240; the joiner's window is 120 <
        // counter <= 300, shown as counter minus 120. For example, a counter of 275 gives
        // HostRaceCounter 35 and JoinRaceCounter 155.
        HostRaceCounter = Memory.TournamentRoundCounter - 240;
        JoinRaceCounter = Memory.TournamentRoundCounter - 120;

        // These three flags are local and rebuilt every frame. Each block below needs a distinct
        // round number and side group, and the left and right sub-screen lists share no names, so
        // at most one block matches per frame and at most one forfeit flag is set.
        var HostForfeitYourBeer = false;
        var JoinForfeitYourBeer = false;
        var RaceBlockFound = false;

        // Each lane-clock block is skipped while Memory.RaceEffortMade is non-zero. That leaves
        // RaceBlockFound false, so the message is cleared below and neither forfeit outcome runs.
        if (Memory.RaceEffortMade == 0)
        {
            // Round 1 uses 16 positions. Odd positions (1, 3, ... 15) take the host branch and
            // pick a lane; even positions (2, 4, ... 16) wait for their opponent.
            if (Memory.TournamentRoundNumber == 1 && Memory.Round1LeftPosition > 0 && Memory.Round1LeftPosition <= 16)
            {
                if (Memory.GameSubScreen == "Bracket Race" || Memory.GameSubScreen == "Index Race" || Memory.GameSubScreen == "x275 Race" || Memory.GameSubScreen == "Nitrous X Race" || Memory.GameSubScreen == "Ultra Street Race")
                {
                    RaceBlockFound = true;
                    if (Memory.Round1LeftPosition == 1 || Memory.Round1LeftPosition == 3 || Memory.Round1LeftPosition == 5 || Memory.Round1LeftPosition == 7 || Memory.Round1LeftPosition == 9 || Memory.Round1LeftPosition == 11 || Memory.Round1LeftPosition == 13 || Memory.Round1LeftPosition == 15)
                    {
                        // The host may pick only inside 240 < counter <= 300. Any other counter,
                        // including values above 300, sets the host forfeit for this frame.
                        if (Memory.TournamentRoundCounter <= 300 && Memory.TournamentRoundCounter > 240)
                        {
                            TournamentMessage = "You Are On The Clock... " + HostRaceCounter.ToString("0") + " Seconds To Pick Lane.";
                            // TournamentLaneChoice is set true only in host branches. Joiner
                            // branches and both forfeit outcomes set it false.
                            Memory.TournamentLaneChoice = true;
                        }
                        else
                        {
                            HostForfeitYourBeer = true;
                        }
                    }
                    else if (Memory.Round1LeftPosition == 2 || Memory.Round1LeftPosition == 4 || Memory.Round1LeftPosition == 6 || Memory.Round1LeftPosition == 8 || Memory.Round1LeftPosition == 10 || Memory.Round1LeftPosition == 12 || Memory.Round1LeftPosition == 14 || Memory.Round1LeftPosition == 16)
                    {
                        // The joiner's window is wider, 120 < counter <= 300, so the joiner keeps
                        // a countdown for another 120 counter units after the host's window closes
                        // at 240. For example, counter 200 shows 80 seconds, and counter 120 sets
                        // JoinForfeitYourBeer.
                        if (Memory.TournamentRoundCounter <= 300 && Memory.TournamentRoundCounter > 120)
                        {
                            TournamentMessage = "Competitor On The Clock... " + JoinRaceCounter.ToString("0") + " Seconds Until You Get The Automatic Win.";
                            Memory.TournamentLaneChoice = false;
                        }
                        else
                        {
                            JoinForfeitYourBeer = true;
                        }
                    }

                }
            }

        }

        if (Memory.RaceEffortMade == 0)
        {
            // Mirror of the left round-1 block, using the right sub-screen group and
            // Round1RightPosition.
            if (Memory.TournamentRoundNumber == 1 && Memory.Round1RightPosition > 0 && Memory.Round1RightPosition <= 16)
            {
                if (Memory.GameSubScreen == "No Time Race" || Memory.GameSubScreen == "ODR Race" || Memory.GameSubScreen == "OPM Race" || Memory.GameSubScreen == "IPM Race" || Memory.GameSubScreen == "RvW Race")
                {
                    RaceBlockFound = true;
                    if (Memory.Round1RightPosition == 1 || Memory.Round1RightPosition == 3 || Memory.Round1RightPosition == 5 || Memory.Round1RightPosition == 7 || Memory.Round1RightPosition == 9 || Memory.Round1RightPosition == 11 || Memory.Round1RightPosition == 13 || Memory.Round1RightPosition == 15)
                    {
                        if (Memory.TournamentRoundCounter <= 300 && Memory.TournamentRoundCounter > 240)
                        {
                            TournamentMessage = "You Are On The Clock... " + HostRaceCounter.ToString("0") + " Seconds To Pick Lane.";
                            Memory.TournamentLaneChoice = true;
                        }
                        else
                        {
                            HostForfeitYourBeer = true;
                        }
                    }
                    else if (Memory.Round1RightPosition == 2 || Memory.Round1RightPosition == 4 || Memory.Round1RightPosition == 6 || Memory.Round1RightPosition == 8 || Memory.Round1RightPosition == 10 || Memory.Round1RightPosition == 12 || Memory.Round1RightPosition == 14 || Memory.Round1RightPosition == 16)
                    {
                        if (Memory.TournamentRoundCounter <= 300 && Memory.TournamentRoundCounter > 120)
                        {
                            TournamentMessage = "Competitor On The Clock... " + JoinRaceCounter.ToString("0") + " Seconds Until You Get The Automatic Win.";
                            Memory.TournamentLaneChoice = false;
                        }
                        else
                        {
                            JoinForfeitYourBeer = true;
                        }
                    }
                }
            }
        }

        if (Memory.RaceEffortMade == 0)
        {
            // Round 2 narrows to 8 positions with the same split: odd positions host, even
            // positions join.
            if (Memory.TournamentRoundNumber == 2 && Memory.Round2LeftPosition > 0 && Memory.Round2LeftPosition <= 8)
            {
                if (Memory.GameSubScreen == "Bracket Race" || Memory.GameSubScreen == "Index Race" || Memory.GameSubScreen == "x275 Race" || Memory.GameSubScreen == "Nitrous X Race" || Memory.GameSubScreen == "Ultra Street Race")
                {
                    RaceBlockFound = true;
                    if (Memory.Round2LeftPosition == 1 || Memory.Round2LeftPosition == 3 || Memory.Round2LeftPosition == 5 || Memory.Round2LeftPosition == 7)
                    {
                        if (Memory.TournamentRoundCounter <= 300 && Memory.TournamentRoundCounter > 240)
                        {
                            TournamentMessage = "You Are On The Clock... " + HostRaceCounter.ToString("0") + " Seconds To Pick Lane.";
                            Memory.TournamentLaneChoice = true;
                        }
                        else
                        {
                            HostForfeitYourBeer = true;
                        }
                    }
                    else if (Memory.Round2LeftPosition == 2 || Memory.Round2LeftPosition == 4 || Memory.Round2LeftPosition == 6 || Memory.Round2LeftPosition == 8)
                    {
                        if (Memory.TournamentRoundCounter <= 300 && Memory.TournamentRoundCounter > 120)
                        {
                            TournamentMessage = "Competitor On The Clock... " + JoinRaceCounter.ToString("0") + " Seconds Until You Get The Automatic Win.";
                            Memory.TournamentLaneChoice = false;
                        }
                        else
                        {
                            JoinForfeitYourBeer = true;
                        }
                    }

                }
            }

        }

        if (Memory.RaceEffortMade == 0)
        {
            // Right-side round-2 block, with the same eight positions and the same windows as the
            // left side.
            if (Memory.TournamentRoundNumber == 2 && Memory.Round2RightPosition > 0 && Memory.Round2RightPosition <= 8)
            {
                if (Memory.GameSubScreen == "No Time Race" || Memory.GameSubScreen == "ODR Race" || Memory.GameSubScreen == "OPM Race" || Memory.GameSubScreen == "IPM Race" || Memory.GameSubScreen == "RvW Race")
                {
                    RaceBlockFound = true;
                    if (Memory.Round2RightPosition == 1 || Memory.Round2RightPosition == 3 || Memory.Round2RightPosition == 5 || Memory.Round2RightPosition == 7)
                    {
                        if (Memory.TournamentRoundCounter <= 300 && Memory.TournamentRoundCounter > 240)
                        {
                            TournamentMessage = "You Are On The Clock... " + HostRaceCounter.ToString("0") + " Seconds To Pick Lane.";
                            Memory.TournamentLaneChoice = true;
                        }
                        else
                        {
                            HostForfeitYourBeer = true;
                        }
                    }
                    else if (Memory.Round2RightPosition == 2 || Memory.Round2RightPosition == 4 || Memory.Round2RightPosition == 6 || Memory.Round2RightPosition == 8)
                    {
                        if (Memory.TournamentRoundCounter <= 300 && Memory.TournamentRoundCounter > 120)
                        {
                            TournamentMessage = "Competitor On The Clock... " + JoinRaceCounter.ToString("0") + " Seconds Until You Get The Automatic Win.";
                            Memory.TournamentLaneChoice = false;
                        }
                        else
                        {
                            JoinForfeitYourBeer = true;
                        }
                    }
                }
            }
        }

        if (Memory.RaceEffortMade == 0)
        {
            // Round 3 has four positions: 1 and 3 host, 2 and 4 join.
            if (Memory.TournamentRoundNumber == 3 && Memory.Round3LeftPosition > 0 && Memory.Round3LeftPosition <= 4)
            {
                if (Memory.GameSubScreen == "Bracket Race" || Memory.GameSubScreen == "Index Race" || Memory.GameSubScreen == "x275 Race" || Memory.GameSubScreen == "Nitrous X Race" || Memory.GameSubScreen == "Ultra Street Race")
                {
                    RaceBlockFound = true;
                    if (Memory.Round3LeftPosition == 1 || Memory.Round3LeftPosition == 3)
                    {
                        if (Memory.TournamentRoundCounter <= 300 && Memory.TournamentRoundCounter > 240)
                        {
                            TournamentMessage = "You Are On The Clock... " + HostRaceCounter.ToString("0") + " Seconds To Pick Lane.";
                            Memory.TournamentLaneChoice = true;
                        }
                        else
                        {
                            HostForfeitYourBeer = true;
                        }
                    }
                    else if (Memory.Round3LeftPosition == 2 || Memory.Round3LeftPosition == 4)
                    {
                        if (Memory.TournamentRoundCounter <= 300 && Memory.TournamentRoundCounter > 120)
                        {
                            TournamentMessage = "Competitor On The Clock... " + JoinRaceCounter.ToString("0") + " Seconds Until You Get The Automatic Win.";
                            Memory.TournamentLaneChoice = false;
                        }
                        else
                        {
                            JoinForfeitYourBeer = true;
                        }
                    }

                }
            }


        }

        if (Memory.RaceEffortMade == 0)
        {
            // Right-side round-3 block, with the same host and joiner positions as the left side.
            if (Memory.TournamentRoundNumber == 3 && Memory.Round3RightPosition > 0 && Memory.Round3RightPosition <= 4)
            {
                if (Memory.GameSubScreen == "No Time Race" || Memory.GameSubScreen == "ODR Race" || Memory.GameSubScreen == "OPM Race" || Memory.GameSubScreen == "IPM Race" || Memory.GameSubScreen == "RvW Race")
                {
                    RaceBlockFound = true;
                    if (Memory.Round3RightPosition == 1 || Memory.Round3RightPosition == 3)
                    {
                        if (Memory.TournamentRoundCounter <= 300 && Memory.TournamentRoundCounter > 240)
                        {
                            TournamentMessage = "You Are On The Clock... " + HostRaceCounter.ToString("0") + " Seconds To Pick Lane.";
                            Memory.TournamentLaneChoice = true;
                        }
                        else
                        {
                            HostForfeitYourBeer = true;
                        }
                    }
                    else if (Memory.Round3RightPosition == 2 || Memory.Round3RightPosition == 4)
                    {
                        if (Memory.TournamentRoundCounter <= 300 && Memory.TournamentRoundCounter > 120)
                        {
                            TournamentMessage = "Competitor On The Clock... " + JoinRaceCounter.ToString("0") + " Seconds Until You Get The Automatic Win.";
                            Memory.TournamentLaneChoice = false;
                        }
                        else
                        {
                            JoinForfeitYourBeer = true;
                        }
                    }
                }
            }
        }

        if (Memory.RaceEffortMade == 0)
        {
            // Round 4 has two positions: 1 hosts and 2 joins. A TournamentRoundNumber of 5 matches
            // none of these blocks, so in that round RaceBlockFound stays false and the message is
            // cleared.
            if (Memory.TournamentRoundNumber == 4 && Memory.Round4LeftPosition > 0 && Memory.Round4LeftPosition <= 2)
            {
                if (Memory.GameSubScreen == "Bracket Race" || Memory.GameSubScreen == "Index Race" || Memory.GameSubScreen == "x275 Race" || Memory.GameSubScreen == "Nitrous X Race" || Memory.GameSubScreen == "Ultra Street Race")
                {
                    RaceBlockFound = true;
                    if (Memory.Round4LeftPosition == 1)
                    {
                        if (Memory.TournamentRoundCounter <= 300 && Memory.TournamentRoundCounter > 240)
                        {
                            TournamentMessage = "You Are On The Clock... " + HostRaceCounter.ToString("0") + " Seconds To Pick Lane.";
                            Memory.TournamentLaneChoice = true;
                        }
                        else
                        {
                            HostForfeitYourBeer = true;
                        }
                    }
                    else if (Memory.Round4LeftPosition == 2)
                    {
                        if (Memory.TournamentRoundCounter <= 300 && Memory.TournamentRoundCounter > 120)
                        {
                            TournamentMessage = "Competitor On The Clock... " + JoinRaceCounter.ToString("0") + " Seconds Until You Get The Automatic Win.";
                            Memory.TournamentLaneChoice = false;
                        }
                        else
                        {
                            JoinForfeitYourBeer = true;
                        }
                    }

                }
            }
        }

        if (Memory.RaceEffortMade == 0)
        {
            // Right-side round-4 block; position 1 hosts and position 2 joins.
            if (Memory.TournamentRoundNumber == 4 && Memory.Round4RightPosition > 0 && Memory.Round4RightPosition <= 2)
            {
                if (Memory.GameSubScreen == "No Time Race" || Memory.GameSubScreen == "ODR Race" || Memory.GameSubScreen == "OPM Race" || Memory.GameSubScreen == "IPM Race" || Memory.GameSubScreen == "RvW Race")
                {
                    RaceBlockFound = true;
                    if (Memory.Round4RightPosition == 1)
                    {
                        if (Memory.TournamentRoundCounter <= 300 && Memory.TournamentRoundCounter > 240)
                        {
                            TournamentMessage = "You Are On The Clock... " + HostRaceCounter.ToString("0") + " Seconds To Pick Lane.";
                            Memory.TournamentLaneChoice = true;
                        }
                        else
                        {
                            HostForfeitYourBeer = true;
                        }
                    }
                    else if (Memory.Round4RightPosition == 2)
                    {
                        if (Memory.TournamentRoundCounter <= 300 && Memory.TournamentRoundCounter > 120)
                        {
                            TournamentMessage = "Competitor On The Clock... " + JoinRaceCounter.ToString("0") + " Seconds Until You Get The Automatic Win.";
                            Memory.TournamentLaneChoice = false;
                        }
                        else
                        {
                            JoinForfeitYourBeer = true;
                        }
                    }
                }
            }
        }

        // Clearing the message whenever no block matched keeps text from a previous round or
        // sub-screen from staying on screen.
        if (RaceBlockFound == false)
        {
            TournamentMessage = "";
        }




        // The host forfeit is tested before the default win, and only one of the two can be set in
        // a frame. Both outcomes are applied again on every frame their window conditions hold,
        // rewriting the same values each time.
        if (HostForfeitYourBeer == true)
        {
            // A lost round puts 0 into the next round's position for the player's side. When the
            // round number matches that round's leaderboard section, the change from the old
            // non-zero value sends a lookup on a later frame, but nothing is saved for 0.
            TournamentMessage = "Round Lost... Failure To Pick Lane.";
            Memory.TournamentLaneChoice = false;

            if (Memory.GameSubScreen == "Bracket Race" || Memory.GameSubScreen == "Index Race" || Memory.GameSubScreen == "x275 Race" || Memory.GameSubScreen == "Nitrous X Race" || Memory.GameSubScreen == "Ultra Street Race")
            {
                if (Memory.TournamentRoundNumber == 1)
                {
                    Memory.Round2LeftPosition = 0;
                }
                else if (Memory.TournamentRoundNumber == 2)
                {
                    Memory.Round3LeftPosition = 0;
                }
                else if (Memory.TournamentRoundNumber == 3)
                {
                    Memory.Round4LeftPosition = 0;
                }
                else if (Memory.TournamentRoundNumber == 4)
                {
                    Memory.Round5LeftPosition = 0;
                }
            }

            else if (Memory.GameSubScreen == "No Time Race" || Memory.GameSubScreen == "ODR Race" || Memory.GameSubScreen == "OPM Race" || Memory.GameSubScreen == "IPM Race" || Memory.GameSubScreen == "RvW Race")
            {
                if (Memory.TournamentRoundNumber == 1)
                {
                    Memory.Round2RightPosition = 0;
                }
                else if (Memory.TournamentRoundNumber == 2)
                {
                    Memory.Round3RightPosition = 0;
                }
                else if (Memory.TournamentRoundNumber == 3)
                {
                    Memory.Round4RightPosition = 0;
                }
                else if (Memory.TournamentRoundNumber == 4)
                {
                    Memory.Round5RightPosition = 0;
                }
            }
        }
        else if (JoinForfeitYourBeer == true)
        {
            // A default win advances the player to the seed a real win would have given. Every
            // round's seed is computed from the player's round-1 position, not from the current
            // round's position.
            TournamentMessage = "Round Won By Default... Competitor Failed To Pick Lane.";
            Memory.TournamentLaneChoice = false;

            if (Memory.GameSubScreen == "Bracket Race" || Memory.GameSubScreen == "Index Race" || Memory.GameSubScreen == "x275 Race" || Memory.GameSubScreen == "Nitrous X Race" || Memory.GameSubScreen == "Ultra Street Race")
            {
                if (Memory.TournamentRoundNumber == 1)
                {
                    // Round 1 pairs positions that add up to 17 (1 with 16, 2 with 15, and so on),
                    // and each pair feeds one fixed round-2 seed. For example, a round-1 position
                    // of 6 or 11 gives Round2LeftPosition 7, and 8 or 9 gives 2.
                    if (Memory.Round1LeftPosition == 1 || Memory.Round1LeftPosition == 16)
                    {
                        Memory.Round2LeftPosition = 1;
                    }
                    else if (Memory.Round1LeftPosition == 2 || Memory.Round1LeftPosition == 15)
                    {
                        Memory.Round2LeftPosition = 5;
                    }
                    else if (Memory.Round1LeftPosition == 3 || Memory.Round1LeftPosition == 14)
                    {
                        Memory.Round2LeftPosition = 8;
                    }
                    else if (Memory.Round1LeftPosition == 4 || Memory.Round1LeftPosition == 13)
                    {
                        Memory.Round2LeftPosition = 4;
                    }
                    else if (Memory.Round1LeftPosition == 5 || Memory.Round1LeftPosition == 12)
                    {
                        Memory.Round2LeftPosition = 3;
                    }
                    else if (Memory.Round1LeftPosition == 6 || Memory.Round1LeftPosition == 11)
                    {
                        Memory.Round2LeftPosition = 7;
                    }
                    else if (Memory.Round1LeftPosition == 7 || Memory.Round1LeftPosition == 10)
                    {
                        Memory.Round2LeftPosition = 6;
                    }
                    else if (Memory.Round1LeftPosition == 8 || Memory.Round1LeftPosition == 9)
                    {
                        Memory.Round2LeftPosition = 2;
                    }
                }
            }
            if (Memory.GameSubScreen == "No Time Race" || Memory.GameSubScreen == "ODR Race" || Memory.GameSubScreen == "OPM Race" || Memory.GameSubScreen == "IPM Race" || Memory.GameSubScreen == "RvW Race")
            {
                if (Memory.TournamentRoundNumber == 1)
                {
                    // Same pair-to-seed table as the left side, written to Round2RightPosition.
                    if (Memory.Round1RightPosition == 1 || Memory.Round1RightPosition == 16)
                    {
                        Memory.Round2RightPosition = 1;
                    }
                    else if (Memory.Round1RightPosition == 2 || Memory.Round1RightPosition == 15)
                    {
                        Memory.Round2RightPosition = 5;
                    }
                    else if (Memory.Round1RightPosition == 3 || Memory.Round1RightPosition == 14)
                    {
                        Memory.Round2RightPosition = 8;
                    }
                    else if (Memory.Round1RightPosition == 4 || Memory.Round1RightPosition == 13)
                    {
                        Memory.Round2RightPosition = 4;
                    }
                    else if (Memory.Round1RightPosition == 5 || Memory.Round1RightPosition == 12)
                    {
                        Memory.Round2RightPosition = 3;
                    }
                    else if (Memory.Round1RightPosition == 6 || Memory.Round1RightPosition == 11)
                    {
                        Memory.Round2RightPosition = 7;
                    }
                    else if (Memory.Round1RightPosition == 7 || Memory.Round1RightPosition == 10)
                    {
                        Memory.Round2RightPosition = 6;
                    }
                    else if (Memory.Round1RightPosition == 8 || Memory.Round1RightPosition == 9)
                    {
                        Memory.Round2RightPosition = 2;
                    }
                }
            }

            if (Memory.GameSubScreen == "Bracket Race" || Memory.GameSubScreen == "Index Race" || Memory.GameSubScreen == "x275 Race" || Memory.GameSubScreen == "Nitrous X Race" || Memory.GameSubScreen == "Ultra Street Race")
            {
                if (Memory.TournamentRoundNumber == 2)
                {
                    // In round 2 two round-1 pairs meet, so four round-1 positions map to each
                    // round-3 seed. This matches round-3 seed = (round-2 seed + 1) / 2 in integer
                    // division for the table above. For example, round-1 position 10 gives round-2
                    // seed 6, and (6 + 1) / 2 = 3.
                    if (Memory.Round1LeftPosition == 1 || Memory.Round1LeftPosition == 16 || Memory.Round1LeftPosition == 9 || Memory.Round1LeftPosition == 8)
                    {
                        Memory.Round3LeftPosition = 1;
                    }
                    else if (Memory.Round1LeftPosition == 5 || Memory.Round1LeftPosition == 12 || Memory.Round1LeftPosition == 13 || Memory.Round1LeftPosition == 4)
                    {
                        Memory.Round3LeftPosition = 2;
                    }
                    else if (Memory.Round1LeftPosition == 2 || Memory.Round1LeftPosition == 15 || Memory.Round1LeftPosition == 10 || Memory.Round1LeftPosition == 7)
                    {
                        Memory.Round3LeftPosition = 3;
                    }
                    else if (Memory.Round1LeftPosition == 6 || Memory.Round1LeftPosition == 11 || Memory.Round1LeftPosition == 14 || Memory.Round1LeftPosition == 3)
                    {
                        Memory.Round3LeftPosition = 4;
                    }
                }
            }
            if (Memory.GameSubScreen == "No Time Race" || Memory.GameSubScreen == "ODR Race" || Memory.GameSubScreen == "OPM Race" || Memory.GameSubScreen == "IPM Race" || Memory.GameSubScreen == "RvW Race")
            {
                if (Memory.TournamentRoundNumber == 2)
                {
                    // Right-side copy of the round-3 table, written to Round3RightPosition.
                    if (Memory.Round1RightPosition == 1 || Memory.Round1RightPosition == 16 || Memory.Round1RightPosition == 9 || Memory.Round1RightPosition == 8)
                    {
                        Memory.Round3RightPosition = 1;
                    }
                    else if (Memory.Round1RightPosition == 5 || Memory.Round1RightPosition == 12 || Memory.Round1RightPosition == 13 || Memory.Round1RightPosition == 4)
                    {
                        Memory.Round3RightPosition = 2;
                    }
                    else if (Memory.Round1RightPosition == 2 || Memory.Round1RightPosition == 15 || Memory.Round1RightPosition == 10 || Memory.Round1RightPosition == 7)
                    {
                        Memory.Round3RightPosition = 3;
                    }
                    else if (Memory.Round1RightPosition == 6 || Memory.Round1RightPosition == 11 || Memory.Round1RightPosition == 14 || Memory.Round1RightPosition == 3)
                    {
                        Memory.Round3RightPosition = 4;
                    }
                }
            }

            if (Memory.GameSubScreen == "Bracket Race" || Memory.GameSubScreen == "Index Race" || Memory.GameSubScreen == "x275 Race" || Memory.GameSubScreen == "Nitrous X Race" || Memory.GameSubScreen == "Ultra Street Race")
            {
                if (Memory.TournamentRoundNumber == 3)
                {
                    // The same halving gives the round-4 seed: round-3 seeds 1 and 2 become 1, and
                    // 3 and 4 become 2. For example, round-1 position 13 gives round-2 seed 4,
                    // round-3 seed 2, and here round-4 seed 1.
                    if (Memory.Round1LeftPosition == 1 || Memory.Round1LeftPosition == 16 || Memory.Round1LeftPosition == 9 || Memory.Round1LeftPosition == 8 || Memory.Round1LeftPosition == 5 || Memory.Round1LeftPosition == 12 || Memory.Round1LeftPosition == 13 || Memory.Round1LeftPosition == 4)
                    {
                        Memory.Round4LeftPosition = 1;
                    }
                    else if (Memory.Round1LeftPosition == 2 || Memory.Round1LeftPosition == 15 || Memory.Round1LeftPosition == 10 || Memory.Round1LeftPosition == 7 || Memory.Round1LeftPosition == 6 || Memory.Round1LeftPosition == 11 || Memory.Round1LeftPosition == 14 || Memory.Round1LeftPosition == 3)
                    {
                        Memory.Round4LeftPosition = 2;
                    }
                }
            }
            if (Memory.GameSubScreen == "No Time Race" || Memory.GameSubScreen == "ODR Race" || Memory.GameSubScreen == "OPM Race" || Memory.GameSubScreen == "IPM Race" || Memory.GameSubScreen == "RvW Race")
            {
                if (Memory.TournamentRoundNumber == 3)
                {
                    // Right-side copy of the round-4 table, written to Round4RightPosition.
                    if (Memory.Round1RightPosition == 1 || Memory.Round1RightPosition == 16 || Memory.Round1RightPosition == 9 || Memory.Round1RightPosition == 8 || Memory.Round1RightPosition == 5 || Memory.Round1RightPosition == 12 || Memory.Round1RightPosition == 13 || Memory.Round1RightPosition == 4)
                    {
                        Memory.Round4RightPosition = 1;
                    }
                    else if (Memory.Round1RightPosition == 2 || Memory.Round1RightPosition == 15 || Memory.Round1RightPosition == 10 || Memory.Round1RightPosition == 7 || Memory.Round1RightPosition == 6 || Memory.Round1RightPosition == 11 || Memory.Round1RightPosition == 14 || Memory.Round1RightPosition == 3)
                    {
                        Memory.Round4RightPosition = 2;
                    }
                }
            }

            if (Memory.GameSubScreen == "Bracket Race" || Memory.GameSubScreen == "Index Race" || Memory.GameSubScreen == "x275 Race" || Memory.GameSubScreen == "Nitrous X Race" || Memory.GameSubScreen == "Ultra Street Race")
            {
                if (Memory.TournamentRoundNumber == 4)
                {
                    // The final has one seed, so a default win in round 4 always sets position 1
                    // for the player's side.
                    Memory.Round5LeftPosition = 1;
                }
            }
            if (Memory.GameSubScreen == "No Time Race" || Memory.GameSubScreen == "ODR Race" || Memory.GameSubScreen == "OPM Race" || Memory.GameSubScreen == "IPM Race" || Memory.GameSubScreen == "RvW Race")
            {
                if (Memory.TournamentRoundNumber == 4)
                {
                    Memory.Round5RightPosition = 1;
                }
            }
        }

        //Help Screens


        if (Memory.GameSubScreen != HelpOld)
        {
            // Whenever the sub-screen changes, the help scroll offset returns to the top. HelpOld
            // remembers the last sub-screen, so the reset happens once per change and scrolling is
            // free afterwards.
            scrollPosition = Vector2.zero;
            HelpOld = Memory.GameSubScreen;
        }

        if (Input.touchCount > 0)
        {
            // Only the first touch is read, and only on frames when it is moving.
            if (Input.GetTouch(0).phase == TouchPhase.Moved)
            {
                touchDeltaPosition = Input.GetTouch(0).deltaPosition;
                // The vertical drag since the last frame is scaled by screen width relative to
                // 1200 pixels and divided by 3.5. For example, on a 2400-pixel-wide screen a
                // 7-pixel drag gives 2400 / 1200 * 7 / 3.5 = 4. Nothing here resets TouchScroll,
                // so it keeps its last value when no touch is moving.
                TouchScroll = Screen.width / 1200f * touchDeltaPosition.y / 3.5f;
            }
        }

        //Timer for Launch Tree in Help Screen

        if (Memory.GameScreen == "Help6")
        {
            // TreeTimer grows by frame time and wraps to 0 once it passes 4 seconds, giving a
            // repeating loop of just over four seconds while Help6 is shown.
            if (TreeTimer > 4.0f)
            {
                TreeTimer = 0.0f;
            }
            else
            {
                TreeTimer = TreeTimer + Time.deltaTime;
            }

            // TirePressure stays at 0 while the counter is below 1 second. It rises with frame
            // time between 1 and 7.5 seconds and is held at 6.5 after 7.5. For example, at counter
            // 4.0 it has grown by about 3.0. At exactly 1.0 or 7.5 none of the branches match, and
            // the value is left unchanged for that frame.
            if (TirePressureCounter > 1.0f && TirePressureCounter < 7.5f)
            {
                if (TirePressure > 6.5f)
                {
                    TirePressure = 0.0f;
                }
                else
                {
                    TirePressure = TirePressure + Time.deltaTime;
                }
            }
            else if (TirePressureCounter < 1.0f)
            {
                TirePressure = 0f;
            }
            else if (TirePressureCounter > 7.5f)
            {
                TirePressure = 6.5f;
            }

            // The counter wraps once it passes 8.5 seconds, which restarts the one-second hold at
            // zero pressure.
            if (TirePressureCounter > 8.5f)
            {
                TirePressureCounter = 0.0f;
            }
            else
            {
                TirePressureCounter = TirePressureCounter + Time.deltaTime;
            }
        }
        else if (Memory.GameScreen == "Help0" || Memory.GameSubScreen == "TandT" || Memory.GameSubScreen == "Computer" || Memory.GameScreen == "Help5")
        {
            // The other help views use an 8-second tree loop. Help0 and Help5 are matched on
            // GameScreen, while TandT and Computer are matched on GameSubScreen. The tire-pressure
            // values are not advanced here, so they keep whatever they held when Help6 was last
            // shown.
            if (TreeTimer > 8.0f)
            {
                TreeTimer = 0.0f;
            }
            else
            {
                TreeTimer = TreeTimer + Time.deltaTime;
            }
        }
    }
}

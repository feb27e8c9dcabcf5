/*
 * TreeTimer is the per-call logic for a two-lane drag start. It counts staging time for each lane
 * and picks a starting light-sequence index for each lane from the game mode. It then steps those
 * indices forward on fixed time offsets. When a lane leaves its stage it turns the time since the
 * sequence started into a rounded reaction time and a money bonus, and records the launch moment.
 * It later uses that moment for sixty-foot, eighth-mile and quarter-mile times and speeds. It also
 * animates twelve winner flares per side from a shared counter. All of this state lives in class
 * fields and in the static Memory, so each call reads and writes where the previous call left off.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public partial class TimingSystem : MonoBehaviour
{
    /// <summary>
    /// Time-based parts advance by Time.deltaTime or compare against Time.time, so the method needs
    /// to run again and again. Within one call, at most one light step per lane is taken.
    /// </summary>
    void TreeTimer()
    {
        // With no Photon room joined, nothing below runs, so staging, lights and timing stay
        // frozen.
        if (PhotonNetwork.room == null)
        {
            return;
        }
        // Only rooms capped at one or two players go on; a room with MaxPlayers of 3 or more
        // returns here every call.
        if (PhotonNetwork.room.MaxPlayers > 2)
        {
            return;
        }

        // In these race sub-screens, JoinRaceStart drains by elapsed time while the car is locked.
        // For example, at 60 calls per second, a value of 2 reaches below zero after just over two
        // seconds of locked play.
        if (Memory.GameSubScreen == "Bracket Race" || Memory.GameSubScreen == "Index Race" || Memory.GameSubScreen == "x275 Race" || Memory.GameSubScreen == "Nitrous X Race" || Memory.GameSubScreen == "Ultra Street Race" || Memory.GameSubScreen == "No Time Race" || Memory.GameSubScreen == "ODR Race" || Memory.GameSubScreen == "OPM Race" || Memory.GameSubScreen == "IPM Race" || Memory.GameSubScreen == "RvW Race")
        {
            if (Memory.LockedCar == true)
            {
                JoinRaceStart = JoinRaceStart - Time.deltaTime;
            }
        }
        // Once JoinRaceStart is negative the lock is released. This check runs whatever the
        // sub-screen, and JoinRaceStart is not raised back in this method, so LockedCar keeps
        // being set false on every later call.
        if (JoinRaceStart < 0)
        {
            Memory.LockedCar = false;
        }

        // WinFlareCount wraps to 0 at 6.5 when unlocked and at 1.5 when locked. The wrap is tested
        // before this call adds its increment. Unlocked with a winner, the count climbs at 2.5 per
        // second, so one full sweep to flare 12 and back takes about 2.6 s. Locked with a winner,
        // it climbs at 3.25 per second combined and wraps just past 1.5, so only flares 1 to 4
        // light.
        if (Memory.LockedCar == false && WinFlareCount > 6.5f)
        {
            WinFlareCount = 0;
        }
        else if (Memory.LockedCar == true && WinFlareCount > 1.5f)
        {
            WinFlareCount = 0;
        }
        else if (Memory.LockedCar == true)
        {
            WinFlareCount = WinFlareCount + (0.75f * Time.deltaTime);
        }

        // Every flare on the winning side is dimmed first, then exactly one is lit. Flare n is lit
        // while the count is in the band above (n-1)*0.5, up to n*0.5. For example, a count of 2.7
        // falls above 2.5 and lights flare 6. A count of exactly 0 lights none.
        if (Memory.Winner == "Left")
        {
            WinFlareCount = WinFlareCount + (2.5f * Time.deltaTime);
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
            // The order runs from the highest threshold down, so only the first match wins.
            // Reversing it would light flare 1 for every positive count.
            if (WinFlareCount > 5.5f)
            {
                LeftFlare12.brightness = 1f;
            }
            else if (WinFlareCount > 5f)
            {
                LeftFlare11.brightness = 1f;
            }
            else if (WinFlareCount > 4.5f)
            {
                LeftFlare10.brightness = 1f;
            }
            else if (WinFlareCount > 4f)
            {
                LeftFlare9.brightness = 1f;
            }
            else if (WinFlareCount > 3.5f)
            {
                LeftFlare8.brightness = 1f;
            }
            else if (WinFlareCount > 3f)
            {
                LeftFlare7.brightness = 1f;
            }
            else if (WinFlareCount > 2.5f)
            {
                LeftFlare6.brightness = 1f;
            }
            else if (WinFlareCount > 2f)
            {
                LeftFlare5.brightness = 1f;
            }
            else if (WinFlareCount > 1.5f)
            {
                LeftFlare4.brightness = 1f;
            }
            else if (WinFlareCount > 1f)
            {
                LeftFlare3.brightness = 1f;
            }
            else if (WinFlareCount > 0.5f)
            {
                LeftFlare2.brightness = 1f;
            }
            else if (WinFlareCount > 0f)
            {
                LeftFlare1.brightness = 1f;
            }
        }
        else if (Memory.Winner == "Right")
        {
            // Same timing and banding as the left side. The left and right branches are exclusive,
            // so only one side animates per call.
            WinFlareCount = WinFlareCount + (2.5f * Time.deltaTime);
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
            if (WinFlareCount > 5.5f)
            {
                RightFlare12.brightness = 1f;
            }
            else if (WinFlareCount > 5f)
            {
                RightFlare11.brightness = 1f;
            }
            else if (WinFlareCount > 4.5f)
            {
                RightFlare10.brightness = 1f;
            }
            else if (WinFlareCount > 4f)
            {
                RightFlare9.brightness = 1f;
            }
            else if (WinFlareCount > 3.5f)
            {
                RightFlare8.brightness = 1f;
            }
            else if (WinFlareCount > 3f)
            {
                RightFlare7.brightness = 1f;
            }
            else if (WinFlareCount > 2.5f)
            {
                RightFlare6.brightness = 1f;
            }
            else if (WinFlareCount > 2f)
            {
                RightFlare5.brightness = 1f;
            }
            else if (WinFlareCount > 1.5f)
            {
                RightFlare4.brightness = 1f;
            }
            else if (WinFlareCount > 1f)
            {
                RightFlare3.brightness = 1f;
            }
            else if (WinFlareCount > 0.5f)
            {
                RightFlare2.brightness = 1f;
            }
            else if (WinFlareCount > 0f)
            {
                RightFlare1.brightness = 1f;
            }
        }

        // ResetStats is called on every pass while the flag stays true; this method never clears
        // it.
        if (ResetGameStats == true)
        {
            ResetStats();
        }

        // Staging time only builds while this lane's sequence is idle (index 0). Unstaging while
        // idle drops it back to zero, so the hold must be continuous. After the sequence starts,
        // the value is left frozen.
        if (StageLeft.StageL == true && lightIndexL == 0)
        {
            StageCountStartLeft = StageCountStartLeft + Time.deltaTime;
        }
        else if (StageLeft.StageL == false && lightIndexL == 0)
        {
            StageCountStartLeft = 0f;
        }
        // The hold must pass 1 + TreeDelay + TreeSync seconds, for example 1.7 s with 0.5 and 0.2.
        // Single-lane modes start this lane at 1 and set the other lane to 6. StageCountLeft
        // stores the start moment that all later steps are measured from.
        if (StageCountStartLeft > 1f + TreeDelay + TreeSync && lightIndexL == 0 && StageLeft.StageL == true)
        {
            if ((Memory.GameSubScreen == "TandT" && Memory.TreeIndex == 1) || Memory.GameSubScreen == "License" || Memory.GameSubScreen == "Bracket Qualifying")
            {
                lightIndexL = 1;
                StageCountLeft = Time.time;
                lightIndexR = 6;
            }
        }
        // License and Bracket Qualifying also match here, but the block above has already moved
        // lightIndexL off 0. The entry test then fails, so those modes keep index 1; only TandT
        // with tree 2 reaches index 7 here.
        if (StageCountStartLeft > 1f + TreeDelay + TreeSync && lightIndexL == 0 && StageLeft.StageL == true)
        {
            if ((Memory.GameSubScreen == "TandT" && Memory.TreeIndex == 2) || Memory.GameSubScreen == "License" || Memory.GameSubScreen == "Bracket Qualifying")
            {
                lightIndexL = 7;
                StageCountLeft = Time.time;
                lightIndexR = 6;
            }
        }
        // Qualifying sub-screens of the listed classes start the left lane at index 7, which
        // follows the shorter 7→8→5 path further down.
        if (StageCountStartLeft > 1f + TreeDelay + TreeSync && lightIndexL == 0 && StageLeft.StageL == true)
        {
            if (Memory.GameSubScreen == "Index Qualifying" || Memory.GameSubScreen == "x275 Qualifying" || Memory.GameSubScreen == "Nitrous X Qualifying" || Memory.GameSubScreen == "Ultra Street Qualifying" || Memory.GameSubScreen == "No Time Qualifying" || Memory.GameSubScreen == "ODR Qualifying" || Memory.GameSubScreen == "OPM Qualifying" || Memory.GameSubScreen == "IPM Qualifying" || Memory.GameSubScreen == "RvW Qualifying")
            {
                lightIndexL = 7;
                StageCountLeft = Time.time;
                lightIndexR = 6;
            }
        }

        // Right-lane counterpart of the staging hold above, with the same reset-when-unstaged
        // rule.
        if (StageRight.StageR == true && lightIndexR == 0)
        {
            StageCountStartRight = StageCountStartRight + Time.deltaTime;
        }
        else if (StageRight.StageR == false && lightIndexR == 0)
        {
            StageCountStartRight = 0f;
        }
        // These three right-lane blocks mirror the left ones, including License and Bracket
        // Qualifying ending at index 1 because the first block claims them.
        if (StageCountStartRight > 1f + TreeDelay + TreeSync && lightIndexR == 0 && StageRight.StageR == true)
        {
            if ((Memory.GameSubScreen == "TandT" && Memory.TreeIndex == 1) || Memory.GameSubScreen == "License" || Memory.GameSubScreen == "Bracket Qualifying")
            {
                lightIndexR = 1;
                StageCountRight = Time.time;
                lightIndexL = 6;
            }
        }
        if (StageCountStartRight > 1f + TreeDelay + TreeSync && lightIndexR == 0 && StageRight.StageR == true)
        {
            if ((Memory.GameSubScreen == "TandT" && Memory.TreeIndex == 2) || Memory.GameSubScreen == "License" || Memory.GameSubScreen == "Bracket Qualifying")
            {
                lightIndexR = 7;
                StageCountRight = Time.time;
                lightIndexL = 6;
            }
        }
        if (StageCountStartRight > 1f + TreeDelay + TreeSync && lightIndexR == 0 && StageRight.StageR == true)
        {
            if (Memory.GameSubScreen == "Index Qualifying" || Memory.GameSubScreen == "x275 Qualifying" || Memory.GameSubScreen == "Nitrous X Qualifying" || Memory.GameSubScreen == "Ultra Street Qualifying" || Memory.GameSubScreen == "No Time Qualifying" || Memory.GameSubScreen == "ODR Qualifying" || Memory.GameSubScreen == "OPM Qualifying" || Memory.GameSubScreen == "IPM Qualifying" || Memory.GameSubScreen == "RvW Qualifying")
            {
                lightIndexR = 7;
                StageCountRight = Time.time;
                lightIndexL = 6;
            }
        }

        // Head-to-head starts need both lanes idle, staged and past the hold in the same call. In
        // these modes the lane with the smaller dial starts later by the dial difference. For
        // example, with DialLeft 10.5 and DialRight 9.8, StageCountRight becomes now + 0.7 while
        // StageCountLeft is now.
        if (StageCountStartLeft > 1f + TreeDelay + TreeSync && StageCountStartRight > 1f + TreeDelay + TreeSync && lightIndexL == 0 && StageLeft.StageL == true && lightIndexR == 0 && StageRight.StageR == true)
        {
            // For Battle, the first character of BattleSetup picks the family. "0" uses this
            // dial-offset start; other first characters go to the next two blocks.
            if (Memory.GameSubScreen == "Computer" || Memory.GameSubScreen == "StreetTournament" || Memory.GameSubScreen == "ProTournament" || Memory.GameSubScreen == "SuperProTournament" || Memory.GameSubScreen == "Bracket" || Memory.GameSubScreen == "Bracket Race" || Memory.GameSubScreen == "ProBracket" || (Memory.GameSubScreen == "Battle" && Memory.BattleSetup.Substring(0, 1) == "0"))
            {
                lightIndexL = 1;
                lightIndexR = 1;
                if (Memory.DialLeft > Memory.DialRight)
                {
                    StageCountRight = Time.time + Memory.DialLeft - Memory.DialRight;
                }
                else
                {
                    StageCountRight = Time.time;
                }
                if (Memory.DialRight > Memory.DialLeft)
                {
                    StageCountLeft = Time.time + Memory.DialRight - Memory.DialLeft;
                }
                else
                {
                    StageCountLeft = Time.time;
                }
            }
        }
        // These modes start both lanes at index 1 at the same instant, with no dial offset. Battle
        // lands here only when BattleSetup's second character is "3".
        if (StageCountStartLeft > 1f + TreeDelay + TreeSync && StageCountStartRight > 1f + TreeDelay + TreeSync && lightIndexL == 0 && StageLeft.StageL == true && lightIndexR == 0 && StageRight.StageR == true)
        {
            if (Memory.GameSubScreen == "RadialTournament" || Memory.GameSubScreen == "OutlawTournament" || Memory.GameSubScreen == "ProHeadsUp" || (Memory.GameSubScreen == "Battle" && Memory.BattleSetup.Substring(0, 1) != "0" && Memory.BattleSetup.Substring(1, 1) == "3"))
            {
                lightIndexL = 1;
                lightIndexR = 1;
                StageCountRight = Time.time;
                StageCountLeft = Time.time;
            }
        }
        // Battle with a non-"0" first character also matches here, but if the previous block
        // already set both indices to 1 this block's idle test fails. So only Battle setups
        // without a "3" in second place start at 7.
        if (StageCountStartLeft > 1f + TreeDelay + TreeSync && StageCountStartRight > 1f + TreeDelay + TreeSync && lightIndexL == 0 && StageLeft.StageL == true && lightIndexR == 0 && StageRight.StageR == true)
        {
            if (Memory.GameSubScreen == "QuickTournament" || Memory.GameSubScreen == "HeadsUp" || Memory.GameSubScreen == "Index" || Memory.GameSubScreen == "Index Race" || Memory.GameSubScreen == "x275 Race" || Memory.GameSubScreen == "Nitrous X Race" || Memory.GameSubScreen == "Ultra Street Race" || Memory.GameSubScreen == "No Time Race" || Memory.GameSubScreen == "ODR Race" || Memory.GameSubScreen == "OPM Race" || Memory.GameSubScreen == "IPM Race" || Memory.GameSubScreen == "RvW Race" || (Memory.GameSubScreen == "Battle" && Memory.BattleSetup.Substring(0, 1) != "0"))
            {
                lightIndexL = 7;
                lightIndexR = 7;
                StageCountRight = Time.time;
                StageCountLeft = Time.time;
            }
        }

        // Auto-start when only one lane is staged. The other lane must still be below 2, and the
        // sub-screen must not be TandT, a qualifying screen, Computer, License or any name
        // containing "Tournament". TreeCountStart counts down only while this holds. This method
        // never resets it, so a later auto-start resumes from wherever it stopped.
        if (StageLeft.StageL == true && StageRight.StageR == false && lightIndexR < 2 && Memory.GameSubScreen != "TandT" && Memory.GameSubScreen != "Bracket Qualifying" && Memory.GameSubScreen != "Index Qualifying" && Memory.GameSubScreen != "x275 Qualifying" && Memory.GameSubScreen != "Nitrous X Qualifying" && Memory.GameSubScreen != "Ultra Street Qualifying" && Memory.GameSubScreen != "No Time Qualifying" && Memory.GameSubScreen != "ODR Qualifying" && Memory.GameSubScreen != "OPM Qualifying" && Memory.GameSubScreen != "IPM Qualifying" && Memory.GameSubScreen != "RvW Qualifying" && Memory.GameSubScreen != "Computer" && Memory.GameSubScreen != "License" && Memory.GameSubScreen.Contains("Tournament") == false)
        {
            TreeCountStart = TreeCountStart - Time.deltaTime;
            // On the "_Track" level the bulb toggles once per second: on in (14,15), off in
            // (13,14), and so on down to on in (0,1) and off in (-1,0). At an exact whole-number
            // value no band matches and the bulb keeps its last state.
            if (Application.loadedLevelName == "_Track")
            {
                if (TreeCountStart > 14f && TreeCountStart < 15f)
                {
                    AutoStartBulbOn.SetActive(true);
                    AutoStartBulbOff.SetActive(false);
                }
                else if (TreeCountStart > 13f && TreeCountStart < 14f)
                {
                    AutoStartBulbOn.SetActive(false);
                    AutoStartBulbOff.SetActive(true);
                }
                else if (TreeCountStart > 12f && TreeCountStart < 13f)
                {
                    AutoStartBulbOn.SetActive(true);
                    AutoStartBulbOff.SetActive(false);
                }
                else if (TreeCountStart > 11f && TreeCountStart < 12f)
                {
                    AutoStartBulbOn.SetActive(false);
                    AutoStartBulbOff.SetActive(true);
                }
                else if (TreeCountStart > 10f && TreeCountStart < 11f)
                {
                    AutoStartBulbOn.SetActive(true);
                    AutoStartBulbOff.SetActive(false);
                }
                else if (TreeCountStart > 9f && TreeCountStart < 10f)
                {
                    AutoStartBulbOn.SetActive(false);
                    AutoStartBulbOff.SetActive(true);
                }
                else if (TreeCountStart > 8f && TreeCountStart < 9f)
                {
                    AutoStartBulbOn.SetActive(true);
                    AutoStartBulbOff.SetActive(false);
                }
                else if (TreeCountStart > 7f && TreeCountStart < 8f)
                {
                    AutoStartBulbOn.SetActive(false);
                    AutoStartBulbOff.SetActive(true);
                }
                else if (TreeCountStart > 6f && TreeCountStart < 7f)
                {
                    AutoStartBulbOn.SetActive(true);
                    AutoStartBulbOff.SetActive(false);
                }
                else if (TreeCountStart > 5f && TreeCountStart < 6f)
                {
                    AutoStartBulbOn.SetActive(false);
                    AutoStartBulbOff.SetActive(true);
                }
                else if (TreeCountStart > 4f && TreeCountStart < 5f)
                {
                    AutoStartBulbOn.SetActive(true);
                    AutoStartBulbOff.SetActive(false);
                }
                else if (TreeCountStart > 3f && TreeCountStart < 4f)
                {
                    AutoStartBulbOn.SetActive(false);
                    AutoStartBulbOff.SetActive(true);
                }
                else if (TreeCountStart > 2f && TreeCountStart < 3f)
                {
                    AutoStartBulbOn.SetActive(true);
                    AutoStartBulbOff.SetActive(false);
                }
                else if (TreeCountStart > 1f && TreeCountStart < 2f)
                {
                    AutoStartBulbOn.SetActive(false);
                    AutoStartBulbOff.SetActive(true);
                }
                else if (TreeCountStart > 0f && TreeCountStart < 1f)
                {
                    AutoStartBulbOn.SetActive(true);
                    AutoStartBulbOff.SetActive(false);
                }
                else if (TreeCountStart > -1f && TreeCountStart < 0f)
                {
                    AutoStartBulbOn.SetActive(false);
                    AutoStartBulbOff.SetActive(true);
                }
            }
            
            // Below -1 the staged lane is started on its own. The pro-style modes listed use index
            // 7 and the rest use 1. The unstaged lane is set to 6 so it will not start. The start
            // moment is taken as now.
            if (TreeCountStart < -1f)
            {
                if (Memory.GameSubScreen == "HeadsUp" || Memory.GameSubScreen == "Index Race" || Memory.GameSubScreen == "x275 Race" || Memory.GameSubScreen == "Nitrous X Race" || Memory.GameSubScreen == "Ultra Street Race" || Memory.GameSubScreen == "No Time Race" || Memory.GameSubScreen == "ODR Race" || Memory.GameSubScreen == "OPM Race" || Memory.GameSubScreen == "IPM Race" || Memory.GameSubScreen == "RvW Race" || Memory.GameSubScreen == "Index" || Memory.GameSubScreen == "ProHeadsUp" || (Memory.GameSubScreen == "Battle" && Memory.BattleSetup.Substring(0, 1) != "0"))
                {
                    lightIndexL = 7;
                }
                else
                {
                    lightIndexL = 1;
                }
                StageCountLeft = Time.time;
                lightIndexR = 6;
            }
        }
        else if (StageRight.StageR == true && StageLeft.StageL == false && lightIndexL < 2 && Memory.GameSubScreen != "TandT" && Memory.GameSubScreen != "Bracket Qualifying" && Memory.GameSubScreen != "Index Qualifying" && Memory.GameSubScreen != "x275 Qualifying" && Memory.GameSubScreen != "Nitrous X Qualifying" && Memory.GameSubScreen != "Ultra Street Qualifying" && Memory.GameSubScreen != "No Time Qualifying" && Memory.GameSubScreen != "ODR Qualifying" && Memory.GameSubScreen != "OPM Qualifying" && Memory.GameSubScreen != "IPM Qualifying" && Memory.GameSubScreen != "RvW Qualifying" && Memory.GameSubScreen != "Computer" && Memory.GameSubScreen != "License" && Memory.GameSubScreen.Contains("Tournament") == false)
        {
            // Right-lane mirror of the left auto-start. Because this is an else-if, only one
            // lane's countdown runs per call, and both lanes share TreeCountStart.
            TreeCountStart = TreeCountStart - Time.deltaTime;
            if (Application.loadedLevelName == "_Track")
            {
                if (TreeCountStart > 14f && TreeCountStart < 15f)
                {
                    AutoStartBulbOn.SetActive(true);
                    AutoStartBulbOff.SetActive(false);
                }
                else if (TreeCountStart > 13f && TreeCountStart < 14f)
                {
                    AutoStartBulbOn.SetActive(false);
                    AutoStartBulbOff.SetActive(true);
                }
                else if (TreeCountStart > 12f && TreeCountStart < 13f)
                {
                    AutoStartBulbOn.SetActive(true);
                    AutoStartBulbOff.SetActive(false);
                }
                else if (TreeCountStart > 11f && TreeCountStart < 12f)
                {
                    AutoStartBulbOn.SetActive(false);
                    AutoStartBulbOff.SetActive(true);
                }
                else if (TreeCountStart > 10f && TreeCountStart < 11f)
                {
                    AutoStartBulbOn.SetActive(true);
                    AutoStartBulbOff.SetActive(false);
                }
                else if (TreeCountStart > 9f && TreeCountStart < 10f)
                {
                    AutoStartBulbOn.SetActive(false);
                    AutoStartBulbOff.SetActive(true);
                }
                else if (TreeCountStart > 8f && TreeCountStart < 9f)
                {
                    AutoStartBulbOn.SetActive(true);
                    AutoStartBulbOff.SetActive(false);
                }
                else if (TreeCountStart > 7f && TreeCountStart < 8f)
                {
                    AutoStartBulbOn.SetActive(false);
                    AutoStartBulbOff.SetActive(true);
                }
                else if (TreeCountStart > 6f && TreeCountStart < 7f)
                {
                    AutoStartBulbOn.SetActive(true);
                    AutoStartBulbOff.SetActive(false);
                }
                else if (TreeCountStart > 5f && TreeCountStart < 6f)
                {
                    AutoStartBulbOn.SetActive(false);
                    AutoStartBulbOff.SetActive(true);
                }
                else if (TreeCountStart > 4f && TreeCountStart < 5f)
                {
                    AutoStartBulbOn.SetActive(true);
                    AutoStartBulbOff.SetActive(false);
                }
                else if (TreeCountStart > 3f && TreeCountStart < 4f)
                {
                    AutoStartBulbOn.SetActive(false);
                    AutoStartBulbOff.SetActive(true);
                }
                else if (TreeCountStart > 2f && TreeCountStart < 3f)
                {
                    AutoStartBulbOn.SetActive(true);
                    AutoStartBulbOff.SetActive(false);
                }
                else if (TreeCountStart > 1f && TreeCountStart < 2f)
                {
                    AutoStartBulbOn.SetActive(false);
                    AutoStartBulbOff.SetActive(true);
                }
                else if (TreeCountStart > 0f && TreeCountStart < 1f)
                {
                    AutoStartBulbOn.SetActive(true);
                    AutoStartBulbOff.SetActive(false);
                }
                else if (TreeCountStart > -1f && TreeCountStart < 0f)
                {
                    AutoStartBulbOn.SetActive(false);
                    AutoStartBulbOff.SetActive(true);
                }
            }
            
            // Same mode split as the left side: index 7 for the listed modes, otherwise 1, with
            // the left lane parked at 6.
            if (TreeCountStart < -1f)
            {
                if (Memory.GameSubScreen == "HeadsUp" || Memory.GameSubScreen == "Index Race" || Memory.GameSubScreen == "x275 Race" || Memory.GameSubScreen == "Nitrous X Race" || Memory.GameSubScreen == "Ultra Street Race" || Memory.GameSubScreen == "No Time Race" || Memory.GameSubScreen == "ODR Race" || Memory.GameSubScreen == "OPM Race" || Memory.GameSubScreen == "IPM Race" || Memory.GameSubScreen == "RvW Race" || Memory.GameSubScreen == "Index" || Memory.GameSubScreen == "ProHeadsUp" || (Memory.GameSubScreen == "Battle" && Memory.BattleSetup.Substring(0, 1) != "0"))
                {
                    lightIndexR = 7;
                }
                else
                {
                    lightIndexR = 1;
                }
                StageCountRight = Time.time;
                lightIndexL = 6;
            }
        }

        // The reaction for the player's own lane is taken once. The sequence must have started,
        // the lane must have just unstaged, and the reaction must not be set yet.
        // RoundMoneyReaction must not be 1000, so after a perfect reaction no further reactions or
        // bonuses are recorded in either lane. If no branch below assigns a value, ReactionLeft
        // stays 0 and this test repeats on the next call.
        if (StageCountLeft > 0 && StageLeft.StageL == false && Mathf.Approximately(Memory.ReactionLeft, 0f) && Memory.Lane == "Left" && RoundMoneyReaction != 1000)
        {
            // Reaction = time since start minus a fixed offset plus ReactionAdjustLeft, rounded to
            // four decimals. For example, 105.4321 − 102.0 − 3 + 0 gives 0.4321. Battle and TandT
            // tree 2 use 1.6 and need index above 3.
            if (lightIndexL > 3 && Memory.GameSubScreen == "Battle" && Memory.BattleSetup.Substring(0, 1) != "0")
            {
                Memory.ReactionLeft = Mathf.RoundToInt((Time.time - StageCountLeft - 1.6f + ReactionAdjustLeft) * 10000) / 10000f;
            }
            else if(lightIndexL > 3 && Memory.GameSubScreen == "TandT" && Memory.TreeIndex == 2)
            {
                Memory.ReactionLeft = Mathf.RoundToInt((Time.time - StageCountLeft - 1.6f + ReactionAdjustLeft) * 10000) / 10000f;
            }
            else if(lightIndexL > 2 && Memory.GameSubScreen != "HeadsUp" && Memory.GameSubScreen != "QuickTournament" && Memory.GameSubScreen != "Index Qualifying" && Memory.GameSubScreen != "Index Race" && Memory.GameSubScreen != "x275 Qualifying" && Memory.GameSubScreen != "x275 Race" && Memory.GameSubScreen != "Nitrous X Qualifying" && Memory.GameSubScreen != "Nitrous X Race" && Memory.GameSubScreen != "Ultra Street Qualifying" && Memory.GameSubScreen != "Ultra Street Race" && Memory.GameSubScreen != "No Time Qualifying" && Memory.GameSubScreen != "No Time Race" && Memory.GameSubScreen != "ODR Qualifying" && Memory.GameSubScreen != "ODR Race" && Memory.GameSubScreen != "OPM Qualifying" && Memory.GameSubScreen != "OPM Race" && Memory.GameSubScreen != "IPM Qualifying" && Memory.GameSubScreen != "IPM Race" && Memory.GameSubScreen != "RvW Qualifying" && Memory.GameSubScreen != "RvW Race" && Memory.GameSubScreen != "Index")
            {
                // The 3 s offset matches the 4→5 step, which fires at StageCountLeft + 3, for
                // sequences that ran past index 2 in the non-pro modes.
                Memory.ReactionLeft = Mathf.RoundToInt((Time.time - StageCountLeft - 3f + ReactionAdjustLeft) * 10000) / 10000f;
            }
            else if(Memory.GameSubScreen != "HeadsUp" && Memory.GameSubScreen != "QuickTournament" && Memory.GameSubScreen != "Index Qualifying" && Memory.GameSubScreen != "Index Race" && Memory.GameSubScreen != "x275 Qualifying" && Memory.GameSubScreen != "x275 Race" && Memory.GameSubScreen != "Nitrous X Qualifying" && Memory.GameSubScreen != "Nitrous X Race" && Memory.GameSubScreen != "Ultra Street Qualifying" && Memory.GameSubScreen != "Ultra Street Race" && Memory.GameSubScreen != "No Time Qualifying" && Memory.GameSubScreen != "No Time Race" && Memory.GameSubScreen != "ODR Qualifying" && Memory.GameSubScreen != "ODR Race" && Memory.GameSubScreen != "OPM Qualifying" && Memory.GameSubScreen != "OPM Race" && Memory.GameSubScreen != "IPM Qualifying" && Memory.GameSubScreen != "IPM Race" && Memory.GameSubScreen != "RvW Qualifying" && Memory.GameSubScreen != "RvW Race" && Memory.GameSubScreen != "Index")
            {
                // Leaving at index 1 or 2 in a non-pro mode stores -9.999. Being negative, it
                // later forces the lane to index 6 and earns no reaction bonus.
                Memory.ReactionLeft = -9.999f;
            }
            else if(lightIndexL > 3)
            {
                // Pro-style modes only get a value once past index 3, measured with the 1.6 s
                // offset. An earlier leave keeps 0, which may be negative-free but is not timed
                // here.
                Memory.ReactionLeft = Mathf.RoundToInt((Time.time - StageCountLeft - 1.6f + ReactionAdjustLeft) * 10000) / 10000f;
            }
            // The burnout bonus of 100 is added once per recorded reaction if Memory.TireTemp is
            // strictly between 35 and 135.
            if (Memory.TireTemp > 35f && Memory.TireTemp < 135f)
            {
                RoundMoneyBurnout = RoundMoneyBurnout + 100;
            }
            // A reaction in [0, 0.001) sets the reaction money to exactly 1000, which also blocks
            // further entries through the guard above. (0, 0.030) adds 100 and [0.030, 0.100) adds
            // 50. Anything slower, or negative, adds nothing.
            if (Memory.ReactionLeft >= 0 && Memory.ReactionLeft < 0.001)
            {
                RoundMoneyReaction = 1000;
            }
            else if (Memory.ReactionLeft > 0f && Memory.ReactionLeft < 0.030f)
            {
                RoundMoneyReaction = RoundMoneyReaction + 100;
            }
            else if (Memory.ReactionLeft >= 0.030f && Memory.ReactionLeft < 0.100f)
            {
                RoundMoneyReaction = RoundMoneyReaction + 50;
            }
        }
        else
        {
            // When the player is not in this lane, the left reaction is still recorded for
            // Computer and tournament screens, except in the race and bracket modes listed. No
            // money is given for it.
            if (!(Memory.GameSubScreen == "Bracket" || Memory.GameSubScreen == "Bracket Race" || Memory.GameSubScreen == "Index Race" || Memory.GameSubScreen == "x275 Race" || Memory.GameSubScreen == "Nitrous X Race" || Memory.GameSubScreen == "Ultra Street Race" || Memory.GameSubScreen == "No Time Race" || Memory.GameSubScreen == "ODR Race" || Memory.GameSubScreen == "OPM Race" || Memory.GameSubScreen == "IPM Race" || Memory.GameSubScreen == "RvW Race" || Memory.GameSubScreen == "ProBracket" || Memory.GameSubScreen == "ProHeadsUp" || Memory.GameSubScreen == "Index" || Memory.GameSubScreen == "Battle"))
            {
                if (StageCountLeft > 0 && StageLeft.StageL == false && Mathf.Approximately(Memory.ReactionLeft, 0f) && Memory.Lane == "Right")
                {
                    if ((Memory.GameSubScreen == "Computer" || Memory.GameSubScreen.Contains("Tournament")) && Memory.GameSubScreen != "QuickTournament")
                    {
                        Memory.ReactionLeft = Mathf.RoundToInt((Time.time - StageCountLeft - 3f + ReactionAdjustLeft) * 10000) / 10000f;
                    }
                }
                // QuickTournament is excluded from the 3 s branch above and uses the 1.6 s offset
                // instead.
                if (StageCountLeft > 0 && StageLeft.StageL == false && Mathf.Approximately(Memory.ReactionLeft, 0f) && Memory.Lane == "Right" && Memory.GameSubScreen == "QuickTournament")
                {
                    Memory.ReactionLeft = Mathf.RoundToInt((Time.time - StageCountLeft - 1.6f + ReactionAdjustLeft) * 10000) / 10000f;
                }
            }
        }
        
        // Right-lane copy of the player reaction logic. It uses ReactionAdjustRight and shares
        // RoundMoneyBurnout and RoundMoneyReaction with the left lane.
        if (StageCountRight > 0 && StageRight.StageR == false && Mathf.Approximately(Memory.ReactionRight, 0f) && Memory.Lane == "Right" && RoundMoneyReaction != 1000)
        {
            if (lightIndexR > 3 && Memory.GameSubScreen == "Battle" && Memory.BattleSetup.Substring(0, 1) != "0")
            {
                Memory.ReactionRight = Mathf.RoundToInt((Time.time - StageCountRight - 1.6f + ReactionAdjustRight) * 10000) / 10000f;
            }
            else if (lightIndexR > 3 && Memory.GameSubScreen == "TandT" && Memory.TreeIndex == 2)
            {
                Memory.ReactionRight = Mathf.RoundToInt((Time.time - StageCountRight - 1.6f + ReactionAdjustRight) * 10000) / 10000f;
            }
            else if (lightIndexR > 2 && Memory.GameSubScreen != "HeadsUp" && Memory.GameSubScreen != "QuickTournament" && Memory.GameSubScreen != "Index Qualifying" && Memory.GameSubScreen != "Index Race" && Memory.GameSubScreen != "x275 Qualifying" && Memory.GameSubScreen != "x275 Race" && Memory.GameSubScreen != "Nitrous X Qualifying" && Memory.GameSubScreen != "Nitrous X Race" && Memory.GameSubScreen != "Ultra Street Qualifying" && Memory.GameSubScreen != "Ultra Street Race" && Memory.GameSubScreen != "No Time Qualifying" && Memory.GameSubScreen != "No Time Race" && Memory.GameSubScreen != "ODR Qualifying" && Memory.GameSubScreen != "ODR Race" && Memory.GameSubScreen != "OPM Qualifying" && Memory.GameSubScreen != "OPM Race" && Memory.GameSubScreen != "IPM Qualifying" && Memory.GameSubScreen != "IPM Race" && Memory.GameSubScreen != "RvW Qualifying" && Memory.GameSubScreen != "RvW Race" && Memory.GameSubScreen != "Index")
            {
                Memory.ReactionRight = Mathf.RoundToInt((Time.time - StageCountRight - 3f + ReactionAdjustRight) * 10000) / 10000f;
            }
            else if (Memory.GameSubScreen != "HeadsUp" && Memory.GameSubScreen != "QuickTournament" && Memory.GameSubScreen != "Index Qualifying" && Memory.GameSubScreen != "Index Race" && Memory.GameSubScreen != "x275 Qualifying" && Memory.GameSubScreen != "x275 Race" && Memory.GameSubScreen != "Nitrous X Qualifying" && Memory.GameSubScreen != "Nitrous X Race" && Memory.GameSubScreen != "Ultra Street Qualifying" && Memory.GameSubScreen != "Ultra Street Race" && Memory.GameSubScreen != "No Time Qualifying" && Memory.GameSubScreen != "No Time Race" && Memory.GameSubScreen != "ODR Qualifying" && Memory.GameSubScreen != "ODR Race" && Memory.GameSubScreen != "OPM Qualifying" && Memory.GameSubScreen != "OPM Race" && Memory.GameSubScreen != "IPM Qualifying" && Memory.GameSubScreen != "IPM Race" && Memory.GameSubScreen != "RvW Qualifying" && Memory.GameSubScreen != "RvW Race" && Memory.GameSubScreen != "Index")
            {
                Memory.ReactionRight = -9.999f;
            }
            else if (lightIndexR > 3)
            {
                Memory.ReactionRight = Mathf.RoundToInt((Time.time - StageCountRight - 1.6f + ReactionAdjustRight) * 10000) / 10000f;
            }
            if (Memory.TireTemp > 35f && Memory.TireTemp < 135f)
            {
                RoundMoneyBurnout = RoundMoneyBurnout + 100;
            }
            // Same bonus bands as the left lane. A perfect right reaction also stops the left lane
            // from earning.
            if (Memory.ReactionRight >= 0 && Memory.ReactionRight < 0.001)
            {
                RoundMoneyReaction = 1000;
            }
            else if (Memory.ReactionRight > 0f && Memory.ReactionRight < 0.030f)
            {
                RoundMoneyReaction = RoundMoneyReaction + 100;
            }
            else if (Memory.ReactionRight >= 0.030f && Memory.ReactionRight < 0.100f)
            {
                RoundMoneyReaction = RoundMoneyReaction + 50;
            }
        }
        else
        {
            // Records the right lane's reaction when the player is on the left, under the same
            // mode rules as the left-lane counterpart.
            if (!(Memory.GameSubScreen == "Bracket" || Memory.GameSubScreen == "Bracket Race" || Memory.GameSubScreen == "Index Race" || Memory.GameSubScreen == "x275 Race" || Memory.GameSubScreen == "Nitrous X Race" || Memory.GameSubScreen == "Ultra Street Race" || Memory.GameSubScreen == "No Time Race" || Memory.GameSubScreen == "ODR Race" || Memory.GameSubScreen == "OPM Race" || Memory.GameSubScreen == "IPM Race" || Memory.GameSubScreen == "RvW Race" || Memory.GameSubScreen == "ProBracket" || Memory.GameSubScreen == "ProHeadsUp" || Memory.GameSubScreen == "Index" || Memory.GameSubScreen == "Battle"))
            {
                if (StageCountRight > 0 && StageRight.StageR == false && Mathf.Approximately(Memory.ReactionRight, 0f) && Memory.Lane == "Left")
                {
                    if ((Memory.GameSubScreen == "Computer" || Memory.GameSubScreen.Contains("Tournament")) && Memory.GameSubScreen != "QuickTournament")
                    {
                        Memory.ReactionRight = Mathf.RoundToInt((Time.time - StageCountRight - 3f + ReactionAdjustRight) * 10000) / 10000f;
                    }
                }
                if (StageCountRight > 0 && StageRight.StageR == false && Mathf.Approximately(Memory.ReactionRight, 0f) && Memory.Lane == "Left" && Memory.GameSubScreen == "QuickTournament")
                {
                    Memory.ReactionRight = Mathf.RoundToInt((Time.time - StageCountRight - 1.6f + ReactionAdjustRight) * 10000) / 10000f;
                }
            }
        }
        
        // Timed sequence for a staged left lane: 1→2 at +1.5 s, 2→3 at +2, 3→4 at +2.5 and 4→5 at
        // +3. The short path runs 7→8 at +1 − TreeHelp and 8→5 at +1.5 − TreeHelp. The else-if
        // chain allows one step per call. The 1→2, 7→8 and 8→5 steps also wait until the right
        // lane is above 0.
        if (Time.time > StageCountLeft + 3d && lightIndexL == 4 && StageLeft.StageL == true)     // Left Light
        {
            lightIndexL = 5;
        }
        else if (Time.time > StageCountLeft + 2.5d && lightIndexL == 3 && StageLeft.StageL == true)     // Left Light
        {
            lightIndexL = 4;
        }
        else if (Time.time > StageCountLeft + 2d && lightIndexL == 2 && StageLeft.StageL == true)     // Left Light
        {
            lightIndexL = 3;
        }
        else if (Time.time > StageCountLeft + 1.5d && lightIndexL == 1 && lightIndexR > 0 && StageLeft.StageL == true)     // Left Light
        {
            lightIndexL = 2;
        }
        else if (Time.time > StageCountLeft + 1.5d - Memory.TreeHelp && lightIndexL == 8 && lightIndexR > 0 && StageLeft.StageL == true)
        {
            lightIndexL = 5;
        }
        else if (Time.time > StageCountLeft + 1d - Memory.TreeHelp && lightIndexL == 7 && lightIndexR > 0 && StageLeft.StageL == true)
        {
            lightIndexL = 8;
        }
        // The launch moment is stamped once, when the lane unstages after reaching index 2 or
        // more. RaceTimerL must still be about 0, so it is not overwritten until reset elsewhere.
        if (StageLeft.StageL == false && lightIndexL > 1 && Mathf.Approximately(RaceTimerL, 0f))
        {
            RaceTimerL = Time.time;
        }

        // Right-lane copy of the timed sequence, gated on the left lane being above 0 for the 1→2,
        // 7→8 and 8→5 steps.
        if (Time.time > StageCountRight + 3d && lightIndexR == 4 && StageRight.StageR == true)     // Right Light
        {
            lightIndexR = 5;
        }
        else if (Time.time > StageCountRight + 2.5d && lightIndexR == 3 && StageRight.StageR == true)     // Right Light
        {
            lightIndexR = 4;
        }
        else if (Time.time > StageCountRight + 2d && lightIndexR == 2 && StageRight.StageR == true)     // Right Light
        {
            lightIndexR = 3;
        }
        else if (Time.time > StageCountRight + 1.5d && lightIndexR == 1 && lightIndexL > 0 && StageRight.StageR == true)     // Right Light
        {
            lightIndexR = 2;
        }
        else if (Time.time > StageCountRight + 1.5d - Memory.TreeHelp && lightIndexR == 8 && lightIndexL > 0 && StageRight.StageR == true)
        {
            lightIndexR = 5;
        }
        else if (Time.time > StageCountRight + 1d - Memory.TreeHelp && lightIndexR == 7 && lightIndexL > 0 && StageRight.StageR == true)
        {
            lightIndexR = 8;
        }
        // Right-lane launch stamp, with the same once-only rule.
        if (StageRight.StageR == false && lightIndexR > 1 && Mathf.Approximately(RaceTimerR, 0f))
        {
            RaceTimerR = Time.time;
        }

        // A negative reaction, such as the -9.999 early-leave value, parks the lane at 6. This
        // overrides any step taken earlier in the call.
        if (Memory.ReactionLeft < 0f)
        {
            lightIndexL = 6;
        }
        if (Memory.ReactionRight < 0f)
        {
            lightIndexR = 6;
        }
        // Any non-negative reaction, including a still-unset 0, puts an unstaged lane that has
        // started to index 5. These checks come after the stepping chain so they win within the
        // call.
        if (Memory.ReactionLeft >= 0f && StageCountLeft > 0f && StageLeft.StageL == false)
        {
            lightIndexL = 5;
        }
        if (Memory.ReactionRight >= 0f && StageCountRight > 0f && StageRight.StageR == false)
        {
            lightIndexR = 5;
        }

        // In Computer and tournament screens, slips are taken for both lanes. In other screens,
        // eighth-mile and quarter-mile slips are taken only for the player's lane.
        if(Memory.GameSubScreen == "Computer" || Memory.GameSubScreen == "StreetTournament" || Memory.GameSubScreen == "ProTournament" || Memory.GameSubScreen == "SuperProTournament" || Memory.GameSubScreen == "RadialTournament" || Memory.GameSubScreen == "OutlawTournament" || Memory.GameSubScreen == "QuickTournament")
        {
            if(SixtyFootL && Mathf.Approximately(Memory.SixtyFootLeftTime, 0f))
            {
                // Sixty-foot time is elapsed time since RaceTimerL plus ET60AdjustLeft, written
                // only while still about 0, so the first crossing wins. It is not rounded, unlike
                // the ET values.
                Memory.SixtyFootLeftTime = Time.time - RaceTimerL + ET60AdjustLeft;
            }
            else if(SixtyFootL && Mathf.Approximately(Memory.SixtyFootLeftTime, 0f))
            {
                Memory.SixtyFootLeftTime = Time.time - RaceTimerL + ET60AdjustLeft;
            }
            if(SixtyFootR && Mathf.Approximately(Memory.SixtyFootRightTime, 0f))
            {
                Memory.SixtyFootRightTime = Time.time - RaceTimerR + ET60AdjustRight;
            }
            else if(SixtyFootR && Mathf.Approximately(Memory.SixtyFootRightTime, 0f))
            {
                Memory.SixtyFootRightTime = Time.time - RaceTimerR + ET60AdjustRight;
            }

            // ET = time since launch plus the distance adjust, rounded to four decimals, plus the
            // restriction and restrictor-plate terms for that distance. Speed is VehicleSpeed ×
            // 2.28 rounded to two decimals, for example 60 becomes 136.8.
            if(EightFinishR && Mathf.Approximately(Memory.ETRightEight, 0f))
            {
                Memory.ETRightEight = (Mathf.RoundToInt((Time.time - RaceTimerR + ET660AdjustRight) * 10000) / 10000f) + Memory.RestrictionEight + Memory.RestrictorPlateEight;
                Memory.MPHRightEight = Mathf.RoundToInt(Memory.VehicleSpeedRight * 2.28f * 100) / 100f;
            }
            if (QtrFinishR && Mathf.Approximately(Memory.ETRight, 0f))
            {
                Memory.ETRight = (Mathf.RoundToInt((Time.time - RaceTimerR + ET1320AdjustRight) * 10000) / 10000f) + Memory.RestrictionQtr + Memory.RestrictorPlateQtr;
                Memory.MPHRight = Mathf.RoundToInt(Memory.VehicleSpeedRight * 2.28f * 100) / 100f;
            }
            if (EightFinishL && Mathf.Approximately(Memory.ETLeftEight, 0f))
            {
                Memory.ETLeftEight = (Mathf.RoundToInt((Time.time - RaceTimerL + ET660AdjustLeft) * 10000) / 10000f) + Memory.RestrictionEight + Memory.RestrictorPlateEight;
                Memory.MPHLeftEight = Mathf.RoundToInt(Memory.VehicleSpeedLeft * 2.28f * 100) / 100f;
            }
            if (QtrFinishL && Mathf.Approximately(Memory.ETLeft, 0f))
            {
                Memory.ETLeft = (Mathf.RoundToInt((Time.time - RaceTimerL + ET1320AdjustLeft) * 10000) / 10000f) + Memory.RestrictionQtr + Memory.RestrictorPlateQtr;
                Memory.MPHLeft = Mathf.RoundToInt(Memory.VehicleSpeedLeft * 2.28f * 100) / 100f;
            }
        }
        else
        {
            // The paired Lane "Left" and "Right" branches assign the same value. So the sixty-foot
            // time is recorded for either lane whenever Lane is either of those two strings.
            if (SixtyFootL && Mathf.Approximately(Memory.SixtyFootLeftTime, 0f) && Memory.Lane == "Left")
            {
                Memory.SixtyFootLeftTime = Time.time - RaceTimerL + ET60AdjustLeft;
            }
            else if (SixtyFootL && Mathf.Approximately(Memory.SixtyFootLeftTime, 0f) && Memory.Lane == "Right")
            {
                Memory.SixtyFootLeftTime = Time.time - RaceTimerL + ET60AdjustLeft;
            }
            if (SixtyFootR && Mathf.Approximately(Memory.SixtyFootRightTime, 0f) && Memory.Lane == "Right")
            {
                Memory.SixtyFootRightTime = Time.time - RaceTimerR + ET60AdjustRight;
            }
            else if (SixtyFootR && Mathf.Approximately(Memory.SixtyFootRightTime, 0f) && Memory.Lane == "Left")
            {
                Memory.SixtyFootRightTime = Time.time - RaceTimerR + ET60AdjustRight;
            }

            // Eighth-mile and quarter-mile slips and speeds here require Memory.Lane to match the
            // lane being timed. The opponent's lane is left at 0 in these modes.
            if (EightFinishR && Mathf.Approximately(Memory.ETRightEight, 0f) && Memory.Lane == "Right")
            {
                Memory.ETRightEight = (Mathf.RoundToInt((Time.time - RaceTimerR + ET660AdjustRight) * 10000) / 10000f) + Memory.RestrictionEight + Memory.RestrictorPlateEight;
                Memory.MPHRightEight = Mathf.RoundToInt(Memory.VehicleSpeedRight * 2.28f * 100) / 100f;
            }
            if (QtrFinishR && Mathf.Approximately(Memory.ETRight, 0f) && Memory.Lane == "Right")
            {
                Memory.ETRight = (Mathf.RoundToInt((Time.time - RaceTimerR + ET1320AdjustRight) * 10000) / 10000f) + Memory.RestrictionQtr + Memory.RestrictorPlateQtr;
                Memory.MPHRight = Mathf.RoundToInt(Memory.VehicleSpeedRight * 2.28f * 100) / 100f;
            }
            if (EightFinishL && Mathf.Approximately(Memory.ETLeftEight, 0f) && Memory.Lane == "Left")
            {
                Memory.ETLeftEight = (Mathf.RoundToInt((Time.time - RaceTimerL + ET660AdjustLeft) * 10000) / 10000f) + Memory.RestrictionEight + Memory.RestrictorPlateEight;
                Memory.MPHLeftEight = Mathf.RoundToInt(Memory.VehicleSpeedLeft * 2.28f * 100) / 100f;
            }
            if (QtrFinishL && Mathf.Approximately(Memory.ETLeft, 0f) && Memory.Lane == "Left")
            {
                Memory.ETLeft = (Mathf.RoundToInt((Time.time - RaceTimerL + ET1320AdjustLeft) * 10000) / 10000f) + Memory.RestrictionQtr + Memory.RestrictorPlateQtr;
                Memory.MPHLeft = Mathf.RoundToInt(Memory.VehicleSpeedLeft * 2.28f * 100) / 100f;
            }
        }
    }
}

/*
 * Turns the race figures held on the shared Memory object into a two-lane result each frame, but
 * only inside a Photon room capped at two players. Each frame runs the same order: a no-finish
 * foul check for the local lane, the trackside ET, MPH and win signs, the three-column time
 * ticket, a recalculation of over/under and package while either light index is 6, and then a long
 * winner chain. That chain covers list racing, qualifying, test-and-tune, centre-line and
 * red-light fouls, licence tests, and bracket, index and heads-up results. Winner acts as a latch:
 * each branch that assigns it first checks that it is empty, and nothing here clears it. Formulas
 * are chosen by GameSubScreen, and Battle modes are further split on the first and fourth
 * characters of BattleSetup.
 */
using UnityEngine;

public partial class TimingSystem : MonoBehaviour
{
    /// <summary>
    /// Unity calls Update once per frame while this component is enabled, so every block below runs
    /// again on each frame. Sign and ticket text is rewritten every frame. The branches that decide
    /// a result rely on Memory.Winner being empty, so each of them acts only once. Because later
    /// blocks overwrite values that earlier blocks have already printed, the order of the blocks
    /// decides which figures the ticket shows in a given frame.
    /// </summary>
    private void Update()
    {
        if (PhotonNetwork.room == null)
        {
            // If we are not in a photon room, then skip this entire update function
            return;
        }
        else
        {
            // Only rooms whose MaxPlayers cap is 2 or less reach the results logic. The test reads
            // the room's configured cap, not how many players are in the room right now.
            if (PhotonNetwork.room.MaxPlayers > 2)
            {
                // If there is more than one opponent, ignore time and speed comparison win/loss/analysis
                return;
            }
            else
            {
                // Left Lane Finishes While The Right Lane Does Not. Left Lane Is Gonna Win.
                if (Memory.Lane == "Left" && Memory.VehicleSpeedLeft < 5 && Memory.ETLeft > 0 && Mathf.Approximately(Memory.ETRight, 0) && Memory.Winner == string.Empty)
                {
                    // Reached only on the client whose own lane is Left, once its vehicle speed
                    // has dropped below 5, its ET is positive, and ETRight is still approximately
                    // zero by Mathf.Approximately. The right lane's timing and derived figures are
                    // zeroed here, so the ticket and the analysis treat that lane as having no
                    // run.
                    Memory.ReactionRight = 0;
                    Memory.SixtyFootRightTime = 0;
                    Memory.ETRightEight = 0;
                    Memory.MPHRightEight = 0;
                    Memory.ETRight = 0;
                    Memory.MPHRight = 0;
                    Memory.RightLaneOverUnder = 0;
                    Memory.RightLaneTotalPackage = 0;
                    // Setting Winner latches this foul result. Every later branch that assigns a
                    // winner requires an empty Winner, so a bracket or heads-up comparison cannot
                    // overwrite it on later frames.
                    Memory.Winner = "Left";
                    // WinnerText becomes the final line of the centre column on the time ticket,
                    // which is built later in this method.
                    Memory.WinnerText = "<<<< WIN LEFT, FOUL RIGHT";
                    if (Memory.Lane == "Left")
                    {
                        // The analysis header puts UserName on the side given by Memory.Lane and
                        // CompetitorName on the other side. The two names are separated by a -vs-
                        // line, and a blank line comes before the verdict.
                        Memory.AnalysisText = Memory.UserName + " (Left)\n-vs-\n" + Memory.CompetitorName + " (Right)\n\n";
                    }
                    else
                    {
                        Memory.AnalysisText = Memory.CompetitorName + " (Left)\n-vs-\n" + Memory.UserName + " (Right)\n\n";
                    }
                    Memory.AnalysisText = Memory.AnalysisText + "Right Lane Does Not Finish Race Giving Automatic Win to the Left Lane";
                    // Only the left lane's over/under and package are worked out here, because the
                    // right lane's values were just zeroed. The chain is ordered on purpose: the
                    // Battle test that needs characters 0 and 3 of BattleSetup to both be "0" must
                    // come before the test that needs only character 3, or the second test would
                    // catch those setups too. The Battle cases need BattleSetup to have at least
                    // four characters, because Substring(3, 1) throws on shorter strings.
                    if (Memory.GameSubScreen == "x275 Race" || Memory.GameSubScreen == "Nitrous X Race" || Memory.GameSubScreen == "Ultra Street Race" || Memory.GameSubScreen == "ODR Race" || Memory.GameSubScreen == "OPM Race" || Memory.GameSubScreen == "RvW Race")
                    {
                        // Eighth-mile class races use the eighth-mile ET itself as over/under. It
                        // is rounded to four places by multiplying by 10000, rounding, and
                        // dividing back. Example: 4.51234 becomes 45123.4, rounds to 45123 and
                        // gives 4.5123. Adding a ReactionLeft of 0.04512, which rounds to 0.0451,
                        // makes the package 4.5574.
                        Memory.LeftLaneOverUnder = (Mathf.RoundToInt(Memory.ETLeftEight * 10000) / 10000f);
                        Memory.LeftLaneTotalPackage = (Mathf.RoundToInt(Mathf.Abs(Memory.ETLeftEight) * 10000) / 10000f) + (Mathf.RoundToInt(Mathf.Abs(Memory.ReactionLeft) * 10000) / 10000f);
                    }
                    else if (Memory.GameSubScreen == "No Time Race" || Memory.GameSubScreen == "IPM Race")
                    {
                        // No Time and IPM races work from the quarter-mile ET with no dial, so the
                        // package is the quarter-mile ET plus the absolute reaction, each rounded
                        // to four places.
                        Memory.LeftLaneOverUnder = (Mathf.RoundToInt(Memory.ETLeft * 10000) / 10000f);
                        Memory.LeftLaneTotalPackage = (Mathf.RoundToInt(Mathf.Abs(Memory.ETLeft) * 10000) / 10000f) + (Mathf.RoundToInt(Mathf.Abs(Memory.ReactionLeft) * 10000) / 10000f);
                    }
                    else if (Memory.GameSubScreen == "Index Race")
                    {
                        // Index Race measures the eighth-mile ET against a fixed 6-second index.
                        // Example: 6.03127 leaves 0.03127, which rounds through 312.7 to 313 and
                        // becomes 0.0313. A run under 6 gives a negative over/under, while the
                        // package uses the absolute value and stays positive.
                        Memory.LeftLaneOverUnder = (Mathf.RoundToInt((Memory.ETLeftEight - 6) * 10000) / 10000f);
                        Memory.LeftLaneTotalPackage = (Mathf.RoundToInt(Mathf.Abs(Memory.ETLeftEight - 6) * 10000) / 10000f) + (Mathf.RoundToInt(Mathf.Abs(Memory.ReactionLeft) * 10000) / 10000f);
                    }
                    else if (Memory.GameSubScreen == "Battle" && Memory.BattleSetup.Substring(0, 1) == "0" && Memory.BattleSetup.Substring(3, 1) == "0")
                    {
                        // Battle setups whose characters at index 0 and 3 are both "0" subtract
                        // the lane's own DialLeft from the eighth-mile ET. A 5.1500 dial with a
                        // 5.1623 run leaves 0.0123 over the dial.
                        Memory.LeftLaneOverUnder = (Mathf.RoundToInt((Memory.ETLeftEight - Memory.DialLeft) * 10000) / 10000f);
                        Memory.LeftLaneTotalPackage = (Mathf.RoundToInt(Mathf.Abs(Memory.ETLeftEight - Memory.DialLeft) * 10000) / 10000f) + (Mathf.RoundToInt(Mathf.Abs(Memory.ReactionLeft) * 10000) / 10000f);
                    }
                    else if (Memory.GameSubScreen == "Battle" && Memory.BattleSetup.Substring(3, 1) == "0")
                    {
                        // The other Battle setups with a "0" fourth character store the raw
                        // eighth-mile ET as over/under, while the package still measures the
                        // distance from the dial. With ETLeftEight 5.2000, DialLeft 5.1500 and
                        // ReactionLeft 0.0300, over/under is 5.2 and the package is 0.05 + 0.03 =
                        // 0.08.
                        Memory.LeftLaneOverUnder = (Mathf.RoundToInt(Memory.ETLeftEight * 10000) / 10000f);
                        Memory.LeftLaneTotalPackage = (Mathf.RoundToInt(Mathf.Abs(Memory.ETLeftEight - Memory.DialLeft) * 10000) / 10000f) + (Mathf.RoundToInt(Mathf.Abs(Memory.ReactionLeft) * 10000) / 10000f);
                    }
                    else
                    {
                        // All other screens, including the plain bracket modes, use quarter-mile
                        // ET minus dial-in. Example: ETLeft 10.12347 on a 10.10 dial leaves
                        // 0.02347, which rounds through 234.7 to 235 and becomes 0.0235.
                        Memory.LeftLaneOverUnder = (Mathf.RoundToInt((Memory.ETLeft - Memory.DialLeft) * 10000) / 10000f);
                        Memory.LeftLaneTotalPackage = (Mathf.RoundToInt(Mathf.Abs(Memory.ETLeft - Memory.DialLeft) * 10000) / 10000f) + (Mathf.RoundToInt(Mathf.Abs(Memory.ReactionLeft) * 10000) / 10000f);
                    }
                }

                // Right Lane Finishes While The Left Lane Does Not. Right Lane Is Gonna Win.
                else if (Memory.Lane == "Right" && Memory.VehicleSpeedRight < 5 && Memory.ETRight > 0 && Mathf.Approximately(Memory.ETLeft, 0) && Memory.Winner == string.Empty)
                {
                    // Mirror of the left-lane case, for the client whose lane is Right. Here its
                    // speed is below 5, ETRight is positive and ETLeft is still approximately
                    // zero, so the left lane's figures are cleared before the right lane is given
                    // the win.
                    Memory.ReactionLeft = 0;
                    Memory.SixtyFootLeftTime = 0;
                    Memory.ETLeftEight = 0;
                    Memory.MPHLeftEight = 0;
                    Memory.ETLeft = 0;
                    Memory.MPHLeft = 0;
                    Memory.LeftLaneOverUnder = 0;
                    Memory.LeftLaneTotalPackage = 0;
                    // Winner latches as Right. The later branches that decide a result all test
                    // for an empty Winner, so they leave this result in place.
                    Memory.Winner = "Right";
                    Memory.WinnerText = "FOUL LEFT, WIN RIGHT >>>>";
                    if (Memory.Lane == "Left")
                    {
                        Memory.AnalysisText = Memory.UserName + " (Left)\n-vs-\n" + Memory.CompetitorName + " (Right)\n\n";
                    }
                    else
                    {
                        Memory.AnalysisText = Memory.CompetitorName + " (Left)\n-vs-\n" + Memory.UserName + " (Right)\n\n";
                    }
                    // The verdict is appended with += after the two-line name header, which gives
                    // the same text shape as the left-lane case.
                    Memory.AnalysisText += "Left Lane Does Not Finish Race Giving Automatic Win to the Right Lane";
                    // Only the right lane's figures are worked out here, using the same
                    // screen-based formula chain in the same order. The left values stay at the
                    // zeros set just above.
                    if (Memory.GameSubScreen == "x275 Race" || Memory.GameSubScreen == "Nitrous X Race" || Memory.GameSubScreen == "Ultra Street Race" || Memory.GameSubScreen == "ODR Race" || Memory.GameSubScreen == "OPM Race" || Memory.GameSubScreen == "RvW Race")
                    {
                        // Eighth-mile class figures for the right lane: a 4.6020 eighth-mile ET
                        // with a 0.0380 reaction gives an over/under of 4.6020 and a package of
                        // 4.6400.
                        Memory.RightLaneOverUnder = (Mathf.RoundToInt(Memory.ETRightEight * 10000) / 10000f);
                        Memory.RightLaneTotalPackage = (Mathf.RoundToInt(Mathf.Abs(Memory.ETRightEight) * 10000) / 10000f) + (Mathf.RoundToInt(Mathf.Abs(Memory.ReactionRight) * 10000) / 10000f);
                    }
                    else if (Memory.GameSubScreen == "No Time Race" || Memory.GameSubScreen == "IPM Race")
                    {
                        // For No Time and IPM races, over/under is the rounded quarter-mile ET,
                        // which this branch has already required to be above 0.
                        Memory.RightLaneOverUnder = (Mathf.RoundToInt(Memory.ETRight * 10000) / 10000f);
                        Memory.RightLaneTotalPackage = (Mathf.RoundToInt(Mathf.Abs(Memory.ETRight) * 10000) / 10000f) + (Mathf.RoundToInt(Mathf.Abs(Memory.ReactionRight) * 10000) / 10000f);
                    }
                    else if (Memory.GameSubScreen == "Index Race")
                    {
                        // Against the 6-second index, an ETRightEight of 5.98763 leaves -0.01237,
                        // which rounds through -123.7 to -124 and becomes -0.0124. The package
                        // counts the absolute value, 0.0124, plus the reaction.
                        Memory.RightLaneOverUnder = (Mathf.RoundToInt((Memory.ETRightEight - 6) * 10000) / 10000f);
                        Memory.RightLaneTotalPackage = (Mathf.RoundToInt(Mathf.Abs(Memory.ETRightEight - 6) * 10000) / 10000f) + (Mathf.RoundToInt(Mathf.Abs(Memory.ReactionRight) * 10000) / 10000f);
                    }
                    else if (Memory.GameSubScreen == "Battle" && Memory.BattleSetup.Substring(0, 1) == "0" && Memory.BattleSetup.Substring(3, 1) == "0")
                    {
                        // When both BattleSetup characters are "0", over/under is the eighth-mile
                        // ET minus DialRight. For example, 5.2150 against a 5.2000 dial is 0.0150
                        // over.
                        Memory.RightLaneOverUnder = (Mathf.RoundToInt((Memory.ETRightEight - Memory.DialRight) * 10000) / 10000f);
                        Memory.RightLaneTotalPackage = (Mathf.RoundToInt(Mathf.Abs(Memory.ETRightEight - Memory.DialRight) * 10000) / 10000f) + (Mathf.RoundToInt(Mathf.Abs(Memory.ReactionRight) * 10000) / 10000f);
                    }
                    else if (Memory.GameSubScreen == "Battle" && Memory.BattleSetup.Substring(3, 1) == "0")
                    {
                        // A "0" fourth character with any other first character keeps the raw
                        // eighth-mile ET as over/under. The package is the distance to DialRight
                        // plus the reaction.
                        Memory.RightLaneOverUnder = (Mathf.RoundToInt(Memory.ETRightEight * 10000) / 10000f);
                        Memory.RightLaneTotalPackage = (Mathf.RoundToInt(Mathf.Abs(Memory.ETRightEight - Memory.DialRight) * 10000) / 10000f) + (Mathf.RoundToInt(Mathf.Abs(Memory.ReactionRight) * 10000) / 10000f);
                    }
                    else
                    {
                        // Fallback for every other screen: quarter-mile ET minus DialRight. With a
                        // DialRight of 0, the over/under is simply the rounded ET.
                        Memory.RightLaneOverUnder = (Mathf.RoundToInt((Memory.ETRight - Memory.DialRight) * 10000) / 10000f);
                        Memory.RightLaneTotalPackage = (Mathf.RoundToInt(Mathf.Abs(Memory.ETRight - Memory.DialRight) * 10000) / 10000f) + (Mathf.RoundToInt(Mathf.Abs(Memory.ReactionRight) * 10000) / 10000f);
                    }
                }

                // This sets the signs alongside the track
                if (Memory.GameSubScreen == "TandT" || Memory.GameSubScreen == "License" || Memory.GameSubScreen == "Bracket Qualifying" || Memory.GameSubScreen == "Index Qualifying" || Memory.GameSubScreen == "x275 Qualifying" || Memory.GameSubScreen == "Nitrous X Qualifying" || Memory.GameSubScreen == "Ultra Street Qualifying" || Memory.GameSubScreen == "ODR Qualifying" || Memory.GameSubScreen == "OPM Qualifying" || Memory.GameSubScreen == "IPM Qualifying" || Memory.GameSubScreen == "RvW Qualifying")
                {
                    // On test-and-tune, licence and qualifying screens only the local lane is lit.
                    // Its ET sign shows the reaction time, its win sign shows W, and the other
                    // four signs are blanked. Nothing is written while Memory.Replay is true, so
                    // the signs keep their earlier text during a replay.
                    if (Memory.Lane == "Left" && !Memory.Replay)
                    {
                        // The 0.0000 format always prints four decimals. A 0.05 reaction shows as
                        // 0.0500, and a red-light reaction keeps its minus sign.
                        ETSignLeft.GetComponent<TextMesh>().text = Memory.ReactionLeft.ToString("0.0000");
                        ETSignRight.GetComponent<TextMesh>().text = string.Empty;
                        MPHSignLeft.GetComponent<TextMesh>().text = string.Empty;
                        MPHSignRight.GetComponent<TextMesh>().text = string.Empty;
                        WinSignLeft.GetComponent<TextMesh>().text = "W";
                        WinSignRight.GetComponent<TextMesh>().text = string.Empty;
                    }
                    // This is a separate if rather than an else-if. Lane cannot equal both
                    // strings, so at most one of the two blocks writes. A Lane that is neither
                    // value leaves all six signs untouched.
                    if (Memory.Lane == "Right" && !Memory.Replay)
                    {
                        ETSignLeft.GetComponent<TextMesh>().text = string.Empty;
                        ETSignRight.GetComponent<TextMesh>().text = Memory.ReactionRight.ToString("0.0000");
                        MPHSignLeft.GetComponent<TextMesh>().text = string.Empty;
                        MPHSignRight.GetComponent<TextMesh>().text = string.Empty;
                        WinSignLeft.GetComponent<TextMesh>().text = string.Empty;
                        WinSignRight.GetComponent<TextMesh>().text = "W";
                    }
                }
                else if (Memory.GameSubScreen == "Index Race" || Memory.GameSubScreen == "x275 Race" || Memory.GameSubScreen == "Nitrous X Race" || Memory.GameSubScreen == "Ultra Street Race" || Memory.GameSubScreen == "ODR Race" || Memory.GameSubScreen == "OPM Race" || Memory.GameSubScreen == "RvW Race")
                {
                    // On eighth-mile class races and Index Race, once the quarter-mile ETLeft is
                    // positive, the signs show the eighth-mile ET and MPH. Before that, Index Race
                    // shows the 6.00 index and the other screens show 0.00 with a blank MPH sign.
                    // As above, this only happens outside replays.
                    if (Memory.ETLeft > 0 && !Memory.Replay)
                    {
                        ETSignLeft.GetComponent<TextMesh>().text = Memory.ETLeftEight.ToString("0.0000");
                        MPHSignLeft.GetComponent<TextMesh>().text = Memory.MPHLeftEight.ToString("0.00");
                    }
                    else if (Memory.GameSubScreen == "Index Race" && !Memory.Replay)
                    {
                        ETSignLeft.GetComponent<TextMesh>().text = "6.00";
                        MPHSignLeft.GetComponent<TextMesh>().text = string.Empty;
                    }
                    else if (!Memory.Replay)
                    {
                        ETSignLeft.GetComponent<TextMesh>().text = "0.00";
                        MPHSignLeft.GetComponent<TextMesh>().text = string.Empty;
                    }
                    // The right lane is tested on its own, so each lane's signs switch to its own
                    // figures as soon as that lane's ETRight turns positive.
                    if (Memory.ETRight > 0 && !Memory.Replay)
                    {
                        ETSignRight.GetComponent<TextMesh>().text = Memory.ETRightEight.ToString("0.0000");
                        MPHSignRight.GetComponent<TextMesh>().text = Memory.MPHRightEight.ToString("0.00");
                    }
                    else if (Memory.GameSubScreen == "Index Race" && !Memory.Replay)
                    {
                        ETSignRight.GetComponent<TextMesh>().text = "6.00";
                        MPHSignRight.GetComponent<TextMesh>().text = string.Empty;
                    }
                    else if (!Memory.Replay)
                    {
                        ETSignRight.GetComponent<TextMesh>().text = "0.00";
                        MPHSignRight.GetComponent<TextMesh>().text = string.Empty;
                    }

                    // Win signs: an empty Winner blanks both. Left puts W on the left sign, and
                    // any other non-empty value puts W on the right sign. The losing sign is not
                    // cleared in those cases, and none of these writes check Memory.Replay.
                    if (Memory.Winner == string.Empty)
                    {
                        WinSignLeft.GetComponent<TextMesh>().text = string.Empty;
                        WinSignRight.GetComponent<TextMesh>().text = string.Empty;
                    }
                    else if (Memory.Winner == "Left")
                    {
                        WinSignLeft.GetComponent<TextMesh>().text = "W";
                    }
                    else
                    {
                        WinSignRight.GetComponent<TextMesh>().text = "W";
                    }
                }
                else
                {
                    // Other screens show quarter-mile ET and MPH once the lane has a positive ET.
                    // The exceptions are Battle setups whose first character is 6 or D, and both
                    // No Time screens. This block also reads BattleSetup.Substring(0, 1) on
                    // screens that are not Battle, so an empty BattleSetup would throw here.
                    if (Memory.ETLeft > 0 && Memory.BattleSetup.Substring(0, 1) != "6" && Memory.BattleSetup.Substring(0, 1) != "D" && Memory.GameSubScreen != "No Time Qualifying" && Memory.GameSubScreen != "No Time Race" && !Memory.Replay)
                    {
                        ETSignLeft.GetComponent<TextMesh>().text = Memory.ETLeft.ToString("0.0000");
                        // Application.loadedLevelName is the name of the loaded scene. The _Track
                        // and _Rockingham scenes show MPH with two decimals, and every other scene
                        // rounds it to a whole number, so 187.456 shows as 187.46 or as 187.
                        if (Application.loadedLevelName == "_Track" || Application.loadedLevelName == "_Rockingham")
                        {
                            MPHSignLeft.GetComponent<TextMesh>().text = Memory.MPHLeft.ToString("0.00");
                        }
                        else
                        {
                            MPHSignLeft.GetComponent<TextMesh>().text = Memory.MPHLeft.ToString("0");
                        }
                    }
                    else
                    {
                        // Before the lane has a positive ET, IPM Race and No Time Race show 0.00
                        // with a blank MPH sign. Other screens that pass the BattleSetup and No
                        // Time filter show the lane's dial-in to two decimals, for example 10.1 as
                        // 10.10. Screens that fail the filter leave both left signs as they were.
                        if ((Memory.GameSubScreen == "IPM Race" || Memory.GameSubScreen == "No Time Race") && !Memory.Replay)
                        {
                            ETSignLeft.GetComponent<TextMesh>().text = "0.00";
                            MPHSignLeft.GetComponent<TextMesh>().text = string.Empty;
                        }
                        else if (Memory.BattleSetup.Substring(0, 1) != "6" && Memory.BattleSetup.Substring(0, 1) != "D" && Memory.GameSubScreen != "No Time Qualifying" && Memory.GameSubScreen != "No Time Race" && !Memory.Replay)
                        {
                            ETSignLeft.GetComponent<TextMesh>().text = Memory.DialLeft.ToString("0.00");
                            MPHSignLeft.GetComponent<TextMesh>().text = string.Empty;
                        }
                    }
                    // The right lane repeats the same filter on its own, so one sign can already
                    // show a finished quarter-mile ET while the other still shows its dial-in.
                    if (Memory.ETRight > 0 && Memory.BattleSetup.Substring(0, 1) != "6" && Memory.BattleSetup.Substring(0, 1) != "D" && Memory.GameSubScreen != "No Time Qualifying" && Memory.GameSubScreen != "No Time Race" && !Memory.Replay)
                    {
                        ETSignRight.GetComponent<TextMesh>().text = Memory.ETRight.ToString("0.0000");
                        if (Application.loadedLevelName == "_Track" || Application.loadedLevelName == "_Rockingham")
                        {
                            MPHSignRight.GetComponent<TextMesh>().text = Memory.MPHRight.ToString("0.00");
                        }
                        else
                        {
                            MPHSignRight.GetComponent<TextMesh>().text = Memory.MPHRight.ToString("0");
                        }
                    }
                    else
                    {
                        if ((Memory.GameSubScreen == "IPM Race" || Memory.GameSubScreen == "No Time Race") && !Memory.Replay)
                        {
                            ETSignRight.GetComponent<TextMesh>().text = "0.00";
                            MPHSignRight.GetComponent<TextMesh>().text = string.Empty;
                        }
                        else if (Memory.BattleSetup.Substring(0, 1) != "6" && Memory.BattleSetup.Substring(0, 1) != "D" && Memory.GameSubScreen != "No Time Qualifying" && Memory.GameSubScreen != "No Time Race" && !Memory.Replay)
                        {
                            ETSignRight.GetComponent<TextMesh>().text = Memory.DialRight.ToString("0.00");
                            MPHSignRight.GetComponent<TextMesh>().text = string.Empty;
                        }
                    }

                    // Same win-sign rule as the race-screen branch: an empty Winner blanks both W
                    // signs, and otherwise only the winning side is written.
                    if (Memory.Winner == string.Empty)
                    {
                        WinSignLeft.GetComponent<TextMesh>().text = string.Empty;
                        WinSignRight.GetComponent<TextMesh>().text = string.Empty;
                    }
                    else if (Memory.Winner == "Left")
                    {
                        WinSignLeft.GetComponent<TextMesh>().text = "W";
                    }
                    else
                    {
                        WinSignRight.GetComponent<TextMesh>().text = "W";
                    }
                }

                // These four strings feed every ticket layout below. A reaction below -1 prints as
                // the LB3A marker, and that lane's package cell prints as dashes. For example, a
                // ReactionLeft of -1.2 prints LB3A and -----, while -0.0150 prints -0.0150 and the
                // stored package.
                string LReactionString;
                string RReactionString;
                string RLaneTotalPackageToString;
                string LLaneTotalPackageToString;
                if (Memory.ReactionLeft < -1)
                {
                    LReactionString = "LB3A";
                    LLaneTotalPackageToString = "-----";
                }
                else
                {
                    // Otherwise reaction and package print to four decimals. The package is
                    // whatever LeftLaneTotalPackage holds at this point, which can still be an
                    // earlier frame's value, because several branches below recalculate it.
                    LReactionString = Memory.ReactionLeft.ToString("0.0000");
                    LLaneTotalPackageToString = Memory.LeftLaneTotalPackage.ToString("0.0000");
                }
                if (Memory.ReactionRight < -1)
                {
                    // The -1 cut-off is applied to each lane separately, so one column can show
                    // LB3A while the other shows ordinary figures.
                    RReactionString = "LB3A";
                    RLaneTotalPackageToString = "-----";
                }
                else
                {
                    RReactionString = Memory.ReactionRight.ToString("0.0000");
                    RLaneTotalPackageToString = Memory.RightLaneTotalPackage.ToString("0.0000");
                }

                // The time ticket is three text columns. The centre column holds the row labels
                // and ends with WinnerText, and the Left and Right value columns start with the
                // lane name. Rows line up by position, so the centre string starts with an empty
                // line opposite the lane name, and a row added to one column must also be added to
                // the others. The layout is chosen by GameSubScreen and by the first and fourth
                // BattleSetup characters, with the most specific case first.
                string TimeTicketString;
                if (Memory.GameSubScreen == "Battle" && Memory.BattleSetup.Substring(0, 1) == "0" && Memory.BattleSetup.Substring(3, 1) == "0")
                {
                    // Each column is written to two TextMesh components: the one on the
                    // TimeTicketRight* object, and the left-hand copy reached through the local
                    // taken from the TimeTicketLeft* object. Both copies show the same text.
                    TextMesh timeTicketRightCenter = TimeTicketLeftCenter.GetComponent<TextMesh>();
                    TimeTicketString = "\nDial In\nReaction\n60 Foot\n1/8 Mile ET\n1/8 Mile MPH\n1/4 Mile ET\n1/4 Mile MPH\nOff Dial\nPackage\n" + Memory.WinnerText;
                    TimeTicketRightCenter.GetComponent<TextMesh>().text = TimeTicketString;
                    timeTicketRightCenter.text = TimeTicketString;
                    TextMesh timeTicketRightLeft = TimeTicketLeftLeft.GetComponent<TextMesh>();
                    // Left column: dial to two places, the reaction from the prepared string,
                    // 60-foot to two places, eighth-mile ET to four and MPH to two. Dash rows
                    // stand in for the quarter-mile figures, followed by the over/under to four
                    // places and the package.
                    TimeTicketString = "Left\n" + Memory.DialLeft.ToString("0.00") + "\n" + LReactionString + "\n" + Memory.SixtyFootLeftTime.ToString("0.00") + "\n" + Memory.ETLeftEight.ToString("0.0000") + "\n" + Memory.MPHLeftEight.ToString("0.00") + "\n-- -\n-- -\n" + Memory.LeftLaneOverUnder.ToString("0.0000") + "\n" + LLaneTotalPackageToString;
                    TimeTicketRightLeft.GetComponent<TextMesh>().text = TimeTicketString;
                    timeTicketRightLeft.text = TimeTicketString;
                    TextMesh timeTicketRightRight = TimeTicketLeftRight.GetComponent<TextMesh>();
                    // The right column mirrors the left one row for row, so it lines up with the
                    // same centre labels.
                    TimeTicketString = "Right\n" + Memory.DialRight.ToString("0.00") + "\n" + RReactionString + "\n" + Memory.SixtyFootRightTime.ToString("0.00") + "\n" + Memory.ETRightEight.ToString("0.0000") + "\n" + Memory.MPHRightEight.ToString("0.00") + "\n---\n---\n" + Memory.RightLaneOverUnder.ToString("0.0000") + "\n" + RLaneTotalPackageToString;
                    TimeTicketRightRight.GetComponent<TextMesh>().text = TimeTicketString;
                    timeTicketRightRight.text = TimeTicketString;
                }
                else if ((Memory.GameSubScreen == "Battle" && Memory.BattleSetup.Substring(0, 1) == "A") || Memory.GameSubScreen == "Index Qualifying" || Memory.GameSubScreen == "Index Race")
                {
                    // Index ticket for Battle setups starting with A and for the two Index
                    // screens. It has the same rows as the eighth-mile dial ticket, but the Dial
                    // In row prints the fixed 6.00 index instead of DialLeft or DialRight.
                    TextMesh timeTicketRightCenter = TimeTicketLeftCenter.GetComponent<TextMesh>();
                    TimeTicketString = "\nDial In\nReaction\n60 Foot\n1/8 Mile ET\n1/8 Mile MPH\n1/4 Mile ET\n1/4 Mile MPH\nOff Dial\nPackage\n" + Memory.WinnerText;
                    TimeTicketRightCenter.GetComponent<TextMesh>().text = TimeTicketString;
                    timeTicketRightCenter.text = TimeTicketString;
                    TextMesh timeTicketRightLeft = TimeTicketLeftLeft.GetComponent<TextMesh>();
                    // Over/under still comes from Memory. On Index Race the formulas store
                    // eighth-mile ET minus 6, so the printed index and the Off Dial row agree.
                    TimeTicketString = "Left\n6.00\n" + LReactionString + "\n" + Memory.SixtyFootLeftTime.ToString("0.00") + "\n" + Memory.ETLeftEight.ToString("0.0000") + "\n" + Memory.MPHLeftEight.ToString("0.00") + "\n-- -\n-- -\n" + Memory.LeftLaneOverUnder.ToString("0.0000") + "\n" + LLaneTotalPackageToString;
                    TimeTicketRightLeft.GetComponent<TextMesh>().text = TimeTicketString;
                    timeTicketRightLeft.text = TimeTicketString;
                    TextMesh timeTicketRightRight = TimeTicketLeftRight.GetComponent<TextMesh>();
                    TimeTicketString = "Right\n6.00\n" + RReactionString + "\n" + Memory.SixtyFootRightTime.ToString("0.00") + "\n" + Memory.ETRightEight.ToString("0.0000") + "\n" + Memory.MPHRightEight.ToString("0.00") + "\n---\n---\n" + Memory.RightLaneOverUnder.ToString("0.0000") + "\n" + RLaneTotalPackageToString;
                    TimeTicketRightRight.GetComponent<TextMesh>().text = TimeTicketString;
                    timeTicketRightRight.text = TimeTicketString;
                }
                else
                {
                    // Reached only when neither layout above matched, so a Battle setup starting
                    // with 0 arrives here only when its fourth character is not 0. Those setups,
                    // and ones starting with B, get the full quarter-mile ticket with dials, both
                    // eighth- and quarter-mile figures, and Off Dial.
                    if (Memory.GameSubScreen == "Battle" && (Memory.BattleSetup.Substring(0, 1) == "0" || Memory.BattleSetup.Substring(0, 1) == "B"))
                    {
                        TextMesh timeTicketRightCenter = TimeTicketLeftCenter.GetComponent<TextMesh>();
                        TimeTicketString = "\nDial In\nReaction\n60 Foot\n1/8 Mile ET\n1/8 Mile MPH\n1/4 Mile ET\n1/4 Mile MPH\nOff Dial\nPackage\n" + Memory.WinnerText;
                        TimeTicketRightCenter.GetComponent<TextMesh>().text = TimeTicketString;
                        timeTicketRightCenter.text = TimeTicketString;
                        TextMesh timeTicketRightLeft = TimeTicketLeftLeft.GetComponent<TextMesh>();
                        // Each column has ten lines including the lane name, matching the ten
                        // centre lines before WinnerText: dial, reaction, 60-foot, eighth-mile ET
                        // and MPH, quarter-mile ET and MPH, over/under, and package.
                        TimeTicketString = "Left\n" + Memory.DialLeft.ToString("0.00") + "\n" + LReactionString + "\n" + Memory.SixtyFootLeftTime.ToString("0.00") + "\n" + Memory.ETLeftEight.ToString("0.0000") + "\n" + Memory.MPHLeftEight.ToString("0.00") + "\n" + Memory.ETLeft.ToString("0.0000") + "\n" + Memory.MPHLeft.ToString("0.00") + "\n" + Memory.LeftLaneOverUnder.ToString("0.0000") + "\n" + LLaneTotalPackageToString;
                        TimeTicketRightLeft.GetComponent<TextMesh>().text = TimeTicketString;
                        timeTicketRightLeft.text = TimeTicketString;
                        TextMesh timeTicketRightRight = TimeTicketLeftRight.GetComponent<TextMesh>();
                        // Right column of the full ticket: the same ten lines in the same order,
                        // so both lanes read across from one label.
                        TimeTicketString = "Right\n" + Memory.DialRight.ToString("0.00") + "\n" + RReactionString + "\n" + Memory.SixtyFootRightTime.ToString("0.00") + "\n" + Memory.ETRightEight.ToString("0.0000") + "\n" + Memory.MPHRightEight.ToString("0.00") + "\n" + Memory.ETRight.ToString("0.0000") + "\n" + Memory.MPHRight.ToString("0.00") + "\n" + Memory.RightLaneOverUnder.ToString("0.0000") + "\n" + RLaneTotalPackageToString;
                        TimeTicketRightRight.GetComponent<TextMesh>().text = TimeTicketString;
                        timeTicketRightRight.text = TimeTicketString;
                    }
                    else if (Memory.GameSubScreen != "RadialTournament" && Memory.GameSubScreen != "OutlawTournament" && Memory.GameSubScreen != "QuickTournament" && Memory.GameSubScreen != "HeadsUp" && Memory.GameSubScreen != "x275 Qualifying" && Memory.GameSubScreen != "x275 Race" && Memory.GameSubScreen != "Nitrous X Qualifying" && Memory.GameSubScreen != "Nitrous X Race" && Memory.GameSubScreen != "Ultra Street Qualifying" && Memory.GameSubScreen != "Ultra Street Race" && Memory.GameSubScreen != "No Time Qualifying" && Memory.GameSubScreen != "No Time Race" && Memory.GameSubScreen != "ODR Qualifying" && Memory.GameSubScreen != "ODR Race" && Memory.GameSubScreen != "OPM Qualifying" && Memory.GameSubScreen != "OPM Race" && Memory.GameSubScreen != "IPM Qualifying" && Memory.GameSubScreen != "IPM Race" && Memory.GameSubScreen != "RvW Qualifying" && Memory.GameSubScreen != "RvW Race" && Memory.GameSubScreen != "ProHeadsUp" && Memory.GameSubScreen != "Battle")
                    {
                        // The same full bracket ticket serves every screen that is not in this
                        // exclusion list. That includes the bracket and index modes, and any
                        // GameSubScreen value that is not named anywhere in this method.
                        TextMesh timeTicketRightCenter = TimeTicketLeftCenter.GetComponent<TextMesh>();
                        TimeTicketString = "\nDial In\nReaction\n60 Foot\n1/8 Mile ET\n1/8 Mile MPH\n1/4 Mile ET\n1/4 Mile MPH\nOff Dial\nPackage\n" + Memory.WinnerText;
                        TimeTicketRightCenter.GetComponent<TextMesh>().text = TimeTicketString;
                        timeTicketRightCenter.text = TimeTicketString;
                        TextMesh timeTicketRightLeft = TimeTicketLeftLeft.GetComponent<TextMesh>();
                        // The quarter-mile rows print even before a lane finishes, so a lane whose
                        // ETLeft is still 0 shows 0.0000 and 0.00 there.
                        TimeTicketString = "Left\n" + Memory.DialLeft.ToString("0.00") + "\n" + LReactionString + "\n" + Memory.SixtyFootLeftTime.ToString("0.00") + "\n" + Memory.ETLeftEight.ToString("0.0000") + "\n" + Memory.MPHLeftEight.ToString("0.00") + "\n" + Memory.ETLeft.ToString("0.0000") + "\n" + Memory.MPHLeft.ToString("0.00") + "\n" + Memory.LeftLaneOverUnder.ToString("0.0000") + "\n" + LLaneTotalPackageToString;
                        TimeTicketRightLeft.GetComponent<TextMesh>().text = TimeTicketString;
                        timeTicketRightLeft.text = TimeTicketString;
                        TextMesh timeTicketRightRight = TimeTicketLeftRight.GetComponent<TextMesh>();
                        // Right column of the full bracket ticket, lined up row for row with the
                        // left one.
                        TimeTicketString = "Right\n" + Memory.DialRight.ToString("0.00") + "\n" + RReactionString + "\n" + Memory.SixtyFootRightTime.ToString("0.00") + "\n" + Memory.ETRightEight.ToString("0.0000") + "\n" + Memory.MPHRightEight.ToString("0.00") + "\n" + Memory.ETRight.ToString("0.0000") + "\n" + Memory.MPHRight.ToString("0.00") + "\n" + Memory.RightLaneOverUnder.ToString("0.0000") + "\n" + RLaneTotalPackageToString;
                        TimeTicketRightRight.GetComponent<TextMesh>().text = TimeTicketString;
                        timeTicketRightRight.text = TimeTicketString;
                    }
                    else if (Memory.GameSubScreen == "Battle" && ((Memory.BattleSetup.Substring(0, 1) == "6" || Memory.BattleSetup.Substring(0, 1) != "D") && Memory.BattleSetup.Substring(3, 1) == "0") || (Memory.GameSubScreen == "No Time Qualifying" || Memory.GameSubScreen == "No Time Race"))
                    {
                        // Single-lane eighth-mile ticket with no dial row. It is used for Battle
                        // setups that pass the first-character test with a "0" fourth character,
                        // and for both No Time screens. Because && binds tighter than ||, the No
                        // Time test stands on its own. Only the local lane's column gets figures.
                        TextMesh timeTicketRightCenter = TimeTicketLeftCenter.GetComponent<TextMesh>();
                        TimeTicketString = "\n\nReaction\n60 Foot\n1/8 Mile ET\n1/8 Mile MPH\n1/4 Mile ET\n1/4 Mile MPH\nPackage\n" + Memory.WinnerText;
                        TimeTicketRightCenter.GetComponent<TextMesh>().text = TimeTicketString;
                        timeTicketRightCenter.text = TimeTicketString;
                        // Memory.Lane decides which column is filled, and the opponent's column
                        // gets **** masks. A Lane that is neither Left nor Right masks both
                        // columns.
                        if (Memory.Lane == "Left")
                        {
                            TextMesh timeTicketRightLeft = TimeTicketLeftLeft.GetComponent<TextMesh>();
                            // Nine lines: name, blank dial row, reaction, 60-foot, eighth-mile ET
                            // and MPH, two dash rows, and package. These match the nine centre
                            // lines before WinnerText.
                            TimeTicketString = "Left\n\n" + LReactionString + "\n" + Memory.SixtyFootLeftTime.ToString("0.00") + "\n" + Memory.ETLeftEight.ToString("0.0000") + "\n" + Memory.MPHLeftEight.ToString("0.00") + "\n---\n---\n" + LLaneTotalPackageToString;
                            TimeTicketRightLeft.GetComponent<TextMesh>().text = TimeTicketString;
                            timeTicketRightLeft.text = TimeTicketString;
                        }
                        else
                        {
                            TextMesh timeTicketRightLeft = TimeTicketLeftLeft.GetComponent<TextMesh>();
                            // The masked string keeps the same nine-line shape, with **** in place
                            // of figures and the dash rows kept, so it still lines up with the
                            // labels.
                            TimeTicketString = "Left\n\n****\n****\n****\n****\n---\n---\n****";
                            TimeTicketRightLeft.GetComponent<TextMesh>().text = TimeTicketString;
                            timeTicketRightLeft.text = TimeTicketString;
                        }

                        if (Memory.Lane == "Right")
                        {
                            TextMesh timeTicketRightRight = TimeTicketLeftRight.GetComponent<TextMesh>();
                            // Local-right column, with the same nine-line shape as the left
                            // version.
                            TimeTicketString = "Right\n\n" + RReactionString + "\n" + Memory.SixtyFootRightTime.ToString("0.00") + "\n" + Memory.ETRightEight.ToString("0.0000") + "\n" + Memory.MPHRightEight.ToString("0.00") + "\n---\n---\n" + RLaneTotalPackageToString;
                            TimeTicketRightRight.GetComponent<TextMesh>().text = TimeTicketString;
                            timeTicketRightRight.text = TimeTicketString;
                        }
                        else
                        {
                            TextMesh timeTicketRightRight = TimeTicketLeftRight.GetComponent<TextMesh>();
                            // When the local player is on the left, the right column is masked in
                            // the same nine-line shape.
                            TimeTicketString = "Right\n\n****\n****\n****\n****\n---\n---\n****";
                            TimeTicketRightRight.GetComponent<TextMesh>().text = TimeTicketString;
                            timeTicketRightRight.text = TimeTicketString;
                        }
                    }
                    else
                    {
                        // Among the screens still left, Battle setups that pass this
                        // first-character test get a masked single-lane ticket whose local column
                        // also fills the quarter-mile ET and MPH rows.
                        if (Memory.GameSubScreen == "Battle" && (Memory.BattleSetup.Substring(0, 1) == "6" || Memory.BattleSetup.Substring(0, 1) != "D"))
                        {
                            TextMesh timeTicketRightCenter = TimeTicketLeftCenter.GetComponent<TextMesh>();
                            TimeTicketString = "\n\nReaction\n60 Foot\n1/8 Mile ET\n1/8 Mile MPH\n1/4 Mile ET\n1/4 Mile MPH\nPackage\n" + Memory.WinnerText;
                            TimeTicketRightCenter.GetComponent<TextMesh>().text = TimeTicketString;
                            timeTicketRightCenter.text = TimeTicketString;
                            if (Memory.Lane == "Left")
                            {
                                TextMesh timeTicketRightLeft = TimeTicketLeftLeft.GetComponent<TextMesh>();
                                // Nine lines again, but rows seven and eight hold the quarter-mile
                                // ET and MPH instead of dashes.
                                TimeTicketString = "Left\n\n" + LReactionString + "\n" + Memory.SixtyFootLeftTime.ToString("0.00") + "\n" + Memory.ETLeftEight.ToString("0.0000") + "\n" + Memory.MPHLeftEight.ToString("0.00") + "\n" + Memory.ETLeft.ToString("0.0000") + "\n" + Memory.MPHLeft.ToString("0.00") + "\n" + LLaneTotalPackageToString;
                                TimeTicketRightLeft.GetComponent<TextMesh>().text = TimeTicketString;
                                timeTicketRightLeft.text = TimeTicketString;
                            }
                            else
                            {
                                TextMesh timeTicketRightLeft = TimeTicketLeftLeft.GetComponent<TextMesh>();
                                // The masked string is the same as in the eighth-mile version, so
                                // the opponent's quarter-mile rows show dashes rather than ****.
                                TimeTicketString = "Left\n\n****\n****\n****\n****\n---\n---\n****";
                                TimeTicketRightLeft.GetComponent<TextMesh>().text = TimeTicketString;
                                timeTicketRightLeft.text = TimeTicketString;
                            }

                            if (Memory.Lane == "Right")
                            {
                                TextMesh timeTicketRightRight = TimeTicketLeftRight.GetComponent<TextMesh>();
                                // Local-right quarter-mile column, mirroring the left one so it
                                // lines up with the same labels.
                                TimeTicketString = "Right\n\n" + RReactionString + "\n" + Memory.SixtyFootRightTime.ToString("0.00") + "\n" + Memory.ETRightEight.ToString("0.0000") + "\n" + Memory.MPHRightEight.ToString("0.00") + "\n" + Memory.ETRight.ToString("0.0000") + "\n" + Memory.MPHRight.ToString("0.00") + "\n" + RLaneTotalPackageToString;
                                TimeTicketRightRight.GetComponent<TextMesh>().text = TimeTicketString;
                                timeTicketRightRight.text = TimeTicketString;
                            }
                            else
                            {
                                TextMesh timeTicketRightRight = TimeTicketLeftRight.GetComponent<TextMesh>();
                                TimeTicketString = "Right\n\n****\n****\n****\n****\n---\n---\n****";
                                TimeTicketRightRight.GetComponent<TextMesh>().text = TimeTicketString;
                                timeTicketRightRight.text = TimeTicketString;
                            }
                        }
                        else if (Memory.GameSubScreen == "Battle" && Memory.BattleSetup.Substring(3, 1) == "0")
                        {
                            // Battle setups with a "0" fourth character that got this far show
                            // both lanes with eighth-mile figures. The centre still has a Dial In
                            // label, but both value columns leave that row blank.
                            TextMesh timeTicketRightCenter = TimeTicketLeftCenter.GetComponent<TextMesh>();
                            TimeTicketString = "\nDial In\nReaction\n60 Foot\n1/8 Mile ET\n1/8 Mile MPH\n1/4 Mile ET\n1/4 Mile MPH\nPackage\n" + Memory.WinnerText;
                            TimeTicketRightCenter.GetComponent<TextMesh>().text = TimeTicketString;
                            timeTicketRightCenter.text = TimeTicketString;
                            TextMesh timeTicketRightLeft = TimeTicketLeftLeft.GetComponent<TextMesh>();
                            // The blank second line under the lane name sits opposite the Dial In
                            // label, which keeps the rows below aligned.
                            TimeTicketString = "Left\n\n" + LReactionString + "\n" + Memory.SixtyFootLeftTime.ToString("0.00") + "\n" + Memory.ETLeftEight.ToString("0.0000") + "\n" + Memory.MPHLeftEight.ToString("0.00") + "\n---\n---\n" + LLaneTotalPackageToString;
                            TimeTicketRightLeft.GetComponent<TextMesh>().text = TimeTicketString;
                            timeTicketRightLeft.text = TimeTicketString;
                            TextMesh timeTicketRightRight = TimeTicketLeftRight.GetComponent<TextMesh>();
                            TimeTicketString = "Right\n\n" + RReactionString + "\n" + Memory.SixtyFootRightTime.ToString("0.00") + "\n" + Memory.ETRightEight.ToString("0.0000") + "\n" + Memory.MPHRightEight.ToString("0.00") + "\n---\n---\n" + RLaneTotalPackageToString;
                            TimeTicketRightRight.GetComponent<TextMesh>().text = TimeTicketString;
                            timeTicketRightRight.text = TimeTicketString;
                        }
                        else if (Memory.GameSubScreen == "x275 Qualifying" || Memory.GameSubScreen == "x275 Race" || Memory.GameSubScreen == "Nitrous X Qualifying" || Memory.GameSubScreen == "Nitrous X Race" || Memory.GameSubScreen == "Ultra Street Qualifying" || Memory.GameSubScreen == "Ultra Street Race" || Memory.GameSubScreen == "ODR Qualifying" || Memory.GameSubScreen == "ODR Race" || Memory.GameSubScreen == "OPM Qualifying" || Memory.GameSubScreen == "OPM Race" || Memory.GameSubScreen == "RvW Qualifying" || Memory.GameSubScreen == "RvW Race")
                        {
                            // Eighth-mile class screens, whether qualifying or race, show both
                            // lanes with eighth-mile figures, dashed quarter-mile rows, and no Off
                            // Dial row.
                            TextMesh timeTicketRightCenter = TimeTicketLeftCenter.GetComponent<TextMesh>();
                            TimeTicketString = "\nDial In\nReaction\n60 Foot\n1/8 Mile ET\n1/8 Mile MPH\n1/4 Mile ET\n1/4 Mile MPH\nPackage\n" + Memory.WinnerText;
                            TimeTicketRightCenter.GetComponent<TextMesh>().text = TimeTicketString;
                            timeTicketRightCenter.text = TimeTicketString;
                            TextMesh timeTicketRightLeft = TimeTicketLeftLeft.GetComponent<TextMesh>();
                            // Same string shape as the Battle case above, including the blank Dial
                            // In row.
                            TimeTicketString = "Left\n\n" + LReactionString + "\n" + Memory.SixtyFootLeftTime.ToString("0.00") + "\n" + Memory.ETLeftEight.ToString("0.0000") + "\n" + Memory.MPHLeftEight.ToString("0.00") + "\n---\n---\n" + LLaneTotalPackageToString;
                            TimeTicketRightLeft.GetComponent<TextMesh>().text = TimeTicketString;
                            timeTicketRightLeft.text = TimeTicketString;
                            TextMesh timeTicketRightRight = TimeTicketLeftRight.GetComponent<TextMesh>();
                            TimeTicketString = "Right\n\n" + RReactionString + "\n" + Memory.SixtyFootRightTime.ToString("0.00") + "\n" + Memory.ETRightEight.ToString("0.0000") + "\n" + Memory.MPHRightEight.ToString("0.00") + "\n---\n---\n" + RLaneTotalPackageToString;
                            TimeTicketRightRight.GetComponent<TextMesh>().text = TimeTicketString;
                            timeTicketRightRight.text = TimeTicketString;
                        }
                        else
                        {
                            // Any screen still unmatched, such as the heads-up and tournament
                            // modes and the IPM screens, gets a quarter-mile ticket with no dial
                            // or Off Dial rows.
                            TextMesh timeTicketRightCenter = TimeTicketLeftCenter.GetComponent<TextMesh>();
                            TimeTicketString = "\nReaction\n60 Foot\n1/8 Mile ET\n1/8 Mile MPH\n1/4 Mile ET\n1/4 Mile MPH\nPackage\n" + Memory.WinnerText;
                            TimeTicketRightCenter.GetComponent<TextMesh>().text = TimeTicketString;
                            timeTicketRightCenter.text = TimeTicketString;
                            TextMesh timeTicketRightLeft = TimeTicketLeftLeft.GetComponent<TextMesh>();
                            // Each column has eight lines including the name, matching the eight
                            // centre lines before WinnerText.
                            TimeTicketString = "Left\n" + LReactionString + "\n" + Memory.SixtyFootLeftTime.ToString("0.00") + "\n" + Memory.ETLeftEight.ToString("0.0000") + "\n" + Memory.MPHLeftEight.ToString("0.00") + "\n" + Memory.ETLeft.ToString("0.0000") + "\n" + Memory.MPHLeft.ToString("0.00") + "\n" + LLaneTotalPackageToString;
                            TimeTicketRightLeft.GetComponent<TextMesh>().text = TimeTicketString;
                            timeTicketRightLeft.text = TimeTicketString;
                            TextMesh timeTicketRightRight = TimeTicketLeftRight.GetComponent<TextMesh>();
                            TimeTicketString = "Right\n" + RReactionString + "\n" + Memory.SixtyFootRightTime.ToString("0.00") + "\n" + Memory.ETRightEight.ToString("0.0000") + "\n" + Memory.MPHRightEight.ToString("0.00") + "\n" + Memory.ETRight.ToString("0.0000") + "\n" + Memory.MPHRight.ToString("0.00") + "\n" + RLaneTotalPackageToString;
                            TimeTicketRightRight.GetComponent<TextMesh>().text = TimeTicketString;
                            timeTicketRightRight.text = TimeTicketString;
                        }
                    }
                }
                // On screens other than TandT, License and the qualifying screens, both lanes'
                // over/under and package are recalculated every frame in which either light index
                // equals 6. The same screen-based formulas as the deciding branches are used. The
                // ticket strings above have already been built for this frame, so values written
                // here appear on the ticket from the next frame.
                if (Memory.GameSubScreen != "TandT" && Memory.GameSubScreen != "Bracket Qualifying" && Memory.GameSubScreen != "Index Qualifying" && Memory.GameSubScreen != "x275 Qualifying" && Memory.GameSubScreen != "Nitrous X Qualifying" && Memory.GameSubScreen != "Ultra Street Qualifying" && Memory.GameSubScreen != "No Time Qualifying" && Memory.GameSubScreen != "ODR Qualifying" && Memory.GameSubScreen != "OPM Qualifying" && Memory.GameSubScreen != "IPM Qualifying" && Memory.GameSubScreen != "RvW Qualifying" && Memory.GameSubScreen != "License" && (lightIndexL == 6 || lightIndexR == 6))
                {
                    if (Memory.GameSubScreen == "x275 Race" || Memory.GameSubScreen == "Nitrous X Race" || Memory.GameSubScreen == "Ultra Street Race" || Memory.GameSubScreen == "ODR Race" || Memory.GameSubScreen == "OPM Race" || Memory.GameSubScreen == "RvW Race")
                    {
                        // Both lanes use the same formula side by side, each independent of the
                        // other. A lane with no eighth-mile ET yet gets an over/under of 0 and a
                        // package equal to its rounded absolute reaction.
                        Memory.LeftLaneOverUnder = (Mathf.RoundToInt(Memory.ETLeftEight * 10000) / 10000f);
                        Memory.RightLaneOverUnder = (Mathf.RoundToInt(Memory.ETRightEight * 10000) / 10000f);
                        Memory.LeftLaneTotalPackage = (Mathf.RoundToInt(Mathf.Abs(Memory.ETLeftEight) * 10000) / 10000f) + (Mathf.RoundToInt(Mathf.Abs(Memory.ReactionLeft) * 10000) / 10000f);
                        Memory.RightLaneTotalPackage = (Mathf.RoundToInt(Mathf.Abs(Memory.ETRightEight) * 10000) / 10000f) + (Mathf.RoundToInt(Mathf.Abs(Memory.ReactionRight) * 10000) / 10000f);
                    }
                    else if (Memory.GameSubScreen == "No Time Race" || Memory.GameSubScreen == "IPM Race")
                    {
                        // Quarter-mile ET with no dial for No Time and IPM races, so each package
                        // is ET plus reaction.
                        Memory.LeftLaneOverUnder = (Mathf.RoundToInt(Memory.ETLeft * 10000) / 10000f);
                        Memory.RightLaneOverUnder = (Mathf.RoundToInt(Memory.ETRight * 10000) / 10000f);
                        Memory.LeftLaneTotalPackage = (Mathf.RoundToInt(Mathf.Abs(Memory.ETLeft) * 10000) / 10000f) + (Mathf.RoundToInt(Mathf.Abs(Memory.ReactionLeft) * 10000) / 10000f);
                        Memory.RightLaneTotalPackage = (Mathf.RoundToInt(Mathf.Abs(Memory.ETRight) * 10000) / 10000f) + (Mathf.RoundToInt(Mathf.Abs(Memory.ReactionRight) * 10000) / 10000f);
                    }
                    else if (Memory.GameSubScreen == "Index Race")
                    {
                        // Index Race puts both lanes against the 6-second index. For example,
                        // 5.9900 gives an over/under of -0.0100 and a package of 0.0100 plus the
                        // reaction.
                        Memory.LeftLaneOverUnder = (Mathf.RoundToInt((Memory.ETLeftEight - 6) * 10000) / 10000f);
                        Memory.RightLaneOverUnder = (Mathf.RoundToInt((Memory.ETRightEight - 6) * 10000) / 10000f);
                        Memory.LeftLaneTotalPackage = (Mathf.RoundToInt(Mathf.Abs(Memory.ETLeftEight - 6) * 10000) / 10000f) + (Mathf.RoundToInt(Mathf.Abs(Memory.ReactionLeft) * 10000) / 10000f);
                        Memory.RightLaneTotalPackage = (Mathf.RoundToInt(Mathf.Abs(Memory.ETRightEight - 6) * 10000) / 10000f) + (Mathf.RoundToInt(Mathf.Abs(Memory.ReactionRight) * 10000) / 10000f);
                    }
                    else if (Memory.GameSubScreen == "Battle" && Memory.BattleSetup.Substring(0, 1) == "0" && Memory.BattleSetup.Substring(3, 1) == "0")
                    {
                        // Battle with both characters "0": eighth-mile ET minus each lane's own
                        // dial.
                        Memory.LeftLaneOverUnder = (Mathf.RoundToInt((Memory.ETLeftEight - Memory.DialLeft) * 10000) / 10000f);
                        Memory.RightLaneOverUnder = (Mathf.RoundToInt((Memory.ETRightEight - Memory.DialRight) * 10000) / 10000f);
                        Memory.LeftLaneTotalPackage = (Mathf.RoundToInt(Mathf.Abs(Memory.ETLeftEight - Memory.DialLeft) * 10000) / 10000f) + (Mathf.RoundToInt(Mathf.Abs(Memory.ReactionLeft) * 10000) / 10000f);
                        Memory.RightLaneTotalPackage = (Mathf.RoundToInt(Mathf.Abs(Memory.ETRightEight - Memory.DialRight) * 10000) / 10000f) + (Mathf.RoundToInt(Mathf.Abs(Memory.ReactionRight) * 10000) / 10000f);
                    }
                    else if (Memory.GameSubScreen == "Battle" && Memory.BattleSetup.Substring(3, 1) == "0")
                    {
                        // Battle with only the fourth character "0": raw eighth-mile ETs as
                        // over/under, with packages measured from each dial.
                        Memory.LeftLaneOverUnder = (Mathf.RoundToInt(Memory.ETLeftEight * 10000) / 10000f);
                        Memory.RightLaneOverUnder = (Mathf.RoundToInt(Memory.ETRightEight * 10000) / 10000f);
                        Memory.LeftLaneTotalPackage = (Mathf.RoundToInt(Mathf.Abs(Memory.ETLeftEight - Memory.DialLeft) * 10000) / 10000f) + (Mathf.RoundToInt(Mathf.Abs(Memory.ReactionLeft) * 10000) / 10000f);
                        Memory.RightLaneTotalPackage = (Mathf.RoundToInt(Mathf.Abs(Memory.ETRightEight - Memory.DialRight) * 10000) / 10000f) + (Mathf.RoundToInt(Mathf.Abs(Memory.ReactionRight) * 10000) / 10000f);
                    }
                    else
                    {
                        // Quarter-mile ET minus dial for every other screen. A car dialed at 10.10
                        // that ran 10.08 gets an over/under of -0.02, which the bracket chain
                        // below treats as running under its dial. Its package still counts +0.02,
                        // because it uses the absolute value.
                        Memory.LeftLaneOverUnder = (Mathf.RoundToInt((Memory.ETLeft - Memory.DialLeft) * 10000) / 10000f);
                        Memory.RightLaneOverUnder = (Mathf.RoundToInt((Memory.ETRight - Memory.DialRight) * 10000) / 10000f);
                        Memory.LeftLaneTotalPackage = (Mathf.RoundToInt(Mathf.Abs(Memory.ETLeft - Memory.DialLeft) * 10000) / 10000f) + (Mathf.RoundToInt(Mathf.Abs(Memory.ReactionLeft) * 10000) / 10000f);
                        Memory.RightLaneTotalPackage = (Mathf.RoundToInt(Mathf.Abs(Memory.ETRight - Memory.DialRight) * 10000) / 10000f) + (Mathf.RoundToInt(Mathf.Abs(Memory.ReactionRight) * 10000) / 10000f);
                    }
                }

                // This sets Winner Analysis Text For Different Race Types
                if (Memory.GameSubScreen == "TandT" && Memory.ETLeft > 0 && Memory.Winner == string.Empty && Memory.ListRacing)
                {
                    // Test-and-tune list racing: the first lane found with a positive ET becomes
                    // Winner, with left checked before right. WinnerText is blanked, so the last
                    // centre line of the ticket is empty.
                    Memory.Winner = "Left";
                    Memory.WinnerText = string.Empty;
                    Memory.AnalysisText = "List Racing";
                    // TheListNumber grows as ET shrinks: 200000 minus ET times 10000, with ET
                    // capped at 20. Example: an ETLeft of 8.5 gives 200000 - 85000 = 115000, and
                    // any ET of 20 or more gives 0. Convert.ToInt32 rounds the float result to the
                    // nearest integer.
                    Memory.TheListNumber = System.Convert.ToInt32(200000 - (Mathf.Min(20, Memory.ETLeft) * 10000));
                }
                else if (Memory.GameSubScreen == "TandT" && Memory.ETRight > 0 && Memory.Winner == string.Empty && Memory.ListRacing)
                {
                    Memory.Winner = "Right";
                    Memory.WinnerText = string.Empty;
                    Memory.AnalysisText = "List Racing";
                    Memory.TheListNumber = System.Convert.ToInt32(200000 - (Mathf.Min(20, Memory.ETRight) * 10000));
                }
                else
                {
                    // Qualifying is entered by RaceTypeEntered, but the formula inside is chosen
                    // by GameSubScreen. A QualifyingNumber is set only when both name the same
                    // qualifying type and the run meets that type's limit. The left lane is
                    // checked first.
                    if (Memory.RaceTypeEntered == "Bracket Qualifying" || Memory.RaceTypeEntered == "Index Qualifying" || Memory.RaceTypeEntered == "x275 Qualifying" || Memory.RaceTypeEntered == "Nitrous X Qualifying" || Memory.RaceTypeEntered == "Ultra Street Qualifying" || Memory.RaceTypeEntered == "No Time Qualifying" || Memory.RaceTypeEntered == "ODR Qualifying" || Memory.RaceTypeEntered == "OPM Qualifying" || Memory.RaceTypeEntered == "IPM Qualifying" || Memory.RaceTypeEntered == "RvW Qualifying")
                    {
                        if (Memory.ETLeft > 0 && Memory.Winner == string.Empty)
                        {
                            // Winner is set to the running lane only to latch the result.
                            // WinnerText reads Qualifying, and the analysis says that no win/loss
                            // comparison applies.
                            Memory.Winner = "Left";
                            Memory.WinnerText = "Qualifying";
                            Memory.AnalysisText = "Win / Loss Analysis Not Available For Qualifying";
                            // Bracket qualifying ranks by reaction alone: 2000000 minus reaction
                            // times 10000, with the reaction capped at 9.999. A ReactionLeft of
                            // 0.0234 gives 2000000 - 234 = 1999766, so a quicker reaction earns a
                            // larger number. A negative reaction sets no number.
                            if (Memory.ReactionLeft >= 0 && Memory.GameSubScreen == "Bracket Qualifying")
                            {
                                Memory.QualifyingNumber = System.Convert.ToInt32(2000000 - (Mathf.Min(9.999f, Memory.ReactionLeft) * 10000));
                            }
                            else if (Memory.ETLeftEight >= 6 && Memory.GameSubScreen == "Index Qualifying")
                            {
                                // Index qualifying needs an eighth-mile ET of at least 6 and ranks
                                // by ET, capped at 19.999. An ETLeftEight of 6.0125 gives 2000000
                                // - 60125 = 1939875, so the run closest above the index ranks
                                // highest. Over/under here subtracts DialLeft rather than the
                                // fixed 6.
                                Memory.LeftLaneOverUnder = (Mathf.RoundToInt((Memory.ETLeftEight - Memory.DialLeft) * 10000) / 10000f);
                                Memory.LeftLaneTotalPackage = (Mathf.RoundToInt(Mathf.Abs(Memory.ETLeftEight - Memory.DialLeft) * 10000) / 10000f) + (Mathf.RoundToInt(Mathf.Abs(Memory.ReactionLeft) * 10000) / 10000f);
                                Memory.QualifyingNumber = System.Convert.ToInt32(2000000 - (Mathf.Min(19.999f, Memory.ETLeftEight) * 10000));
                            }
                            else if (Memory.ETLeftEight < 6 && Memory.GameSubScreen == "Index Qualifying")
                            {
                                // An eighth-mile ET under 6 replaces the analysis with the DNQ
                                // message and assigns no QualifyingNumber, so QualifyingNumber
                                // keeps whatever value it held before.
                                Memory.LeftLaneOverUnder = (Mathf.RoundToInt((Memory.ETLeftEight - Memory.DialLeft) * 10000) / 10000f);
                                Memory.LeftLaneTotalPackage = (Mathf.RoundToInt(Mathf.Abs(Memory.ETLeftEight - Memory.DialLeft) * 10000) / 10000f) + (Mathf.RoundToInt(Mathf.Abs(Memory.ReactionLeft) * 10000) / 10000f);
                                Memory.AnalysisText = "DNQ\n\nET Under 6.0 Index";
                            }
                            else if (Memory.ETLeftEight > 3 && (Memory.GameSubScreen == "x275 Qualifying" || Memory.GameSubScreen == "Nitrous X Qualifying" || Memory.GameSubScreen == "Ultra Street Qualifying" || Memory.GameSubScreen == "ODR Qualifying" || Memory.GameSubScreen == "OPM Qualifying" || Memory.GameSubScreen == "RvW Qualifying"))
                            {
                                // Eighth-mile class qualifying accepts an eighth-mile ET above 3
                                // and ranks by it. An ETLeftEight of 4.4321 gives 2000000 - 44321
                                // = 1955679.
                                Memory.LeftLaneOverUnder = (Mathf.RoundToInt(Memory.ETLeftEight * 10000) / 10000f);
                                Memory.LeftLaneTotalPackage = (Mathf.RoundToInt(Mathf.Abs(Memory.ETLeftEight) * 10000) / 10000f) + (Mathf.RoundToInt(Mathf.Abs(Memory.ReactionLeft) * 10000) / 10000f);
                                Memory.QualifyingNumber = System.Convert.ToInt32(2000000 - (Mathf.Min(19.999f, Memory.ETLeftEight) * 10000));
                            }
                            else if (Memory.ETLeft > 4.5f && (Memory.GameSubScreen == "No Time Qualifying" || Memory.GameSubScreen == "IPM Qualifying"))
                            {
                                // No Time and IPM qualifying rank by quarter-mile ET, accepted
                                // only above 4.5 seconds. A 7.25 run gives 2000000 - 72500 =
                                // 1927500.
                                Memory.LeftLaneOverUnder = (Mathf.RoundToInt(Memory.ETLeft * 10000) / 10000f);
                                Memory.LeftLaneTotalPackage = (Mathf.RoundToInt(Mathf.Abs(Memory.ETLeft) * 10000) / 10000f) + (Mathf.RoundToInt(Mathf.Abs(Memory.ReactionLeft) * 10000) / 10000f);
                                Memory.QualifyingNumber = System.Convert.ToInt32(2000000 - (Mathf.Min(19.999f, Memory.ETLeft) * 10000));
                            }
                            // Returning ends this frame's Update and skips the right-lane check
                            // and the rest of the chain. On later frames Winner is no longer
                            // empty, so this block does not fire again.
                            return;
                        }
                    }
                    // The right lane is checked only when the left block did not return. On a
                    // qualifying run that means ETLeft was not positive or Winner was already set.
                    if (Memory.RaceTypeEntered == "Bracket Qualifying" || Memory.RaceTypeEntered == "Index Qualifying" || Memory.RaceTypeEntered == "x275 Qualifying" || Memory.RaceTypeEntered == "Nitrous X Qualifying" || Memory.RaceTypeEntered == "Ultra Street Qualifying" || Memory.RaceTypeEntered == "No Time Qualifying" || Memory.RaceTypeEntered == "ODR Qualifying" || Memory.RaceTypeEntered == "OPM Qualifying" || Memory.RaceTypeEntered == "IPM Qualifying" || Memory.RaceTypeEntered == "RvW Qualifying")
                    {
                        if (Memory.ETRight > 0 && Memory.Winner == string.Empty)
                        {
                            Memory.Winner = "Right";
                            Memory.WinnerText = "Qualifying";
                            Memory.AnalysisText = "Win / Loss Analysis Not Available For Qualifying";
                            if (Memory.ReactionRight >= 0 && Memory.GameSubScreen == "Bracket Qualifying")
                            {
                                // A ReactionRight of 0.0512 gives 2000000 - 512 = 1999488. The cap
                                // at 9.999 keeps the number above 1900000 for any non-negative
                                // reaction.
                                Memory.QualifyingNumber = System.Convert.ToInt32(2000000 - (Mathf.Min(9.999f, Memory.ReactionRight) * 10000));
                            }
                            else if (Memory.ETRightEight >= 6 && Memory.GameSubScreen == "Index Qualifying")
                            {
                                Memory.RightLaneOverUnder = (Mathf.RoundToInt((Memory.ETRightEight - Memory.DialRight) * 10000) / 10000f);
                                Memory.RightLaneTotalPackage = (Mathf.RoundToInt(Mathf.Abs(Memory.ETRightEight - Memory.DialRight) * 10000) / 10000f) + (Mathf.RoundToInt(Mathf.Abs(Memory.ReactionRight) * 10000) / 10000f);
                                // Same index rule for the right lane: at least 6 seconds on the
                                // eighth, ranked by ET with the cap at 19.999.
                                Memory.QualifyingNumber = System.Convert.ToInt32(2000000 - (Mathf.Min(19.999f, Memory.ETRightEight) * 10000));
                            }
                            else if (Memory.ETRightEight < 6 && Memory.GameSubScreen == "Index Qualifying")
                            {
                                Memory.RightLaneOverUnder = (Mathf.RoundToInt((Memory.ETRightEight - Memory.DialRight) * 10000) / 10000f);
                                Memory.RightLaneTotalPackage = (Mathf.RoundToInt(Mathf.Abs(Memory.ETRightEight - Memory.DialRight) * 10000) / 10000f) + (Mathf.RoundToInt(Mathf.Abs(Memory.ReactionRight) * 10000) / 10000f);
                                // Under 6 on the eighth gives the DNQ message, and no number is
                                // assigned.
                                Memory.AnalysisText = "DNQ\n\nET Under 6.0 Index";
                            }
                            else if (Memory.ETRightEight > 3 && (Memory.GameSubScreen == "x275 Qualifying" || Memory.GameSubScreen == "Nitrous X Qualifying" || Memory.GameSubScreen == "Ultra Street Qualifying" || Memory.GameSubScreen == "ODR Qualifying" || Memory.GameSubScreen == "OPM Qualifying" || Memory.GameSubScreen == "RvW Qualifying"))
                            {
                                Memory.RightLaneOverUnder = (Mathf.RoundToInt(Memory.ETRightEight * 10000) / 10000f);
                                Memory.RightLaneTotalPackage = (Mathf.RoundToInt(Mathf.Abs(Memory.ETRightEight) * 10000) / 10000f) + (Mathf.RoundToInt(Mathf.Abs(Memory.ReactionRight) * 10000) / 10000f);
                                // Right-lane eighth-mile class qualifying, ranked the same way as
                                // the left lane.
                                Memory.QualifyingNumber = System.Convert.ToInt32(2000000 - (Mathf.Min(19.999f, Memory.ETRightEight) * 10000));
                            }
                            else if (Memory.ETRight > 4.5f && (Memory.GameSubScreen == "No Time Qualifying" || Memory.GameSubScreen == "IPM Qualifying"))
                            {
                                Memory.RightLaneOverUnder = (Mathf.RoundToInt(Memory.ETRight * 10000) / 10000f);
                                Memory.RightLaneTotalPackage = (Mathf.RoundToInt(Mathf.Abs(Memory.ETRight) * 10000) / 10000f) + (Mathf.RoundToInt(Mathf.Abs(Memory.ReactionRight) * 10000) / 10000f);
                                Memory.QualifyingNumber = System.Convert.ToInt32(2000000 - (Mathf.Min(19.999f, Memory.ETRight) * 10000));
                            }
                            // Like the left block, this return ends the frame once a right-lane
                            // qualifying result has been recorded.
                            return;
                        }
                    }
                    // Test-and-tune without list racing: the first positive ET, with left checked
                    // first, becomes Winner, and the other lane gets a bye. The analysis only
                    // comments on reaction. A reaction from 0 up to 0.100 inclusive counts as
                    // neither slow nor a red light.
                    if (Memory.GameSubScreen == "TandT" && Memory.ETLeft > 0 && Memory.Winner == string.Empty)
                    {
                        Memory.Winner = "Left";
                        Memory.WinnerText = "<<<< WIN LEFT, BYE RIGHT";
                        if (Memory.ReactionLeft > .100f)
                        {
                            // Increasing Launch RPM and Decreasing Front Tire Diameter Can Be Used To Improve Vehicle Reaction
                            Memory.AnalysisText = "Slow Reaction Time. Increasing Launch RPM and Decreasing Front Tire Diameter Can Be Used To Improve Vehicle Reaction";
                        }
                        else if (Memory.ReactionLeft < 0)
                        {
                            // Using a Delay Box, Decreasing Launch RPM or Increasing Front Tire Diameter Can Be Used To Slow Vehicle Reaction
                            Memory.AnalysisText = "Red Light Foul. Using a Delay Box, Decreasing Launch RPM or Increasing Front Tire Diameter Can Be Used To Slow Vehicle Reaction";
                        }
                        else
                        {
                            Memory.AnalysisText = "Win / Loss Analysis Not Available For Test and Tune";
                        }
                    }
                    else if (Memory.GameSubScreen == "TandT" && Memory.ETRight > 0 && Memory.Winner == string.Empty)
                    {
                        // Right-lane mirror of the test-and-tune result. It is reached only when
                        // the left lane has no positive ET or Winner was already set.
                        Memory.Winner = "Right";
                        Memory.WinnerText = "BYE LEFT, WIN RIGHT >>>>";
                        if (Memory.ReactionRight > .100f)
                        {
                            // Increasing Launch RPM and Decreasing Front Tire Diameter Can Be Used To Improve Vehicle Reaction
                            Memory.AnalysisText = "Slow Reaction Time. Increasing Launch RPM and Decreasing Front Tire Diameter Can Be Used To Improve Vehicle Reaction";
                        }
                        else if (Memory.ReactionRight < 0)
                        {
                            // Using a Delay Box, Decreasing Launch RPM or Increasing Front Tire Diameter Can Be Used To Slow Vehicle Reaction
                            Memory.AnalysisText = "Red Light Foul. Using a Delay Box, Decreasing Launch RPM or Increasing Front Tire Diameter Can Be Used To Slow Vehicle Reaction";
                        }
                        else
                        {
                            Memory.AnalysisText = "Win / Loss Analysis Not Available For Test and Tune";
                        }
                    }
                    else if (Memory.GameSubScreen != "TandT" && Memory.GameSubScreen != "Bracket Qualifying" && Memory.GameSubScreen != "Index Qualifying" && Memory.GameSubScreen != "x275 Qualifying" && Memory.GameSubScreen != "Nitrous X Qualifying" && Memory.GameSubScreen != "Ultra Street Qualifying" && Memory.GameSubScreen != "No Time Qualifying" && Memory.GameSubScreen != "ODR Qualifying" && Memory.GameSubScreen != "OPM Qualifying" && Memory.GameSubScreen != "IPM Qualifying" && Memory.GameSubScreen != "RvW Qualifying" && Memory.DQL && Memory.Winner == string.Empty)
                    {
                        // A centre-line cross by the left lane on a head-to-head screen hands the
                        // win to the right lane. DQL is tested before DQR, so if both flags are
                        // set while Winner is still empty, the left lane is the one charged.
                        Memory.Winner = "Right";
                        Memory.WinnerText = "CROSS CL LEFT, WIN RIGHT >>>>";
                        if (Memory.Lane == "Left")
                        {
                            Memory.AnalysisText = Memory.UserName + " (Left)\n-vs-\n" + Memory.CompetitorName + " (Right)\n\n";
                        }
                        else
                        {
                            Memory.AnalysisText = Memory.CompetitorName + " (Left)\n-vs-\n" + Memory.UserName + " (Right)\n\n";
                        }
                        Memory.AnalysisText += "Left Lane Crossed Center Line Giving The Automatic Win to the Right Lane";
                        // Both lanes' over/under and package are still filled in using the
                        // screen-based formulas, so the ticket shows both runs next to the foul.
                        if (Memory.GameSubScreen == "x275 Race" || Memory.GameSubScreen == "Nitrous X Race" || Memory.GameSubScreen == "Ultra Street Race" || Memory.GameSubScreen == "ODR Race" || Memory.GameSubScreen == "OPM Race" || Memory.GameSubScreen == "RvW Race")
                        {
                            Memory.LeftLaneOverUnder = (Mathf.RoundToInt(Memory.ETLeftEight * 10000) / 10000f);
                            Memory.RightLaneOverUnder = (Mathf.RoundToInt(Memory.ETRightEight * 10000) / 10000f);
                            Memory.LeftLaneTotalPackage = (Mathf.RoundToInt(Mathf.Abs(Memory.ETLeftEight) * 10000) / 10000f) + (Mathf.RoundToInt(Mathf.Abs(Memory.ReactionLeft) * 10000) / 10000f);
                            Memory.RightLaneTotalPackage = (Mathf.RoundToInt(Mathf.Abs(Memory.ETRightEight) * 10000) / 10000f) + (Mathf.RoundToInt(Mathf.Abs(Memory.ReactionRight) * 10000) / 10000f);
                        }
                        else if (Memory.GameSubScreen == "No Time Race" || Memory.GameSubScreen == "IPM Race")
                        {
                            // No Time and IPM races: both lanes are judged on quarter-mile ET
                            // alone, with no dial.
                            Memory.LeftLaneOverUnder = (Mathf.RoundToInt(Memory.ETLeft * 10000) / 10000f);
                            Memory.RightLaneOverUnder = (Mathf.RoundToInt(Memory.ETRight * 10000) / 10000f);
                            Memory.LeftLaneTotalPackage = (Mathf.RoundToInt(Mathf.Abs(Memory.ETLeft) * 10000) / 10000f) + (Mathf.RoundToInt(Mathf.Abs(Memory.ReactionLeft) * 10000) / 10000f);
                            Memory.RightLaneTotalPackage = (Mathf.RoundToInt(Mathf.Abs(Memory.ETRight) * 10000) / 10000f) + (Mathf.RoundToInt(Mathf.Abs(Memory.ReactionRight) * 10000) / 10000f);
                        }
                        else if (Memory.GameSubScreen == "Battle" && Memory.BattleSetup.Substring(0, 1) == "0" && Memory.BattleSetup.Substring(3, 1) == "0")
                        {
                            Memory.LeftLaneOverUnder = (Mathf.RoundToInt((Memory.ETLeftEight - Memory.DialLeft) * 10000) / 10000f);
                            Memory.RightLaneOverUnder = (Mathf.RoundToInt((Memory.ETRightEight - Memory.DialRight) * 10000) / 10000f);
                            Memory.LeftLaneTotalPackage = (Mathf.RoundToInt(Mathf.Abs(Memory.ETLeftEight - Memory.DialLeft) * 10000) / 10000f) + (Mathf.RoundToInt(Mathf.Abs(Memory.ReactionLeft) * 10000) / 10000f);
                            Memory.RightLaneTotalPackage = (Mathf.RoundToInt(Mathf.Abs(Memory.ETRightEight - Memory.DialRight) * 10000) / 10000f) + (Mathf.RoundToInt(Mathf.Abs(Memory.ReactionRight) * 10000) / 10000f);
                        }
                        else if (Memory.GameSubScreen == "Battle" && Memory.BattleSetup.Substring(3, 1) == "0")
                        {
                            Memory.LeftLaneOverUnder = (Mathf.RoundToInt(Memory.ETLeftEight * 10000) / 10000f);
                            Memory.RightLaneOverUnder = (Mathf.RoundToInt(Memory.ETRightEight * 10000) / 10000f);
                            Memory.LeftLaneTotalPackage = (Mathf.RoundToInt(Mathf.Abs(Memory.ETLeftEight - Memory.DialLeft) * 10000) / 10000f) + (Mathf.RoundToInt(Mathf.Abs(Memory.ReactionLeft) * 10000) / 10000f);
                            Memory.RightLaneTotalPackage = (Mathf.RoundToInt(Mathf.Abs(Memory.ETRightEight - Memory.DialRight) * 10000) / 10000f) + (Mathf.RoundToInt(Mathf.Abs(Memory.ReactionRight) * 10000) / 10000f);
                        }
                        else
                        {
                            // Fallback for the foul: quarter-mile ET minus each lane's dial, so
                            // the ticket still shows how far each car ran from its dial.
                            Memory.LeftLaneOverUnder = (Mathf.RoundToInt((Memory.ETLeft - Memory.DialLeft) * 10000) / 10000f);
                            Memory.RightLaneOverUnder = (Mathf.RoundToInt((Memory.ETRight - Memory.DialRight) * 10000) / 10000f);
                            Memory.LeftLaneTotalPackage = (Mathf.RoundToInt(Mathf.Abs(Memory.ETLeft - Memory.DialLeft) * 10000) / 10000f) + (Mathf.RoundToInt(Mathf.Abs(Memory.ReactionLeft) * 10000) / 10000f);
                            Memory.RightLaneTotalPackage = (Mathf.RoundToInt(Mathf.Abs(Memory.ETRight - Memory.DialRight) * 10000) / 10000f) + (Mathf.RoundToInt(Mathf.Abs(Memory.ReactionRight) * 10000) / 10000f);
                        }
                        // CrossFirst records which lane was charged first. The both-lanes branch
                        // further down reads it to name that lane in the analysis.
                        CrossFirst = "Left";
                    }
                    else if (Memory.GameSubScreen != "TandT" && Memory.GameSubScreen != "Bracket Qualifying" && Memory.GameSubScreen != "Index Qualifying" && Memory.GameSubScreen != "x275 Qualifying" && Memory.GameSubScreen != "Nitrous X Qualifying" && Memory.GameSubScreen != "Ultra Street Qualifying" && Memory.GameSubScreen != "No Time Qualifying" && Memory.GameSubScreen != "ODR Qualifying" && Memory.GameSubScreen != "OPM Qualifying" && Memory.GameSubScreen != "IPM Qualifying" && Memory.GameSubScreen != "RvW Qualifying" && Memory.DQL && Memory.WinnerText == "CROSS CL LEFT, WIN RIGHT >>>>")
                    {
                        // Once Winner is set, the branch above stops matching. This one keeps
                        // recalculating both lanes' figures every frame while DQL holds and
                        // WinnerText still carries the left centre-line result, so ETs recorded
                        // after the foul still reach the ticket.
                        if (Memory.GameSubScreen == "x275 Race" || Memory.GameSubScreen == "Nitrous X Race" || Memory.GameSubScreen == "Ultra Street Race" || Memory.GameSubScreen == "ODR Race" || Memory.GameSubScreen == "OPM Race" || Memory.GameSubScreen == "RvW Race")
                        {
                            Memory.LeftLaneOverUnder = (Mathf.RoundToInt(Memory.ETLeftEight * 10000) / 10000f);
                            Memory.RightLaneOverUnder = (Mathf.RoundToInt(Memory.ETRightEight * 10000) / 10000f);
                            Memory.LeftLaneTotalPackage = (Mathf.RoundToInt(Mathf.Abs(Memory.ETLeftEight) * 10000) / 10000f) + (Mathf.RoundToInt(Mathf.Abs(Memory.ReactionLeft) * 10000) / 10000f);
                            Memory.RightLaneTotalPackage = (Mathf.RoundToInt(Mathf.Abs(Memory.ETRightEight) * 10000) / 10000f) + (Mathf.RoundToInt(Mathf.Abs(Memory.ReactionRight) * 10000) / 10000f);
                        }
                        else if (Memory.GameSubScreen == "No Time Race" || Memory.GameSubScreen == "IPM Race")
                        {
                            Memory.LeftLaneOverUnder = (Mathf.RoundToInt(Memory.ETLeft * 10000) / 10000f);
                            Memory.RightLaneOverUnder = (Mathf.RoundToInt(Memory.ETRight * 10000) / 10000f);
                            Memory.LeftLaneTotalPackage = (Mathf.RoundToInt(Mathf.Abs(Memory.ETLeft) * 10000) / 10000f) + (Mathf.RoundToInt(Mathf.Abs(Memory.ReactionLeft) * 10000) / 10000f);
                            Memory.RightLaneTotalPackage = (Mathf.RoundToInt(Mathf.Abs(Memory.ETRight) * 10000) / 10000f) + (Mathf.RoundToInt(Mathf.Abs(Memory.ReactionRight) * 10000) / 10000f);
                        }
                        else if (Memory.GameSubScreen == "Battle" && Memory.BattleSetup.Substring(0, 1) == "0" && Memory.BattleSetup.Substring(3, 1) == "0")
                        {
                            Memory.LeftLaneOverUnder = (Mathf.RoundToInt((Memory.ETLeftEight - Memory.DialLeft) * 10000) / 10000f);
                            Memory.RightLaneOverUnder = (Mathf.RoundToInt((Memory.ETRightEight - Memory.DialRight) * 10000) / 10000f);
                            Memory.LeftLaneTotalPackage = (Mathf.RoundToInt(Mathf.Abs(Memory.ETLeftEight - Memory.DialLeft) * 10000) / 10000f) + (Mathf.RoundToInt(Mathf.Abs(Memory.ReactionLeft) * 10000) / 10000f);
                            Memory.RightLaneTotalPackage = (Mathf.RoundToInt(Mathf.Abs(Memory.ETRightEight - Memory.DialRight) * 10000) / 10000f) + (Mathf.RoundToInt(Mathf.Abs(Memory.ReactionRight) * 10000) / 10000f);
                        }
                        else if (Memory.GameSubScreen == "Battle" && Memory.BattleSetup.Substring(3, 1) == "0")
                        {
                            Memory.LeftLaneOverUnder = (Mathf.RoundToInt(Memory.ETLeftEight * 10000) / 10000f);
                            Memory.RightLaneOverUnder = (Mathf.RoundToInt(Memory.ETRightEight * 10000) / 10000f);
                            Memory.LeftLaneTotalPackage = (Mathf.RoundToInt(Mathf.Abs(Memory.ETLeftEight - Memory.DialLeft) * 10000) / 10000f) + (Mathf.RoundToInt(Mathf.Abs(Memory.ReactionLeft) * 10000) / 10000f);
                            Memory.RightLaneTotalPackage = (Mathf.RoundToInt(Mathf.Abs(Memory.ETRightEight - Memory.DialRight) * 10000) / 10000f) + (Mathf.RoundToInt(Mathf.Abs(Memory.ReactionRight) * 10000) / 10000f);
                        }
                        else
                        {
                            Memory.LeftLaneOverUnder = (Mathf.RoundToInt((Memory.ETLeft - Memory.DialLeft) * 10000) / 10000f);
                            Memory.RightLaneOverUnder = (Mathf.RoundToInt((Memory.ETRight - Memory.DialRight) * 10000) / 10000f);
                            Memory.LeftLaneTotalPackage = (Mathf.RoundToInt(Mathf.Abs(Memory.ETLeft - Memory.DialLeft) * 10000) / 10000f) + (Mathf.RoundToInt(Mathf.Abs(Memory.ReactionLeft) * 10000) / 10000f);
                            Memory.RightLaneTotalPackage = (Mathf.RoundToInt(Mathf.Abs(Memory.ETRight - Memory.DialRight) * 10000) / 10000f) + (Mathf.RoundToInt(Mathf.Abs(Memory.ReactionRight) * 10000) / 10000f);
                        }
                        // CrossFirst is set again to the same lane on every frame this branch
                        // runs.
                        CrossFirst = "Left";
                    }
                    else if (Memory.GameSubScreen != "TandT" && Memory.GameSubScreen != "Bracket Qualifying" && Memory.GameSubScreen != "Index Qualifying" && Memory.GameSubScreen != "x275 Qualifying" && Memory.GameSubScreen != "Nitrous X Qualifying" && Memory.GameSubScreen != "Ultra Street Qualifying" && Memory.GameSubScreen != "No Time Qualifying" && Memory.GameSubScreen != "ODR Qualifying" && Memory.GameSubScreen != "OPM Qualifying" && Memory.GameSubScreen != "IPM Qualifying" && Memory.GameSubScreen != "RvW Qualifying" && Memory.DQR && Memory.Winner == string.Empty)
                    {
                        // Right-lane centre-line cross. It is tested only after both left-lane
                        // branches, and it takes the win only while Winner is still empty.
                        Memory.Winner = "Left";
                        Memory.WinnerText = "CROSS CL RIGHT, WIN LEFT <<<<";
                        if (Memory.Lane == "Left")
                        {
                            Memory.AnalysisText = Memory.UserName + " (Left)\n-vs-\n" + Memory.CompetitorName + " (Right)\n\n";
                        }
                        else
                        {
                            Memory.AnalysisText = Memory.CompetitorName + " (Left)\n-vs-\n" + Memory.UserName + " (Right)\n\n";
                        }
                        Memory.AnalysisText = Memory.AnalysisText + "Right Lane Crossed Center Line Giving The Automatic Win to the Left Lane";
                        // Same formula chain as the left-lane foul, filling in both lanes.
                        if (Memory.GameSubScreen == "x275 Race" || Memory.GameSubScreen == "Nitrous X Race" || Memory.GameSubScreen == "Ultra Street Race" || Memory.GameSubScreen == "ODR Race" || Memory.GameSubScreen == "OPM Race" || Memory.GameSubScreen == "RvW Race")
                        {
                            Memory.LeftLaneOverUnder = (Mathf.RoundToInt(Memory.ETLeftEight * 10000) / 10000f);
                            Memory.RightLaneOverUnder = (Mathf.RoundToInt(Memory.ETRightEight * 10000) / 10000f);
                            Memory.LeftLaneTotalPackage = (Mathf.RoundToInt(Mathf.Abs(Memory.ETLeftEight) * 10000) / 10000f) + (Mathf.RoundToInt(Mathf.Abs(Memory.ReactionLeft) * 10000) / 10000f);
                            Memory.RightLaneTotalPackage = (Mathf.RoundToInt(Mathf.Abs(Memory.ETRightEight) * 10000) / 10000f) + (Mathf.RoundToInt(Mathf.Abs(Memory.ReactionRight) * 10000) / 10000f);
                        }
                        else if (Memory.GameSubScreen == "No Time Race" || Memory.GameSubScreen == "IPM Race")
                        {
                            Memory.LeftLaneOverUnder = (Mathf.RoundToInt(Memory.ETLeft * 10000) / 10000f);
                            Memory.RightLaneOverUnder = (Mathf.RoundToInt(Memory.ETRight * 10000) / 10000f);
                            Memory.LeftLaneTotalPackage = (Mathf.RoundToInt(Mathf.Abs(Memory.ETLeft) * 10000) / 10000f) + (Mathf.RoundToInt(Mathf.Abs(Memory.ReactionLeft) * 10000) / 10000f);
                            Memory.RightLaneTotalPackage = (Mathf.RoundToInt(Mathf.Abs(Memory.ETRight) * 10000) / 10000f) + (Mathf.RoundToInt(Mathf.Abs(Memory.ReactionRight) * 10000) / 10000f);
                        }
                        else if (Memory.GameSubScreen == "Battle" && Memory.BattleSetup.Substring(0, 1) == "0" && Memory.BattleSetup.Substring(3, 1) == "0")
                        {
                            Memory.LeftLaneOverUnder = (Mathf.RoundToInt((Memory.ETLeftEight - Memory.DialLeft) * 10000) / 10000f);
                            Memory.RightLaneOverUnder = (Mathf.RoundToInt((Memory.ETRightEight - Memory.DialRight) * 10000) / 10000f);
                            Memory.LeftLaneTotalPackage = (Mathf.RoundToInt(Mathf.Abs(Memory.ETLeftEight - Memory.DialLeft) * 10000) / 10000f) + (Mathf.RoundToInt(Mathf.Abs(Memory.ReactionLeft) * 10000) / 10000f);
                            Memory.RightLaneTotalPackage = (Mathf.RoundToInt(Mathf.Abs(Memory.ETRightEight - Memory.DialRight) * 10000) / 10000f) + (Mathf.RoundToInt(Mathf.Abs(Memory.ReactionRight) * 10000) / 10000f);
                        }
                        else if (Memory.GameSubScreen == "Battle" && Memory.BattleSetup.Substring(3, 1) == "0")
                        {
                            Memory.LeftLaneOverUnder = (Mathf.RoundToInt(Memory.ETLeftEight * 10000) / 10000f);
                            Memory.RightLaneOverUnder = (Mathf.RoundToInt(Memory.ETRightEight * 10000) / 10000f);
                            Memory.LeftLaneTotalPackage = (Mathf.RoundToInt(Mathf.Abs(Memory.ETLeftEight - Memory.DialLeft) * 10000) / 10000f) + (Mathf.RoundToInt(Mathf.Abs(Memory.ReactionLeft) * 10000) / 10000f);
                            Memory.RightLaneTotalPackage = (Mathf.RoundToInt(Mathf.Abs(Memory.ETRightEight - Memory.DialRight) * 10000) / 10000f) + (Mathf.RoundToInt(Mathf.Abs(Memory.ReactionRight) * 10000) / 10000f);
                        }
                        else
                        {
                            Memory.LeftLaneOverUnder = (Mathf.RoundToInt((Memory.ETLeft - Memory.DialLeft) * 10000) / 10000f);
                            Memory.RightLaneOverUnder = (Mathf.RoundToInt((Memory.ETRight - Memory.DialRight) * 10000) / 10000f);
                            Memory.LeftLaneTotalPackage = (Mathf.RoundToInt(Mathf.Abs(Memory.ETLeft - Memory.DialLeft) * 10000) / 10000f) + (Mathf.RoundToInt(Mathf.Abs(Memory.ReactionLeft) * 10000) / 10000f);
                            Memory.RightLaneTotalPackage = (Mathf.RoundToInt(Mathf.Abs(Memory.ETRight - Memory.DialRight) * 10000) / 10000f) + (Mathf.RoundToInt(Mathf.Abs(Memory.ReactionRight) * 10000) / 10000f);
                        }
                        // Records the right lane as the first to cross, for the both-lanes
                        // analysis.
                        CrossFirst = "Right";
                    }
                    else if (Memory.GameSubScreen != "TandT" && Memory.GameSubScreen != "Bracket Qualifying" && Memory.GameSubScreen != "Index Qualifying" && Memory.GameSubScreen != "x275 Qualifying" && Memory.GameSubScreen != "Nitrous X Qualifying" && Memory.GameSubScreen != "Ultra Street Qualifying" && Memory.GameSubScreen != "No Time Qualifying" && Memory.GameSubScreen != "ODR Qualifying" && Memory.GameSubScreen != "OPM Qualifying" && Memory.GameSubScreen != "IPM Qualifying" && Memory.GameSubScreen != "RvW Qualifying" && Memory.DQR && Memory.WinnerText == "CROSS CL RIGHT, WIN LEFT <<<<")
                    {
                        // Per-frame refresh for the right-lane centre-line result. It depends on
                        // DQR and on the exact WinnerText string, so changing that text in one
                        // place but not the other stops the refresh.
                        if (Memory.GameSubScreen == "x275 Race" || Memory.GameSubScreen == "Nitrous X Race" || Memory.GameSubScreen == "Ultra Street Race" || Memory.GameSubScreen == "ODR Race" || Memory.GameSubScreen == "OPM Race" || Memory.GameSubScreen == "RvW Race")
                        {
                            Memory.LeftLaneOverUnder = (Mathf.RoundToInt(Memory.ETLeftEight * 10000) / 10000f);
                            Memory.RightLaneOverUnder = (Mathf.RoundToInt(Memory.ETRightEight * 10000) / 10000f);
                            Memory.LeftLaneTotalPackage = (Mathf.RoundToInt(Mathf.Abs(Memory.ETLeftEight) * 10000) / 10000f) + (Mathf.RoundToInt(Mathf.Abs(Memory.ReactionLeft) * 10000) / 10000f);
                            Memory.RightLaneTotalPackage = (Mathf.RoundToInt(Mathf.Abs(Memory.ETRightEight) * 10000) / 10000f) + (Mathf.RoundToInt(Mathf.Abs(Memory.ReactionRight) * 10000) / 10000f);
                        }
                        else if (Memory.GameSubScreen == "No Time Race" || Memory.GameSubScreen == "IPM Race")
                        {
                            Memory.LeftLaneOverUnder = (Mathf.RoundToInt(Memory.ETLeft * 10000) / 10000f);
                            Memory.RightLaneOverUnder = (Mathf.RoundToInt(Memory.ETRight * 10000) / 10000f);
                            Memory.LeftLaneTotalPackage = (Mathf.RoundToInt(Mathf.Abs(Memory.ETLeft) * 10000) / 10000f) + (Mathf.RoundToInt(Mathf.Abs(Memory.ReactionLeft) * 10000) / 10000f);
                            Memory.RightLaneTotalPackage = (Mathf.RoundToInt(Mathf.Abs(Memory.ETRight) * 10000) / 10000f) + (Mathf.RoundToInt(Mathf.Abs(Memory.ReactionRight) * 10000) / 10000f);
                        }
                        else if (Memory.GameSubScreen == "Battle" && Memory.BattleSetup.Substring(0, 1) == "0" && Memory.BattleSetup.Substring(3, 1) == "0")
                        {
                            Memory.LeftLaneOverUnder = (Mathf.RoundToInt((Memory.ETLeftEight - Memory.DialLeft) * 10000) / 10000f);
                            Memory.RightLaneOverUnder = (Mathf.RoundToInt((Memory.ETRightEight - Memory.DialRight) * 10000) / 10000f);
                            Memory.LeftLaneTotalPackage = (Mathf.RoundToInt(Mathf.Abs(Memory.ETLeftEight - Memory.DialLeft) * 10000) / 10000f) + (Mathf.RoundToInt(Mathf.Abs(Memory.ReactionLeft) * 10000) / 10000f);
                            Memory.RightLaneTotalPackage = (Mathf.RoundToInt(Mathf.Abs(Memory.ETRightEight - Memory.DialRight) * 10000) / 10000f) + (Mathf.RoundToInt(Mathf.Abs(Memory.ReactionRight) * 10000) / 10000f);
                        }
                        else if (Memory.GameSubScreen == "Battle" && Memory.BattleSetup.Substring(3, 1) == "0")
                        {
                            Memory.LeftLaneOverUnder = (Mathf.RoundToInt(Memory.ETLeftEight * 10000) / 10000f);
                            Memory.RightLaneOverUnder = (Mathf.RoundToInt(Memory.ETRightEight * 10000) / 10000f);
                            Memory.LeftLaneTotalPackage = (Mathf.RoundToInt(Mathf.Abs(Memory.ETLeftEight - Memory.DialLeft) * 10000) / 10000f) + (Mathf.RoundToInt(Mathf.Abs(Memory.ReactionLeft) * 10000) / 10000f);
                            Memory.RightLaneTotalPackage = (Mathf.RoundToInt(Mathf.Abs(Memory.ETRightEight - Memory.DialRight) * 10000) / 10000f) + (Mathf.RoundToInt(Mathf.Abs(Memory.ReactionRight) * 10000) / 10000f);
                        }
                        else
                        {
                            Memory.LeftLaneOverUnder = (Mathf.RoundToInt((Memory.ETLeft - Memory.DialLeft) * 10000) / 10000f);
                            Memory.RightLaneOverUnder = (Mathf.RoundToInt((Memory.ETRight - Memory.DialRight) * 10000) / 10000f);
                            Memory.LeftLaneTotalPackage = (Mathf.RoundToInt(Mathf.Abs(Memory.ETLeft - Memory.DialLeft) * 10000) / 10000f) + (Mathf.RoundToInt(Mathf.Abs(Memory.ReactionLeft) * 10000) / 10000f);
                            Memory.RightLaneTotalPackage = (Mathf.RoundToInt(Mathf.Abs(Memory.ETRight - Memory.DialRight) * 10000) / 10000f) + (Mathf.RoundToInt(Mathf.Abs(Memory.ReactionRight) * 10000) / 10000f);
                        }
                        CrossFirst = "Right";
                    }
                    else if (Memory.GameSubScreen == "License" && Memory.ETLeft > 0 && Memory.Winner == string.Empty)
                    {
                        // Licence testing from the left lane: the run becomes Winner, and
                        // LicenseClass can go up by one step. Each class has an ET ceiling of
                        // 10.99, 9.99, 8.99, 7.99 or 6.99 seconds. The middle two also cap the
                        // reaction at 0.1 and 0.05, the top two require at least 175 and 200 MPH,
                        // and every pass needs a non-negative reaction.
                        Memory.Winner = "Left";
                        Memory.WinnerText = "License Testing";
                        // Only the branch for the current LicenseClass can pass, so a class-0
                        // driver who runs 6.5 seconds still earns only the Street licence on this
                        // run. At class 1, an ETLeft of 9.80 with a 0.08 reaction moves up to
                        // class 2, while the same run with a 0.12 reaction fails.
                        if (Memory.LicenseClass == 0 && Memory.ETLeft <= 10.99f && Memory.ReactionLeft >= 0)
                        {
                            Memory.AnalysisText = "License Test Pass, Street License Earned";
                            Memory.LicenseClass = 1;
                        }
                        else if (Memory.LicenseClass == 1 && Memory.ETLeft <= 9.99f && Memory.ReactionLeft >= 0 && Memory.ReactionLeft <= 0.1f)
                        {
                            Memory.AnalysisText = "License Test Pass, Pro License Earned";
                            Memory.LicenseClass = 2;
                        }
                        else if (Memory.LicenseClass == 2 && Memory.ETLeft <= 8.99f && Memory.ReactionLeft >= 0 && Memory.ReactionLeft <= 0.05f)
                        {
                            Memory.AnalysisText = "License Test Pass, Super Pro License Earned";
                            Memory.LicenseClass = 3;
                        }
                        else if (Memory.LicenseClass == 3 && Memory.ETLeft <= 7.99f && Memory.MPHLeft >= 175f && Memory.ReactionLeft >= 0)
                        {
                            Memory.AnalysisText = "License Test Pass, Advanced ET License Earned";
                            Memory.LicenseClass = 4;
                        }
                        else if (Memory.LicenseClass == 4 && Memory.ETLeft <= 6.99f && Memory.MPHLeft >= 200f && Memory.ReactionLeft >= 0)
                        {
                            Memory.AnalysisText = "License Test Pass, Top ET License Earned";
                            Memory.LicenseClass = 5;
                        }
                        else if (Memory.ReactionLeft < 0)
                        {
                            // A red light is reported only after every pass test has failed. At
                            // class 5 or above no pass branch exists, so the result is always one
                            // of the two failure messages.
                            Memory.AnalysisText = "License Test Failed. Red Light.";
                        }
                        else
                        {
                            Memory.AnalysisText = "License Test Failed";
                        }
                    }
                    else if (Memory.GameSubScreen == "License" && Memory.ETRight > 0 && Memory.Winner == string.Empty)
                    {
                        // Right-lane licence test, with the same thresholds and the same one-step
                        // move up.
                        Memory.Winner = "Right";
                        Memory.WinnerText = "License Testing";
                        if (Memory.LicenseClass == 0 && Memory.ETRight <= 10.99f && Memory.ReactionRight >= 0)
                        {
                            Memory.AnalysisText = "License Test Pass, Street License Earned";
                            Memory.LicenseClass = 1;
                        }
                        else if (Memory.LicenseClass == 1 && Memory.ETRight <= 9.99f && Memory.ReactionRight >= 0 && Memory.ReactionRight <= 0.1f)
                        {
                            Memory.AnalysisText = "License Test Pass, Pro License Earned";
                            Memory.LicenseClass = 2;
                        }
                        else if (Memory.LicenseClass == 2 && Memory.ETRight <= 8.99f && Memory.ReactionRight >= 0 && Memory.ReactionRight <= 0.05f)
                        {
                            Memory.AnalysisText = "License Test Pass, Super Pro License Earned";
                            Memory.LicenseClass = 3;
                        }
                        else if (Memory.LicenseClass == 3 && Memory.ETRight <= 7.99f && Memory.MPHRight >= 175f && Memory.ReactionRight >= 0)
                        {
                            Memory.AnalysisText = "License Test Pass, Advanced ET License Earned";
                            Memory.LicenseClass = 4;
                        }
                        else if (Memory.LicenseClass == 4 && Memory.ETRight <= 6.99f && Memory.MPHRight >= 200f && Memory.ReactionRight >= 0)
                        {
                            Memory.AnalysisText = "License Test Pass, Top ET License Earned";
                            Memory.LicenseClass = 5;
                        }
                        else if (Memory.ReactionRight < 0)
                        {
                            Memory.AnalysisText = "License Test Failed. Red Light.";
                        }
                        else
                        {
                            Memory.AnalysisText = "License Test Failed";
                        }
                    }
                    else if (Memory.GameSubScreen != "TandT" && Memory.GameSubScreen != "Bracket Qualifying" && Memory.GameSubScreen != "Index Qualifying" && Memory.GameSubScreen != "x275 Qualifying" && Memory.GameSubScreen != "Nitrous X Qualifying" && Memory.GameSubScreen != "Ultra Street Qualifying" && Memory.GameSubScreen != "No Time Qualifying" && Memory.GameSubScreen != "ODR Qualifying" && Memory.GameSubScreen != "OPM Qualifying" && Memory.GameSubScreen != "IPM Qualifying" && Memory.GameSubScreen != "RvW Qualifying" && Memory.GameSubScreen != "License" && lightIndexL == 6 && Memory.Winner == string.Empty)
                    {
                        // Left red-light foul on head-to-head screens, detected when lightIndexL
                        // equals 6 while Winner is still empty. Both reactions are written to the
                        // Unity console, and the right lane takes the win.
                        Debug.Log("Red Left");
                        Debug.Log("Left: " + Memory.ReactionLeft + " ::: Right: " + Memory.ReactionRight);
                        // Invoke looks up CheckRedLight on this component by name and calls it
                        // once after 1.1 seconds. Renaming that method therefore breaks the call
                        // without any compile error.
                        Invoke("CheckRedLight", 1.100f);
                        Memory.Winner = "Right";
                        Memory.WinnerText = "FOUL LEFT, WIN RIGHT >>>>";
                        if (Memory.Lane == "Left")
                        {
                            Memory.AnalysisText = Memory.UserName + " (Left)\n-vs-\n" + Memory.CompetitorName + " (Right)\n\n";
                        }
                        else
                        {
                            Memory.AnalysisText = Memory.CompetitorName + " (Left)\n-vs-\n" + Memory.UserName + " (Right)\n\n";
                        }
                        // A reaction under -1 gets the before-third-amber foul text, using the
                        // same cut-off that prints LB3A on the ticket. Any other red light gets
                        // the plain red-light verdict.
                        if (Memory.ReactionLeft < -1)
                        {
                            Memory.AnalysisText += "Left Lane Foul\n\nLeft Before 3rd Amber Bulb";
                        }
                        else
                        {
                            Memory.AnalysisText += "Left Lane Red Lights Giving The Automatic Win to the Right Lane";
                        }
                        if (Memory.GameSubScreen == "x275 Race" || Memory.GameSubScreen == "Nitrous X Race" || Memory.GameSubScreen == "Ultra Street Race" || Memory.GameSubScreen == "ODR Race" || Memory.GameSubScreen == "OPM Race" || Memory.GameSubScreen == "RvW Race")
                        {
                            Memory.LeftLaneOverUnder = (Mathf.RoundToInt(Memory.ETLeftEight * 10000) / 10000f);
                            Memory.RightLaneOverUnder = (Mathf.RoundToInt(Memory.ETRightEight * 10000) / 10000f);
                            Memory.LeftLaneTotalPackage = (Mathf.RoundToInt(Mathf.Abs(Memory.ETLeftEight) * 10000) / 10000f) + (Mathf.RoundToInt(Mathf.Abs(Memory.ReactionLeft) * 10000) / 10000f);
                            Memory.RightLaneTotalPackage = (Mathf.RoundToInt(Mathf.Abs(Memory.ETRightEight) * 10000) / 10000f) + (Mathf.RoundToInt(Mathf.Abs(Memory.ReactionRight) * 10000) / 10000f);
                        }
                        else if (Memory.GameSubScreen == "No Time Race" || Memory.GameSubScreen == "IPM Race")
                        {
                            Memory.LeftLaneOverUnder = (Mathf.RoundToInt(Memory.ETLeft * 10000) / 10000f);
                            Memory.RightLaneOverUnder = (Mathf.RoundToInt(Memory.ETRight * 10000) / 10000f);
                            Memory.LeftLaneTotalPackage = (Mathf.RoundToInt(Mathf.Abs(Memory.ETLeft) * 10000) / 10000f) + (Mathf.RoundToInt(Mathf.Abs(Memory.ReactionLeft) * 10000) / 10000f);
                            Memory.RightLaneTotalPackage = (Mathf.RoundToInt(Mathf.Abs(Memory.ETRight) * 10000) / 10000f) + (Mathf.RoundToInt(Mathf.Abs(Memory.ReactionRight) * 10000) / 10000f);
                        }
                        else if (Memory.GameSubScreen == "Battle" && Memory.BattleSetup.Substring(0, 1) == "0" && Memory.BattleSetup.Substring(3, 1) == "0")
                        {
                            // Battle setups with both characters "0": eighth-mile ET minus each
                            // dial, for both lanes.
                            Memory.LeftLaneOverUnder = (Mathf.RoundToInt((Memory.ETLeftEight - Memory.DialLeft) * 10000) / 10000f);
                            Memory.RightLaneOverUnder = (Mathf.RoundToInt((Memory.ETRightEight - Memory.DialRight) * 10000) / 10000f);
                            Memory.LeftLaneTotalPackage = (Mathf.RoundToInt(Mathf.Abs(Memory.ETLeftEight - Memory.DialLeft) * 10000) / 10000f) + (Mathf.RoundToInt(Mathf.Abs(Memory.ReactionLeft) * 10000) / 10000f);
                            Memory.RightLaneTotalPackage = (Mathf.RoundToInt(Mathf.Abs(Memory.ETRightEight - Memory.DialRight) * 10000) / 10000f) + (Mathf.RoundToInt(Mathf.Abs(Memory.ReactionRight) * 10000) / 10000f);
                        }
                        else if (Memory.GameSubScreen == "Battle" && Memory.BattleSetup.Substring(3, 1) == "0")
                        {
                            Memory.LeftLaneOverUnder = (Mathf.RoundToInt(Memory.ETLeftEight * 10000) / 10000f);
                            Memory.RightLaneOverUnder = (Mathf.RoundToInt(Memory.ETRightEight * 10000) / 10000f);
                            Memory.LeftLaneTotalPackage = (Mathf.RoundToInt(Mathf.Abs(Memory.ETLeftEight - Memory.DialLeft) * 10000) / 10000f) + (Mathf.RoundToInt(Mathf.Abs(Memory.ReactionLeft) * 10000) / 10000f);
                            Memory.RightLaneTotalPackage = (Mathf.RoundToInt(Mathf.Abs(Memory.ETRightEight - Memory.DialRight) * 10000) / 10000f) + (Mathf.RoundToInt(Mathf.Abs(Memory.ReactionRight) * 10000) / 10000f);
                        }
                        else
                        {
                            Memory.LeftLaneOverUnder = (Mathf.RoundToInt((Memory.ETLeft - Memory.DialLeft) * 10000) / 10000f);
                            Memory.RightLaneOverUnder = (Mathf.RoundToInt((Memory.ETRight - Memory.DialRight) * 10000) / 10000f);
                            Memory.LeftLaneTotalPackage = (Mathf.RoundToInt(Mathf.Abs(Memory.ETLeft - Memory.DialLeft) * 10000) / 10000f) + (Mathf.RoundToInt(Mathf.Abs(Memory.ReactionLeft) * 10000) / 10000f);
                            Memory.RightLaneTotalPackage = (Mathf.RoundToInt(Mathf.Abs(Memory.ETRight - Memory.DialRight) * 10000) / 10000f) + (Mathf.RoundToInt(Mathf.Abs(Memory.ReactionRight) * 10000) / 10000f);
                        }
                        // RedFirst records the lane charged with the red light. It is set here and
                        // in the right-lane red-light branch.
                        RedFirst = "Left";
                    }
                    else if (Memory.GameSubScreen != "TandT" && Memory.GameSubScreen != "Bracket Qualifying" && Memory.GameSubScreen != "Index Qualifying" && Memory.GameSubScreen != "x275 Qualifying" && Memory.GameSubScreen != "Nitrous X Qualifying" && Memory.GameSubScreen != "Ultra Street Qualifying" && Memory.GameSubScreen != "No Time Qualifying" && Memory.GameSubScreen != "ODR Qualifying" && Memory.GameSubScreen != "OPM Qualifying" && Memory.GameSubScreen != "IPM Qualifying" && Memory.GameSubScreen != "RvW Qualifying" && Memory.GameSubScreen != "License" && lightIndexR == 6 && Memory.Winner == string.Empty)
                    {
                        // Right red-light foul. It is tested after the left one, so when both
                        // light indexes equal 6 in the same frame, the left lane is charged.
                        Debug.Log("RED RIGHT");
                        Debug.Log("Left: " + Memory.ReactionLeft + " ::: Right: " + Memory.ReactionRight);
                        Invoke("CheckRedLight", 1.100f);
                        Memory.Winner = "Left";
                        Memory.WinnerText = "<<<< WIN LEFT, FOUL RIGHT";
                        if (Memory.Lane == "Left")
                        {
                            Memory.AnalysisText = Memory.UserName + " (Left)\n-vs-\n" + Memory.CompetitorName + " (Right)\n\n";
                        }
                        else
                        {
                            Memory.AnalysisText = Memory.CompetitorName + " (Left)\n-vs-\n" + Memory.UserName + " (Right)\n\n";
                        }
                        // The same -1 cut-off chooses the right lane's foul text.
                        if (Memory.ReactionRight < -1)
                        {
                            Memory.AnalysisText += "Right Lane Foul\n\nLeft Before 3rd Amber Bulb";
                        }
                        else
                        {
                            Memory.AnalysisText += "Right Lane Red Lights Giving The Automatic Win to the Left Lane";
                        }
                        if (Memory.GameSubScreen == "x275 Race" || Memory.GameSubScreen == "Nitrous X Race" || Memory.GameSubScreen == "Ultra Street Race" || Memory.GameSubScreen == "ODR Race" || Memory.GameSubScreen == "OPM Race" || Memory.GameSubScreen == "RvW Race")
                        {
                            Memory.LeftLaneOverUnder = (Mathf.RoundToInt(Memory.ETLeftEight * 10000) / 10000f);
                            Memory.RightLaneOverUnder = (Mathf.RoundToInt(Memory.ETRightEight * 10000) / 10000f);
                            Memory.LeftLaneTotalPackage = (Mathf.RoundToInt(Mathf.Abs(Memory.ETLeftEight) * 10000) / 10000f) + (Mathf.RoundToInt(Mathf.Abs(Memory.ReactionLeft) * 10000) / 10000f);
                            Memory.RightLaneTotalPackage = (Mathf.RoundToInt(Mathf.Abs(Memory.ETRightEight) * 10000) / 10000f) + (Mathf.RoundToInt(Mathf.Abs(Memory.ReactionRight) * 10000) / 10000f);
                        }
                        else if (Memory.GameSubScreen == "No Time Race" || Memory.GameSubScreen == "IPM Race")
                        {
                            Memory.LeftLaneOverUnder = (Mathf.RoundToInt(Memory.ETLeft * 10000) / 10000f);
                            Memory.RightLaneOverUnder = (Mathf.RoundToInt(Memory.ETRight * 10000) / 10000f);
                            Memory.LeftLaneTotalPackage = (Mathf.RoundToInt(Mathf.Abs(Memory.ETLeft) * 10000) / 10000f) + (Mathf.RoundToInt(Mathf.Abs(Memory.ReactionLeft) * 10000) / 10000f);
                            Memory.RightLaneTotalPackage = (Mathf.RoundToInt(Mathf.Abs(Memory.ETRight) * 10000) / 10000f) + (Mathf.RoundToInt(Mathf.Abs(Memory.ReactionRight) * 10000) / 10000f);
                        }
                        else if (Memory.GameSubScreen == "Battle" && Memory.BattleSetup.Substring(0, 1) == "0" && Memory.BattleSetup.Substring(3, 1) == "0")
                        {
                            Memory.LeftLaneOverUnder = (Mathf.RoundToInt((Memory.ETLeftEight - Memory.DialLeft) * 10000) / 10000f);
                            Memory.RightLaneOverUnder = (Mathf.RoundToInt((Memory.ETRightEight - Memory.DialRight) * 10000) / 10000f);
                            Memory.LeftLaneTotalPackage = (Mathf.RoundToInt(Mathf.Abs(Memory.ETLeftEight - Memory.DialLeft) * 10000) / 10000f) + (Mathf.RoundToInt(Mathf.Abs(Memory.ReactionLeft) * 10000) / 10000f);
                            Memory.RightLaneTotalPackage = (Mathf.RoundToInt(Mathf.Abs(Memory.ETRightEight - Memory.DialRight) * 10000) / 10000f) + (Mathf.RoundToInt(Mathf.Abs(Memory.ReactionRight) * 10000) / 10000f);
                        }
                        else if (Memory.GameSubScreen == "Battle" && Memory.BattleSetup.Substring(3, 1) == "0")
                        {
                            Memory.LeftLaneOverUnder = (Mathf.RoundToInt(Memory.ETLeftEight * 10000) / 10000f);
                            Memory.RightLaneOverUnder = (Mathf.RoundToInt(Memory.ETRightEight * 10000) / 10000f);
                            Memory.LeftLaneTotalPackage = (Mathf.RoundToInt(Mathf.Abs(Memory.ETLeftEight - Memory.DialLeft) * 10000) / 10000f) + (Mathf.RoundToInt(Mathf.Abs(Memory.ReactionLeft) * 10000) / 10000f);
                            Memory.RightLaneTotalPackage = (Mathf.RoundToInt(Mathf.Abs(Memory.ETRightEight - Memory.DialRight) * 10000) / 10000f) + (Mathf.RoundToInt(Mathf.Abs(Memory.ReactionRight) * 10000) / 10000f);
                        }
                        else
                        {
                            Memory.LeftLaneOverUnder = (Mathf.RoundToInt((Memory.ETLeft - Memory.DialLeft) * 10000) / 10000f);
                            Memory.RightLaneOverUnder = (Mathf.RoundToInt((Memory.ETRight - Memory.DialRight) * 10000) / 10000f);
                            Memory.LeftLaneTotalPackage = (Mathf.RoundToInt(Mathf.Abs(Memory.ETLeft - Memory.DialLeft) * 10000) / 10000f) + (Mathf.RoundToInt(Mathf.Abs(Memory.ReactionLeft) * 10000) / 10000f);
                            Memory.RightLaneTotalPackage = (Mathf.RoundToInt(Mathf.Abs(Memory.ETRight - Memory.DialRight) * 10000) / 10000f) + (Mathf.RoundToInt(Mathf.Abs(Memory.ReactionRight) * 10000) / 10000f);
                        }
                        // Records the right lane as the red-light lane.
                        RedFirst = "Right";
                    }
                    else if (Memory.GameSubScreen != "TandT" && Memory.GameSubScreen != "Bracket Qualifying" && Memory.GameSubScreen != "Index Qualifying" && Memory.GameSubScreen != "x275 Qualifying" && Memory.GameSubScreen != "Nitrous X Qualifying" && Memory.GameSubScreen != "Ultra Street Qualifying" && Memory.GameSubScreen != "No Time Qualifying" && Memory.GameSubScreen != "ODR Qualifying" && Memory.GameSubScreen != "OPM Qualifying" && Memory.GameSubScreen != "IPM Qualifying" && Memory.GameSubScreen != "RvW Qualifying" && Memory.DQL && Memory.DQR)
                    {
                        // When both lanes have crossed the centre line, the analysis is rebuilt on
                        // every frame that reaches here, naming the lane stored in CrossFirst.
                        // Winner and WinnerText stay as they are. If CrossFirst is neither Left
                        // nor Right, only the name header remains.
                        if (Memory.Lane == "Left")
                        {
                            Memory.AnalysisText = Memory.UserName + " (Left)\n-vs-\n" + Memory.CompetitorName + " (Right)\n\n";
                        }
                        else
                        {
                            Memory.AnalysisText = Memory.CompetitorName + " (Left)\n-vs-\n" + Memory.UserName + " (Right)\n\n";
                        }
                        // In this method, CrossFirst is assigned only by the single-lane
                        // centre-line branches above, so its value here is the lane that one of
                        // them charged.
                        if (CrossFirst == "Left")
                        {
                            Memory.AnalysisText += "Left Lane Crossed Center Line First Giving The Automatic Win to the Right Lane";
                        }
                        else if (CrossFirst == "Right")
                        {
                            Memory.AnalysisText += "Right Lane Crossed Center Line First Giving The Automatic Win to the Left Lane";
                        }
                    }
                    else
                    {
                        // Bracket-style screens, including Index Race and Battle setups starting
                        // with 0, A or B, decide by dial-in once both lanes have a positive
                        // quarter-mile ET and no Winner exists. Both lanes' over/under and package
                        // are worked out, any run under the dial is settled first, and otherwise
                        // the smaller package wins.
                        if (Memory.GameSubScreen == "Computer" || Memory.GameSubScreen == "Bracket" || Memory.GameSubScreen == "Bracket Race" || Memory.GameSubScreen == "Index Race" || Memory.GameSubScreen == "ProBracket" || Memory.GameSubScreen == "Index" || Memory.GameSubScreen == "StreetTournament" || Memory.GameSubScreen == "ProTournament" || Memory.GameSubScreen == "SuperProTournament" || ((Memory.GameSubScreen == "Battle" && Memory.BattleSetup.Substring(0, 1) == "0") || (Memory.GameSubScreen == "Battle" && Memory.BattleSetup.Substring(0, 1) == "A") || (Memory.GameSubScreen == "Battle" && Memory.BattleSetup.Substring(0, 1) == "B")))
                        {
                            // Bracket and index winner determination and analysis.
                            if (Memory.ETLeft > 0 && Memory.ETRight > 0 && Memory.Winner == string.Empty)
                            {
                                // Battle setups starting with A and the Index screens measure
                                // eighth-mile ET against the fixed 6-second index.
                                if ((Memory.GameSubScreen == "Battle" && Memory.BattleSetup.Substring(0, 1) == "A") || (Memory.GameSubScreen == "Index Qualifying" || Memory.GameSubScreen == "Index Race"))
                                {
                                    Memory.LeftLaneOverUnder = (Mathf.RoundToInt((Memory.ETLeftEight - 6) * 10000) / 10000f);
                                    Memory.RightLaneOverUnder = (Mathf.RoundToInt((Memory.ETRightEight - 6) * 10000) / 10000f);
                                    Memory.LeftLaneTotalPackage = (Mathf.RoundToInt(Mathf.Abs(Memory.ETLeftEight - 6) * 10000) / 10000f) + (Mathf.RoundToInt(Mathf.Abs(Memory.ReactionLeft) * 10000) / 10000f);
                                    Memory.RightLaneTotalPackage = (Mathf.RoundToInt(Mathf.Abs(Memory.ETRightEight - 6) * 10000) / 10000f) + (Mathf.RoundToInt(Mathf.Abs(Memory.ReactionRight) * 10000) / 10000f);
                                }
                                else if (Memory.GameSubScreen == "Battle" && Memory.BattleSetup.Substring(0, 1) == "0" && Memory.BattleSetup.Substring(3, 1) == "0")
                                {
                                    // Battle setups whose characters 0 and 3 are both "0" judge
                                    // eighth-mile ET against each lane's dial.
                                    Memory.LeftLaneOverUnder = (Mathf.RoundToInt((Memory.ETLeftEight - Memory.DialLeft) * 10000) / 10000f);
                                    Memory.RightLaneOverUnder = (Mathf.RoundToInt((Memory.ETRightEight - Memory.DialRight) * 10000) / 10000f);
                                    Memory.LeftLaneTotalPackage = (Mathf.RoundToInt(Mathf.Abs(Memory.ETLeftEight - Memory.DialLeft) * 10000) / 10000f) + (Mathf.RoundToInt(Mathf.Abs(Memory.ReactionLeft) * 10000) / 10000f);
                                    Memory.RightLaneTotalPackage = (Mathf.RoundToInt(Mathf.Abs(Memory.ETRightEight - Memory.DialRight) * 10000) / 10000f) + (Mathf.RoundToInt(Mathf.Abs(Memory.ReactionRight) * 10000) / 10000f);
                                }
                                else if (Memory.GameSubScreen == "Battle" && Memory.BattleSetup.Substring(3, 1) == "0")
                                {
                                    // Only Battle setups starting with B reach this case, because
                                    // A and the 0/0 setups were caught above. They keep raw
                                    // eighth-mile ETs as over/under, with packages measured from
                                    // each dial.
                                    Memory.LeftLaneOverUnder = (Mathf.RoundToInt(Memory.ETLeftEight * 10000) / 10000f);
                                    Memory.RightLaneOverUnder = (Mathf.RoundToInt(Memory.ETRightEight * 10000) / 10000f);
                                    Memory.LeftLaneTotalPackage = (Mathf.RoundToInt(Mathf.Abs(Memory.ETLeftEight - Memory.DialLeft) * 10000) / 10000f) + (Mathf.RoundToInt(Mathf.Abs(Memory.ReactionLeft) * 10000) / 10000f);
                                    Memory.RightLaneTotalPackage = (Mathf.RoundToInt(Mathf.Abs(Memory.ETRightEight - Memory.DialRight) * 10000) / 10000f) + (Mathf.RoundToInt(Mathf.Abs(Memory.ReactionRight) * 10000) / 10000f);
                                }
                                else
                                {
                                    // Plain bracket screens, and Battle 0/B setups with any other
                                    // fourth character, compare quarter-mile ET with each lane's
                                    // dial. For example, 10.1050 on a 10.1000 dial is 0.0050 over.
                                    Memory.LeftLaneOverUnder = (Mathf.RoundToInt((Memory.ETLeft - Memory.DialLeft) * 10000) / 10000f);
                                    Memory.RightLaneOverUnder = (Mathf.RoundToInt((Memory.ETRight - Memory.DialRight) * 10000) / 10000f);
                                    Memory.LeftLaneTotalPackage = (Mathf.RoundToInt(Mathf.Abs(Memory.ETLeft - Memory.DialLeft) * 10000) / 10000f) + (Mathf.RoundToInt(Mathf.Abs(Memory.ReactionLeft) * 10000) / 10000f);
                                    Memory.RightLaneTotalPackage = (Mathf.RoundToInt(Mathf.Abs(Memory.ETRight - Memory.DialRight) * 10000) / 10000f) + (Mathf.RoundToInt(Mathf.Abs(Memory.ReactionRight) * 10000) / 10000f);
                                }
                                // A negative over/under means the lane ran quicker than its
                                // dial-in. When both lanes did, the lane further under loses: left
                                // -0.0300 against right -0.0100 gives the win to the right. Equal
                                // values take the >= branch and go to the left.
                                if (Memory.LeftLaneOverUnder < 0 && Memory.RightLaneOverUnder < 0 && Memory.LeftLaneOverUnder < Memory.RightLaneOverUnder)
                                {
                                    if (Memory.Lane == "Left")
                                    {
                                        Memory.AnalysisText = Memory.UserName + " (Left)\n-vs-\n" + Memory.CompetitorName + " (Right)\n\n";
                                    }
                                    else
                                    {
                                        Memory.AnalysisText = Memory.CompetitorName + " (Left)\n-vs-\n" + Memory.UserName + " (Right)\n\n";
                                    }
                                    Memory.Winner = "Right";
                                    Memory.WinnerText = "DOUBLE BREAKOUT, WIN RIGHT >>>>";
                                    Memory.AnalysisText = Memory.AnalysisText + "Right Lane Wins By Running the Least Amount Under Their Predicted Dial-In";
                                }
                                else if (Memory.LeftLaneOverUnder < 0 && Memory.RightLaneOverUnder < 0 && Memory.LeftLaneOverUnder >= Memory.RightLaneOverUnder)
                                {
                                    // Double breakout where the left lane is no further under than
                                    // the right: the left lane wins.
                                    if (Memory.Lane == "Left")
                                    {
                                        Memory.AnalysisText = Memory.UserName + " (Left)\n-vs-\n" + Memory.CompetitorName + " (Right)\n\n";
                                    }
                                    else
                                    {
                                        Memory.AnalysisText = Memory.CompetitorName + " (Left)\n-vs-\n" + Memory.UserName + " (Right)\n\n";
                                    }
                                    Memory.Winner = "Left";
                                    Memory.WinnerText = "<<<< WIN LEFT, DOUBLE BREAKOUT";
                                    Memory.AnalysisText += "Left Lane Wins By Running the Least Amount Under Their Predicted Dial-In";
                                }
                                else if (Memory.LeftLaneOverUnder < 0)
                                {
                                    // Only one lane ran under its dial, and that lane loses
                                    // outright, whatever the reactions or packages. Left is tested
                                    // first, but this point is reached only when the two lanes
                                    // were not both under.
                                    if (Memory.Lane == "Left")
                                    {
                                        Memory.AnalysisText = Memory.UserName + " (Left)\n-vs-\n" + Memory.CompetitorName + " (Right)\n\n";
                                    }
                                    else
                                    {
                                        Memory.AnalysisText = Memory.CompetitorName + " (Left)\n-vs-\n" + Memory.UserName + " (Right)\n\n";
                                    }
                                    Memory.Winner = "Right";
                                    Memory.WinnerText = "BREAKOUT LEFT, WIN RIGHT >>>>";
                                    Memory.AnalysisText += "Left Lane Runs Under Their Predicted Dial-In Giving The Automatic Win to Right Lane";
                                }
                                else if (Memory.RightLaneOverUnder < 0)
                                {
                                    // The right lane alone ran under its dial, which hands the win
                                    // to the left lane.
                                    if (Memory.Lane == "Left")
                                    {
                                        Memory.AnalysisText = Memory.UserName + " (Left)\n-vs-\n" + Memory.CompetitorName + " (Right)\n\n";
                                    }
                                    else
                                    {
                                        Memory.AnalysisText = Memory.CompetitorName + " (Left)\n-vs-\n" + Memory.UserName + " (Right)\n\n";
                                    }
                                    Memory.Winner = "Left";
                                    Memory.WinnerText = "<<<< WIN LEFT, BREAKOUT RIGHT";
                                    Memory.AnalysisText += "Right Lane Runs Under Their Predicted Dial-In Giving The Automatic Win to Left Lane";
                                }
                                // The package decides only when no breakout has set Winner, and
                                // the lower package wins. A left over/under of 0.0235 plus a
                                // 0.0312 reaction gives 0.0547. Against a right package of 0.0612,
                                // the left lane wins by 0.0065 seconds. Equal packages take the >=
                                // branch, so ties go to the right lane.
                                if (Memory.LeftLaneTotalPackage < Memory.RightLaneTotalPackage && Memory.Winner == string.Empty)
                                {
                                    if (Memory.Lane == "Left")
                                    {
                                        Memory.AnalysisText = Memory.UserName + " (Left)\n-vs-\n" + Memory.CompetitorName + " (Right)\n\n";
                                    }
                                    else
                                    {
                                        Memory.AnalysisText = Memory.CompetitorName + " (Left)\n-vs-\n" + Memory.UserName + " (Right)\n\n";
                                    }
                                    Memory.Winner = "Left";
                                    // The margin is the positive difference between the packages,
                                    // printed to four decimals inside WinnerText.
                                    float _WinnerTextBy = (Memory.RightLaneTotalPackage - Memory.LeftLaneTotalPackage);
                                    Memory.WinnerText = "<<<< WIN LEFT BY " + _WinnerTextBy.ToString("0.0000") + " SECONDS";
                                    Memory.AnalysisText += "Left Lane Wins By Having A Smaller Total Package";
                                }
                                else if (Memory.LeftLaneTotalPackage >= Memory.RightLaneTotalPackage && Memory.Winner == string.Empty)
                                {
                                    if (Memory.Lane == "Left")
                                    {
                                        Memory.AnalysisText = Memory.UserName + " (Left)\n-vs-\n" + Memory.CompetitorName + " (Right)\n\n";
                                    }
                                    else
                                    {
                                        Memory.AnalysisText = Memory.CompetitorName + " (Left)\n-vs-\n" + Memory.UserName + " (Right)\n\n";
                                    }
                                    Memory.Winner = "Right";
                                    float _WinnerTextBy = (Memory.LeftLaneTotalPackage - Memory.RightLaneTotalPackage);
                                    Memory.WinnerText = "WIN RIGHT BY " + _WinnerTextBy.ToString("0.0000") + " SECONDS >>>>";
                                    Memory.AnalysisText += "Right Lane Wins By Having A Smaller Total Package";
                                }
                                // Returning after a decision skips the heads-up block. If either
                                // lane has not finished, control falls through to that block
                                // instead. Battle setups starting with A or B also match its
                                // screen test there, but they fail the same ET and Winner check.
                                return;
                            }
                        }
                        // Heads-up screens, and Battle setups that do not start with 0, compare
                        // elapsed time plus reaction, each rounded to four places, and the lower
                        // total wins. An ETLeft of 7.2500 with a 0.0450 reaction (7.2950) beats an
                        // ETRight of 7.2400 with a 0.0600 reaction (7.3000) by 0.0050, even though
                        // the right car ran the quicker ET.
                        if (Memory.GameSubScreen == "RadialTournament" || Memory.GameSubScreen == "OutlawTournament" || Memory.GameSubScreen == "QuickTournament" || Memory.GameSubScreen == "HeadsUp" || Memory.GameSubScreen == "No Time Race" || Memory.GameSubScreen == "IPM Race" || Memory.GameSubScreen == "ProHeadsUp" || (Memory.GameSubScreen == "Battle" && Memory.BattleSetup.Substring(0, 1) != "0"))
                        {
                            // Heads-up winner determination and analysis.
                            if (Memory.ETLeft > 0 && Memory.ETRight > 0 && Memory.Winner == string.Empty)
                            {
                                // Battle setups with a "0" fourth character store raw eighth-mile
                                // ETs as over/under, and judge each lane by its distance from its
                                // own dial plus its reaction.
                                if ((Memory.GameSubScreen == "Battle" && Memory.BattleSetup.Substring(3, 1) == "0"))
                                {
                                    Memory.LeftLaneOverUnder = (Mathf.RoundToInt(Memory.ETLeftEight * 10000) / 10000f);
                                    Memory.RightLaneOverUnder = (Mathf.RoundToInt(Memory.ETRightEight * 10000) / 10000f);
                                    Memory.LeftLaneTotalPackage = (Mathf.RoundToInt(Mathf.Abs(Memory.ETLeftEight - Memory.DialLeft) * 10000) / 10000f) + (Mathf.RoundToInt(Mathf.Abs(Memory.ReactionLeft) * 10000) / 10000f);
                                    Memory.RightLaneTotalPackage = (Mathf.RoundToInt(Mathf.Abs(Memory.ETRightEight - Memory.DialRight) * 10000) / 10000f) + (Mathf.RoundToInt(Mathf.Abs(Memory.ReactionRight) * 10000) / 10000f);
                                }
                                else
                                {
                                    // Other heads-up screens use the rounded quarter-mile ET as
                                    // over/under, with no dial involved.
                                    Memory.LeftLaneOverUnder = (Mathf.RoundToInt(Memory.ETLeft * 10000) / 10000f);
                                    Memory.RightLaneOverUnder = (Mathf.RoundToInt(Memory.ETRight * 10000) / 10000f);
                                    Memory.LeftLaneTotalPackage = (Mathf.RoundToInt(Mathf.Abs(Memory.ETLeft) * 10000) / 10000f) + (Mathf.RoundToInt(Mathf.Abs(Memory.ReactionLeft) * 10000) / 10000f);
                                    Memory.RightLaneTotalPackage = (Mathf.RoundToInt(Mathf.Abs(Memory.ETRight) * 10000) / 10000f) + (Mathf.RoundToInt(Mathf.Abs(Memory.ReactionRight) * 10000) / 10000f);
                                }
                                // As in the bracket chain, the lower package wins and equal
                                // packages go to the right lane.
                                if (Memory.LeftLaneTotalPackage < Memory.RightLaneTotalPackage && Memory.Winner == string.Empty)
                                {
                                    if (Memory.Lane == "Left")
                                    {
                                        Memory.AnalysisText = Memory.UserName + " (Left)\n-vs-\n" + Memory.CompetitorName + " (Right)\n\n";
                                    }
                                    else
                                    {
                                        Memory.AnalysisText = Memory.CompetitorName + " (Left)\n-vs-\n" + Memory.UserName + " (Right)\n\n";
                                    }
                                    Memory.Winner = "Left";
                                    float _WinnerTextBy = (Memory.RightLaneTotalPackage - Memory.LeftLaneTotalPackage);
                                    // Battle results that match this first-character test show
                                    // only the winning side, with no margin in seconds.
                                    if (Memory.GameSubScreen == "Battle" && (Memory.BattleSetup.Substring(0, 1) == "6" || Memory.BattleSetup.Substring(0, 1) != "D"))
                                    {
                                        Memory.WinnerText = "<<<< WIN LEFT";
                                    }
                                    else
                                    {
                                        Memory.WinnerText = "<<<< WIN LEFT BY " + _WinnerTextBy.ToString("0.0000") + " SECONDS";
                                    }
                                    Memory.AnalysisText += "Left Lane Wins!";
                                }
                                else if (Memory.LeftLaneTotalPackage >= Memory.RightLaneTotalPackage && Memory.Winner == string.Empty)
                                {
                                    if (Memory.Lane == "Left")
                                    {
                                        Memory.AnalysisText = Memory.UserName + " (Left)\n-vs-\n" + Memory.CompetitorName + " (Right)\n\n";
                                    }
                                    else
                                    {
                                        Memory.AnalysisText = Memory.CompetitorName + " (Left)\n-vs-\n" + Memory.UserName + " (Right)\n\n";
                                    }
                                    Memory.Winner = "Right";
                                    float _WinnerTextBy = (Memory.LeftLaneTotalPackage - Memory.RightLaneTotalPackage);
                                    if (Memory.GameSubScreen == "Battle" && (Memory.BattleSetup.Substring(0, 1) == "6" || Memory.BattleSetup.Substring(0, 1) != "D"))
                                    {
                                        Memory.WinnerText = "WIN RIGHT >>>>";
                                    }
                                    else
                                    {
                                        Memory.WinnerText = "WIN RIGHT BY " + _WinnerTextBy.ToString("0.0000") + " SECONDS >>>>";
                                    }
                                    Memory.AnalysisText += "Right Lane Wins!";
                                }
                            }
                        }
                        else if (Memory.GameSubScreen == "x275 Race" || Memory.GameSubScreen == "Nitrous X Race" || Memory.GameSubScreen == "Ultra Street Race" || Memory.GameSubScreen == "ODR Race" || Memory.GameSubScreen == "OPM Race" || Memory.GameSubScreen == "RvW Race")
                        {
                            // Eighth-mile heads-up winner determination and analysis.
                            if (Memory.ETLeftEight > 0 && Memory.ETRightEight > 0 && Memory.Winner == string.Empty)
                            {
                                // Eighth-mile class races are judged here only because the
                                // heads-up screen test above failed. Both eighth-mile ETs must be
                                // positive, and the lower eighth-mile ET plus reaction wins. For
                                // example, 4.5123 + 0.0451 = 4.5574 beats 4.5010 + 0.0700 = 4.5710
                                // by 0.0136.
                                Memory.LeftLaneOverUnder = (Mathf.RoundToInt(Memory.ETLeftEight * 10000) / 10000f);
                                Memory.RightLaneOverUnder = (Mathf.RoundToInt(Memory.ETRightEight * 10000) / 10000f);
                                Memory.LeftLaneTotalPackage = (Mathf.RoundToInt(Mathf.Abs(Memory.ETLeftEight) * 10000) / 10000f) + (Mathf.RoundToInt(Mathf.Abs(Memory.ReactionLeft) * 10000) / 10000f);
                                Memory.RightLaneTotalPackage = (Mathf.RoundToInt(Mathf.Abs(Memory.ETRightEight) * 10000) / 10000f) + (Mathf.RoundToInt(Mathf.Abs(Memory.ReactionRight) * 10000) / 10000f);
                                // Ties fall to the >= branch and go to the right lane.
                                if (Memory.LeftLaneTotalPackage < Memory.RightLaneTotalPackage && Memory.Winner == string.Empty)
                                {
                                    if (Memory.Lane == "Left")
                                    {
                                        Memory.AnalysisText = Memory.UserName + " (Left)\n-vs-\n" + Memory.CompetitorName + " (Right)\n\n";
                                    }
                                    else
                                    {
                                        Memory.AnalysisText = Memory.CompetitorName + " (Left)\n-vs-\n" + Memory.UserName + " (Right)\n\n";
                                    }
                                    Memory.Winner = "Left";
                                    float _WinnerTextBy = (Memory.RightLaneTotalPackage - Memory.LeftLaneTotalPackage);
                                    Memory.WinnerText = "<<<< WIN LEFT BY " + _WinnerTextBy.ToString("0.0000") + " SECONDS";
                                    Memory.AnalysisText += "Left Lane Wins!";
                                }
                                else if (Memory.LeftLaneTotalPackage >= Memory.RightLaneTotalPackage && Memory.Winner == string.Empty)
                                {
                                    if (Memory.Lane == "Left")
                                    {
                                        Memory.AnalysisText = Memory.UserName + " (Left)\n-vs-\n" + Memory.CompetitorName + " (Right)\n\n";
                                    }
                                    else
                                    {
                                        Memory.AnalysisText = Memory.CompetitorName + " (Left)\n-vs-\n" + Memory.UserName + " (Right)\n\n";
                                    }
                                    Memory.Winner = "Right";
                                    float _WinnerTextBy = (Memory.LeftLaneTotalPackage - Memory.RightLaneTotalPackage);
                                    Memory.WinnerText = "WIN RIGHT BY " + _WinnerTextBy.ToString("0.0000") + " SECONDS >>>>";
                                    Memory.AnalysisText += "Right Lane Wins!";
                                }
                            }
                        }
                    }
                }
                // Reached when no earlier return fired. Update ends here for this frame and runs
                // again on the next, with Winner possibly now latched.
                return;
            }
        }
    }
}

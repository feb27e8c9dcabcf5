/*
 * Draws the player's in-race dashboard with Unity's immediate-mode GUI. When the player presses
 * the back button, it also settles the race into the shared static Memory and TimingSystem state.
 * Awake picks which stored vehicle string applies to the current event and reads the rear tire
 * pressure from it; OnGUI writes any later pressure change back into that same slot. Each OnGUI
 * call runs a fixed sequence: load the skin, return early for the loading and waiting screens,
 * show the network popups, then draw the pressure panel, gauges, pedal and shifter icons and the
 * back button. A back-button click records stats, tournament seeding, points and money, then moves
 * to the time ticket screen and leaves the network room.
 */
using PELLANOR.WheelController3D;
using UnityEngine;

public class Dashboard : MonoBehaviour
{
    /// <summary>
    /// Loaded lazily on the first OnGUI call rather than in Start. While it is null, OnGUI only
    /// tries the load and returns without drawing anything.
    /// </summary>
    private GUISkin gSkin;
    /// <summary>
    /// Smoothed boost value shown by the needle for option codes 3 to 8. Each call moves it toward
    /// the vehicle's effective boost at a capped rate instead of jumping. It starts at zero, so the
    /// needle sweeps up from rest when the dashboard appears.
    /// </summary>
    private float BoostNeedle;
    /// <summary>
    /// Static, so every Dashboard instance shares one value. Awake sets it true, and the three back
    /// buttons refund a Battle stake only while it is true.
    /// </summary>
    public static bool bDashAwake = true;
    /// <summary>
    /// Pivot for GUIUtility.RotateAroundPivot. It is reassigned before each gauge group: one point
    /// for the tire temperature gauge, then a slightly different point shared by the tach and boost
    /// needles.
    /// </summary>
    private Vector2 pivotPoint;
    /// <summary>
    /// Seconds the "Vs" popup has been shown. The popup stays up while this is below 6, and the
    /// waiting branches reset it to zero.
    /// </summary>
    private float PopupTimer;
    /// <summary>
    /// Rear tire pressure, equal to the two digits stored in the vehicle string divided by ten; for
    /// example, "80" gives 8.0. The on-screen buttons change it in steps of 0.02.
    /// </summary>
    private float TirePressure = 8f;
    /// <summary>
    /// Last pressure written back to Memory. When it differs from TirePressure, OnGUI writes the
    /// vehicle string once and then sets the two equal again.
    /// </summary>
    private float TirePressureOld = 8f;
    /// <summary>
    /// Vehicle string chosen in Awake. Later code reads fixed character positions (43, 48-49 and
    /// 95), so the string must be at least 96 characters long before the gauge code runs. Awake
    /// always replaces this short default before OnGUI reads those positions.
    /// </summary>
    private string VehicleID = "00";

    /// <summary>
    /// Awake has already run when Start is called, so the pressure parse happens even for a replay.
    /// </summary>
    private void Start()
    {
        // Resets the popup timer so every new dashboard can show the "Vs" popup for its full six
        // seconds.
        PopupTimer = 0f;
        if (Memory.Replay)
        {
            // During a replay, disabling the component stops Unity from calling OnGUI, so no
            // dashboard or back button appears.
            enabled = false;
        }
    }

    /// <summary>
    /// Selects the vehicle string for the event being run. In Battle, the first character of
    /// BattleSetup names backup car slot 2 to 9. That slot is used unless Memory.Class equals the
    /// slot number minus one. Each qualifying or race event maps to one fixed slot under the same
    /// rule. In every other case the main Memory.VehicleID applies. The write-back chain in OnGUI
    /// uses the same conditions and must stay in step with this one.
    /// </summary>
    private void Awake()
    {
        // This test is the slot-2 Battle case written inverted: Battle, a BattleSetup starting
        // with "2" and Class not 1 lead to the else branch and backup car 2. Short-circuiting
        // means BattleSetup is only cut while in Battle, where it must hold at least one
        // character.
        if (Memory.GameSubScreen != "Battle" || Memory.BattleSetup.Substring(0, 1) != "2" || Memory.Class == 1)
        {
            // Battle slots 3 to 9 come first, then the events: x275 maps to slot 4, Nitrous X to
            // 3, Ultra Street to 2, No Time to 6, ODR to 5, OPM to 7, IPM to 8 and RvW to 9. For
            // example, Battle with "5..." and Class 2 picks backup car 5. With Class 4, every test
            // fails and the chain ends at Memory.VehicleID.
            if (Memory.GameSubScreen == "Battle" && Memory.BattleSetup.Substring(0, 1) == "3" && Memory.Class != 2)
                VehicleID = Memory.VehicleIDBackupCar3;
            else if (Memory.GameSubScreen == "Battle" && Memory.BattleSetup.Substring(0, 1) == "4" &&
                     Memory.Class != 3)
                VehicleID = Memory.VehicleIDBackupCar4;
            else if (Memory.GameSubScreen == "Battle" && Memory.BattleSetup.Substring(0, 1) == "5" &&
                     Memory.Class != 4)
                VehicleID = Memory.VehicleIDBackupCar5;
            else if (Memory.GameSubScreen == "Battle" && Memory.BattleSetup.Substring(0, 1) == "6" &&
                     Memory.Class != 5)
                VehicleID = Memory.VehicleIDBackupCar6;
            else if (Memory.GameSubScreen == "Battle" && Memory.BattleSetup.Substring(0, 1) == "7" &&
                     Memory.Class != 6)
                VehicleID = Memory.VehicleIDBackupCar7;
            else if (Memory.GameSubScreen == "Battle" && Memory.BattleSetup.Substring(0, 1) == "8" &&
                     Memory.Class != 7)
                VehicleID = Memory.VehicleIDBackupCar8;
            else if (Memory.GameSubScreen == "Battle" && Memory.BattleSetup.Substring(0, 1) == "9" &&
                     Memory.Class != 8)
                VehicleID = Memory.VehicleIDBackupCar9;
            else if ((Memory.GameSubScreen == "x275 Qualifying" || Memory.GameSubScreen == "x275 Race") &&
                     Memory.Class != 3)
                VehicleID = Memory.VehicleIDBackupCar4;
            else if ((Memory.GameSubScreen == "Nitrous X Qualifying" || Memory.GameSubScreen == "Nitrous X Race") &&
                     Memory.Class != 2)
                VehicleID = Memory.VehicleIDBackupCar3;
            else if ((Memory.GameSubScreen == "Ultra Street Qualifying" ||
                      Memory.GameSubScreen == "Ultra Street Race") && Memory.Class != 1)
                VehicleID = Memory.VehicleIDBackupCar2;
            else if ((Memory.GameSubScreen == "No Time Qualifying" || Memory.GameSubScreen == "No Time Race") &&
                     Memory.Class != 5)
                VehicleID = Memory.VehicleIDBackupCar6;
            else if ((Memory.GameSubScreen == "ODR Qualifying" || Memory.GameSubScreen == "ODR Race") &&
                     Memory.Class != 4)
                VehicleID = Memory.VehicleIDBackupCar5;
            else if ((Memory.GameSubScreen == "OPM Qualifying" || Memory.GameSubScreen == "OPM Race") &&
                     Memory.Class != 6)
                VehicleID = Memory.VehicleIDBackupCar7;
            else if ((Memory.GameSubScreen == "IPM Qualifying" || Memory.GameSubScreen == "IPM Race") &&
                     Memory.Class != 7)
                VehicleID = Memory.VehicleIDBackupCar8;
            else if ((Memory.GameSubScreen == "RvW Qualifying" || Memory.GameSubScreen == "RvW Race") &&
                     Memory.Class != 8)
                VehicleID = Memory.VehicleIDBackupCar9;
            else
                VehicleID = Memory.VehicleID;
        }
        else
        {
            // Only reached in Battle with a setup starting with "2" and Class other than 1.
            VehicleID = Memory.VehicleIDBackupCar2;
        }

        // Characters 48 and 49 hold the pressure times ten, so "73" becomes 7.3. float.Parse
        // throws if the string is shorter than 50 characters or those two characters are not a
        // number.
        TirePressure = float.Parse(VehicleID.Substring(48, 2)) / 10f;
        // Setting the two equal keeps OnGUI from writing the string back until the player actually
        // changes the pressure.
        TirePressureOld = TirePressure;
        // Turns the Battle stake refund on for this dashboard's back buttons.
        bDashAwake = true;
    }

    /// <summary>
    /// Unity can call this several times per frame, once per GUI event. Everything is redrawn from
    /// current state on each call, with no widgets kept between calls. The order of early returns
    /// decides what the player sees: the AR garage button, the level filter, two loading screens,
    /// and finally the full dashboard. The settlement code at the end runs only in the call where
    /// the back button reports a click.
    /// </summary>
    private void OnGUI()
    {
        // Start disables the component during a replay; this check also covers Replay becoming
        // true after Start has run.
        if (Memory.Replay)
        {
            return;
        }

        // Load, then return: the first call only loads the skin, and drawing begins on the next
        // call. If the resource is missing or is not a GUISkin, the "as" cast leaves gSkin null
        // and every call tries the load again.
        if (gSkin == null)
        {
            gSkin = Resources.Load("GUI_Dashboard") as GUISkin;
            return;
        }

        // GUI.skin and GUI.depth are global GUI settings, so they are set on every call before any
        // control is drawn.
        GUI.skin = gSkin;
        // Depth 1 places these controls behind any GUI drawn with a lower depth value.
        GUI.depth = 1;
        // Font sizes are reapplied on each call through Header.GetScaledFontSize, so a change in
        // resolution takes effect without reloading the skin. The assignments change the styles of
        // the loaded skin asset itself.
        gSkin.GetStyle("TimeTicketAnalysis").fontSize = Header.GetScaledFontSize(22);
        gSkin.GetStyle("VsText").fontSize = Header.GetScaledFontSize(21);
        gSkin.GetStyle("VsTextShadow").fontSize = Header.GetScaledFontSize(21);
        gSkin.GetStyle("DashboardText").fontSize = Header.GetScaledFontSize(18);
        gSkin.GetStyle("PressureReadout").fontSize = Header.GetScaledFontSize(18);
        gSkin.GetStyle("MPH").fontSize = Header.GetScaledFontSize(16);
        gSkin.GetStyle("Center").fontSize = Header.GetScaledFontSize(18);
        // Back button for AR mode in the garage. It is a square whose side is Screen.height / 5,
        // using integer division, placed 1% of the width from the right edge and 1% of the height
        // from the top. Example at 1920x1080: side 216, x = 1920 - 216 - 19.2 = 1684.8. The same
        // rect is reused for every back button in this method.
        if (Memory.AREnabled && Application.loadedLevelName == "_Garage" &&
            GUI.Button(
                new Rect(Screen.width - Screen.height / 5 - 0.01f * Screen.width, 0.01f * Screen.height,
                    Screen.height / 5, Screen.height / 5), string.Empty, "Back"))
        {
            // Clears the AR flags, then reloads the current level so the garage starts again
            // without AR.
            Memory.LoadingText = string.Empty;
            Memory.ARSetup = false;
            Memory.AREnabled = false;
            Application.LoadLevel(Application.loadedLevel);
        }

        // Everything below runs only on the three race levels or during an AR setup; on other
        // levels, at most the AR back button above is drawn.
        if (Application.loadedLevelName != "_Track" && Application.loadedLevelName != "_Rockingham" &&
            Application.loadedLevelName != "_City" && !Memory.ARSetup)
        {
            return;
        }

        // Loading screen for a joining client. It is shown when this player is not the host,
        // loading text is set, TimeCheck is above 2 and the competitor's vehicle string is still
        // empty. The method returns early, so no dashboard is drawn underneath.
        if (!Memory.IsHost && Memory.LoadingText != string.Empty && Memory.TimeCheck > 2.0 &&
            Memory.CompetitorVehicleID == string.Empty)
        {
            // The full-screen backdrop is drawn first, so the banner and text that follow draw on
            // top of it.
            GUI.Label(new Rect(0f, 0f, Screen.width, Screen.height), string.Empty, "Checkered");
            // Fixed "Loading..." title above the banner; the changing status message comes from
            // Memory.LoadingText below.
            GUI.Label(new Rect(0.2f * Screen.width, 0.36f * Screen.height, 0.5f * Screen.width, 0.05f * Screen.height),
                "Loading...", "TimeTicketAnalysis");
            // Two banners: the first spans 10-50% of the width. The second starts at 90% with a
            // negative width, so it covers 50-90%, mirroring the first around the center.
            GUI.Label(new Rect(0.1f * Screen.width, 0.41f * Screen.height, 0.4f * Screen.width, 0.18f * Screen.height),
                string.Empty, "VsBanner");
            GUI.Label(new Rect(0.9f * Screen.width, 0.41f * Screen.height, -0.4f * Screen.width, 0.18f * Screen.height),
                string.Empty, "VsBanner");
            // The shadow copy is drawn first, shifted right by 0.3% of the width and down by 0.6%
            // of the height, and the main text is drawn over it. Every banner message in this
            // method uses the same pairing.
            GUI.Label(
                new Rect(0.003f * Screen.width, 0.433f * Screen.height, Screen.width, 0.14f * Screen.height),
                Memory.LoadingText, "VsTextShadow");
            GUI.Label(new Rect(0f * Screen.width, 0.427f * Screen.height, Screen.width, 0.14f * Screen.height),
                Memory.LoadingText, "VsText");
            // Cancels out of the loading screen: resets the race flags, refunds the Battle stake,
            // sets the race menu as the target screen and leaves the room.
            if (GUI.Button(
                    new Rect(
                        Screen.width - Screen.height / 5 - 0.01f * Screen.width, 0.01f * Screen.height,
                        Screen.height / 5, Screen.height / 5), string.Empty, "Back"))
            {
                Memory.LoadingText = string.Empty;
                // Restores the two-car default and sets TimeCheck to 4; both are shared Memory
                // values that other screens read.
                Memory.MaxCarCount = 2;
                Memory.Record = false;
                Memory.Replay = false;
                Memory.LoadingText = string.Empty;
                Memory.TimeCheck = 4f;
                // Refunds the stake only in Battle, and only while bDashAwake is set.
                if (Memory.GameSubScreen == "Battle" && bDashAwake)
                {
                    // Characters 4-7 of BattleSetup hold the stake in hundreds, so "0050" refunds
                    // 5000. int.Parse throws if BattleSetup is shorter than 8 characters or those
                    // characters are not digits.
                    var refund = int.Parse(Memory.BattleSetup.Substring(4, 4)) * 100;
                    Memory.AddCash(refund);
                }

                // Sets the next screen, leaves the Photon room and marks the level as unloading,
                // all in the same click.
                Memory.GameScreen = "RaceMenu";
                PhotonNetwork.LeaveRoom();
                Memory.UnloadingLevel = true;
            }

            // Returning here keeps the dashboard hidden until the competitor's data arrives.
            return;
        }

        // Second loading screen, for a non-host with a locked car while loading text is set. It
        // draws the same content and back button as the first and differs only in what triggers
        // it.
        if (!Memory.IsHost && Memory.LockedCar && Memory.LoadingText != string.Empty)
        {
            GUI.Label(new Rect(0f, 0f, Screen.width, Screen.height), string.Empty, "Checkered");
            GUI.Label(new Rect(0.2f * Screen.width, 0.36f * Screen.height, 0.5f * Screen.width, 0.05f * Screen.height),
                "Loading...", "TimeTicketAnalysis");
            GUI.Label(new Rect(0.1f * Screen.width, 0.41f * Screen.height, 0.4f * Screen.width, 0.18f * Screen.height),
                string.Empty, "VsBanner");
            GUI.Label(new Rect(0.9f * Screen.width, 0.41f * Screen.height, -0.4f * Screen.width, 0.18f * Screen.height),
                string.Empty, "VsBanner");
            GUI.Label(
                new Rect(0.003f * Screen.width, 0.433f * Screen.height, Screen.width, 0.14f * Screen.height),
                Memory.LoadingText, "VsTextShadow");
            GUI.Label(new Rect(0f * Screen.width, 0.427f * Screen.height, Screen.width, 0.14f * Screen.height),
                Memory.LoadingText, "VsText");
            if (GUI.Button(
                    new Rect(
                        Screen.width - Screen.height / 5 - 0.01f * Screen.width, 0.01f * Screen.height,
                        Screen.height / 5, Screen.height / 5), string.Empty, "Back"))
            {
                // Same reset and refund as the first loading screen's back button. The assignments
                // come in a different order, which does not change the result.
                Memory.Record = false;
                Memory.Replay = false;
                Memory.LoadingText = string.Empty;
                Memory.MaxCarCount = 2;
                Memory.TimeCheck = 4f;
                if (Memory.GameSubScreen == "Battle" && bDashAwake)
                {
                    var refund = int.Parse(Memory.BattleSetup.Substring(4, 4)) * 100;
                    Memory.AddCash(refund);
                }

                Memory.GameScreen = "RaceMenu";
                PhotonNetwork.LeaveRoom();
                Memory.UnloadingLevel = true;
            }

            return;
        }

        // Network status popups. They are drawn only inside a room and appear on top of the
        // dashboard rather than replacing it, because this block has no return.
        if (PhotonNetwork.room != null)
        {
            // A locked car alone in a room for one of the ten tournament race events.
            if (Memory.LockedCar && PhotonNetwork.room.PlayerCount == 1 &&
                (Memory.GameSubScreen == "Bracket Race" || Memory.GameSubScreen == "Index Race" ||
                 Memory.GameSubScreen == "x275 Race" || Memory.GameSubScreen == "Nitrous X Race" ||
                 Memory.GameSubScreen == "Ultra Street Race" || Memory.GameSubScreen == "No Time Race" ||
                 Memory.GameSubScreen == "ODR Race" || Memory.GameSubScreen == "OPM Race" ||
                 Memory.GameSubScreen == "IPM Race" || Memory.GameSubScreen == "RvW Race"))
            {
                // While JoinRaceStart is above 5, a countdown shows, rounded to whole seconds by
                // the "0" format; for example, 12.6 shows "13 seconds". At 5 or below, the bye-run
                // message replaces it.
                if (TimingSystem.JoinRaceStart > 5f)
                {
                    // Same mirrored banner pair as the loading screen, placed higher and narrower:
                    // 20-50% and 50-80% of the width.
                    GUI.Label(
                        new Rect(0.2f * Screen.width, 0.2f * Screen.height, 0.3f * Screen.width, 0.14f * Screen.height),
                        string.Empty, "VsBanner");
                    GUI.Label(
                        new Rect(0.8f * Screen.width, 0.2f * Screen.height, -0.3f * Screen.width, 0.14f * Screen.height),
                        string.Empty, "VsBanner");
                    GUI.Label(
                        new Rect(0.003f * Screen.width, 0.206f * Screen.height, Screen.width, 0.14f * Screen.height),
                        "Waiting On Competitor...", "VsTextShadow");
                    GUI.Label(new Rect(0f * Screen.width, 0.2f * Screen.height, Screen.width, 0.14f * Screen.height),
                        "Waiting On Competitor...", "VsText");
                    GUI.Label(
                        new Rect(0.003f * Screen.width, 0.336f * Screen.height, Screen.width, 0.14f * Screen.height),
                        TimingSystem.JoinRaceStart.ToString("0") + " seconds", "VsTextShadow");
                    GUI.Label(new Rect(0f * Screen.width, 0.33f * Screen.height, Screen.width, 0.14f * Screen.height),
                        TimingSystem.JoinRaceStart.ToString("0") + " seconds", "VsText");
                }
                else
                {
                    // Bye-run message: three lines of shadowed text stacked at 20%, 33% and 41% of
                    // the height.
                    GUI.Label(
                        new Rect(0.2f * Screen.width, 0.2f * Screen.height, 0.3f * Screen.width, 0.14f * Screen.height),
                        string.Empty, "VsBanner");
                    GUI.Label(
                        new Rect(0.8f * Screen.width, 0.2f * Screen.height, -0.3f * Screen.width, 0.14f * Screen.height),
                        string.Empty, "VsBanner");
                    GUI.Label(new Rect(0.003f * Screen.width, 0.206f * Screen.height, Screen.width, 0.14f * Screen.height),
                        "Bye Run...", "VsTextShadow");
                    GUI.Label(new Rect(0f * Screen.width, 0.2f * Screen.height, Screen.width, 0.14f * Screen.height),
                        "Bye Run...", "VsText");
                    GUI.Label(new Rect(0.003f * Screen.width, 0.336f * Screen.height, Screen.width, 0.14f * Screen.height),
                        "You Have One Minute to Complete", "VsTextShadow");
                    GUI.Label(new Rect(0f * Screen.width, 0.33f * Screen.height, Screen.width, 0.14f * Screen.height),
                        "You Have One Minute to Complete", "VsText");
                    GUI.Label(new Rect(0.003f * Screen.width, 0.416f * Screen.height, Screen.width, 0.14f * Screen.height),
                        "This Round and Return to The Lanes!", "VsTextShadow");
                    GUI.Label(new Rect(0f * Screen.width, 0.41f * Screen.height, Screen.width, 0.14f * Screen.height),
                        "This Round and Return to The Lanes!", "VsText");
                }

                // Keeps the Vs popup timer at zero while the player waits, so the popup gets its
                // full time afterwards.
                PopupTimer = 0f;
            }
            else
            {
                // Same waiting message for a locked car alone in one of the head-to-head events,
                // Battle included.
                if (Memory.LockedCar && PhotonNetwork.room.PlayerCount == 1 &&
                    (Memory.GameSubScreen == "Bracket" || Memory.GameSubScreen == "ProBracket" ||
                     Memory.GameSubScreen == "HeadsUp" ||
                     Memory.GameSubScreen == "Index" || Memory.GameSubScreen == "ProHeadsUp" ||
                     Memory.GameSubScreen == "Battle"))
                {
                    GUI.Label(
                        new Rect(0.2f * Screen.width, 0.2f * Screen.height, 0.3f * Screen.width, 0.14f * Screen.height),
                        string.Empty, "VsBanner");
                    GUI.Label(
                        new Rect(0.8f * Screen.width, 0.2f * Screen.height, -0.3f * Screen.width, 0.14f * Screen.height),
                        string.Empty, "VsBanner");
                    GUI.Label(
                        new Rect(0.003f * Screen.width, 0.206f * Screen.height, Screen.width, 0.14f * Screen.height),
                        "Waiting On Competitor...", "VsTextShadow");
                    GUI.Label(new Rect(0f * Screen.width, 0.2f * Screen.height, Screen.width, 0.14f * Screen.height),
                        "Waiting On Competitor...", "VsText");
                    // Reset for the same reason as in the tournament waiting branch.
                    PopupTimer = 0f;
                }
                else if (PopupTimer < 6.0 && PhotonNetwork.room.MaxPlayers == 2 &&
                         (Memory.GameSubScreen == "Bracket" || Memory.GameSubScreen == "ProBracket" ||
                          Memory.GameSubScreen == "HeadsUp" ||
                          Memory.GameSubScreen == "Index" || Memory.GameSubScreen == "ProHeadsUp" ||
                          Memory.GameSubScreen == "Battle") && Memory.CompetitorName == string.Empty)
                {
                    // A two-player room in a head-to-head event where the competitor's name is
                    // still empty shows a joining message. PopupTimer does not advance here, so
                    // the Vs popup keeps its full six seconds for when the name arrives.
                    GUI.Label(
                        new Rect(0.2f * Screen.width, 0.2f * Screen.height, 0.3f * Screen.width, 0.14f * Screen.height),
                        string.Empty, "VsBanner");
                    GUI.Label(
                        new Rect(0.8f * Screen.width, 0.2f * Screen.height, -0.3f * Screen.width, 0.14f * Screen.height),
                        string.Empty, "VsBanner");
                    GUI.Label(
                        new Rect(0.003f * Screen.width, 0.206f * Screen.height, Screen.width, 0.14f * Screen.height),
                        "Competitor Joining...", "VsTextShadow");
                    GUI.Label(new Rect(0f * Screen.width, 0.2f * Screen.height, Screen.width, 0.14f * Screen.height),
                        "Competitor Joining...", "VsText");
                }
                else if (PopupTimer < 6.0 && PhotonNetwork.room.MaxPlayers == 2 &&
                         (Memory.GameSubScreen == "Bracket" || Memory.GameSubScreen == "ProBracket" ||
                          Memory.GameSubScreen == "HeadsUp" ||
                          Memory.GameSubScreen == "Index" || Memory.GameSubScreen == "ProHeadsUp" ||
                          Memory.GameSubScreen == "Battle"))
                {
                    // Once the name is known, "Vs" plus the name shows until PopupTimer reaches 6.
                    // The timer resets only in the waiting branches, so after it passes 6 the
                    // popup stays hidden unless waiting starts again.
                    GUI.Label(
                        new Rect(0.2f * Screen.width, 0.2f * Screen.height, 0.3f * Screen.width, 0.14f * Screen.height),
                        string.Empty, "VsBanner");
                    GUI.Label(
                        new Rect(0.8f * Screen.width, 0.2f * Screen.height, -0.3f * Screen.width, 0.14f * Screen.height),
                        string.Empty, "VsBanner");
                    GUI.Label(
                        new Rect(0.003f * Screen.width, 0.206f * Screen.height, Screen.width, 0.14f * Screen.height),
                        "Vs " + Memory.CompetitorName, "VsTextShadow");
                    GUI.Label(new Rect(0f * Screen.width, 0.2f * Screen.height, Screen.width, 0.14f * Screen.height),
                        "Vs " + Memory.CompetitorName, "VsText");
                    // Adds Time.deltaTime toward the 6-second cutoff on each call that draws the
                    // popup.
                    PopupTimer += Time.deltaTime;
                }
            }
        }

        // Rooms for more than two players show a preview caption while the car is behind z = -10.
        if (PhotonNetwork.room != null && PhotonNetwork.room.MaxPlayers > 2 && transform.position.z < -10f)
        {
            GUI.Label(
                new Rect(0.103f * Screen.width, 0.856f * Screen.height, Screen.width, 0.14f * Screen.height),
                "16 Cars Preview, No Tree", "VsTextShadow");
            GUI.Label(
                new Rect(0.1f * Screen.width, 0.85f * Screen.height, Screen.width, 0.14f * Screen.height),
                "16 Cars Preview, No Tree", "VsText");
        }

        // Pressure write-back, run once per change. It rebuilds the slot chosen in Awake from the
        // VehicleID copied in Awake, with the new pressure in characters 48-49. Example: 7.26
        // times 10 is 72.6, which the "00" format rounds to "73". The branch order and conditions
        // repeat Awake's chain; if the two differ, the write lands in a different slot than the
        // one read.
        if (TirePressure != TirePressureOld)
        {
            if (Memory.GameSubScreen == "Battle" && Memory.BattleSetup.Substring(0, 1) == "2" && Memory.Class != 1)
            {
                // Substring(0, 48) keeps characters 0-47 and Substring(50, ...) keeps everything
                // after the two pressure digits. Pressure stays below about 9.52, so ten times it
                // fits in two digits and the string length is unchanged.
                Memory.VehicleIDBackupCar2 = VehicleID.Substring(0, 48) + (TirePressure * 10f).ToString("00") +
                                             VehicleID.Substring(50, VehicleID.Length - 50);
            }
            else if (Memory.GameSubScreen == "Battle" && Memory.BattleSetup.Substring(0, 1) == "3" &&
                     Memory.Class != 2)
            {
                Memory.VehicleIDBackupCar3 = VehicleID.Substring(0, 48) + (TirePressure * 10f).ToString("00") +
                                             VehicleID.Substring(50, VehicleID.Length - 50);
            }
            else if (Memory.GameSubScreen == "Battle" && Memory.BattleSetup.Substring(0, 1) == "4" &&
                     Memory.Class != 3)
            {
                Memory.VehicleIDBackupCar4 = VehicleID.Substring(0, 48) + (TirePressure * 10f).ToString("00") +
                                             VehicleID.Substring(50, VehicleID.Length - 50);
            }
            else if (Memory.GameSubScreen == "Battle" && Memory.BattleSetup.Substring(0, 1) == "5" &&
                     Memory.Class != 4)
            {
                Memory.VehicleIDBackupCar5 = VehicleID.Substring(0, 48) + (TirePressure * 10f).ToString("00") +
                                             VehicleID.Substring(50, VehicleID.Length - 50);
            }
            else if (Memory.GameSubScreen == "Battle" && Memory.BattleSetup.Substring(0, 1) == "6" &&
                     Memory.Class != 5)
            {
                Memory.VehicleIDBackupCar6 = VehicleID.Substring(0, 48) + (TirePressure * 10f).ToString("00") +
                                             VehicleID.Substring(50, VehicleID.Length - 50);
            }
            else if (Memory.GameSubScreen == "Battle" && Memory.BattleSetup.Substring(0, 1) == "7" &&
                     Memory.Class != 6)
            {
                Memory.VehicleIDBackupCar7 = VehicleID.Substring(0, 48) + (TirePressure * 10f).ToString("00") +
                                             VehicleID.Substring(50, VehicleID.Length - 50);
            }
            else if (Memory.GameSubScreen == "Battle" && Memory.BattleSetup.Substring(0, 1) == "8" &&
                     Memory.Class != 7)
            {
                Memory.VehicleIDBackupCar8 = VehicleID.Substring(0, 48) + (TirePressure * 10f).ToString("00") +
                                             VehicleID.Substring(50, VehicleID.Length - 50);
            }
            else if (Memory.GameSubScreen == "Battle" && Memory.BattleSetup.Substring(0, 1) == "9" &&
                     Memory.Class != 8)
            {
                Memory.VehicleIDBackupCar9 = VehicleID.Substring(0, 48) + (TirePressure * 10f).ToString("00") +
                                             VehicleID.Substring(50, VehicleID.Length - 50);
            }
            else if ((Memory.GameSubScreen == "x275 Qualifying" || Memory.GameSubScreen == "x275 Race") &&
                     Memory.Class != 3)
            {
                Memory.VehicleIDBackupCar4 = VehicleID.Substring(0, 48) + (TirePressure * 10f).ToString("00") +
                                             VehicleID.Substring(50, VehicleID.Length - 50);
            }
            else if ((Memory.GameSubScreen == "Nitrous X Qualifying" || Memory.GameSubScreen == "Nitrous X Race") &&
                     Memory.Class != 2)
            {
                Memory.VehicleIDBackupCar3 = VehicleID.Substring(0, 48) + (TirePressure * 10f).ToString("00") +
                                             VehicleID.Substring(50, VehicleID.Length - 50);
            }
            else if ((Memory.GameSubScreen == "Ultra Street Qualifying" ||
                      Memory.GameSubScreen == "Ultra Street Race") && Memory.Class != 1)
            {
                Memory.VehicleIDBackupCar2 = VehicleID.Substring(0, 48) + (TirePressure * 10f).ToString("00") +
                                             VehicleID.Substring(50, VehicleID.Length - 50);
            }
            else if ((Memory.GameSubScreen == "No Time Qualifying" || Memory.GameSubScreen == "No Time Race") &&
                     Memory.Class != 5)
            {
                Memory.VehicleIDBackupCar6 = VehicleID.Substring(0, 48) + (TirePressure * 10f).ToString("00") +
                                             VehicleID.Substring(50, VehicleID.Length - 50);
            }
            else if ((Memory.GameSubScreen == "ODR Qualifying" || Memory.GameSubScreen == "ODR Race") &&
                     Memory.Class != 4)
            {
                Memory.VehicleIDBackupCar5 = VehicleID.Substring(0, 48) + (TirePressure * 10f).ToString("00") +
                                             VehicleID.Substring(50, VehicleID.Length - 50);
            }
            else if ((Memory.GameSubScreen == "OPM Qualifying" || Memory.GameSubScreen == "OPM Race") &&
                     Memory.Class != 6)
            {
                Memory.VehicleIDBackupCar7 = VehicleID.Substring(0, 48) + (TirePressure * 10f).ToString("00") +
                                             VehicleID.Substring(50, VehicleID.Length - 50);
            }
            else if ((Memory.GameSubScreen == "IPM Qualifying" || Memory.GameSubScreen == "IPM Race") &&
                     Memory.Class != 7)
            {
                Memory.VehicleIDBackupCar8 = VehicleID.Substring(0, 48) + (TirePressure * 10f).ToString("00") +
                                             VehicleID.Substring(50, VehicleID.Length - 50);
            }
            else if ((Memory.GameSubScreen == "RvW Qualifying" || Memory.GameSubScreen == "RvW Race") &&
                     Memory.Class != 8)
            {
                Memory.VehicleIDBackupCar9 = VehicleID.Substring(0, 48) + (TirePressure * 10f).ToString("00") +
                                             VehicleID.Substring(50, VehicleID.Length - 50);
            }
            else
            {
                // No event-specific slot matched, so the change goes to the main vehicle string.
                Memory.VehicleID = VehicleID.Substring(0, 48) + (TirePressure * 10f).ToString("00") +
                                   VehicleID.Substring(50, VehicleID.Length - 50);
            }

            // Marks the change as written, so later calls skip this block until the pressure
            // changes again.
            TirePressureOld = TirePressure;
        }

        // Pressure panel, shown while the vehicle exposes it and the line lock is off. The inner
        // check hides it in the AR garage.
        if (GetComponent<Vehicle>().ShowTirePressure && !GetComponent<Vehicle>().LineLock)
        {
            if (!Memory.AREnabled || !(Application.loadedLevelName == "_Garage"))
            {
                // Background box first, then the colored bar, the title, the buttons and the
                // readout. Later labels draw on top of earlier ones in the same area.
                GUI.Label(
                    new Rect(Memory.OffsetLeft + 0f * Screen.width, 0.48f * Screen.height, 0.208f * Screen.width,
                        0.18f *
                        Screen.height), string.Empty, "Box");
                // Bar color by pressure: below 4 is blue, 4 up to just under 8 is yellow, 8 and
                // above is red. The starting value of 8.0 therefore shows red.
                if (TirePressure < 4f)
                {
                    GUI.Label(
                        new Rect(Memory.OffsetLeft + 0.01f * Screen.width, 0.55f * Screen.height,
                            0.188f * Screen.width, 0.085f * Screen.height), string.Empty, "PressureBlue");
                }
                else if (TirePressure < 8f)
                {
                    GUI.Label(
                        new Rect(Memory.OffsetLeft + 0.01f * Screen.width, 0.55f * Screen.height,
                            0.188f * Screen.width, 0.085f * Screen.height), string.Empty, "PressureYellow");
                }
                else
                {
                    GUI.Label(
                        new Rect(Memory.OffsetLeft + 0.01f * Screen.width, 0.55f * Screen.height,
                            0.188f * Screen.width, 0.085f * Screen.height), string.Empty, "PressureRed");
                }

                // Title label placed slightly above the box top, at 46% of the height against the
                // box's 48%.
                GUI.Label(
                    new Rect(Memory.OffsetLeft + 0f * Screen.width, 0.46f * Screen.height, 0.208f * Screen.width,
                        0.12f *
                        Screen.height), "Rear Tire Pressure", "DashboardText");
                // The down and up buttons each cover half of the bar's row: 9.4% of the width
                // each, starting at 1% and at 10.4%. A RepeatButton returns true while it is held,
                // so the pressure moves 0.02 per call. Bounds are checked before each step, so
                // values stop just past them; for example, 9.49 goes to 9.51 and then stops.
                if (GUI.RepeatButton(
                        new Rect(Memory.OffsetLeft + 0.01f * Screen.width, 0.55f * Screen.height,
                            0.094f * Screen.width, 0.085f * Screen.height), string.Empty, "PressureDown") &&
                    TirePressure > 0.01f)
                {
                    // Each step changes the pressure by 0.02, and the write-back above rounds to
                    // tenths, so five steps change the stored digits by one.
                    TirePressure -= 0.02f;
                }

                if (GUI.RepeatButton(
                        new Rect(Memory.OffsetLeft + 0.104f * Screen.width, 0.55f * Screen.height,
                            0.094f * Screen.width, 0.085f * Screen.height), string.Empty, "PressureUp") &&
                    TirePressure < 9.5f)
                {
                    TirePressure += 0.02f;
                }

                // The displayed value adds a base chosen by character 43 of the vehicle string:
                // "0" adds 26, "1" adds 16, anything else adds 7.5. Example: "0" with a pressure
                // of 8.0 shows "34.0". Only the display changes; TirePressure and the stored
                // digits keep the raw value.
                var pressureReadout = 7.5f + TirePressure;
                if (VehicleID.Substring(43, 1) == "0")
                {
                    pressureReadout = 26f + TirePressure;
                }
                else if (VehicleID.Substring(43, 1) == "1")
                {
                    pressureReadout = 16f + TirePressure;
                }

                GUI.Label(
                    new Rect(Memory.OffsetLeft + 0.01f * Screen.width, 0.55f * Screen.height, 0.188f * Screen.width,
                        0.085f * Screen.height), pressureReadout.ToString("0.0"), "PressureReadout");
            }
        }

        // Launch warning overlay, not shown in the AR garage.
        if (!Memory.AREnabled || !(Application.loadedLevelName == "_Garage"))
        {
            // The car counts as off track when x is outside [-10, 10] or z is outside [-30, 600],
            // when there is no room, or when the room allows more than two players. The overlay
            // can only appear when none of these hold.
            var offTrack = transform.position.z < -30f || transform.position.z > 600f || transform.position.x > 10f ||
                           transform.position.x < -10f || PhotonNetwork.room == null ||
                           PhotonNetwork.room.MaxPlayers > 2;
            if (!offTrack)
            {
                // The overlay appears when the car in this player's lane has throttle in a forward
                // gear, with no reverse, no brake and no lost traction, is past z = 0, and that
                // lane's light index is 0. The Left and Right lanes read separate light indexes.
                if (Memory.Lane == "Left" && GetComponent<Vehicle>().Throttle && GetComponent<Vehicle>().Gear > 0 &&
                    !GetComponent<Vehicle>().Reverse && !GetComponent<Vehicle>().Brake &&
                    !GetComponent<Vehicle>().LostTraction && transform.position.z > 0f &&
                    TimingSystem.lightIndexL == 0)
                {
                    GUI.Label(
                        new Rect(0.05f * Screen.width, 0.3f * Screen.height, 0.9f * Screen.width, 0.4f * Screen.height),
                        string.Empty, "BackUp");
                }
                else if (Memory.Lane == "Right" && GetComponent<Vehicle>().Throttle &&
                         GetComponent<Vehicle>().Gear > 0 &&
                         !GetComponent<Vehicle>().Reverse && !GetComponent<Vehicle>().Brake &&
                         !GetComponent<Vehicle>().LostTraction && transform.position.z > 0f &&
                         TimingSystem.lightIndexR == 0)
                {
                    GUI.Label(
                        new Rect(0.05f * Screen.width, 0.3f * Screen.height, 0.9f * Screen.width, 0.4f * Screen.height),
                        string.Empty, "BackUp");
                }
            }
        }

        // Tire temperature gauge. GUIUtility.RotateAroundPivot multiplies into GUI.matrix, so each
        // rotation is undone by an opposite one before the next label. The matrix saved here is
        // also restored at the end.
        if (!Memory.AREnabled || !(Application.loadedLevelName == "_Garage"))
        {
            var gui = GUI.matrix;
            // Both pivot coordinates scale with Screen.width, like the gauge rects, so the gauge
            // keeps its shape at any aspect ratio.
            pivotPoint = new Vector2(Memory.OffsetLeft + 0.0824f * Screen.width, 0.084f * Screen.width);
            // Unrotated gauge face; the two markers and the pointer drawn next share this rect
            // except for the pointer.
            GUI.Label(
                new Rect(Memory.OffsetLeft + 0.004f * Screen.width, 0.14085001f * Screen.width,
                    0.16f * Screen.width, 0.06075f * Screen.width), string.Empty, "TireTemp");
            // The low marker turns by 5 minus the pressure and the high marker by the pressure
            // minus 5, so the two move in opposite directions around the pivot. Example: a
            // pressure of 8 turns the low marker by -3 degrees and the high marker by +3; each
            // rotation is reversed right after its label.
            GUIUtility.RotateAroundPivot(5f - TirePressure, pivotPoint);
            GUI.Label(
                new Rect(Memory.OffsetLeft + 0.004f * Screen.width, 0.14085001f * Screen.width,
                    0.16f * Screen.width, 0.06075f * Screen.width), string.Empty, "TireTempLow");
            GUIUtility.RotateAroundPivot(-5f + TirePressure, pivotPoint);
            GUIUtility.RotateAroundPivot(-5f + TirePressure, pivotPoint);
            GUI.Label(
                new Rect(Memory.OffsetLeft + 0.004f * Screen.width, 0.14085001f * Screen.width,
                    0.16f * Screen.width, 0.06075f * Screen.width), string.Empty, "TireTempHigh");
            GUIUtility.RotateAroundPivot(5f - TirePressure, pivotPoint);
            // The pointer angle drops 0.32 degrees per unit of TireTemp, starting from 26.112.
            // TireTemp 0 gives 26.112, 50 gives 10.112 and 100 gives -5.888.
            var tempAngle = 26.112f - GetComponent<Vehicle>().TireTemp * 32f / 100f;
            GUIUtility.RotateAroundPivot(tempAngle, pivotPoint);
            GUI.Label(
                new Rect(Memory.OffsetLeft + 0.0696f * Screen.width, 0.1575f * Screen.width, 0.0288f * Screen.width,
                    0.028125001f * Screen.width), string.Empty, "TirePointer");
            // Reverses the pointer rotation before the saved matrix is restored.
            GUIUtility.RotateAroundPivot(-tempAngle, pivotPoint);
            GUI.matrix = gui;
        }

        // Tachometer face and speed number. They are drawn on every call that gets past the early
        // returns, including in the AR garage.
        GUI.Label(
            new Rect(Memory.OffsetLeft + 0.0032f * Screen.width, 0.0036f * Screen.width,
                0.1616f * Screen.width, 0.1616f * Screen.width), string.Empty, "Tachometer");
        // VehicleSpeed is rounded to a whole number by the "0" format.
        GUI.Label(
            new Rect(Memory.OffsetLeft + 0.0032f * Screen.width, 0.0108f * Screen.width, 0.1616f * Screen.width,
                0.08f * Screen.width), GetComponent<Vehicle>().VehicleSpeed.ToString("0"), "MPH");
        // The shift light is drawn over the tach's top-left corner whenever the vehicle's flag is
        // set.
        if (GetComponent<Vehicle>().ShiftLightOn)
        {
            GUI.Label(
                new Rect(Memory.OffsetLeft + 0.0032f * Screen.width, 0.0036f * Screen.width,
                    0.044f * Screen.width, 0.044f * Screen.width), string.Empty, "ShiftOn");
        }

        // Character 95 of the vehicle string picks the option gauge. Codes 1, 2 and 9 draw the
        // nitrous icon and a needle driven by Boost; codes 3 to 8 draw the boost icon and a
        // smoothed needle; any other value draws neither.
        if (VehicleID.Substring(95, 1) == "1" || VehicleID.Substring(95, 1) == "2" ||
            VehicleID.Substring(95, 1) == "9")
        {
            GUI.Label(
                new Rect(Memory.OffsetLeft + 0.072f * Screen.width, 0.08235f * Screen.width,
                    0.08f * Screen.width, 0.0684f * Screen.width), string.Empty, "NitrousOption");
        }
        else if (VehicleID.Substring(95, 1) == "3" || VehicleID.Substring(95, 1) == "4" ||
                 VehicleID.Substring(95, 1) == "5" || VehicleID.Substring(95, 1) == "6" ||
                 VehicleID.Substring(95, 1) == "7" || VehicleID.Substring(95, 1) == "8")
        {
            GUI.Label(
                new Rect(Memory.OffsetLeft + 0.072f * Screen.width, 0.08235f * Screen.width,
                    0.08f * Screen.width, 0.0684f * Screen.width), string.Empty, "BoostOption");
        }

        // This pivot differs slightly from the tire gauge's pivot. The RPM and boost needles use
        // the same sprite rect and both turn around this point.
        pivotPoint = new Vector2(Memory.OffsetLeft + 0.084f * Screen.width, 0.0824f * Screen.width);
        // RPM needle angle equals RPM times 2 divided by 73.2, minus 31 degrees. Examples: 0 RPM
        // gives -31, 3660 gives 69 and 7320 gives 169.
        GUIUtility.RotateAroundPivot(GetComponent<Vehicle>().EngineRPM * 2f / 73.2f - 31f, pivotPoint);
        GUI.Label(
            new Rect(Memory.OffsetLeft + 0.0256f * Screen.width, 0.070199996f * Screen.width,
                0.072f * Screen.width, 0.03321f * Screen.width), string.Empty, "Needle");
        // Exact inverse rotation, so the boost needle starts from an unrotated matrix.
        GUIUtility.RotateAroundPivot(-GetComponent<Vehicle>().EngineRPM * 2f / 73.2f + 31f, pivotPoint);
        if (VehicleID.Substring(95, 1) == "1" || VehicleID.Substring(95, 1) == "2" ||
            VehicleID.Substring(95, 1) == "9")
        {
            // The boost needle turns the other way: its angle is -(Boost times 2.88) minus 61.
            // Boost 0 gives -61 and boost 10 gives -89.8. The next rotation undoes it.
            GUIUtility.RotateAroundPivot(-GetComponent<Vehicle>().Boost * 1.44f * 2f - 61f, pivotPoint);
            GUI.Label(
                new Rect(Memory.OffsetLeft + 0.0256f * Screen.width, 0.070199996f * Screen.width,
                    0.072f * Screen.width, 0.03321f * Screen.width), string.Empty, "Needle");
            GUIUtility.RotateAroundPivot(GetComponent<Vehicle>().Boost * 1.44f * 2f + 61f, pivotPoint);
            // Nitrous lamp, drawn only while DriverInput.DestroyBio is set. Purge wins first;
            // otherwise the lamp is on when there is throttle, no brake and forward velocity above
            // 1, and off in every other case.
            if (GetComponent<Vehicle>().Purge && DriverInput.DestroyBio)
            {
                GUI.Label(
                    new Rect(Memory.OffsetLeft + 0.365f * Screen.width, 0.73f * Screen.height,
                        0.12f * Screen.width, 0.27f * Screen.height), string.Empty, "NitrousPurge");
            }
            else if (GetComponent<Vehicle>().Throttle && !GetComponent<Vehicle>().Brake &&
                     GetComponent<Rigidbody>().velocity.z > 1f && DriverInput.DestroyBio)
            {
                GUI.Label(
                    new Rect(Memory.OffsetLeft + 0.365f * Screen.width, 0.73f * Screen.height,
                        0.12f * Screen.width, 0.27f * Screen.height), string.Empty, "NitrousOn");
            }
            else if (DriverInput.DestroyBio)
            {
                GUI.Label(
                    new Rect(Memory.OffsetLeft + 0.365f * Screen.width, 0.73f * Screen.height,
                        0.12f * Screen.width, 0.27f * Screen.height), string.Empty, "NitrousOff");
            }
        }
        else if (VehicleID.Substring(95, 1) == "3" || VehicleID.Substring(95, 1) == "4" ||
                 VehicleID.Substring(95, 1) == "5" || VehicleID.Substring(95, 1) == "6" ||
                 VehicleID.Substring(95, 1) == "7" || VehicleID.Substring(95, 1) == "8")
        {
            // Above 30, the target gets a random offset of up to 1 in either direction on each
            // call, so the needle flickers at high boost. At 30 or below, the target is exactly
            // EffectiveBoost.
            var targetBoost = GetComponent<Vehicle>().EffectiveBoost > 30f
                ? GetComponent<Vehicle>().EffectiveBoost + Random.Range(-1f, 1f)
                : GetComponent<Vehicle>().EffectiveBoost;
            // Needle rate by option code, in units per second: 22 for codes 3 and 4, 15 for 7 and
            // 8, and 7 for 5 and 6. Example: at rate 7 with a deltaTime of 0.02, the needle moves
            // 0.14 per call. MoveTowards never overshoots the target.
            if (VehicleID.Substring(95, 1) == "3" || VehicleID.Substring(95, 1) == "4")
            {
                BoostNeedle = Mathf.MoveTowards(BoostNeedle, targetBoost, 22f * Time.deltaTime);
            }
            else if (VehicleID.Substring(95, 1) == "7" || VehicleID.Substring(95, 1) == "8")
            {
                BoostNeedle = Mathf.MoveTowards(BoostNeedle, targetBoost, 15f * Time.deltaTime);
            }
            else
            {
                BoostNeedle = Mathf.MoveTowards(BoostNeedle, targetBoost, 7f * Time.deltaTime);
            }

            // Same angle formula as the nitrous boost needle, applied to the smoothed value.
            GUIUtility.RotateAroundPivot(-BoostNeedle * 1.44f * 2f - 61f, pivotPoint);
            GUI.Label(
                new Rect(Memory.OffsetLeft + 0.0256f * Screen.width, 0.070199996f * Screen.width,
                    0.072f * Screen.width, 0.03321f * Screen.width), string.Empty, "Needle");
            GUIUtility.RotateAroundPivot(BoostNeedle * 1.44f * 2f + 61f, pivotPoint);
        }

        // Resets the GUI matrix to identity, so the gear text, pedals and buttons below are drawn
        // unrotated whatever rotation remains.
        GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, Vector3.one);
        // Gear display: positive gears as digits, 0 as "N" and negative gears as "R".
        if (GetComponent<Vehicle>().Gear > 0)
        {
            GUI.Label(
                new Rect(Memory.OffsetLeft + 0.068f * Screen.width, 0.0648f * Screen.width, 0.032f * Screen.width,
                    0.032f * Screen.width), GetComponent<Vehicle>().Gear.ToString("0"), "Center");
        }
        else if (GetComponent<Vehicle>().Gear == 0)
        {
            GUI.Label(
                new Rect(Memory.OffsetLeft + 0.068f * Screen.width, 0.0648f * Screen.width, 0.032f * Screen.width,
                    0.032f * Screen.width), "N", "Center");
        }
        else if (GetComponent<Vehicle>().Gear < 0)
        {
            GUI.Label(
                new Rect(Memory.OffsetLeft + 0.068f * Screen.width, 0.0648f * Screen.width, 0.032f * Screen.width,
                    0.032f * Screen.width), "R", "Center");
        }

        // The throttle pedal icon follows the vehicle's throttle flag on every call.
        if (GetComponent<Vehicle>().Throttle)
        {
            GUI.Label(
                new Rect(0.855f * Screen.width, 0.73f * Screen.height, 0.1f * Screen.width, 0.27f * Screen.height),
                string.Empty, "ThrottleOn");
        }
        else
        {
            GUI.Label(
                new Rect(0.855f * Screen.width, 0.73f * Screen.height, 0.1f * Screen.width, 0.27f * Screen.height),
                string.Empty, "ThrottleOff");
        }

        // The brake icon lights for the brake, the line lock or the trans brake, and also while
        // TransBrakeDelay is above zero.
        if (GetComponent<Vehicle>().Brake || GetComponent<Vehicle>().LineLock || GetComponent<Vehicle>().TransBrake)
        {
            GUI.Label(
                new Rect(0.02f * Screen.width, 0.73f * Screen.height, 0.17f * Screen.width, 0.3f * Screen.height),
                string.Empty, "BrakeOn");
        }
        else if (GetComponent<Vehicle>().TransBrakeDelay > 0f)
        {
            GUI.Label(
                new Rect(0.02f * Screen.width, 0.73f * Screen.height, 0.17f * Screen.width, 0.3f * Screen.height),
                string.Empty, "BrakeOn");
        }
        else
        {
            GUI.Label(
                new Rect(0.02f * Screen.width, 0.73f * Screen.height, 0.17f * Screen.width, 0.3f * Screen.height),
                string.Empty, "BrakeOff");
        }

        // The line lock indicator takes precedence over the trans brake indicator in the same
        // spot. The trans brake indicator also shows while its delay is above zero.
        if (GetComponent<Vehicle>().LineLock)
        {
            GUI.Label(
                new Rect(Memory.OffsetLeft + 0.01f * Screen.width, 0.21375f * Screen.width,
                    0.188f * Screen.width, 0.08f * Screen.height), string.Empty, "LineLockButton");
        }
        else if (GetComponent<Vehicle>().TransBrake || GetComponent<Vehicle>().TransBrakeDelay > 0f)
        {
            GUI.Label(
                new Rect(Memory.OffsetLeft + 0.01f * Screen.width, 0.21375f * Screen.width,
                    0.188f * Screen.width, 0.08f * Screen.height), string.Empty, "TransBrakeButton");
        }

        // The shifter icon comes from DriverInput: ShiftDirection 1 shows up, -1 shows down, and
        // any other value, or no ShiftIcon, shows the neutral shifter.
        if (GetComponent<DriverInput>().ShiftIcon && GetComponent<DriverInput>().ShiftDirection == 1)
        {
            GUI.Label(
                new Rect(0.21f * Screen.width, 0.73f * Screen.height, 0.13f * Screen.width, 0.26f * Screen.height),
                string.Empty, "ShifterUp");
        }
        else if (GetComponent<DriverInput>().ShiftIcon && GetComponent<DriverInput>().ShiftDirection == -1)
        {
            GUI.Label(
                new Rect(0.21f * Screen.width, 0.73f * Screen.height, 0.13f * Screen.width, 0.26f * Screen.height),
                string.Empty, "ShifterDown");
        }
        else
        {
            GUI.Label(
                new Rect(0.21f * Screen.width, 0.73f * Screen.height, 0.13f * Screen.width, 0.26f * Screen.height),
                string.Empty, "Shifter");
        }

        // Chute icons appear only while ShowChute is set; DeployChute picks which one.
        if (GetComponent<Vehicle>().ShowChute && !GetComponent<Vehicle>().DeployChute)
        {
            GUI.Label(
                new Rect(0.37f * Screen.width, 0f * Screen.height, 0.29f * Screen.width, 0.44f * Screen.height),
                string.Empty, "ChuteOff");
        }
        else if (GetComponent<Vehicle>().ShowChute && GetComponent<Vehicle>().DeployChute)
        {
            GUI.Label(
                new Rect(0.37f * Screen.width, 0f * Screen.height, 0.29f * Screen.width, 0.44f * Screen.height),
                string.Empty, "ChuteOn");
        }

        // The back button appears when the car is nearly stopped (forward velocity under 3) and
        // its lane's tree flag is off, or always when the car is locked.
        var canLeave = (GetComponent<Rigidbody>().velocity.z < 3f &&
                        ((Memory.Lane == "Left" && !TreeOnLeft.TreeOnL) ||
                         (Memory.Lane == "Right" && !TreeOnRight.TreeOnR))) || Memory.LockedCar;
        // The AR garage has its own back button near the top of this method, so this one is
        // skipped there.
        if (!canLeave || (Memory.AREnabled && Application.loadedLevelName == "_Garage"))
        {
            return;
        }

        // Leaving the run: a single click settles stats, tournament seeding, points and money
        // below, then moves to the time ticket screen.
        if (GUI.Button(
                new Rect(Screen.width - Screen.height / 5 - 0.01f * Screen.width, 0.01f * Screen.height,
                    Screen.height / 5, Screen.height / 5), string.Empty, "Back"))
        {
            // Session flags are reset first; none of the settlement code below reads them.
            Memory.LoadingText = string.Empty;
            Memory.AREnabled = false;
            Memory.Record = false;
            Memory.Replay = false;
            Memory.MaxCarCount = 2;
            Memory.UnloadingLevel = true;
            // Refunds the stake only while Winner is still empty, and only in Battle with
            // bDashAwake set.
            if (Memory.Winner == string.Empty && Memory.GameSubScreen == "Battle" && bDashAwake)
            {
                var refund = int.Parse(Memory.BattleSetup.Substring(4, 4)) * 100;
                Memory.AddCash(refund);
            }

            // Once a winner exists, the tournament round counter moves on. The tournament payout
            // tables further down read this incremented value.
            if (Memory.Winner != string.Empty && Memory.GameSubScreen.Contains("Tournament"))
            {
                Memory.RoundNumber++;
            }

            // Full-pass bonus for ending past RaceDistance. It adds 100 to TimingSystem's round
            // money, which is paid out together further down.
            if (transform.position.z > TimingSystem.RaceDistance)
            {
                TimingSystem.RoundMoneyFullPass += 100;
            }

            // Safe-stop bonus for stopping short of 850 on _Track or short of 785 on _City. There
            // is no distance check for _Rockingham, so that level never gets this bonus here.
            if (transform.position.z < 850f && Application.loadedLevelName == "_Track")
            {
                TimingSystem.RoundMoneySafeStop += 100;
            }

            if (transform.position.z < 785f && Application.loadedLevelName == "_City")
            {
                TimingSystem.RoundMoneySafeStop += 100;
            }

            // The lane decides which side's timing belongs to this player. TopMPH keeps the
            // maximum, truncated to an integer, so 182.9 counts as 182. LowET keeps the minimum
            // positive ET and is not updated in Battle.
            if (Memory.Lane == "Left")
            {
                if (Memory.TopMPH < (int) Memory.MPHLeft)
                {
                    Memory.TopMPH = (int) Memory.MPHLeft;
                }

                if (Memory.LowET > Memory.ETLeft && Memory.ETLeft > 0f && Memory.GameSubScreen != "Battle")
                {
                    Memory.LowET = Memory.ETLeft;
                }
            }
            else
            {
                if (Memory.TopMPH < (int) Memory.MPHRight)
                {
                    Memory.TopMPH = (int) Memory.MPHRight;
                }

                if (Memory.LowET > Memory.ETRight && Memory.ETRight > 0f && Memory.GameSubScreen != "Battle")
                {
                    Memory.LowET = Memory.ETRight;
                }
            }

            // RaceEffortMade ends as 1 after a win or after a loss with an unlocked car, and stays
            // 0 after a loss with a locked car.
            Memory.RaceEffortMade = 0;
            // A win means this player's lane matches the recorded winner.
            if ((Memory.Lane == "Left" && Memory.Winner == "Left") || (Memory.Lane == "Right" &&
                                                                       Memory.Winner == "Right"))
            {
                Memory.RaceEffortMade = 1;
                Memory.TotalWins++;
                // A negative streak restarts at 1; otherwise it grows by one up to a cap of 10.
                // Examples: -3 becomes 1, 4 becomes 5 and 10 stays 10.
                if (Memory.WinStreak < 0)
                {
                    Memory.WinStreak = 1;
                }
                else if (Memory.WinStreak < 10)
                {
                    Memory.WinStreak++;
                }

                // The streak bonus is 100 per streak point, so at most 1000.
                TimingSystem.RoundMoneyStreak = Memory.WinStreak * 100;
                // Round-win money by event. Computer scales with difficulty 0, 1 and 2 as 250, 500
                // and 1000. Events not listed leave RoundMoneyRoundWin at its current value.
                if (Memory.GameSubScreen == "TandT")
                {
                    TimingSystem.RoundMoneyRoundWin = 100;
                }
                else if (Memory.GameSubScreen == "Computer" && Memory.Difficulty == 0)
                {
                    TimingSystem.RoundMoneyRoundWin = 250;
                }
                else if (Memory.GameSubScreen == "Computer" && Memory.Difficulty == 1)
                {
                    TimingSystem.RoundMoneyRoundWin = 500;
                }
                else if (Memory.GameSubScreen == "Computer" && Memory.Difficulty == 2)
                {
                    TimingSystem.RoundMoneyRoundWin = 1000;
                }
                else if (Memory.GameSubScreen == "License")
                {
                    // License and tournament wins pay no round-win money here; the tournament
                    // tables further down set their own amounts.
                    TimingSystem.RoundMoneyRoundWin = 0;
                }
                else if (Memory.GameSubScreen.Contains("Tournament"))
                {
                    TimingSystem.RoundMoneyRoundWin = 0;
                }
                else if (Memory.GameSubScreen == "Bracket")
                {
                    TimingSystem.RoundMoneyRoundWin = 500;
                }
                else if (Memory.GameSubScreen == "ProBracket")
                {
                    TimingSystem.RoundMoneyRoundWin = 1000;
                }
                else if (Memory.GameSubScreen == "HeadsUp")
                {
                    TimingSystem.RoundMoneyRoundWin = 1500;
                }
                else if (Memory.GameSubScreen == "Index")
                {
                    TimingSystem.RoundMoneyRoundWin = 1500;
                }
                else if (Memory.GameSubScreen == "ProHeadsUp")
                {
                    TimingSystem.RoundMoneyRoundWin = 2000;
                }
                else if (Memory.GameSubScreen == "Battle")
                {
                    // Battle pays twice the stake: "0050" in characters 4-7 gives 2 x 50 x 100 =
                    // 10000. The parse throws under the same conditions as the refund.
                    TimingSystem.RoundMoneyRoundWin = 2 * int.Parse(Memory.BattleSetup.Substring(4, 4)) * 100;
                }

                // statusMatches is true when Memory.RaceStatus names the pair of events that
                // includes the current one, for example "x275OPMRace" with "OPM Race". Seeding
                // below runs only on a match, and only while the round entered equals the current
                // tournament round.
                var statusMatches = false;
                if (Memory.RaceStatus == "BracketNTQualifying" &&
                    (Memory.GameSubScreen == "Bracket Qualifying" || Memory.GameSubScreen == "No Time Qualifying"))
                {
                    statusMatches = true;
                }
                else if (Memory.RaceStatus == "BracketNTRace" &&
                         (Memory.GameSubScreen == "Bracket Race" || Memory.GameSubScreen == "No Time Race"))
                {
                    statusMatches = true;
                }
                else if (Memory.RaceStatus == "IndexODRQualifying" &&
                         (Memory.GameSubScreen == "Index Qualifying" || Memory.GameSubScreen == "ODR Qualifying"))
                {
                    statusMatches = true;
                }
                else if (Memory.RaceStatus == "IndexODRRace" &&
                         (Memory.GameSubScreen == "Index Race" || Memory.GameSubScreen == "ODR Race"))
                {
                    statusMatches = true;
                }
                else if (Memory.RaceStatus == "x275OPMQualifying" &&
                         (Memory.GameSubScreen == "x275 Qualifying" || Memory.GameSubScreen == "OPM Qualifying"))
                {
                    statusMatches = true;
                }
                else if (Memory.RaceStatus == "x275OPMRace" &&
                         (Memory.GameSubScreen == "x275 Race" || Memory.GameSubScreen == "OPM Race"))
                {
                    statusMatches = true;
                }
                else if (Memory.RaceStatus == "NXIPMQualifying" &&
                         (Memory.GameSubScreen == "Nitrous X Qualifying" || Memory.GameSubScreen == "IPM Qualifying"))
                {
                    statusMatches = true;
                }
                else if (Memory.RaceStatus == "NXIPMRace" &&
                         (Memory.GameSubScreen == "Nitrous X Race" || Memory.GameSubScreen == "IPM Race"))
                {
                    statusMatches = true;
                }
                else if (Memory.RaceStatus == "USRvWQualifying" && (Memory.GameSubScreen == "Ultra Street Qualifying" ||
                                                                    Memory.GameSubScreen == "RvW Qualifying"))
                {
                    statusMatches = true;
                }
                else if (Memory.RaceStatus == "USRvWRace" &&
                         (Memory.GameSubScreen == "Ultra Street Race" || Memory.GameSubScreen == "RvW Race"))
                {
                    statusMatches = true;
                }

                // Winner advancement. Bracket, Index, x275, Nitrous X and Ultra Street use the
                // Left position fields; No Time, ODR, OPM, IPM and RvW use the Right ones. Each
                // branch maps the round 1 seed, 1 to 16, to a slot in the next round. Qualifying
                // names can set statusMatches but match none of these branches, so nothing is
                // seeded for them.
                if (statusMatches && Memory.RoundEntered == Memory.TournamentRoundNumber)
                {
                    if ((Memory.GameSubScreen == "Bracket Race" || Memory.GameSubScreen == "Index Race" ||
                         Memory.GameSubScreen == "x275 Race" || Memory.GameSubScreen == "Nitrous X Race" ||
                         Memory.GameSubScreen == "Ultra Street Race") && Memory.TournamentRoundNumber == 1)
                    {
                        // Round 1 to 2: seeds n and 17 - n share a slot. 1/16 go to slot 1, 8/9 to
                        // 2, 5/12 to 3, 4/13 to 4, 2/15 to 5, 7/10 to 6, 6/11 to 7 and 3/14 to 8.
                        // A seed outside 1-16 leaves the round 2 field unchanged.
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
                    else if ((Memory.GameSubScreen == "No Time Race" || Memory.GameSubScreen == "ODR Race" ||
                              Memory.GameSubScreen == "OPM Race" || Memory.GameSubScreen == "IPM Race" ||
                              Memory.GameSubScreen == "RvW Race") && Memory.TournamentRoundNumber == 1)
                    {
                        // Same seed-to-slot map as the Left side, applied to the Right position
                        // fields.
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
                    else if ((Memory.GameSubScreen == "Bracket Race" || Memory.GameSubScreen == "Index Race" ||
                              Memory.GameSubScreen == "x275 Race" || Memory.GameSubScreen == "Nitrous X Race" ||
                              Memory.GameSubScreen == "Ultra Street Race") && Memory.TournamentRoundNumber == 2)
                    {
                        // Round 2 to 3: round 2 slots 2k-1 and 2k merge into slot k. So {1, 16, 8,
                        // 9} go to 1, {5, 12, 4, 13} to 2, {2, 15, 7, 10} to 3 and {6, 11, 3, 14}
                        // to 4.
                        if (Memory.Round1LeftPosition == 1 || Memory.Round1LeftPosition == 16 ||
                            Memory.Round1LeftPosition == 9 || Memory.Round1LeftPosition == 8)
                        {
                            Memory.Round3LeftPosition = 1;
                        }
                        else if (Memory.Round1LeftPosition == 5 || Memory.Round1LeftPosition == 12 ||
                                 Memory.Round1LeftPosition == 13 || Memory.Round1LeftPosition == 4)
                        {
                            Memory.Round3LeftPosition = 2;
                        }
                        else if (Memory.Round1LeftPosition == 2 || Memory.Round1LeftPosition == 15 ||
                                 Memory.Round1LeftPosition == 10 || Memory.Round1LeftPosition == 7)
                        {
                            Memory.Round3LeftPosition = 3;
                        }
                        else if (Memory.Round1LeftPosition == 6 || Memory.Round1LeftPosition == 11 ||
                                 Memory.Round1LeftPosition == 14 || Memory.Round1LeftPosition == 3)
                        {
                            Memory.Round3LeftPosition = 4;
                        }
                    }
                    else if ((Memory.GameSubScreen == "No Time Race" || Memory.GameSubScreen == "ODR Race" ||
                              Memory.GameSubScreen == "OPM Race" || Memory.GameSubScreen == "IPM Race" ||
                              Memory.GameSubScreen == "RvW Race") && Memory.TournamentRoundNumber == 2)
                    {
                        // Same quarter grouping as the Left side, for the Right position fields.
                        if (Memory.Round1RightPosition == 1 || Memory.Round1RightPosition == 16 ||
                            Memory.Round1RightPosition == 9 || Memory.Round1RightPosition == 8)
                        {
                            Memory.Round3RightPosition = 1;
                        }
                        else if (Memory.Round1RightPosition == 5 || Memory.Round1RightPosition == 12 ||
                                 Memory.Round1RightPosition == 13 || Memory.Round1RightPosition == 4)
                        {
                            Memory.Round3RightPosition = 2;
                        }
                        else if (Memory.Round1RightPosition == 2 || Memory.Round1RightPosition == 15 ||
                                 Memory.Round1RightPosition == 10 || Memory.Round1RightPosition == 7)
                        {
                            Memory.Round3RightPosition = 3;
                        }
                        else if (Memory.Round1RightPosition == 6 || Memory.Round1RightPosition == 11 ||
                                 Memory.Round1RightPosition == 14 || Memory.Round1RightPosition == 3)
                        {
                            Memory.Round3RightPosition = 4;
                        }
                    }
                    else if ((Memory.GameSubScreen == "Bracket Race" || Memory.GameSubScreen == "Index Race" ||
                              Memory.GameSubScreen == "x275 Race" || Memory.GameSubScreen == "Nitrous X Race" ||
                              Memory.GameSubScreen == "Ultra Street Race") && Memory.TournamentRoundNumber == 3)
                    {
                        // Round 3 to 4: round 3 slots 1 and 2 merge into slot 1, and slots 3 and 4
                        // merge into slot 2.
                        if (Memory.Round1LeftPosition == 1 || Memory.Round1LeftPosition == 16 ||
                            Memory.Round1LeftPosition == 9 || Memory.Round1LeftPosition == 8 ||
                            Memory.Round1LeftPosition == 5 || Memory.Round1LeftPosition == 12 ||
                            Memory.Round1LeftPosition == 13 || Memory.Round1LeftPosition == 4)
                        {
                            Memory.Round4LeftPosition = 1;
                        }
                        else if (Memory.Round1LeftPosition == 2 || Memory.Round1LeftPosition == 15 ||
                                 Memory.Round1LeftPosition == 10 || Memory.Round1LeftPosition == 7 ||
                                 Memory.Round1LeftPosition == 6 || Memory.Round1LeftPosition == 11 ||
                                 Memory.Round1LeftPosition == 14 || Memory.Round1LeftPosition == 3)
                        {
                            Memory.Round4LeftPosition = 2;
                        }
                    }
                    else if ((Memory.GameSubScreen == "No Time Race" || Memory.GameSubScreen == "ODR Race" ||
                              Memory.GameSubScreen == "OPM Race" || Memory.GameSubScreen == "IPM Race" ||
                              Memory.GameSubScreen == "RvW Race") && Memory.TournamentRoundNumber == 3)
                    {
                        if (Memory.Round1RightPosition == 1 || Memory.Round1RightPosition == 16 ||
                            Memory.Round1RightPosition == 9 || Memory.Round1RightPosition == 8 ||
                            Memory.Round1RightPosition == 5 || Memory.Round1RightPosition == 12 ||
                            Memory.Round1RightPosition == 13 || Memory.Round1RightPosition == 4)
                        {
                            Memory.Round4RightPosition = 1;
                        }
                        else if (Memory.Round1RightPosition == 2 || Memory.Round1RightPosition == 15 ||
                                 Memory.Round1RightPosition == 10 || Memory.Round1RightPosition == 7 ||
                                 Memory.Round1RightPosition == 6 || Memory.Round1RightPosition == 11 ||
                                 Memory.Round1RightPosition == 14 || Memory.Round1RightPosition == 3)
                        {
                            Memory.Round4RightPosition = 2;
                        }
                    }
                    else if ((Memory.GameSubScreen == "Bracket Race" || Memory.GameSubScreen == "Index Race" ||
                              Memory.GameSubScreen == "x275 Race" || Memory.GameSubScreen == "Nitrous X Race" ||
                              Memory.GameSubScreen == "Ultra Street Race") && Memory.TournamentRoundNumber == 4)
                    {
                        // The round 4 winner takes the only round 5 slot.
                        Memory.Round5LeftPosition = 1;
                    }
                    else if ((Memory.GameSubScreen == "No Time Race" || Memory.GameSubScreen == "ODR Race" ||
                              Memory.GameSubScreen == "OPM Race" || Memory.GameSubScreen == "IPM Race" ||
                              Memory.GameSubScreen == "RvW Race") && Memory.TournamentRoundNumber == 4)
                    {
                        Memory.Round5RightPosition = 1;
                    }
                }
                else if (Memory.RoundEntered != Memory.TournamentRoundNumber &&
                         (Memory.GameSubScreen == "Bracket Race" || Memory.GameSubScreen == "Index Race" ||
                          Memory.GameSubScreen == "x275 Race" ||
                          Memory.GameSubScreen == "Ultra Street Race" || Memory.GameSubScreen == "Nitrous X Race" ||
                          Memory.GameSubScreen == "No Time Race" || Memory.GameSubScreen == "ODR Race" ||
                          Memory.GameSubScreen == "OPM Race" || Memory.GameSubScreen == "IPM Race" ||
                          Memory.GameSubScreen == "RvW Race"))
                {
                    // A win in a tournament race event entered in an earlier round than the
                    // current one gets no seeding, and the analysis text explains why. A status
                    // mismatch with matching rounds sets nothing.
                    Memory.AnalysisText = "Round Does Not Count, Not Completed In Time of Round Change!";
                }
            }
            else if (!Memory.LockedCar)
            {
                // A loss with an unlocked car zeroes the slot for the next round. A zero slot
                // means this player did not advance. It also ends the win streak.
                Memory.RaceEffortMade = 1;
                Memory.WinStreak = 0;
                // Clears the next round's slot for the round entered: round N clears the round N+1
                // field on the event's side. Example: a round 2 loss in ODR Race zeroes
                // Round3RightPosition.
                if ((Memory.GameSubScreen == "Bracket Race" || Memory.GameSubScreen == "Index Race" ||
                     Memory.GameSubScreen == "x275 Race" || Memory.GameSubScreen == "Nitrous X Race" ||
                     Memory.GameSubScreen == "Ultra Street Race") && Memory.RoundEntered == 1)
                {
                    Memory.Round2LeftPosition = 0;
                }
                else if ((Memory.GameSubScreen == "No Time Race" || Memory.GameSubScreen == "ODR Race" ||
                          Memory.GameSubScreen == "OPM Race" || Memory.GameSubScreen == "IPM Race" ||
                          Memory.GameSubScreen == "RvW Race") && Memory.RoundEntered == 1)
                {
                    Memory.Round2RightPosition = 0;
                }
                else if ((Memory.GameSubScreen == "Bracket Race" || Memory.GameSubScreen == "Index Race" ||
                          Memory.GameSubScreen == "x275 Race" || Memory.GameSubScreen == "Nitrous X Race" ||
                          Memory.GameSubScreen == "Ultra Street Race") && Memory.RoundEntered == 2)
                {
                    Memory.Round3LeftPosition = 0;
                }
                else if ((Memory.GameSubScreen == "No Time Race" || Memory.GameSubScreen == "ODR Race" ||
                          Memory.GameSubScreen == "OPM Race" || Memory.GameSubScreen == "IPM Race" ||
                          Memory.GameSubScreen == "RvW Race") && Memory.RoundEntered == 2)
                {
                    Memory.Round3RightPosition = 0;
                }
                else if ((Memory.GameSubScreen == "Bracket Race" || Memory.GameSubScreen == "Index Race" ||
                          Memory.GameSubScreen == "x275 Race" || Memory.GameSubScreen == "Nitrous X Race" ||
                          Memory.GameSubScreen == "Ultra Street Race") && Memory.RoundEntered == 3)
                {
                    Memory.Round4LeftPosition = 0;
                }
                else if ((Memory.GameSubScreen == "No Time Race" || Memory.GameSubScreen == "ODR Race" ||
                          Memory.GameSubScreen == "OPM Race" || Memory.GameSubScreen == "IPM Race" ||
                          Memory.GameSubScreen == "RvW Race") && Memory.RoundEntered == 3)
                {
                    Memory.Round4RightPosition = 0;
                }
                else if ((Memory.GameSubScreen == "Bracket Race" || Memory.GameSubScreen == "Index Race" ||
                          Memory.GameSubScreen == "x275 Race" || Memory.GameSubScreen == "Nitrous X Race" ||
                          Memory.GameSubScreen == "Ultra Street Race") && Memory.RoundEntered == 4)
                {
                    Memory.Round5LeftPosition = 0;
                }
                else if ((Memory.GameSubScreen == "No Time Race" || Memory.GameSubScreen == "ODR Race" ||
                          Memory.GameSubScreen == "OPM Race" || Memory.GameSubScreen == "IPM Race" ||
                          Memory.GameSubScreen == "RvW Race") && Memory.RoundEntered == 4)
                {
                    Memory.Round5RightPosition = 0;
                }
            }

            // Round 1 points are 17 minus the seed for seeds 1-16, so seed 3 gives 14; any other
            // value gives 0. This runs for wins and losses alike, and the per-event blocks below
            // can overwrite the result.
            if ((Memory.GameSubScreen == "Bracket Race" || Memory.GameSubScreen == "Index Race" ||
                 Memory.GameSubScreen == "x275 Race" || Memory.GameSubScreen == "Nitrous X Race" ||
                 Memory.GameSubScreen == "Ultra Street Race") && Memory.RoundEntered == 1)
            {
                int points;
                if (Memory.Round1LeftPosition == 1)
                {
                    points = 16;
                }
                else if (Memory.Round1LeftPosition == 2)
                {
                    points = 15;
                }
                else if (Memory.Round1LeftPosition == 3)
                {
                    points = 14;
                }
                else if (Memory.Round1LeftPosition == 4)
                {
                    points = 13;
                }
                else if (Memory.Round1LeftPosition == 5)
                {
                    points = 12;
                }
                else if (Memory.Round1LeftPosition == 6)
                {
                    points = 11;
                }
                else if (Memory.Round1LeftPosition == 7)
                {
                    points = 10;
                }
                else if (Memory.Round1LeftPosition == 8)
                {
                    points = 9;
                }
                else if (Memory.Round1LeftPosition == 9)
                {
                    points = 8;
                }
                else if (Memory.Round1LeftPosition == 10)
                {
                    points = 7;
                }
                else if (Memory.Round1LeftPosition == 11)
                {
                    points = 6;
                }
                else if (Memory.Round1LeftPosition == 12)
                {
                    points = 5;
                }
                else if (Memory.Round1LeftPosition == 13)
                {
                    points = 4;
                }
                else if (Memory.Round1LeftPosition == 14)
                {
                    points = 3;
                }
                else if (Memory.Round1LeftPosition == 15)
                {
                    points = 2;
                }
                else
                {
                    points = Memory.Round1LeftPosition == 16 ? 1 : 0;
                }

                // Points go only to the field for the current event.
                if (Memory.GameSubScreen == "Bracket Race")
                {
                    Memory.BracketPoints = points;
                }
                else if (Memory.GameSubScreen == "Index Race")
                {
                    Memory.IndexPoints = points;
                }
                else if (Memory.GameSubScreen == "x275 Race")
                {
                    Memory.x275Points = points;
                }
                else if (Memory.GameSubScreen == "Nitrous X Race")
                {
                    Memory.NXPoints = points;
                }
                else if (Memory.GameSubScreen == "Ultra Street Race")
                {
                    Memory.USPoints = points;
                }
            }
            else if ((Memory.GameSubScreen == "No Time Race" || Memory.GameSubScreen == "ODR Race" ||
                      Memory.GameSubScreen == "OPM Race" || Memory.GameSubScreen == "IPM Race" ||
                      Memory.GameSubScreen == "RvW Race") && Memory.RoundEntered == 1)
            {
                // Right-side events use the same 17-minus-seed rule with Round1RightPosition.
                int points;
                if (Memory.Round1RightPosition == 1)
                {
                    points = 16;
                }
                else if (Memory.Round1RightPosition == 2)
                {
                    points = 15;
                }
                else if (Memory.Round1RightPosition == 3)
                {
                    points = 14;
                }
                else if (Memory.Round1RightPosition == 4)
                {
                    points = 13;
                }
                else if (Memory.Round1RightPosition == 5)
                {
                    points = 12;
                }
                else if (Memory.Round1RightPosition == 6)
                {
                    points = 11;
                }
                else if (Memory.Round1RightPosition == 7)
                {
                    points = 10;
                }
                else if (Memory.Round1RightPosition == 8)
                {
                    points = 9;
                }
                else if (Memory.Round1RightPosition == 9)
                {
                    points = 8;
                }
                else if (Memory.Round1RightPosition == 10)
                {
                    points = 7;
                }
                else if (Memory.Round1RightPosition == 11)
                {
                    points = 6;
                }
                else if (Memory.Round1RightPosition == 12)
                {
                    points = 5;
                }
                else if (Memory.Round1RightPosition == 13)
                {
                    points = 4;
                }
                else if (Memory.Round1RightPosition == 14)
                {
                    points = 3;
                }
                else if (Memory.Round1RightPosition == 15)
                {
                    points = 2;
                }
                else
                {
                    points = Memory.Round1RightPosition == 16 ? 1 : 0;
                }

                if (Memory.GameSubScreen == "No Time Race")
                {
                    Memory.NTPoints = points;
                }
                else if (Memory.GameSubScreen == "ODR Race")
                {
                    Memory.ODRPoints = points;
                }
                else if (Memory.GameSubScreen == "OPM Race")
                {
                    Memory.OPMPoints = points;
                }
                else if (Memory.GameSubScreen == "IPM Race")
                {
                    Memory.IPMPoints = points;
                }
                else if (Memory.GameSubScreen == "RvW Race")
                {
                    Memory.RvWPoints = points;
                }
            }

            // Final points and prizes. A loss in round N (1-4) sets points to 100 times N, with
            // cash from round 2 on. Winning round 4 sets 500 points and adds gold. This runs after
            // the round 1 block, so a round 1 loss replaces the 17-minus-seed points with 100. The
            // != test is also true while Winner is empty.
            if (Memory.GameSubScreen == "Bracket Race" && Memory.Lane != Memory.Winner)
            {
                if (Memory.RoundEntered == 1)
                {
                    Memory.BracketPoints = 100;
                }
                else if (Memory.RoundEntered == 2)
                {
                    Memory.BracketPoints = 200;
                    Memory.AddCash(100);
                }
                else if (Memory.RoundEntered == 3)
                {
                    Memory.BracketPoints = 300;
                    Memory.AddCash(200);
                }
                else if (Memory.RoundEntered == 4)
                {
                    Memory.BracketPoints = 400;
                    Memory.AddCash(500);
                }
            }
            else if (Memory.GameSubScreen == "Bracket Race" && Memory.Lane == Memory.Winner &&
                     Memory.RoundEntered == 4)
            {
                Memory.BracketPoints = 500;
                // Bracket's round 4 win pays 25 gold and no cash.
                Memory.AddGold(25);
            }

            // Index uses the same points and prizes as Bracket: 100, 200 and 500 cash for losses
            // in rounds 2-4, and 25 gold for the round 4 win.
            if (Memory.GameSubScreen == "Index Race" && Memory.Lane != Memory.Winner)
            {
                if (Memory.RoundEntered == 1)
                {
                    Memory.IndexPoints = 100;
                    Memory.ModCash = Memory.ModCash;
                }
                else if (Memory.RoundEntered == 2)
                {
                    Memory.IndexPoints = 200;
                    Memory.AddCash(100);
                }
                else if (Memory.RoundEntered == 3)
                {
                    Memory.IndexPoints = 300;
                    Memory.AddCash(200);
                }
                else if (Memory.RoundEntered == 4)
                {
                    Memory.IndexPoints = 400;
                    Memory.AddCash(500);
                }
            }
            else if (Memory.GameSubScreen == "Index Race" && Memory.Lane == Memory.Winner &&
                     Memory.RoundEntered == 4)
            {
                Memory.IndexPoints = 500;
                Memory.AddGold(25);
            }

            // x275 uses the Bracket amounts as well.
            if (Memory.GameSubScreen == "x275 Race" && Memory.Lane != Memory.Winner)
            {
                if (Memory.RoundEntered == 1)
                {
                    Memory.x275Points = 100;
                    Memory.ModCash = Memory.ModCash;
                }
                else if (Memory.RoundEntered == 2)
                {
                    Memory.x275Points = 200;
                    Memory.AddCash(100);
                }
                else if (Memory.RoundEntered == 3)
                {
                    Memory.x275Points = 300;
                    Memory.AddCash(200);
                }
                else if (Memory.RoundEntered == 4)
                {
                    Memory.x275Points = 400;
                    Memory.AddCash(500);
                }
            }
            else if (Memory.GameSubScreen == "x275 Race" && Memory.Lane == Memory.Winner &&
                     Memory.RoundEntered == 4)
            {
                Memory.x275Points = 500;
                Memory.AddGold(25);
            }

            // Nitrous X uses the Bracket amounts as well.
            if (Memory.GameSubScreen == "Nitrous X Race" && Memory.Lane != Memory.Winner)
            {
                if (Memory.RoundEntered == 1)
                {
                    Memory.NXPoints = 100;
                }
                else if (Memory.RoundEntered == 2)
                {
                    Memory.NXPoints = 200;
                    Memory.AddCash(100);
                }
                else if (Memory.RoundEntered == 3)
                {
                    Memory.NXPoints = 300;
                    Memory.AddCash(200);
                }
                else if (Memory.RoundEntered == 4)
                {
                    Memory.NXPoints = 400;
                    Memory.AddCash(500);
                }
            }
            else if (Memory.GameSubScreen == "Nitrous X Race" && Memory.Lane == Memory.Winner &&
                     Memory.RoundEntered == 4)
            {
                Memory.NXPoints = 500;
                Memory.AddGold(25);
            }

            // Ultra Street uses the Bracket amounts as well.
            if (Memory.GameSubScreen == "Ultra Street Race" && Memory.Lane != Memory.Winner)
            {
                if (Memory.RoundEntered == 1)
                {
                    Memory.USPoints = 100;
                }
                else if (Memory.RoundEntered == 2)
                {
                    Memory.USPoints = 200;
                    Memory.AddCash(100);
                }
                else if (Memory.RoundEntered == 3)
                {
                    Memory.USPoints = 300;
                    Memory.AddCash(200);
                }
                else if (Memory.RoundEntered == 4)
                {
                    Memory.USPoints = 400;
                    Memory.AddCash(500);
                }
            }
            else if (Memory.GameSubScreen == "Ultra Street Race" && Memory.Lane == Memory.Winner &&
                     Memory.RoundEntered == 4)
            {
                Memory.USPoints = 500;
                Memory.AddGold(25);
            }

            // No Time pays more: 250, 500 and 1000 cash for losses in rounds 2-4, and 50 gold for
            // the round 4 win.
            if (Memory.GameSubScreen == "No Time Race" && Memory.Lane != Memory.Winner)
            {
                if (Memory.RoundEntered == 1)
                {
                    Memory.NTPoints = 100;
                }
                else if (Memory.RoundEntered == 2)
                {
                    Memory.NTPoints = 200;
                    Memory.AddCash(250);
                }
                else if (Memory.RoundEntered == 3)
                {
                    Memory.NTPoints = 300;
                    Memory.AddCash(500);
                }
                else if (Memory.RoundEntered == 4)
                {
                    Memory.NTPoints = 400;
                    Memory.AddCash(1000);
                }
            }
            else if (Memory.GameSubScreen == "No Time Race" && Memory.Lane == Memory.Winner &&
                     Memory.RoundEntered == 4)
            {
                Memory.NTPoints = 500;
                Memory.AddGold(50);
            }

            // ODR uses the No Time amounts.
            if (Memory.GameSubScreen == "ODR Race" && Memory.Lane != Memory.Winner)
            {
                if (Memory.RoundEntered == 1)
                {
                    Memory.ODRPoints = 100;
                }
                else if (Memory.RoundEntered == 2)
                {
                    Memory.ODRPoints = 200;
                    Memory.AddCash(250);
                }
                else if (Memory.RoundEntered == 3)
                {
                    Memory.ODRPoints = 300;
                    Memory.AddCash(500);
                }
                else if (Memory.RoundEntered == 4)
                {
                    Memory.ODRPoints = 400;
                    Memory.AddCash(1000);
                }
            }
            else if (Memory.GameSubScreen == "ODR Race" && Memory.Lane == Memory.Winner &&
                     Memory.RoundEntered == 4)
            {
                Memory.ODRPoints = 500;
                Memory.AddGold(50);
            }

            // OPM pays 500 and 1000 cash for round 2 and 3 losses, 50 gold for a round 4 loss and
            // 100 gold for the round 4 win.
            if (Memory.GameSubScreen == "OPM Race" && Memory.Lane != Memory.Winner)
            {
                if (Memory.RoundEntered == 1)
                {
                    Memory.OPMPoints = 100;
                }
                else if (Memory.RoundEntered == 2)
                {
                    Memory.OPMPoints = 200;
                    Memory.AddCash(500);
                }
                else if (Memory.RoundEntered == 3)
                {
                    Memory.OPMPoints = 300;
                    Memory.AddCash(1000);
                }
                else if (Memory.RoundEntered == 4)
                {
                    Memory.OPMPoints = 400;
                    Memory.AddGold(50);
                }
            }
            else if (Memory.GameSubScreen == "OPM Race" && Memory.Lane == Memory.Winner &&
                     Memory.RoundEntered == 4)
            {
                Memory.OPMPoints = 500;
                Memory.AddGold(100);
            }

            // IPM uses the OPM amounts.
            if (Memory.GameSubScreen == "IPM Race" && Memory.Lane != Memory.Winner)
            {
                if (Memory.RoundEntered == 1)
                {
                    Memory.IPMPoints = 100;
                }
                else if (Memory.RoundEntered == 2)
                {
                    Memory.IPMPoints = 200;
                    Memory.AddCash(500);
                }
                else if (Memory.RoundEntered == 3)
                {
                    Memory.IPMPoints = 300;
                    Memory.AddCash(1000);
                }
                else if (Memory.RoundEntered == 4)
                {
                    Memory.IPMPoints = 400;
                    Memory.AddGold(50);
                }
            }
            else if (Memory.GameSubScreen == "IPM Race" && Memory.Lane == Memory.Winner &&
                     Memory.RoundEntered == 4)
            {
                Memory.IPMPoints = 500;
                Memory.AddGold(100);
            }

            // RvW uses the OPM amounts.
            if (Memory.GameSubScreen == "RvW Race" && Memory.Lane != Memory.Winner)
            {
                if (Memory.RoundEntered == 1)
                {
                    Memory.RvWPoints = 100;
                }
                else if (Memory.RoundEntered == 2)
                {
                    Memory.RvWPoints = 200;
                    Memory.AddCash(500);
                }
                else if (Memory.RoundEntered == 3)
                {
                    Memory.RvWPoints = 300;
                    Memory.AddCash(1000);
                }
                else if (Memory.RoundEntered == 4)
                {
                    Memory.RvWPoints = 400;
                    Memory.AddGold(50);
                }
            }
            else if (Memory.GameSubScreen == "RvW Race" && Memory.Lane == Memory.Winner &&
                     Memory.RoundEntered == 4)
            {
                Memory.RvWPoints = 500;
                Memory.AddGold(100);
            }

            // A non-tournament run pays after a full pass: the eight TimingSystem round-money
            // amounts are summed and added in one call. Example: full pass 100, safe stop 100,
            // streak 300 and round win 500, with the other four at zero, add 1000. Otherwise the
            // else branch decides.
            if (TimingSystem.RoundMoneyFullPass > 0 && !Memory.GameSubScreen.Contains("Tournament"))
            {
                Memory.AddCash(TimingSystem.RoundMoneyBurnout + TimingSystem.RoundMoneyCourtesy +
                               TimingSystem.RoundMoneyReaction + TimingSystem.RoundMoneyShifting +
                               TimingSystem.RoundMoneyFullPass + TimingSystem.RoundMoneySafeStop +
                               TimingSystem.RoundMoneyStreak + TimingSystem.RoundMoneyRoundWin);
            }
            else
            {
                // Tournament loss. The consolation amount depends on Header.ClassIndex (1-6) and
                // on RoundNumber after this click's increment, and is set only for RoundNumber 3,
                // 4 or 5. Example: class 3 at RoundNumber 4 pays 750. Other combinations leave
                // RoundMoneyRoundWin unchanged. The full round-money sum is then added.
                if (Memory.GameSubScreen.Contains("Tournament") && ((Memory.Lane == "Left" &&
                                                                     Memory.Winner == "Right") || (Memory.Lane ==
                                                                                                   "Right" &&
                                                                                                   Memory.Winner ==
                                                                                                   "Left")))
                {
                    if (Header.ClassIndex == 1 && Memory.RoundNumber == 3)
                    {
                        TimingSystem.RoundMoneyRoundWin = 75;
                    }
                    else if (Header.ClassIndex == 1 && Memory.RoundNumber == 4)
                    {
                        TimingSystem.RoundMoneyRoundWin = 150;
                    }
                    else if (Header.ClassIndex == 1 && Memory.RoundNumber == 5)
                    {
                        TimingSystem.RoundMoneyRoundWin = 500;
                    }
                    else if (Header.ClassIndex == 2 && Memory.RoundNumber == 3)
                    {
                        TimingSystem.RoundMoneyRoundWin = 150;
                    }
                    else if (Header.ClassIndex == 2 && Memory.RoundNumber == 4)
                    {
                        TimingSystem.RoundMoneyRoundWin = 400;
                    }
                    else if (Header.ClassIndex == 2 && Memory.RoundNumber == 5)
                    {
                        TimingSystem.RoundMoneyRoundWin = 750;
                    }
                    else if (Header.ClassIndex == 3 && Memory.RoundNumber == 3)
                    {
                        TimingSystem.RoundMoneyRoundWin = 250;
                    }
                    else if (Header.ClassIndex == 3 && Memory.RoundNumber == 4)
                    {
                        TimingSystem.RoundMoneyRoundWin = 750;
                    }
                    else if (Header.ClassIndex == 3 && Memory.RoundNumber == 5)
                    {
                        TimingSystem.RoundMoneyRoundWin = 1500;
                    }
                    else if (Header.ClassIndex == 4 && Memory.RoundNumber == 3)
                    {
                        TimingSystem.RoundMoneyRoundWin = 750;
                    }
                    else if (Header.ClassIndex == 4 && Memory.RoundNumber == 4)
                    {
                        TimingSystem.RoundMoneyRoundWin = 1500;
                    }
                    else if (Header.ClassIndex == 4 && Memory.RoundNumber == 5)
                    {
                        TimingSystem.RoundMoneyRoundWin = 2500;
                    }
                    else if (Header.ClassIndex == 5 && Memory.RoundNumber == 3)
                    {
                        TimingSystem.RoundMoneyRoundWin = 1000;
                    }
                    else if (Header.ClassIndex == 5 && Memory.RoundNumber == 4)
                    {
                        TimingSystem.RoundMoneyRoundWin = 2500;
                    }
                    else if (Header.ClassIndex == 5 && Memory.RoundNumber == 5)
                    {
                        TimingSystem.RoundMoneyRoundWin = 5000;
                    }
                    else if (Header.ClassIndex == 6 && Memory.RoundNumber == 3)
                    {
                        TimingSystem.RoundMoneyRoundWin = 2500;
                    }
                    else if (Header.ClassIndex == 6 && Memory.RoundNumber == 4)
                    {
                        TimingSystem.RoundMoneyRoundWin = 5000;
                    }
                    else if (Header.ClassIndex == 6 && Memory.RoundNumber == 5)
                    {
                        TimingSystem.RoundMoneyRoundWin = 10000;
                    }

                    // The same eight-term sum as the non-tournament payout, so burnout, reaction
                    // and the other TimingSystem amounts are paid along with the consolation.
                    Memory.AddCash(TimingSystem.RoundMoneyBurnout + TimingSystem.RoundMoneyCourtesy +
                                   TimingSystem.RoundMoneyReaction + TimingSystem.RoundMoneyShifting +
                                   TimingSystem.RoundMoneyFullPass + TimingSystem.RoundMoneySafeStop +
                                   TimingSystem.RoundMoneyStreak + TimingSystem.RoundMoneyRoundWin);
                }
                else if (Memory.RoundNumber == 5 && ((Memory.Lane == "Left" && Memory.Winner == "Left") ||
                                                     (Memory.Lane == "Right" && Memory.Winner == "Right")))
                {
                    // A win with RoundNumber 5, read after this click's increment, counts a
                    // tournament win and pays by class, from 1000 for class 1 up to 20000 for
                    // class 6. This branch does not check for "Tournament" in the event name.
                    Memory.TournamentWins++;
                    if (Header.ClassIndex == 1)
                    {
                        TimingSystem.RoundMoneyRoundWin = 1000;
                    }
                    else if (Header.ClassIndex == 2)
                    {
                        TimingSystem.RoundMoneyRoundWin = 1500;
                    }
                    else if (Header.ClassIndex == 3)
                    {
                        TimingSystem.RoundMoneyRoundWin = 2500;
                    }
                    else if (Header.ClassIndex == 4)
                    {
                        TimingSystem.RoundMoneyRoundWin = 5000;
                    }
                    else if (Header.ClassIndex == 5)
                    {
                        TimingSystem.RoundMoneyRoundWin = 10000;
                    }
                    else if (Header.ClassIndex == 6)
                    {
                        TimingSystem.RoundMoneyRoundWin = 20000;
                    }

                    // Tournament winnings go through the same eight-term sum, with
                    // RoundMoneyRoundWin replaced by the class prize.
                    Memory.AddCash(TimingSystem.RoundMoneyBurnout + TimingSystem.RoundMoneyCourtesy +
                                   TimingSystem.RoundMoneyReaction + TimingSystem.RoundMoneyShifting +
                                   TimingSystem.RoundMoneyFullPass + TimingSystem.RoundMoneySafeStop +
                                   TimingSystem.RoundMoneyStreak + TimingSystem.RoundMoneyRoundWin);
                }
            }

            // Final hand-off on every click that reaches this point, win or loss: switch to the
            // time ticket screen, leave the Photon room and clear the entered race type.
            Memory.GameScreen = "TimeTicket";
            PhotonNetwork.LeaveRoom();
            Memory.RaceTypeEntered = string.Empty;
        }
    }
}

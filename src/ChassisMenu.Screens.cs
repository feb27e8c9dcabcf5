/*
 * Draws the chassis upgrade screens with Unity's immediate-mode GUI and applies the player's
 * choices to the shared vehicle state. On each OnGUI pass, Memory.GameScreen selects one branch:
 * cage, rear suspension, wheelie bars, brakes and parachutes, wheels and tires, or transmission.
 * Each branch reads single digits at fixed positions of Memory.VehicleID (what is installed) and
 * Memory.VehiclePartsInventory (what is owned). Browsing moves Memory.PartIndex or the class's own
 * index fields, and the class's VehicleID field holds a preview copy of the vehicle string with
 * the browsed option. Install, remove, cash purchase and gold purchase rewrite digits of
 * Memory.VehicleID or hand new strings to Memory.PurchaseItem, and a change made in one pass is
 * read back on the next.
 */
using System;
using UnityEngine;

public partial class ChassisMenu : MonoBehaviour
{
    /// <summary>
    /// Unity calls this for every GUI event, several times per frame, so each branch draws and
    /// handles clicks in the same pass. GUI.Button returns true only for the event that completes a
    /// click. Any state it changes, such as an index, ChuteType or a vehicle string, is seen by the
    /// following pass. An early return anywhere below ends drawing for that event only; the next
    /// event starts again from the top.
    /// </summary>
    void OnGUI()
    {
        // While GoldMenu.loadingData is set nothing is drawn, so no button on these screens can
        // change vehicle or inventory state during that time.
        if (GoldMenu.loadingData)
            return;

        // A substring test, so "ChassisMenu" and every "Chassis..." sub-screen matched further
        // down pass, while unrelated screens return at once.
        if (!Memory.GameScreen.Contains("Chassis"))
            return;

        // In full-screen mode the whole chassis menu is hidden.
        if (Memory.FullScreen)
            return;

        // Skips car index 199 and any vehicle string that starts with "00". Substring(0, 2) needs
        // a vehicle string of at least two characters, and every branch below indexes far deeper
        // into the same string.
        if (Memory.CarIndex == 199 || Memory.VehicleID.Substring(0, 2) == "00")
            return;

        // The skin loads lazily from Resources on the first pass, and the method returns before
        // drawing so GUI.skin is set from the next pass on. If the asset cannot be found or is not
        // a GUISkin, the `as` cast leaves gSkin null and the load is retried on every pass.
        if (gSkin == null)
        {
            gSkin = Resources.Load("GUI_Chassis") as GUISkin;
            return;
        }
        else
            GUI.skin = gSkin;
        // GUI.depth orders this script's controls against other OnGUI scripts; a lower depth draws
        // on top and receives input first.
        GUI.depth = 4;
        // Font sizes are set again on every pass through Header.GetScaledFontSize, so the styles
        // follow the current resolution. The styles belong to the loaded skin object, so every
        // user of that skin sees the new sizes.
        GUI.skin.GetStyle("MainTitle").fontSize = Header.GetScaledFontSize(18);
        GUI.skin.GetStyle("Specifications").fontSize = Header.GetScaledFontSize(18);
        GUI.skin.GetStyle("PartsText").fontSize = Header.GetScaledFontSize(18);
        GUI.skin.GetStyle("PartsButton").fontSize = Header.GetScaledFontSize(16);
        GUI.skin.GetStyle("GoldLabel").fontSize = Header.GetScaledFontSize(18);
        GUI.skin.GetStyle("CashLabel").fontSize = Header.GetScaledFontSize(18);
        GUI.skin.GetStyle("MainBody").fontSize = Header.GetScaledFontSize(18);
        GUI.skin.GetStyle("TitleShadow").fontSize = Header.GetScaledFontSize(22);
        GUI.skin.GetStyle("Title").fontSize = Header.GetScaledFontSize(22);
        GUI.skin.GetStyle("TextBody").fontSize = Header.GetScaledFontSize(22);
        GUI.skin.GetStyle("TextBodyShadow").fontSize = Header.GetScaledFontSize(22);
        GUI.skin.GetStyle("PartsTextLeft").fontSize = Header.GetScaledFontSize(18);

        // Every chassis sub-screen gets the left and right panel frames. On the top-level
        // "ChassisMenu" screen the frames are skipped, and the preview VehicleID is reset to the
        // committed Memory.VehicleID. Any preview left over from a sub-screen is discarded there.
        if (Memory.GameScreen != "ChassisMenu")
        {
            GUI.Label(new Rect(Memory.OffsetLeft + 0.012f * Screen.width, 0.08f * Screen.height, 0.20f * Screen.width, 0.66f * Screen.height), string.Empty, "PartsFrameReversed");
            GUI.Label(new Rect(0.788f * Screen.width, 0.08f * Screen.height, 0.20f * Screen.width, 0.66f * Screen.height), string.Empty, "PartsFrame");
        }
        else
            VehicleID = Memory.VehicleID;

        // Cage screen. Memory.PartIndex runs 1 to 9 and packs two choices: tier = (index − 1) / 3
        // + 1 and paint = (index − 1) % 3, where paint 0 is gray/silver, 1 stealth black and 2
        // body color. For example, index 5 is a roll cage in stealth black and index 9 a full tube
        // chassis in body color. The committed choice is the single digit at character 40 of the
        // vehicle string.
        if (Memory.GameScreen == "ChassisCage")
        {
            GUI.Label(new Rect(Memory.OffsetLeft + 0.01f * Screen.width, 0.0925f * Screen.height, 0.195f * Screen.width, 0.05f * Screen.height), "Details", "MainTitle");
            // The left panel holds a fixed description above the three paint options.
            GUI.Label(new Rect(Memory.OffsetLeft + 0.015f * Screen.width, 0.18f * Screen.height, 0.195f * Screen.width, 0.25f * Screen.height), "Roll Bars & Cages Stiffen Chassis, Improve Launches & Lower Elapsed Times.", "MainTitle");

            GUI.Label(new Rect(Memory.OffsetLeft + 0.012f * Screen.width, 0.44f * Screen.height, 0.20f * Screen.width, 0.05f * Screen.height), "Paint Options", "MainTitle");
            // Gray is the first paint of each tier, so indices 1, 4 and 7 show it as selected with
            // a filled dot and plain text. Otherwise both the dot and the text are separate
            // buttons that do the same thing.
            if (Memory.PartIndex == 1 || Memory.PartIndex == 4 || Memory.PartIndex == 7)
            {
                GUI.Label(new Rect(Memory.OffsetLeft + 0.03f * Screen.width, 0.515f * Screen.height, 0.02f * Screen.width, 0.02f * Screen.width), string.Empty, "OptionOn");
                GUI.Label(new Rect(Memory.OffsetLeft + 0.055f * Screen.width, 0.5075f * Screen.height, 0.15f * Screen.width, 0.05f * Screen.height), "Gray / Silver", "Specifications");
            }
            else
            {
                if (GUI.Button(new Rect(Memory.OffsetLeft + 0.03f * Screen.width, 0.515f * Screen.height, 0.02f * Screen.width, 0.02f * Screen.width), string.Empty, "OptionOff"))
                {
                    // Maps the tier's other paints back to its gray index and keeps the tier: 2 or
                    // 3 become 1, 5 or 6 become 4, 8 or 9 become 7. Only the browsed index moves
                    // here. Nothing is installed until a button in the right panel writes
                    // Memory.VehicleID.
                    if (Memory.PartIndex == 2 || Memory.PartIndex == 3)
                        Memory.PartIndex = 1;

                    if (Memory.PartIndex == 5 || Memory.PartIndex == 6)
                        Memory.PartIndex = 4;

                    if (Memory.PartIndex == 8 || Memory.PartIndex == 9)
                        Memory.PartIndex = 7;
                }
                // The text is a second click target with exactly the same mapping as the dot
                // beside it.
                if (GUI.Button(new Rect(Memory.OffsetLeft + 0.055f * Screen.width, 0.5075f * Screen.height, 0.15f * Screen.width, 0.05f * Screen.height), "Gray / Silver", "Specifications"))
                {
                    if (Memory.PartIndex == 2 || Memory.PartIndex == 3)
                        Memory.PartIndex = 1;

                    if (Memory.PartIndex == 5 || Memory.PartIndex == 6)
                        Memory.PartIndex = 4;

                    if (Memory.PartIndex == 8 || Memory.PartIndex == 9)
                        Memory.PartIndex = 7;
                }
            }

            // Stealth black is the middle paint of each tier (2, 5, 8). A click moves the index to
            // that value within the current tier; for example, 4 or 6 become 5 and 7 or 9 become
            // 8.
            if (Memory.PartIndex == 2 || Memory.PartIndex == 5 || Memory.PartIndex == 8)
            {
                GUI.Label(new Rect(Memory.OffsetLeft + 0.03f * Screen.width, 0.57f * Screen.height, 0.02f * Screen.width, 0.02f * Screen.width), string.Empty, "OptionOn");
                GUI.Label(new Rect(Memory.OffsetLeft + 0.055f * Screen.width, 0.5625f * Screen.height, 0.15f * Screen.width, 0.05f * Screen.height), "Stealth Black", "Specifications");
            }
            else
            {
                // The three ifs are exclusive for indices 1 to 9, so at most one of them changes
                // the index on any click.
                if (GUI.Button(new Rect(Memory.OffsetLeft + 0.03f * Screen.width, 0.57f * Screen.height, 0.02f * Screen.width, 0.02f * Screen.width), string.Empty, "OptionOff"))
                {
                    if (Memory.PartIndex == 1 || Memory.PartIndex == 3)
                        Memory.PartIndex = 2;

                    if (Memory.PartIndex == 4 || Memory.PartIndex == 6)
                        Memory.PartIndex = 5;

                    if (Memory.PartIndex == 7 || Memory.PartIndex == 9)
                        Memory.PartIndex = 8;
                }
                if (GUI.Button(new Rect(Memory.OffsetLeft + 0.055f * Screen.width, 0.5625f * Screen.height, 0.15f * Screen.width, 0.05f * Screen.height), "Stealth Black", "Specifications"))
                {
                    if (Memory.PartIndex == 1 || Memory.PartIndex == 3)
                        Memory.PartIndex = 2;

                    if (Memory.PartIndex == 4 || Memory.PartIndex == 6)
                        Memory.PartIndex = 5;

                    if (Memory.PartIndex == 7 || Memory.PartIndex == 9)
                        Memory.PartIndex = 8;
                }
            }

            // Body color is the last paint of each tier (3, 6, 9). A click moves the index within
            // the tier; for example, 7 or 8 become 9 and 1 or 2 become 3.
            if (Memory.PartIndex == 3 || Memory.PartIndex == 6 || Memory.PartIndex == 9)
            {
                GUI.Label(new Rect(Memory.OffsetLeft + 0.03f * Screen.width, 0.625f * Screen.height, 0.02f * Screen.width, 0.02f * Screen.width), string.Empty, "OptionOn");
                GUI.Label(new Rect(Memory.OffsetLeft + 0.055f * Screen.width, 0.6175f * Screen.height, 0.15f * Screen.width, 0.05f * Screen.height), "Body Color", "Specifications");
            }
            else
            {
                if (GUI.Button(new Rect(Memory.OffsetLeft + 0.03f * Screen.width, 0.625f * Screen.height, 0.02f * Screen.width, 0.02f * Screen.width), string.Empty, "OptionOff"))
                {
                    if (Memory.PartIndex == 1 || Memory.PartIndex == 2)
                        Memory.PartIndex = 3;

                    if (Memory.PartIndex == 4 || Memory.PartIndex == 5)
                        Memory.PartIndex = 6;

                    if (Memory.PartIndex == 7 || Memory.PartIndex == 8)
                        Memory.PartIndex = 9;
                }
                if (GUI.Button(new Rect(Memory.OffsetLeft + 0.055f * Screen.width, 0.6175f * Screen.height, 0.15f * Screen.width, 0.05f * Screen.height), "Body Color", "Specifications"))
                {
                    if (Memory.PartIndex == 1 || Memory.PartIndex == 2)
                        Memory.PartIndex = 3;

                    if (Memory.PartIndex == 4 || Memory.PartIndex == 5)
                        Memory.PartIndex = 6;

                    if (Memory.PartIndex == 7 || Memory.PartIndex == 8)
                        Memory.PartIndex = 9;
                }
            }

            // Derives the tier from the packed index: 1 to 3 give 1, 4 to 6 give 2, and any higher
            // value gives 3. The tier picks the image style, the part name and both prices below.
            int cageType = 0;
            if (Memory.PartIndex < 4)
                cageType = 1;
            else if (Memory.PartIndex < 7)
                cageType = 2;
            else
                cageType = 3;

            // The style name is "Chassis" plus the tier digit, so tier 2 uses "Chassis2". Tiers 1
            // and 2 share one rectangle; the tier 3 image sits 0.005 of the height lower and is a
            // little shorter.
            if (cageType < 3)
            {
                GUI.Label(new Rect(0.803f * Screen.width, 0.16f * Screen.height, 0.17f * Screen.width, 0.11f * Screen.height * 1.78f), string.Empty, "Chassis" + cageType.ToString("0"));
            }
            else
            {
                GUI.Label(new Rect(0.803f * Screen.width, 0.165f * Screen.height, 0.17f * Screen.width, 0.1f * Screen.height * 1.78f), string.Empty, "Chassis" + cageType.ToString("0"));
            }

            // Name and prices depend only on the tier, so all three paints of a tier cost the
            // same: 1 gold or 1500 cash, 2 gold or 2500 cash, and 3 gold or 20000 cash.
            if (cageType == 1)
            {
                PartName = "Roll Bar";
                GoldPrice = 1;
                CashPrice = 1500;
            }
            else if (cageType == 2)
            {
                PartName = "Roll Cage";
                GoldPrice = 2;
                CashPrice = 2500;
            }
            else if (cageType == 3)
            {
                PartName = "Full Tube Chassis";
                GoldPrice = 3;
                CashPrice = 20000;
            }

            // The right panel title is fixed; everything under it follows the browsed index.
            GUI.Label(new Rect(0.80f * Screen.width, 0.0925f * Screen.height, 0.195f * Screen.width, 0.05f * Screen.height), "Chassis / Cage", "MainTitle");

            // The arrows move a whole tier by adding or subtracting 3, which keeps the paint
            // column: index 5 becomes 2 or 8. Left is hidden on tier 1 and right on tier 3, so the
            // index stays within 1 to 9.
            if (Memory.PartIndex > 3 && GUI.Button(new Rect(0.769f * Screen.width, 0.365f * Screen.height, Screen.width / 21, Screen.height / 5), string.Empty, "LeftArrow"))
                Memory.PartIndex -= 3;
            if (Memory.PartIndex < 7 && GUI.Button(new Rect(0.96f * Screen.width, 0.365f * Screen.height, Screen.width / 21, Screen.height / 5), string.Empty, "RightArrow"))
                Memory.PartIndex += 3;

            // Builds the preview: the committed vehicle string with character 40 replaced by the
            // browsed index. Substring(41, Length − 41) requires the string to be at least 41
            // characters long. The committed string keeps the installed digit until one of the
            // buttons below changes it.
            VehicleID = Memory.VehicleID.Substring(0, 40) + Memory.PartIndex.ToString("0") + Memory.VehicleID.Substring(41, Memory.VehicleID.Length - 41);
            // Set when the panel shows an owned-in-inventory or installed state. The branch then
            // returns before the cash row would be drawn.
            bool installed = false;

            GUI.Label(new Rect(0.788f * Screen.width, 0.365f * Screen.height, 0.20f * Screen.width, 0.05f * Screen.height), PartName, "PartsText");
            // Ownership is by tier. The owned digit at character 40 of the inventory is rounded up
            // to the end of its tier, ceil(n / 3) * 3, and every index up to that value counts as
            // owned. With owned digit 4, ceil(4 / 3) * 3 = 6, so indices 1 to 6 are owned and 7 to
            // 9 are not. An owned option that is not the installed one falls into this branch.
            if ((Mathf.Ceil(Convert.ToInt32(Memory.VehiclePartsInventory.Substring(40, 1)) / 3f) * 3f >= Memory.PartIndex) && (Memory.VehicleID.Substring(40, 1) != Memory.PartIndex.ToString("0")))
            {
                installed = true;
                GUI.Label(new Rect(0.807f * Screen.width, 0.48f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "Inventory", "PartsText");
                // Install costs nothing. It only writes the browsed digit at character 40 of
                // Memory.VehicleID, which takes effect on the next pass.
                if (GUI.Button(new Rect(0.817f * Screen.width, 0.545f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Install", "PartsButton"))
                    Memory.VehicleID = Memory.VehicleID.Substring(0, 40) + Memory.PartIndex.ToString("0") + Memory.VehicleID.Substring(41, Memory.VehicleID.Length - 41);
            }
            else if ((Memory.GetGold() >= GoldPrice) && (Mathf.Ceil(Convert.ToInt32(Memory.VehiclePartsInventory.Substring(40, 1)) / 3f) * 3f < Memory.PartIndex))
            {
                // Reached when the browsed index lies beyond the owned tier end and the gold
                // balance covers GoldPrice. A gold purchase is offered only for options that are
                // not yet owned.
                GUI.Label(new Rect(0.807f * Screen.width, 0.42f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "$" + GoldPrice + " Gold", "GoldLabel");
                if (GUI.Button(new Rect(0.817f * Screen.width, 0.485f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Purchase", "PartsButton"))
                {
                    // While an earlier purchase is running, PurchaseInProgress makes further
                    // clicks do nothing. PurchaseItem receives the current vehicle string, the
                    // string it should become with the browsed digit at character 40, and the gold
                    // price.
                    if (!Memory.PurchaseInProgress)
                        Memory.PurchaseItem(Memory.VehicleID, Memory.VehicleID.Substring(0, 40) + Memory.PartIndex.ToString("0") + Memory.VehicleID.Substring(41, Memory.VehicleID.Length - 41), GoldPrice);
                }
            }
            else if (Memory.VehicleID.Substring(40, 1) == Memory.PartIndex.ToString("0"))
            {
                // Reached when the browsed option is the installed one. Remove writes "0" at
                // character 40 and leaves the inventory untouched, so the same tier can be
                // reinstalled later through the Install branch without paying again.
                installed = true;
                GUI.Label(new Rect(0.807f * Screen.width, 0.48f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "Installed", "PartsText");
                if (GUI.Button(new Rect(0.817f * Screen.width, 0.545f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Remove", "PartsButton"))
                    Memory.VehicleID = Memory.VehicleID.Substring(0, 40) + "0" + Memory.VehicleID.Substring(41, Memory.VehicleID.Length - 41);
            }
            else
            {
                // Last case: the option is not owned and gold is short. The gold price is still
                // shown, with a button that sends Memory.GameScreen to the gold screen.
                GUI.Label(new Rect(0.807f * Screen.width, 0.42f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "$" + GoldPrice + " Gold", "GoldLabel");
                if (GUI.Button(new Rect(0.817f * Screen.width, 0.485f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Add Gold", "PartsButton"))
                    Memory.GameScreen = "Gold";
            }

            // For owned or installed options this return ends the pass before the cash row.
            // Nothing else in the method follows this branch, so no other screen is affected.
            if (installed)
                return;

            // The cash price row appears only for options that are neither owned nor installed.
            GUI.Label(new Rect(0.807f * Screen.width, 0.563f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "$" + CashPrice + " Cash", "CashLabel");
            // Cash unlocks only one tier past what is owned: the owned tier end plus 4 must exceed
            // the browsed index. With nothing owned, 0 + 4 = 4, so indices 1 to 3 can be bought.
            // With owned digit 2, ceil(2 / 3) * 3 = 3 and 3 + 4 = 7, so indices up to 6 can be
            // bought and 7 to 9 show Locked.
            if ((Mathf.Ceil(Convert.ToInt32(Memory.VehiclePartsInventory.Substring(40, 1)) / 3f) * 3f + 4f) > Memory.PartIndex)
            {
                if (GUI.Button(new Rect(0.817f * Screen.width, 0.628f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Purchase", "PartsButton"))
                {
                    // SubtractModCash reports whether the cash was taken. Only on success is the
                    // browsed digit written into Memory.VehicleID and GoldMenu.UpdateVehicle
                    // called for the current car index. This code never changes the inventory
                    // string directly.
                    if (Memory.SubtractModCash(CashPrice))
                    {
                        Memory.VehicleID = Memory.VehicleID.Substring(0, 40) + Memory.PartIndex.ToString("0") + Memory.VehicleID.Substring(41, Memory.VehicleID.Length - 41);
                        GoldMenu.UpdateVehicle(Memory.CarIndex);
                    }
                    else
                    {
                        // When cash falls short, the popup wording depends on whether the gold
                        // balance could pay GoldPrice instead, pointing the player either to the
                        // gold purchase or to adding gold.
                        if (Memory.GetGold() >= GoldPrice)
                            MainMenu.PopUpText = "Not Enough Cash. Please Use Gold Coins For Purchase.";
                        else
                            MainMenu.PopUpText = "Not Enough Cash. Would You Like To Add Gold Coins?";
                    }
                }
            }
            else
            {
                // Beyond the cash unlock range the button row shows Locked, unless the browsed
                // option happens to be the installed one.
                if (Memory.VehicleID.Substring(40, 1) != Memory.PartIndex.ToString("0"))
                    GUI.Label(new Rect(0.817f * Screen.width, 0.628f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Locked", "PartsButton");
            }
        }
        else if (Memory.GameScreen == "ChassisSuspension")
        {
            // Rear suspension, committed as one digit at character 50. Index 1 is slapper bars, 2
            // to 4 are ladder bars with three tune settings, and 5 to 9 are a four-link with five
            // tune settings. Ownership is by family: an inventory digit of 2 or more owns ladder
            // bars, and 5 or more owns the four-link.
            GUI.Label(new Rect(Memory.OffsetLeft + 0.01f * Screen.width, 0.0925f * Screen.height, 0.195f * Screen.width, 0.05f * Screen.height), "Description", "MainTitle");

            // The description text and the image use the same three ranges as the families:
            // exactly 1, 2 to 4, and everything else.
            if (Memory.PartIndex == 1)
                GUI.Label(new Rect(Memory.OffsetLeft + 0.025f * Screen.width, 0.11f * Screen.height, 0.175f * Screen.width, 0.6f * Screen.height), "Bolt On Traction\nBars / Lift Bars Prevent Suspension Binding & Wheel Hop.\n\n No Tuning Options.", "MainBody");
            else if (Memory.PartIndex > 1 && Memory.PartIndex < 5)
            {
                GUI.Label(new Rect(Memory.OffsetLeft + 0.025f * Screen.width, 0.17f * Screen.height, 0.175f * Screen.width, 0.6f * Screen.height), "Basic Weld In Rear Suspension System. Simple Yet Effective.", "MainTitle");
                GUI.Label(new Rect(Memory.OffsetLeft + 0.025f * Screen.width, 0.365f * Screen.height, 0.175f * Screen.width, 0.6f * Screen.height), "Limited Tuning and Adjustability.", "MainTitle");
            }
            else
                GUI.Label(new Rect(Memory.OffsetLeft + 0.025f * Screen.width, 0.185f * Screen.height, 0.175f * Screen.width, 0.6f * Screen.height), "Advanced Rear Suspension System.", "MainTitle");

            // The ladder bar image uses a lower, shorter rectangle than the other two images.
            if (Memory.PartIndex == 1)
                GUI.Label(new Rect(0.803f * Screen.width, 0.16f * Screen.height, 0.17f * Screen.width, 0.1f * Screen.height * 1.78f), string.Empty, "Suspension1");
            else if (Memory.PartIndex > 1 && Memory.PartIndex < 5)
                GUI.Label(new Rect(0.803f * Screen.width, 0.185f * Screen.height, 0.17f * Screen.width, 0.08f * Screen.height * 1.78f), string.Empty, "Suspension2");
            else
                GUI.Label(new Rect(0.803f * Screen.width, 0.16f * Screen.height, 0.17f * Screen.width, 0.1f * Screen.height * 1.78f), string.Empty, "Suspension3");

            // Ladder bar tune settings. A click sets Memory.PartIndex, and when the inventory
            // digit at character 50 is 2 or more, it also writes the setting straight into
            // Memory.VehicleID. Retuning owned ladder bars therefore installs the new setting at
            // once. Without ownership only the browsed index moves.
            if (Memory.PartIndex == 2 || Memory.PartIndex == 3 || Memory.PartIndex == 4)
            {
                if (Memory.PartIndex == 2)
                {
                    GUI.Label(new Rect(Memory.OffsetLeft + 0.03f * Screen.width, 0.515f * Screen.height, 0.02f * Screen.width, 0.02f * Screen.width), string.Empty, "OptionOn");
                    GUI.Label(new Rect(Memory.OffsetLeft + 0.055f * Screen.width, 0.5075f * Screen.height, 0.15f * Screen.width, 0.05f * Screen.height), "Safe (All Tires)", "Specifications");
                }
                else
                {
                    if (GUI.Button(new Rect(Memory.OffsetLeft + 0.03f * Screen.width, 0.515f * Screen.height, 0.02f * Screen.width, 0.02f * Screen.width), string.Empty, "OptionOff"))
                    {
                        // For example, with inventory digit 3 and installed digit 4, this click
                        // sets both the browsed index and the installed digit to 2.
                        Memory.PartIndex = 2;
                        if (Convert.ToInt32(Memory.VehiclePartsInventory.Substring(50, 1)) >= 2)
                            Memory.VehicleID = Memory.VehicleID.Substring(0, 50) + Memory.PartIndex.ToString("0") + Memory.VehicleID.Substring(51, Memory.VehicleID.Length - 51);
                    }
                    // The option text repeats the dot's action; the same pair pattern holds for
                    // every setting on this screen.
                    if (GUI.Button(new Rect(Memory.OffsetLeft + 0.055f * Screen.width, 0.5075f * Screen.height, 0.15f * Screen.width, 0.05f * Screen.height), "Safe (All Tires)", "Specifications"))
                    {
                        Memory.PartIndex = 2;
                        if (Convert.ToInt32(Memory.VehiclePartsInventory.Substring(50, 1)) >= 2)
                            Memory.VehicleID = Memory.VehicleID.Substring(0, 50) + Memory.PartIndex.ToString("0") + Memory.VehicleID.Substring(51, Memory.VehicleID.Length - 51);
                    }
                }

                // Setting 3 sits one row lower, with rows 0.055 of the screen height apart.
                if (Memory.PartIndex == 3)
                {
                    GUI.Label(new Rect(Memory.OffsetLeft + 0.03f * Screen.width, 0.57f * Screen.height, 0.02f * Screen.width, 0.02f * Screen.width), string.Empty, "OptionOn");
                    GUI.Label(new Rect(Memory.OffsetLeft + 0.055f * Screen.width, 0.5625f * Screen.height, 0.15f * Screen.width, 0.05f * Screen.height), "Soft Hit (Radial)", "Specifications");
                }
                else
                {
                    if (GUI.Button(new Rect(Memory.OffsetLeft + 0.03f * Screen.width, 0.57f * Screen.height, 0.02f * Screen.width, 0.02f * Screen.width), string.Empty, "OptionOff"))
                    {
                        Memory.PartIndex = 3;
                        if (Convert.ToInt32(Memory.VehiclePartsInventory.Substring(50, 1)) >= 2)
                            Memory.VehicleID = Memory.VehicleID.Substring(0, 50) + Memory.PartIndex.ToString("0") + Memory.VehicleID.Substring(51, Memory.VehicleID.Length - 51);
                    }
                    if (GUI.Button(new Rect(Memory.OffsetLeft + 0.055f * Screen.width, 0.5625f * Screen.height, 0.15f * Screen.width, 0.05f * Screen.height), "Soft Hit (Radial)", "Specifications"))
                    {
                        Memory.PartIndex = 3;
                        if (Convert.ToInt32(Memory.VehiclePartsInventory.Substring(50, 1)) >= 2)
                            Memory.VehicleID = Memory.VehicleID.Substring(0, 50) + Memory.PartIndex.ToString("0") + Memory.VehicleID.Substring(51, Memory.VehicleID.Length - 51);
                    }
                }

                if (Memory.PartIndex == 4)
                {
                    GUI.Label(new Rect(Memory.OffsetLeft + 0.03f * Screen.width, 0.625f * Screen.height, 0.02f * Screen.width, 0.02f * Screen.width), string.Empty, "OptionOn");
                    GUI.Label(new Rect(Memory.OffsetLeft + 0.055f * Screen.width, 0.6175f * Screen.height, 0.15f * Screen.width, 0.05f * Screen.height), "Hard Hit (Slicks)", "Specifications");
                }
                else
                {
                    if (GUI.Button(new Rect(Memory.OffsetLeft + 0.03f * Screen.width, 0.625f * Screen.height, 0.02f * Screen.width, 0.02f * Screen.width), string.Empty, "OptionOff"))
                    {
                        Memory.PartIndex = 4;
                        if (Convert.ToInt32(Memory.VehiclePartsInventory.Substring(50, 1)) >= 2)
                            Memory.VehicleID = Memory.VehicleID.Substring(0, 50) + Memory.PartIndex.ToString("0") + Memory.VehicleID.Substring(51, Memory.VehicleID.Length - 51);
                    }
                    if (GUI.Button(new Rect(Memory.OffsetLeft + 0.055f * Screen.width, 0.6175f * Screen.height, 0.15f * Screen.width, 0.05f * Screen.height), "Hard Hit (Slicks)", "Specifications"))
                    {
                        Memory.PartIndex = 4;
                        if (Convert.ToInt32(Memory.VehiclePartsInventory.Substring(50, 1)) >= 2)
                            Memory.VehicleID = Memory.VehicleID.Substring(0, 50) + Memory.PartIndex.ToString("0") + Memory.VehicleID.Substring(51, Memory.VehicleID.Length - 51);
                    }
                }
            }
            else if (Memory.PartIndex > 4)
            {
                if (Memory.PartIndex == 5)
                {
                    GUI.Label(new Rect(Memory.OffsetLeft + 0.03f * Screen.width, 0.35f * Screen.height, 0.02f * Screen.width, 0.02f * Screen.width), string.Empty, "OptionOn");
                    GUI.Label(new Rect(Memory.OffsetLeft + 0.055f * Screen.width, 0.3425f * Screen.height, 0.15f * Screen.width, 0.05f * Screen.height), "Safe All Tires", "Specifications");
                }
                else
                {
                    if (GUI.Button(new Rect(Memory.OffsetLeft + 0.03f * Screen.width, 0.35f * Screen.height, 0.02f * Screen.width, 0.02f * Screen.width), string.Empty, "OptionOff"))
                    {
                        Memory.PartIndex = 5;
                        // With inventory digit 3, only ladder bars are owned. Picking setting 6
                        // then moves the browsed index but leaves the installed digit at character
                        // 50 unchanged.
                        if (Convert.ToInt32(Memory.VehiclePartsInventory.Substring(50, 1)) >= 5)
                            Memory.VehicleID = Memory.VehicleID.Substring(0, 50) + Memory.PartIndex.ToString("0") + Memory.VehicleID.Substring(51, Memory.VehicleID.Length - 51);
                    }
                    if (GUI.Button(new Rect(Memory.OffsetLeft + 0.055f * Screen.width, 0.3425f * Screen.height, 0.15f * Screen.width, 0.05f * Screen.height), "Safe All Tires", "Specifications"))
                    {
                        Memory.PartIndex = 5;
                        if (Convert.ToInt32(Memory.VehiclePartsInventory.Substring(50, 1)) >= 5)
                            Memory.VehicleID = Memory.VehicleID.Substring(0, 50) + Memory.PartIndex.ToString("0") + Memory.VehicleID.Substring(51, Memory.VehicleID.Length - 51);
                    }
                }

                if (Memory.PartIndex == 6)
                {
                    GUI.Label(new Rect(Memory.OffsetLeft + 0.03f * Screen.width, 0.405f * Screen.height, 0.02f * Screen.width, 0.02f * Screen.width), string.Empty, "OptionOn");
                    GUI.Label(new Rect(Memory.OffsetLeft + 0.055f * Screen.width, 0.3975f * Screen.height, 0.15f * Screen.width, 0.05f * Screen.height), "Radials, no bars", "Specifications");
                }
                else
                {
                    if (GUI.Button(new Rect(Memory.OffsetLeft + 0.03f * Screen.width, 0.405f * Screen.height, 0.02f * Screen.width, 0.02f * Screen.width), string.Empty, "OptionOff"))
                    {
                        Memory.PartIndex = 6;
                        if (Convert.ToInt32(Memory.VehiclePartsInventory.Substring(50, 1)) >= 5)
                            Memory.VehicleID = Memory.VehicleID.Substring(0, 50) + Memory.PartIndex.ToString("0") + Memory.VehicleID.Substring(51, Memory.VehicleID.Length - 51);
                    }
                    if (GUI.Button(new Rect(Memory.OffsetLeft + 0.055f * Screen.width, 0.3975f * Screen.height, 0.15f * Screen.width, 0.05f * Screen.height), "Radials, no bars", "Specifications"))
                    {
                        Memory.PartIndex = 6;
                        if (Convert.ToInt32(Memory.VehiclePartsInventory.Substring(50, 1)) >= 5)
                            Memory.VehicleID = Memory.VehicleID.Substring(0, 50) + Memory.PartIndex.ToString("0") + Memory.VehicleID.Substring(51, Memory.VehicleID.Length - 51);
                    }
                }

                if (Memory.PartIndex == 7)
                {
                    GUI.Label(new Rect(Memory.OffsetLeft + 0.03f * Screen.width, 0.46f * Screen.height, 0.02f * Screen.width, 0.02f * Screen.width), string.Empty, "OptionOn");
                    GUI.Label(new Rect(Memory.OffsetLeft + 0.055f * Screen.width, 0.4525f * Screen.height, 0.15f * Screen.width, 0.05f * Screen.height), "Radials, w. bars", "Specifications");
                }
                else
                {
                    if (GUI.Button(new Rect(Memory.OffsetLeft + 0.03f * Screen.width, 0.46f * Screen.height, 0.02f * Screen.width, 0.02f * Screen.width), string.Empty, "OptionOff"))
                    {
                        Memory.PartIndex = 7;
                        if (Convert.ToInt32(Memory.VehiclePartsInventory.Substring(50, 1)) >= 5)
                            Memory.VehicleID = Memory.VehicleID.Substring(0, 50) + Memory.PartIndex.ToString("0") + Memory.VehicleID.Substring(51, Memory.VehicleID.Length - 51);
                    }
                    if (GUI.Button(new Rect(Memory.OffsetLeft + 0.055f * Screen.width, 0.4525f * Screen.height, 0.15f * Screen.width, 0.05f * Screen.height), "Radials, w. bars", "Specifications"))
                    {
                        Memory.PartIndex = 7;
                        if (Convert.ToInt32(Memory.VehiclePartsInventory.Substring(50, 1)) >= 5)
                            Memory.VehicleID = Memory.VehicleID.Substring(0, 50) + Memory.PartIndex.ToString("0") + Memory.VehicleID.Substring(51, Memory.VehicleID.Length - 51);
                    }
                }

                if (Memory.PartIndex == 8)
                {
                    GUI.Label(new Rect(Memory.OffsetLeft + 0.03f * Screen.width, 0.515f * Screen.height, 0.02f * Screen.width, 0.02f * Screen.width), string.Empty, "OptionOn");
                    GUI.Label(new Rect(Memory.OffsetLeft + 0.055f * Screen.width, 0.5075f * Screen.height, 0.15f * Screen.width, 0.05f * Screen.height), "Slicks, no bars", "Specifications");
                }
                else
                {
                    if (GUI.Button(new Rect(Memory.OffsetLeft + 0.03f * Screen.width, 0.515f * Screen.height, 0.02f * Screen.width, 0.02f * Screen.width), string.Empty, "OptionOff"))
                    {
                        Memory.PartIndex = 8;
                        if (Convert.ToInt32(Memory.VehiclePartsInventory.Substring(50, 1)) >= 5)
                            Memory.VehicleID = Memory.VehicleID.Substring(0, 50) + Memory.PartIndex.ToString("0") + Memory.VehicleID.Substring(51, Memory.VehicleID.Length - 51);
                    }
                    if (GUI.Button(new Rect(Memory.OffsetLeft + 0.055f * Screen.width, 0.5075f * Screen.height, 0.15f * Screen.width, 0.05f * Screen.height), "Slicks, no bars", "Specifications"))
                    {
                        Memory.PartIndex = 8;
                        if (Convert.ToInt32(Memory.VehiclePartsInventory.Substring(50, 1)) >= 5)
                            Memory.VehicleID = Memory.VehicleID.Substring(0, 50) + Memory.PartIndex.ToString("0") + Memory.VehicleID.Substring(51, Memory.VehicleID.Length - 51);
                    }
                }

                if (Memory.PartIndex == 9)
                {
                    GUI.Label(new Rect(Memory.OffsetLeft + 0.03f * Screen.width, 0.57f * Screen.height, 0.02f * Screen.width, 0.02f * Screen.width), string.Empty, "OptionOn");
                    GUI.Label(new Rect(Memory.OffsetLeft + 0.055f * Screen.width, 0.5625f * Screen.height, 0.15f * Screen.width, 0.05f * Screen.height), "Slicks, w. bars", "Specifications");
                }
                else
                {
                    if (GUI.Button(new Rect(Memory.OffsetLeft + 0.03f * Screen.width, 0.57f * Screen.height, 0.02f * Screen.width, 0.02f * Screen.width), string.Empty, "OptionOff"))
                    {
                        Memory.PartIndex = 9;
                        if (Convert.ToInt32(Memory.VehiclePartsInventory.Substring(50, 1)) >= 5)
                            Memory.VehicleID = Memory.VehicleID.Substring(0, 50) + Memory.PartIndex.ToString("0") + Memory.VehicleID.Substring(51, Memory.VehicleID.Length - 51);
                    }
                    if (GUI.Button(new Rect(Memory.OffsetLeft + 0.055f * Screen.width, 0.5625f * Screen.height, 0.15f * Screen.width, 0.05f * Screen.height), "Slicks, w. bars", "Specifications"))
                    {
                        Memory.PartIndex = 9;
                        if (Convert.ToInt32(Memory.VehiclePartsInventory.Substring(50, 1)) >= 5)
                            Memory.VehicleID = Memory.VehicleID.Substring(0, 50) + Memory.PartIndex.ToString("0") + Memory.VehicleID.Substring(51, Memory.VehicleID.Length - 51);
                    }
                }

                // The note sits below the last four-link row at 0.64 of the height.
                GUI.Label(new Rect(Memory.OffsetLeft + 0.025f * Screen.width, 0.64f * Screen.height, 0.175f * Screen.width, 0.05f * Screen.height), "(W = Wheelie Bars)", "MainTitle");
            }

            // The right panel title is fixed for this screen.
            GUI.Label(new Rect(0.80f * Screen.width, 0.0925f * Screen.height, 0.195f * Screen.width, 0.05f * Screen.height), "Rear Suspension", "MainTitle");

            // Left arrow: from ladder bars it goes to slapper bars. From the four-link it goes to
            // the ladder setting already installed at character 50 (2, 3 or 4), or to 2 when none
            // is installed. Landing on the installed setting makes the ladder page open on the
            // car's current tune.
            if (Memory.PartIndex > 1 && GUI.Button(new Rect(0.769f * Screen.width, 0.365f * Screen.height, Screen.width / 21, Screen.height / 5), string.Empty, "LeftArrow"))
            {
                if (Memory.PartIndex > 1 && Memory.PartIndex < 5)
                    Memory.PartIndex = 1;
                else if (Memory.VehicleID.Substring(50, 1) == "2")
                    Memory.PartIndex = 2;
                else if (Memory.VehicleID.Substring(50, 1) == "3")
                    Memory.PartIndex = 3;
                else if (Memory.VehicleID.Substring(50, 1) == "4")
                    Memory.PartIndex = 4;
                else
                    Memory.PartIndex = 2;
            }
            // Right arrow, hidden once the index reaches 5. From slapper bars it goes to the
            // installed ladder setting or to 2. From ladder bars it goes to the installed
            // four-link setting 5 to 9, or to 5 when none is installed.
            if (Memory.PartIndex < 5 && GUI.Button(new Rect(0.96f * Screen.width, 0.365f * Screen.height, Screen.width / 21, Screen.height / 5), string.Empty, "RightArrow"))
            {
                if (Memory.PartIndex == 1)
                {
                    if (Memory.VehicleID.Substring(50, 1) == "2")
                        Memory.PartIndex = 2;
                    else if (Memory.VehicleID.Substring(50, 1) == "3")
                        Memory.PartIndex = 3;
                    else if (Memory.VehicleID.Substring(50, 1) == "4")
                        Memory.PartIndex = 4;
                    else
                        Memory.PartIndex = 2;
                }
                else if (Memory.PartIndex > 1 && Memory.PartIndex < 5)
                {
                    if (Memory.VehicleID.Substring(50, 1) == "5")
                        Memory.PartIndex = 5;
                    else if (Memory.VehicleID.Substring(50, 1) == "6")
                        Memory.PartIndex = 6;
                    else if (Memory.VehicleID.Substring(50, 1) == "7")
                        Memory.PartIndex = 7;
                    else if (Memory.VehicleID.Substring(50, 1) == "8")
                        Memory.PartIndex = 8;
                    else if (Memory.VehicleID.Substring(50, 1) == "9")
                        Memory.PartIndex = 9;
                    else
                        Memory.PartIndex = 5;
                }
            }

            // Preview copy with the browsed index at character 50; the committed string changes
            // only through the tune writes above or the buttons below.
            VehicleID = Memory.VehicleID.Substring(0, 50) + Memory.PartIndex.ToString("0") + Memory.VehicleID.Substring(51, Memory.VehicleID.Length - 51);

            // Prices depend only on the family, so all tune settings within ladder bars or the
            // four-link cost the same.
            if (Memory.PartIndex == 1)
            {
                PartName = "Slapper Bars";
                GoldPrice = 1;
                CashPrice = 500;
            }
            else if (Memory.PartIndex > 1 && Memory.PartIndex < 5)
            {
                PartName = "Ladder Bars";
                GoldPrice = 2;
                CashPrice = 2500;
            }
            else
            {
                PartName = "Four Link";
                GoldPrice = 3;
                CashPrice = 5000;
            }

            // Tracks whether this panel shows an owned or installed state so the cash row can be
            // skipped.
            bool installed = false;
            GUI.Label(new Rect(0.788f * Screen.width, 0.365f * Screen.height, 0.20f * Screen.width, 0.05f * Screen.height), PartName, "PartsText");
            if (Memory.PartIndex == 1)
            {
                // Slapper bars use the exact digit. They are owned when the inventory digit is at
                // least 1, and Install is offered while the installed digit is not 1.
                if ((Convert.ToInt32(Memory.VehiclePartsInventory.Substring(50, 1)) >= Memory.PartIndex) && (Memory.VehicleID.Substring(50, 1) != Memory.PartIndex.ToString("0")))
                {
                    installed = true;
                    GUI.Label(new Rect(0.807f * Screen.width, 0.48f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "Inventory", "PartsText");
                    if (GUI.Button(new Rect(0.817f * Screen.width, 0.545f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Install", "PartsButton"))
                        Memory.VehicleID = Memory.VehicleID.Substring(0, 50) + Memory.PartIndex.ToString("0") + Memory.VehicleID.Substring(51, Memory.VehicleID.Length - 51);
                }
                else if ((Memory.GetGold() >= GoldPrice) && (Memory.VehicleID.Substring(50, 1) != Memory.PartIndex.ToString("0")))
                {
                    // Reached when slapper bars are not installed, are not owned (inventory digit
                    // 0), and the gold balance covers the price.
                    GUI.Label(new Rect(0.807f * Screen.width, 0.42f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "$" + GoldPrice + " Gold", "GoldLabel");
                    if (GUI.Button(new Rect(0.817f * Screen.width, 0.485f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Purchase", "PartsButton"))
                    {
                        // As on the cage screen, a running purchase blocks new ones, and the
                        // target string differs from the current one only at character 50.
                        if (!Memory.PurchaseInProgress)
                            Memory.PurchaseItem(Memory.VehicleID, Memory.VehicleID.Substring(0, 50) + Memory.PartIndex.ToString("0") + Memory.VehicleID.Substring(51, Memory.VehicleID.Length - 51), GoldPrice);
                    }
                }
                else if (Memory.VehicleID.Substring(50, 1) == Memory.PartIndex.ToString("0"))
                {
                    // Installed slapper bars show Owned and a plain Installed label; this screen
                    // has no Remove button for suspension.
                    installed = true;
                    GUI.Label(new Rect(0.807f * Screen.width, 0.48f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "Owned", "PartsText");
                    GUI.Label(new Rect(0.817f * Screen.width, 0.545f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Installed", "PartsButton");
                }
                else
                {
                    GUI.Label(new Rect(0.807f * Screen.width, 0.42f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "$" + GoldPrice + " Gold", "GoldLabel");
                    // Gold too low: the button leads to the gold screen, and the cash row below
                    // still appears.
                    if (GUI.Button(new Rect(0.817f * Screen.width, 0.485f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Add Gold", "PartsButton"))
                        Memory.GameScreen = "Gold";
                }

                if (installed)
                    return;

                GUI.Label(new Rect(0.807f * Screen.width, 0.563f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "$" + CashPrice + " Cash", "CashLabel");

                // For any inventory digit from 0 to 9, the digit plus 1 is at least 1. The cash
                // Purchase button is therefore shown for slapper bars whenever this row is
                // reached.
                if ((Convert.ToInt32(Memory.VehiclePartsInventory.Substring(50, 1)) + 1) >= Memory.PartIndex)
                {
                    if (GUI.Button(new Rect(0.817f * Screen.width, 0.628f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Purchase", "PartsButton"))
                    {
                        if (Memory.SubtractModCash(CashPrice))
                        {
                            // A successful cash purchase writes digit 1 at character 50 and
                            // refreshes the vehicle through GoldMenu.UpdateVehicle.
                            Memory.VehicleID = Memory.VehicleID.Substring(0, 50) + Memory.PartIndex.ToString("0") + Memory.VehicleID.Substring(51, Memory.VehicleID.Length - 51);
                            GoldMenu.UpdateVehicle(Memory.CarIndex);
                        }
                        else
                        {
                            if (Memory.GetGold() >= GoldPrice)
                                MainMenu.PopUpText = "Not Enough Cash. Please Use Gold Coins For Purchase.";
                            else
                                MainMenu.PopUpText = "Not Enough Cash. Would You Like To Add Gold Coins?";
                        }
                    }
                }
                else
                {
                    if (Memory.VehicleID.Substring(50, 1) != Memory.PartIndex.ToString("0"))
                        GUI.Label(new Rect(0.817f * Screen.width, 0.628f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Locked", "PartsButton");
                    else
                        GUI.Label(new Rect(0.817f * Screen.width, 0.628f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Installed", "PartsButton");
                }
            }
            else if (Memory.PartIndex == 2 || Memory.PartIndex == 3 || Memory.PartIndex == 4)
            {
                // Ladder family: owned with an inventory digit of 2 or more, and installed
                // whenever the vehicle digit is 2, 3 or 4, whatever setting is browsed. Install
                // writes the browsed setting, so the tune chosen on the left is the one installed.
                if (Convert.ToInt32(Memory.VehiclePartsInventory.Substring(50, 1)) >= 2 && Memory.VehicleID.Substring(50, 1) != "2" && Memory.VehicleID.Substring(50, 1) != "3" && Memory.VehicleID.Substring(50, 1) != "4")
                {
                    installed = true;
                    GUI.Label(new Rect(0.807f * Screen.width, 0.48f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "Inventory", "PartsText");
                    if (GUI.Button(new Rect(0.817f * Screen.width, 0.545f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Install", "PartsButton"))
                        Memory.VehicleID = Memory.VehicleID.Substring(0, 50) + Memory.PartIndex.ToString("0") + Memory.VehicleID.Substring(51, Memory.VehicleID.Length - 51);
                }
                else if (Memory.GetGold() >= GoldPrice && Memory.VehicleID.Substring(50, 1) != "2" && Memory.VehicleID.Substring(50, 1) != "3" && Memory.VehicleID.Substring(50, 1) != "4")
                {
                    // Gold purchase of the ladder family is offered when no ladder setting is
                    // installed and gold covers the price.
                    GUI.Label(new Rect(0.807f * Screen.width, 0.42f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "$" + GoldPrice + " Gold", "GoldLabel");
                    if (GUI.Button(new Rect(0.817f * Screen.width, 0.485f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Purchase", "PartsButton"))
                    {
                        if (!Memory.PurchaseInProgress)
                            Memory.PurchaseItem(Memory.VehicleID, Memory.VehicleID.Substring(0, 50) + Memory.PartIndex.ToString("0") + Memory.VehicleID.Substring(51, Memory.VehicleID.Length - 51), GoldPrice);
                    }
                }
                else if (Memory.VehicleID.Substring(50, 1) == "2" || Memory.VehicleID.Substring(50, 1) == "3" || Memory.VehicleID.Substring(50, 1) == "4")
                {
                    // Any installed ladder setting counts as installed for the whole family, so
                    // every ladder setting shows Installed; retuning goes through the radio
                    // options on the left.
                    installed = true;
                    GUI.Label(new Rect(0.807f * Screen.width, 0.48f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "Owned", "PartsText");
                    GUI.Label(new Rect(0.817f * Screen.width, 0.545f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Installed", "PartsButton");
                }
                else
                {
                    // Not owned, not installed and short of gold: the Add Gold button is shown,
                    // followed by the cash row.
                    GUI.Label(new Rect(0.807f * Screen.width, 0.42f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "$" + GoldPrice + " Gold", "GoldLabel");
                    if (GUI.Button(new Rect(0.817f * Screen.width, 0.485f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Add Gold", "PartsButton"))
                        Memory.GameScreen = "Gold";
                }

                if (installed)
                    return;

                GUI.Label(new Rect(0.807f * Screen.width, 0.563f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "$" + CashPrice + " Cash", "CashLabel");
                // Ladder bars need some suspension owned first. An inventory digit of "0" shows
                // Locked, and any other digit allows the cash purchase.
                if (Memory.VehiclePartsInventory.Substring(50, 1) == "0")
                {
                    GUI.Label(new Rect(0.817f * Screen.width, 0.628f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Locked", "PartsButton");
                }
                else
                {
                    if (GUI.Button(new Rect(0.817f * Screen.width, 0.628f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Purchase", "PartsButton"))
                    {
                        if (Memory.SubtractModCash(CashPrice))
                        {
                            // The browsed setting, 2, 3 or 4, is the digit written after payment.
                            Memory.VehicleID = Memory.VehicleID.Substring(0, 50) + Memory.PartIndex.ToString("0") + Memory.VehicleID.Substring(51, Memory.VehicleID.Length - 51);
                            GoldMenu.UpdateVehicle(Memory.CarIndex);
                        }
                        else
                        {
                            if (Memory.GetGold() >= GoldPrice)
                                MainMenu.PopUpText = "Not Enough Cash. Please Use Gold Coins For Purchase.";
                            else
                                MainMenu.PopUpText = "Not Enough Cash. Would You Like To Add Gold Coins?";
                        }
                    }
                }
            }
            else
            {
                // Four-link family: owned with an inventory digit of 5 or more, and installed when
                // the vehicle digit is any of 5 to 9.
                if (Convert.ToInt32(Memory.VehiclePartsInventory.Substring(50, 1)) >= 5 && Memory.VehicleID.Substring(50, 1) != "5" && Memory.VehicleID.Substring(50, 1) != "6" && Memory.VehicleID.Substring(50, 1) != "7" && Memory.VehicleID.Substring(50, 1) != "8" && Memory.VehicleID.Substring(50, 1) != "9")
                {
                    installed = true;
                    GUI.Label(new Rect(0.807f * Screen.width, 0.48f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "Inventory", "PartsText");
                    if (GUI.Button(new Rect(0.817f * Screen.width, 0.545f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Install", "PartsButton"))
                        Memory.VehicleID = Memory.VehicleID.Substring(0, 50) + Memory.PartIndex.ToString("0") + Memory.VehicleID.Substring(51, Memory.VehicleID.Length - 51);
                }
                else if (Memory.GetGold() >= GoldPrice && Memory.VehicleID.Substring(50, 1) != "5" && Memory.VehicleID.Substring(50, 1) != "6" && Memory.VehicleID.Substring(50, 1) != "7" && Memory.VehicleID.Substring(50, 1) != "8" && Memory.VehicleID.Substring(50, 1) != "9")
                {
                    GUI.Label(new Rect(0.807f * Screen.width, 0.42f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "$" + GoldPrice + " Gold", "GoldLabel");
                    if (GUI.Button(new Rect(0.817f * Screen.width, 0.485f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Purchase", "PartsButton"))
                    {
                        // The target string carries the browsed four-link setting at character 50.
                        if (!Memory.PurchaseInProgress)
                            Memory.PurchaseItem(Memory.VehicleID, Memory.VehicleID.Substring(0, 50) + Memory.PartIndex.ToString("0") + Memory.VehicleID.Substring(51, Memory.VehicleID.Length - 51), GoldPrice);
                    }
                }
                else if (Memory.VehicleID.Substring(50, 1) == "5" || Memory.VehicleID.Substring(50, 1) == "6" || Memory.VehicleID.Substring(50, 1) == "7" || Memory.VehicleID.Substring(50, 1) == "8" || Memory.VehicleID.Substring(50, 1) == "9")
                {
                    // As with ladder bars, the whole four-link family shows Installed when any of
                    // its settings is installed.
                    installed = true;
                    GUI.Label(new Rect(0.807f * Screen.width, 0.48f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "Owned", "PartsText");
                    GUI.Label(new Rect(0.817f * Screen.width, 0.545f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Installed", "PartsButton");
                }
                else
                {
                    GUI.Label(new Rect(0.807f * Screen.width, 0.42f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "$" + GoldPrice + " Gold", "GoldLabel");
                    if (GUI.Button(new Rect(0.817f * Screen.width, 0.485f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Add Gold", "PartsButton"))
                        Memory.GameScreen = "Gold";
                }
                if (installed)
                    return;

                GUI.Label(new Rect(0.807f * Screen.width, 0.563f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "$" + CashPrice + " Cash", "CashLabel");
                // A cash purchase of the four-link stays locked until at least ladder bars are
                // owned, that is, an inventory digit of 2 or more.
                if (Memory.VehiclePartsInventory.Substring(50, 1) == "0" || Memory.VehiclePartsInventory.Substring(50, 1) == "1")
                {
                    GUI.Label(new Rect(0.817f * Screen.width, 0.628f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Locked", "PartsButton");
                }
                else
                {
                    if (GUI.Button(new Rect(0.817f * Screen.width, 0.628f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Purchase", "PartsButton"))
                    {
                        if (Memory.SubtractModCash(CashPrice))
                        {
                            Memory.VehicleID = Memory.VehicleID.Substring(0, 50) + Memory.PartIndex.ToString("0") + Memory.VehicleID.Substring(51, Memory.VehicleID.Length - 51);
                            GoldMenu.UpdateVehicle(Memory.CarIndex);
                        }
                        else
                        {
                            if (Memory.GetGold() >= GoldPrice)
                                MainMenu.PopUpText = "Not Enough Cash. Please Use Gold Coins For Purchase.";
                            else
                                MainMenu.PopUpText = "Not Enough Cash. Would You Like To Add Gold Coins?";
                        }
                    }
                }
            }
        }
        else if (Memory.GameScreen == "ChassisBars")
        {
            // Wheelie bars, committed as one digit at character 39. Indices 1 to 4 are double bars
            // at +2, +4, +6 and +8 inches, 5 to 8 are single bars at the same heights, and 0 means
            // no bars. The image follows the family of the browsed index.
            if (Memory.PartIndex < 5)
                GUI.Label(new Rect(0.803f * Screen.width, 0.18f * Screen.height, 0.17f * Screen.width, 0.08f * Screen.height * 1.78f), string.Empty, "Wheelie1");
            else
                GUI.Label(new Rect(0.803f * Screen.width, 0.16f * Screen.height, 0.17f * Screen.width, 0.1f * Screen.height * 1.78f), string.Empty, "Wheelie2");

            // Right panel title, then the fixed description on the left.
            GUI.Label(new Rect(0.80f * Screen.width, 0.0925f * Screen.height, 0.195f * Screen.width, 0.05f * Screen.height), "Wheelie Bars", "MainTitle");
            GUI.Label(new Rect(Memory.OffsetLeft + 0.01f * Screen.width, 0.0925f * Screen.height, 0.195f * Screen.width, 0.05f * Screen.height), "Description", "MainTitle");
            GUI.Label(new Rect(Memory.OffsetLeft + 0.025f * Screen.width, 0.23f * Screen.height, 0.175f * Screen.width, 0.6f * Screen.height), "Wheelie Bar Height Adjustment Setting.", "MainTitle");

            // Height options for double bars. A click sets the browsed index and writes it to
            // Memory.VehicleID only when the inventory digit at character 39 is 5 or more. With a
            // lower digit only the browsed index moves.
            if (Memory.PartIndex < 5)
            {
                if (Memory.PartIndex == 1)
                {
                    GUI.Label(new Rect(Memory.OffsetLeft + 0.05f * Screen.width, 0.405f * Screen.height, 0.02f * Screen.width, 0.02f * Screen.width), string.Empty, "OptionOn");
                    GUI.Label(new Rect(Memory.OffsetLeft + 0.075f * Screen.width, 0.3975f * Screen.height, 0.15f * Screen.width, 0.05f * Screen.height), "+2 inches", "Specifications");
                }
                else
                {
                    if (GUI.Button(new Rect(Memory.OffsetLeft + 0.05f * Screen.width, 0.405f * Screen.height, 0.02f * Screen.width, 0.02f * Screen.width), string.Empty, "OptionOff"))
                    {
                        Memory.PartIndex = 1;
                        // For example, with inventory digit 6, choosing +2 inches writes 1 at
                        // character 39 straight away.
                        if (Convert.ToInt32(Memory.VehiclePartsInventory.Substring(39, 1)) >= 5)
                            Memory.VehicleID = Memory.VehicleID.Substring(0, 39) + Memory.PartIndex.ToString("0") + Memory.VehicleID.Substring(40, Memory.VehicleID.Length - 40);
                    }
                    if (GUI.Button(new Rect(Memory.OffsetLeft + 0.075f * Screen.width, 0.3975f * Screen.height, 0.15f * Screen.width, 0.05f * Screen.height), "+2 inches", "Specifications"))
                    {
                        Memory.PartIndex = 1;
                        if (Convert.ToInt32(Memory.VehiclePartsInventory.Substring(39, 1)) >= 5)
                            Memory.VehicleID = Memory.VehicleID.Substring(0, 39) + Memory.PartIndex.ToString("0") + Memory.VehicleID.Substring(40, Memory.VehicleID.Length - 40);
                    }
                }

                if (Memory.PartIndex == 2)
                {
                    GUI.Label(new Rect(Memory.OffsetLeft + 0.05f * Screen.width, 0.46f * Screen.height, 0.02f * Screen.width, 0.02f * Screen.width), string.Empty, "OptionOn");
                    GUI.Label(new Rect(Memory.OffsetLeft + 0.075f * Screen.width, 0.4525f * Screen.height, 0.15f * Screen.width, 0.05f * Screen.height), "+4 inches", "Specifications");
                }
                else
                {
                    if (GUI.Button(new Rect(Memory.OffsetLeft + 0.05f * Screen.width, 0.46f * Screen.height, 0.02f * Screen.width, 0.02f * Screen.width), string.Empty, "OptionOff"))
                    {
                        Memory.PartIndex = 2;
                        if (Convert.ToInt32(Memory.VehiclePartsInventory.Substring(39, 1)) >= 5)
                            Memory.VehicleID = Memory.VehicleID.Substring(0, 39) + Memory.PartIndex.ToString("0") + Memory.VehicleID.Substring(40, Memory.VehicleID.Length - 40);
                    }
                    if (GUI.Button(new Rect(Memory.OffsetLeft + 0.075f * Screen.width, 0.4525f * Screen.height, 0.15f * Screen.width, 0.05f * Screen.height), "+4 inches", "Specifications"))
                    {
                        Memory.PartIndex = 2;
                        if (Convert.ToInt32(Memory.VehiclePartsInventory.Substring(39, 1)) >= 5)
                            Memory.VehicleID = Memory.VehicleID.Substring(0, 39) + Memory.PartIndex.ToString("0") + Memory.VehicleID.Substring(40, Memory.VehicleID.Length - 40);
                    }
                }

                if (Memory.PartIndex == 3)
                {
                    GUI.Label(new Rect(Memory.OffsetLeft + 0.05f * Screen.width, 0.515f * Screen.height, 0.02f * Screen.width, 0.02f * Screen.width), string.Empty, "OptionOn");
                    GUI.Label(new Rect(Memory.OffsetLeft + 0.075f * Screen.width, 0.5075f * Screen.height, 0.15f * Screen.width, 0.05f * Screen.height), "+6 inches", "Specifications");
                }
                else
                {
                    if (GUI.Button(new Rect(Memory.OffsetLeft + 0.05f * Screen.width, 0.515f * Screen.height, 0.02f * Screen.width, 0.02f * Screen.width), string.Empty, "OptionOff"))
                    {
                        Memory.PartIndex = 3;
                        if (Convert.ToInt32(Memory.VehiclePartsInventory.Substring(39, 1)) >= 5)
                            Memory.VehicleID = Memory.VehicleID.Substring(0, 39) + Memory.PartIndex.ToString("0") + Memory.VehicleID.Substring(40, Memory.VehicleID.Length - 40);
                    }
                    if (GUI.Button(new Rect(Memory.OffsetLeft + 0.075f * Screen.width, 0.5075f * Screen.height, 0.15f * Screen.width, 0.05f * Screen.height), "+6 inches", "Specifications"))
                    {
                        Memory.PartIndex = 3;
                        if (Convert.ToInt32(Memory.VehiclePartsInventory.Substring(39, 1)) >= 5)
                            Memory.VehicleID = Memory.VehicleID.Substring(0, 39) + Memory.PartIndex.ToString("0") + Memory.VehicleID.Substring(40, Memory.VehicleID.Length - 40);
                    }
                }

                if (Memory.PartIndex == 4)
                {
                    GUI.Label(new Rect(Memory.OffsetLeft + 0.05f * Screen.width, 0.57f * Screen.height, 0.02f * Screen.width, 0.02f * Screen.width), string.Empty, "OptionOn");
                    GUI.Label(new Rect(Memory.OffsetLeft + 0.075f * Screen.width, 0.5625f * Screen.height, 0.15f * Screen.width, 0.05f * Screen.height), "+8 inches", "Specifications");
                }
                else
                {
                    if (GUI.Button(new Rect(Memory.OffsetLeft + 0.05f * Screen.width, 0.57f * Screen.height, 0.02f * Screen.width, 0.02f * Screen.width), string.Empty, "OptionOff"))
                    {
                        Memory.PartIndex = 4;
                        if (Convert.ToInt32(Memory.VehiclePartsInventory.Substring(39, 1)) >= 5)
                            Memory.VehicleID = Memory.VehicleID.Substring(0, 39) + Memory.PartIndex.ToString("0") + Memory.VehicleID.Substring(40, Memory.VehicleID.Length - 40);
                    }
                    if (GUI.Button(new Rect(Memory.OffsetLeft + 0.075f * Screen.width, 0.5625f * Screen.height, 0.15f * Screen.width, 0.05f * Screen.height), "+8 inches", "Specifications"))
                    {
                        Memory.PartIndex = 4;
                        if (Convert.ToInt32(Memory.VehiclePartsInventory.Substring(39, 1)) >= 5)
                            Memory.VehicleID = Memory.VehicleID.Substring(0, 39) + Memory.PartIndex.ToString("0") + Memory.VehicleID.Substring(40, Memory.VehicleID.Length - 40);
                    }
                }
            }
            else
            {
                // Single bar heights 5 to 8 use the same rows, 0.055 of the height apart from
                // 0.405, and the same inventory condition of 5 or more.
                if (Memory.PartIndex == 5)
                {
                    GUI.Label(new Rect(Memory.OffsetLeft + 0.05f * Screen.width, 0.405f * Screen.height, 0.02f * Screen.width, 0.02f * Screen.width), string.Empty, "OptionOn");
                    GUI.Label(new Rect(Memory.OffsetLeft + 0.075f * Screen.width, 0.3975f * Screen.height, 0.15f * Screen.width, 0.05f * Screen.height), "+2 inches", "Specifications");
                }
                else
                {
                    if (GUI.Button(new Rect(Memory.OffsetLeft + 0.05f * Screen.width, 0.405f * Screen.height, 0.02f * Screen.width, 0.02f * Screen.width), string.Empty, "OptionOff"))
                    {
                        Memory.PartIndex = 5;
                        if (Convert.ToInt32(Memory.VehiclePartsInventory.Substring(39, 1)) >= 5)
                            Memory.VehicleID = Memory.VehicleID.Substring(0, 39) + Memory.PartIndex.ToString("0") + Memory.VehicleID.Substring(40, Memory.VehicleID.Length - 40);
                    }
                    if (GUI.Button(new Rect(Memory.OffsetLeft + 0.075f * Screen.width, 0.3975f * Screen.height, 0.15f * Screen.width, 0.05f * Screen.height), "+2 inches", "Specifications"))
                    {
                        Memory.PartIndex = 5;
                        if (Convert.ToInt32(Memory.VehiclePartsInventory.Substring(39, 1)) >= 5)
                            Memory.VehicleID = Memory.VehicleID.Substring(0, 39) + Memory.PartIndex.ToString("0") + Memory.VehicleID.Substring(40, Memory.VehicleID.Length - 40);
                    }
                }

                if (Memory.PartIndex == 6)
                {
                    GUI.Label(new Rect(Memory.OffsetLeft + 0.05f * Screen.width, 0.46f * Screen.height, 0.02f * Screen.width, 0.02f * Screen.width), string.Empty, "OptionOn");
                    GUI.Label(new Rect(Memory.OffsetLeft + 0.075f * Screen.width, 0.4525f * Screen.height, 0.15f * Screen.width, 0.05f * Screen.height), "+4 inches", "Specifications");
                }
                else
                {
                    if (GUI.Button(new Rect(Memory.OffsetLeft + 0.05f * Screen.width, 0.46f * Screen.height, 0.02f * Screen.width, 0.02f * Screen.width), string.Empty, "OptionOff"))
                    {
                        Memory.PartIndex = 6;
                        if (Convert.ToInt32(Memory.VehiclePartsInventory.Substring(39, 1)) >= 5)
                            Memory.VehicleID = Memory.VehicleID.Substring(0, 39) + Memory.PartIndex.ToString("0") + Memory.VehicleID.Substring(40, Memory.VehicleID.Length - 40);
                    }
                    if (GUI.Button(new Rect(Memory.OffsetLeft + 0.075f * Screen.width, 0.4525f * Screen.height, 0.15f * Screen.width, 0.05f * Screen.height), "+4 inches", "Specifications"))
                    {
                        Memory.PartIndex = 6;
                        if (Convert.ToInt32(Memory.VehiclePartsInventory.Substring(39, 1)) >= 5)
                            Memory.VehicleID = Memory.VehicleID.Substring(0, 39) + Memory.PartIndex.ToString("0") + Memory.VehicleID.Substring(40, Memory.VehicleID.Length - 40);
                    }
                }

                if (Memory.PartIndex == 7)
                {
                    GUI.Label(new Rect(Memory.OffsetLeft + 0.05f * Screen.width, 0.515f * Screen.height, 0.02f * Screen.width, 0.02f * Screen.width), string.Empty, "OptionOn");
                    GUI.Label(new Rect(Memory.OffsetLeft + 0.075f * Screen.width, 0.5075f * Screen.height, 0.15f * Screen.width, 0.05f * Screen.height), "+6 inches", "Specifications");
                }
                else
                {
                    if (GUI.Button(new Rect(Memory.OffsetLeft + 0.05f * Screen.width, 0.515f * Screen.height, 0.02f * Screen.width, 0.02f * Screen.width), string.Empty, "OptionOff"))
                    {
                        Memory.PartIndex = 7;
                        if (Convert.ToInt32(Memory.VehiclePartsInventory.Substring(39, 1)) >= 5)
                            Memory.VehicleID = Memory.VehicleID.Substring(0, 39) + Memory.PartIndex.ToString("0") + Memory.VehicleID.Substring(40, Memory.VehicleID.Length - 40);
                    }
                    if (GUI.Button(new Rect(Memory.OffsetLeft + 0.075f * Screen.width, 0.5075f * Screen.height, 0.15f * Screen.width, 0.05f * Screen.height), "+6 inches", "Specifications"))
                    {
                        Memory.PartIndex = 7;
                        if (Convert.ToInt32(Memory.VehiclePartsInventory.Substring(39, 1)) >= 5)
                            Memory.VehicleID = Memory.VehicleID.Substring(0, 39) + Memory.PartIndex.ToString("0") + Memory.VehicleID.Substring(40, Memory.VehicleID.Length - 40);
                    }
                }

                if (Memory.PartIndex == 8)
                {
                    GUI.Label(new Rect(Memory.OffsetLeft + 0.05f * Screen.width, 0.57f * Screen.height, 0.02f * Screen.width, 0.02f * Screen.width), string.Empty, "OptionOn");
                    GUI.Label(new Rect(Memory.OffsetLeft + 0.075f * Screen.width, 0.5625f * Screen.height, 0.15f * Screen.width, 0.05f * Screen.height), "+8 inches", "Specifications");
                }
                else
                {
                    if (GUI.Button(new Rect(Memory.OffsetLeft + 0.05f * Screen.width, 0.57f * Screen.height, 0.02f * Screen.width, 0.02f * Screen.width), string.Empty, "OptionOff"))
                    {
                        Memory.PartIndex = 8;
                        if (Convert.ToInt32(Memory.VehiclePartsInventory.Substring(39, 1)) >= 5)
                            Memory.VehicleID = Memory.VehicleID.Substring(0, 39) + Memory.PartIndex.ToString("0") + Memory.VehicleID.Substring(40, Memory.VehicleID.Length - 40);
                    }
                    if (GUI.Button(new Rect(Memory.OffsetLeft + 0.075f * Screen.width, 0.5625f * Screen.height, 0.15f * Screen.width, 0.05f * Screen.height), "+8 inches", "Specifications"))
                    {
                        Memory.PartIndex = 8;
                        if (Convert.ToInt32(Memory.VehiclePartsInventory.Substring(39, 1)) >= 5)
                            Memory.VehicleID = Memory.VehicleID.Substring(0, 39) + Memory.PartIndex.ToString("0") + Memory.VehicleID.Substring(40, Memory.VehicleID.Length - 40);
                    }
                }
            }

            // Left arrow from single to double bars. It lands on the installed double height when
            // character 39 is 1 to 4; otherwise it subtracts 4, which keeps the height row, so 7
            // (+6 single) becomes 3 (+6 double).
            if (Memory.PartIndex > 4 && GUI.Button(new Rect(0.769f * Screen.width, 0.365f * Screen.height, Screen.width / 21, Screen.height / 5), string.Empty, "LeftArrow"))
            {
                if (Memory.VehicleID.Substring(39, 1) == "1")
                    Memory.PartIndex = 1;
                else if (Memory.VehicleID.Substring(39, 1) == "2")
                    Memory.PartIndex = 2;
                else if (Memory.VehicleID.Substring(39, 1) == "3")
                    Memory.PartIndex = 3;
                else if (Memory.VehicleID.Substring(39, 1) == "4")
                    Memory.PartIndex = 4;
                else
                    Memory.PartIndex -= 4;
            }
            // Right arrow from double to single bars. It lands on the installed single height 5 to
            // 8 when there is one; otherwise it adds 4, so 2 (+4 double) becomes 6 (+4 single).
            if (Memory.PartIndex < 5 && GUI.Button(new Rect(0.96f * Screen.width, 0.365f * Screen.height, Screen.width / 21, Screen.height / 5), string.Empty, "RightArrow"))
            {
                if (Memory.VehicleID.Substring(39, 1) == "5")
                    Memory.PartIndex = 5;
                else if (Memory.VehicleID.Substring(39, 1) == "6")
                    Memory.PartIndex = 6;
                else if (Memory.VehicleID.Substring(39, 1) == "7")
                    Memory.PartIndex = 7;
                else if (Memory.VehicleID.Substring(39, 1) == "8")
                    Memory.PartIndex = 8;
                else
                    Memory.PartIndex += 4;
            }

            // Preview copy with the browsed height at character 39.
            VehicleID = Memory.VehicleID.Substring(0, 39) + Memory.PartIndex.ToString("0") + Memory.VehicleID.Substring(40, Memory.VehicleID.Length - 40);

            // Both families cost 1 gold or 500 cash; only the displayed name differs.
            if (Memory.PartIndex < 5)
            {
                PartName = "Double";
                GoldPrice = 1;
                CashPrice = 500;
            }
            else if (Memory.PartIndex > 4)
            {
                PartName = "Single";
                GoldPrice = 1;
                CashPrice = 500;
            }

            bool installed = false;
            GUI.Label(new Rect(0.788f * Screen.width, 0.365f * Screen.height, 0.20f * Screen.width, 0.05f * Screen.height), PartName, "PartsText");
            if (Memory.PartIndex < 5)
            {
                // Double bars count as owned for inventory digits 1 to 8. The panel then offers
                // Install unless some double height (1 to 4) is already installed.
                if (Convert.ToInt32(Memory.VehiclePartsInventory.Substring(39, 1)) >= 1 && Convert.ToInt32(Memory.VehiclePartsInventory.Substring(39, 1)) < 9 && Memory.VehicleID.Substring(39, 1) != "1" && Memory.VehicleID.Substring(39, 1) != "2" && Memory.VehicleID.Substring(39, 1) != "3" && Memory.VehicleID.Substring(39, 1) != "4")
                {
                    installed = true;
                    GUI.Label(new Rect(0.807f * Screen.width, 0.48f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "Inventory", "PartsText");
                    // Install writes the browsed height, so the height chosen on the left is the
                    // one fitted.
                    if (GUI.Button(new Rect(0.817f * Screen.width, 0.545f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Install", "PartsButton"))
                        Memory.VehicleID = Memory.VehicleID.Substring(0, 39) + Memory.PartIndex.ToString("0") + Memory.VehicleID.Substring(40, Memory.VehicleID.Length - 40);
                }
                else if (Memory.GetGold() >= GoldPrice && Memory.VehicleID.Substring(39, 1) != "1" && Memory.VehicleID.Substring(39, 1) != "2" && Memory.VehicleID.Substring(39, 1) != "3" && Memory.VehicleID.Substring(39, 1) != "4")
                {
                    // Gold purchase is offered when no double height is installed and the balance
                    // covers the price.
                    GUI.Label(new Rect(0.807f * Screen.width, 0.42f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "$" + GoldPrice + " Gold", "GoldLabel");
                    if (GUI.Button(new Rect(0.817f * Screen.width, 0.485f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Purchase", "PartsButton"))
                    {
                        if (!Memory.PurchaseInProgress)
                            Memory.PurchaseItem(Memory.VehicleID, Memory.VehicleID.Substring(0, 39) + Memory.PartIndex.ToString("0") + Memory.VehicleID.Substring(40, Memory.VehicleID.Length - 40), GoldPrice);
                    }
                }
                else if (Memory.VehicleID.Substring(39, 1) == "1" || Memory.VehicleID.Substring(39, 1) == "2" || Memory.VehicleID.Substring(39, 1) == "3" || Memory.VehicleID.Substring(39, 1) == "4")
                {
                    // When any double height is installed, Remove writes "0" at character 39. The
                    // bars come off without touching the inventory.
                    installed = true;
                    GUI.Label(new Rect(0.807f * Screen.width, 0.48f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "Owned", "PartsText");
                    if (GUI.Button(new Rect(0.817f * Screen.width, 0.545f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Remove", "PartsButton"))
                        Memory.VehicleID = Memory.VehicleID.Substring(0, 39) + "0" + Memory.VehicleID.Substring(40, Memory.VehicleID.Length - 40);
                }
                else
                {
                    GUI.Label(new Rect(0.807f * Screen.width, 0.42f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "$" + GoldPrice + " Gold", "GoldLabel");
                    if (GUI.Button(new Rect(0.817f * Screen.width, 0.485f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Add Gold", "PartsButton"))
                        Memory.GameScreen = "Gold";
                }
                if (installed)
                    return;

                // Only reached when nothing owned or installed was shown above.
                GUI.Label(new Rect(0.807f * Screen.width, 0.563f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "$" + CashPrice + " Cash", "CashLabel");
                // The cash purchase of double bars has no unlock tier; it is offered whenever no
                // double height is installed.
                if (Memory.VehicleID.Substring(39, 1) != "1" && Memory.VehicleID.Substring(39, 1) != "2" && Memory.VehicleID.Substring(39, 1) != "3" && Memory.VehicleID.Substring(39, 1) != "4")
                {
                    if (GUI.Button(new Rect(0.817f * Screen.width, 0.628f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Purchase", "PartsButton"))
                    {
                        if (Memory.SubtractModCash(CashPrice))
                        {
                            Memory.VehicleID = Memory.VehicleID.Substring(0, 39) + Memory.PartIndex.ToString("0") + Memory.VehicleID.Substring(40, Memory.VehicleID.Length - 40);
                            GoldMenu.UpdateVehicle(Memory.CarIndex);
                        }
                        else
                        {
                            if (Memory.GetGold() >= GoldPrice)
                                MainMenu.PopUpText = "Not Enough Cash. Please Use Gold Coins For Purchase.";
                            else
                                MainMenu.PopUpText = "Not Enough Cash. Would You Like To Add Gold Coins?";
                        }
                    }
                }
            }
            else
            {
                // Single bars are owned only for inventory digits 5 to 8; installed single heights
                // are 5 to 8 at character 39.
                if (Convert.ToInt32(Memory.VehiclePartsInventory.Substring(39, 1)) >= 5 && Convert.ToInt32(Memory.VehiclePartsInventory.Substring(39, 1)) < 9 && Memory.VehicleID.Substring(39, 1) != "5" && Memory.VehicleID.Substring(39, 1) != "6" && Memory.VehicleID.Substring(39, 1) != "7" && Memory.VehicleID.Substring(39, 1) != "8")
                {
                    installed = true;
                    GUI.Label(new Rect(0.807f * Screen.width, 0.48f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "Inventory", "PartsText");
                    if (GUI.Button(new Rect(0.817f * Screen.width, 0.545f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Install", "PartsButton"))
                        Memory.VehicleID = Memory.VehicleID.Substring(0, 39) + Memory.PartIndex.ToString("0") + Memory.VehicleID.Substring(40, Memory.VehicleID.Length - 40);
                }
                else if (Memory.GetGold() >= GoldPrice && Memory.VehicleID.Substring(39, 1) != "5" && Memory.VehicleID.Substring(39, 1) != "6" && Memory.VehicleID.Substring(39, 1) != "7" && Memory.VehicleID.Substring(39, 1) != "8")
                {
                    GUI.Label(new Rect(0.807f * Screen.width, 0.42f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "$" + GoldPrice + " Gold", "GoldLabel");
                    if (GUI.Button(new Rect(0.817f * Screen.width, 0.485f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Purchase", "PartsButton"))
                    {
                        if (!Memory.PurchaseInProgress)
                            Memory.PurchaseItem(Memory.VehicleID, Memory.VehicleID.Substring(0, 39) + Memory.PartIndex.ToString("0") + Memory.VehicleID.Substring(40, Memory.VehicleID.Length - 40), GoldPrice);
                    }
                }
                else if (Memory.VehicleID.Substring(39, 1) == "5" || Memory.VehicleID.Substring(39, 1) == "6" || Memory.VehicleID.Substring(39, 1) == "7" || Memory.VehicleID.Substring(39, 1) == "8")
                {
                    // Remove clears character 39 to "0" for any installed single height.
                    installed = true;
                    GUI.Label(new Rect(0.807f * Screen.width, 0.48f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "Owned", "PartsText");
                    if (GUI.Button(new Rect(0.817f * Screen.width, 0.545f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Remove", "PartsButton"))
                        Memory.VehicleID = Memory.VehicleID.Substring(0, 39) + "0" + Memory.VehicleID.Substring(40, Memory.VehicleID.Length - 40);
                }
                else
                {
                    GUI.Label(new Rect(0.807f * Screen.width, 0.42f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "$" + GoldPrice + " Gold", "GoldLabel");
                    if (GUI.Button(new Rect(0.817f * Screen.width, 0.485f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Add Gold", "PartsButton"))
                        Memory.GameScreen = "Gold";
                }
                if (installed)
                    return;

                GUI.Label(new Rect(0.807f * Screen.width, 0.563f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "$" + CashPrice + " Cash", "CashLabel");
                // As for double bars, the cash purchase is offered whenever no single height is
                // installed.
                if (Memory.VehicleID.Substring(39, 1) != "5" && Memory.VehicleID.Substring(39, 1) != "6" && Memory.VehicleID.Substring(39, 1) != "7" && Memory.VehicleID.Substring(39, 1) != "8")
                {
                    if (GUI.Button(new Rect(0.817f * Screen.width, 0.628f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Purchase", "PartsButton"))
                    {
                        if (Memory.SubtractModCash(CashPrice))
                        {
                            Memory.VehicleID = Memory.VehicleID.Substring(0, 39) + Memory.PartIndex.ToString("0") + Memory.VehicleID.Substring(40, Memory.VehicleID.Length - 40);
                            GoldMenu.UpdateVehicle(Memory.CarIndex);
                        }
                        else
                        {
                            if (Memory.GetGold() >= GoldPrice)
                                MainMenu.PopUpText = "Not Enough Cash. Please Use Gold Coins For Purchase.";
                            else
                                MainMenu.PopUpText = "Not Enough Cash. Would You Like To Add Gold Coins?";
                        }
                    }
                }
            }
        }
        else if (Memory.GameScreen == "ChassisBrakes")
        {
            // Brakes share character 44 of the vehicle string. Digits 1 to 3 are brake packages, 4
            // is package 3 with a single parachute, and 5 is package 3 with dual parachutes, as
            // the Install and Remove writes below show. The left panel shows parachutes and the
            // right panel packages, each with its own installed flag so one panel never hides the
            // other's cash row.
            bool installed = false;
            // ChuteType persists between passes and chooses which parachute the left panel shows:
            // 1 for single, 2 for dual.
            if (ChuteType == 1)
            {
                // The right arrow switches the left panel to dual parachutes.
                if (GUI.Button(new Rect(Memory.OffsetLeft + 0.183f * Screen.width, 0.365f * Screen.height, Screen.width / 21, Screen.height / 5), string.Empty, "RightArrow"))
                    ChuteType = 2;

                // The title and speed note are fixed for the single parachute.
                GUI.Label(new Rect(Memory.OffsetLeft + 0.052f * Screen.width, 0.155f * Screen.height, 0.11f * Screen.width, 0.11f * Screen.height * 1.78f), string.Empty, "Brakes4");
                GUI.Label(new Rect(Memory.OffsetLeft + 0.005f * Screen.width, 0.0925f * Screen.height, 0.195f * Screen.width, 0.05f * Screen.height), "Single Parachute", "MainTitle");
                GUI.Label(new Rect(Memory.OffsetLeft + 0.012f * Screen.width, 0.365f * Screen.height, 0.20f * Screen.width, 0.05f * Screen.height), "Required > 150 mph", "PartsText");

                // An inventory digit of 4 or 5 owns the single parachute; the two branches differ
                // only in that digit. Install writes "4" to both the committed and the preview
                // strings, which also replaces a dual parachute digit 5. It moves Memory.PartIndex
                // to 3, the package the parachute digit includes.
                if (Convert.ToInt32(Memory.VehiclePartsInventory.Substring(44, 1)) == 4 && Memory.VehicleID.Substring(44, 1) != "4")
                {
                    installed = true;
                    GUI.Label(new Rect(Memory.OffsetLeft + 0.033f * Screen.width, 0.48f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "Inventory", "PartsText");
                    if (GUI.Button(new Rect(Memory.OffsetLeft + 0.043f * Screen.width, 0.545f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Install", "PartsButton"))
                    {
                        Memory.VehicleID = Memory.VehicleID.Substring(0, 44) + "4" + Memory.VehicleID.Substring(45, Memory.VehicleID.Length - 45);
                        VehicleID = Memory.VehicleID.Substring(0, 44) + "4" + Memory.VehicleID.Substring(45, Memory.VehicleID.Length - 45);
                        Memory.PartIndex = 3;
                    }
                }
                else if (Convert.ToInt32(Memory.VehiclePartsInventory.Substring(44, 1)) == 5 && Memory.VehicleID.Substring(44, 1) != "4")
                {
                    installed = true;
                    GUI.Label(new Rect(Memory.OffsetLeft + 0.033f * Screen.width, 0.48f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "Inventory", "PartsText");
                    if (GUI.Button(new Rect(Memory.OffsetLeft + 0.043f * Screen.width, 0.545f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Install", "PartsButton"))
                    {
                        Memory.VehicleID = Memory.VehicleID.Substring(0, 44) + "4" + Memory.VehicleID.Substring(45, Memory.VehicleID.Length - 45);
                        VehicleID = Memory.VehicleID.Substring(0, 44) + "4" + Memory.VehicleID.Substring(45, Memory.VehicleID.Length - 45);
                        Memory.PartIndex = 3;
                    }
                }
                else if (Memory.GetGold() >= 5 && Memory.VehicleID.Substring(44, 1) != "4")
                {
                    // The parachutes use fixed prices instead of GoldPrice and CashPrice: 5 gold
                    // here and 2500 cash below for the single parachute.
                    GUI.Label(new Rect(Memory.OffsetLeft + 0.033f * Screen.width, 0.42f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "$5 Gold", "GoldLabel");
                    if (GUI.Button(new Rect(Memory.OffsetLeft + 0.043f * Screen.width, 0.485f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Purchase", "PartsButton"))
                    {
                        // The target string has "4" at character 44. PurchaseItem also receives
                        // the value 3 after the gold price.
                        if (!Memory.PurchaseInProgress)
                            Memory.PurchaseItem(Memory.VehicleID, Memory.VehicleID.Substring(0, 44) + "4" + Memory.VehicleID.Substring(45, Memory.VehicleID.Length - 45), 5, 3);
                    }
                }
                else if (Memory.VehicleID.Substring(44, 1) == "4")
                {
                    // Remove steps back to digit "3", which keeps package 3 without the parachute.
                    // Both strings and the browsed package are updated.
                    installed = true;
                    GUI.Label(new Rect(Memory.OffsetLeft + 0.033f * Screen.width, 0.48f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "Owned", "PartsText");
                    if (GUI.Button(new Rect(Memory.OffsetLeft + 0.043f * Screen.width, 0.545f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Remove", "PartsButton"))
                    {
                        Memory.VehicleID = Memory.VehicleID.Substring(0, 44) + "3" + Memory.VehicleID.Substring(45, Memory.VehicleID.Length - 45);
                        VehicleID = Memory.VehicleID.Substring(0, 44) + "3" + Memory.VehicleID.Substring(45, Memory.VehicleID.Length - 45);
                        Memory.PartIndex = 3;
                    }
                }
                else
                {
                    GUI.Label(new Rect(Memory.OffsetLeft + 0.033f * Screen.width, 0.42f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "$5 Gold", "GoldLabel");
                    if (GUI.Button(new Rect(Memory.OffsetLeft + 0.043f * Screen.width, 0.485f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Add Gold", "PartsButton"))
                        Memory.GameScreen = "Gold";
                }

                // The cash row appears only when the single parachute is neither owned nor
                // installed. A successful payment writes "4" at character 44.
                if (!installed)
                {
                    GUI.Label(new Rect(Memory.OffsetLeft + 0.033f * Screen.width, 0.563f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "$2500 Cash", "CashLabel");
                    if (GUI.Button(new Rect(Memory.OffsetLeft + 0.043f * Screen.width, 0.628f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Purchase", "PartsButton"))
                    {
                        if (Memory.SubtractModCash(2500))
                        {
                            Memory.VehicleID = Memory.VehicleID.Substring(0, 44) + "4" + Memory.VehicleID.Substring(45, Memory.VehicleID.Length - 45);
                            GoldMenu.UpdateVehicle(Memory.CarIndex);
                        }
                        else
                        {
                            if (Memory.GetGold() >= 5)
                                MainMenu.PopUpText = "Not Enough Cash. Please Use Gold Coins For Purchase.";
                            else
                                MainMenu.PopUpText = "Not Enough Cash. Would You Like To Add Gold Coins?";
                        }
                    }
                }
            }
            // This is a separate if, not an else. When the right arrow above sets ChuteType to 2,
            // the dual panel is also drawn in that same pass.
            if (ChuteType == 2)
            {
                // The left arrow returns to the single parachute panel on the next pass.
                if (GUI.Button(new Rect(Memory.OffsetLeft - 0.007f * Screen.width, 0.365f * Screen.height, Screen.width / 21, Screen.height / 5), string.Empty, "LeftArrow"))
                    ChuteType = 1;

                // Two copies of the parachute image side by side stand for the dual set.
                GUI.Label(new Rect(Memory.OffsetLeft + 0.1f * Screen.width, 0.155f * Screen.height, 0.11f * Screen.width, 0.11f * Screen.height * 1.78f), string.Empty, "Brakes4");
                GUI.Label(new Rect(Memory.OffsetLeft + 0.017f * Screen.width, 0.155f * Screen.height, 0.11f * Screen.width, 0.11f * Screen.height * 1.78f), string.Empty, "Brakes4");
                GUI.Label(new Rect(Memory.OffsetLeft + 0.005f * Screen.width, 0.0925f * Screen.height, 0.195f * Screen.width, 0.05f * Screen.height), "Dual Parachutes", "MainTitle");
                GUI.Label(new Rect(Memory.OffsetLeft + 0.012f * Screen.width, 0.365f * Screen.height, 0.20f * Screen.width, 0.05f * Screen.height), "Required > 200 mph", "PartsText");

                // The dual parachutes count as owned only with inventory digit 5. Install writes
                // "5" and moves Memory.PartIndex to 3, like the single parachute.
                if (Convert.ToInt32(Memory.VehiclePartsInventory.Substring(44, 1)) == 5 && Memory.VehicleID.Substring(44, 1) != "5")
                {
                    installed = true;
                    GUI.Label(new Rect(Memory.OffsetLeft + 0.033f * Screen.width, 0.48f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "Inventory", "PartsText");
                    if (GUI.Button(new Rect(Memory.OffsetLeft + 0.043f * Screen.width, 0.545f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Install", "PartsButton"))
                    {
                        Memory.VehicleID = Memory.VehicleID.Substring(0, 44) + "5" + Memory.VehicleID.Substring(45, Memory.VehicleID.Length - 45);
                        VehicleID = Memory.VehicleID.Substring(0, 44) + "5" + Memory.VehicleID.Substring(45, Memory.VehicleID.Length - 45);
                        Memory.PartIndex = 3;
                    }
                }
                else if (Memory.GetGold() >= 10 && Memory.VehicleID.Substring(44, 1) != "5")
                {
                    // Dual parachutes cost 10 gold here or 5000 cash below.
                    GUI.Label(new Rect(Memory.OffsetLeft + 0.033f * Screen.width, 0.42f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "$10 Gold", "GoldLabel");
                    if (GUI.Button(new Rect(Memory.OffsetLeft + 0.043f * Screen.width, 0.485f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Purchase", "PartsButton"))
                    {
                        if (!Memory.PurchaseInProgress)
                            Memory.PurchaseItem(Memory.VehicleID, Memory.VehicleID.Substring(0, 44) + "5" + Memory.VehicleID.Substring(45, Memory.VehicleID.Length - 45), 10, 3);
                    }
                }
                else if (Memory.VehicleID.Substring(44, 1) == "5")
                {
                    // Removing dual parachutes writes "4", stepping down to the single parachute
                    // rather than to no parachute.
                    installed = true;
                    GUI.Label(new Rect(Memory.OffsetLeft + 0.033f * Screen.width, 0.48f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "Owned", "PartsText");
                    if (GUI.Button(new Rect(Memory.OffsetLeft + 0.043f * Screen.width, 0.545f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Remove", "PartsButton"))
                    {
                        Memory.VehicleID = Memory.VehicleID.Substring(0, 44) + "4" + Memory.VehicleID.Substring(45, Memory.VehicleID.Length - 45);
                        VehicleID = Memory.VehicleID.Substring(0, 44) + "4" + Memory.VehicleID.Substring(45, Memory.VehicleID.Length - 45);
                        Memory.PartIndex = 3;
                    }
                }
                else
                {
                    GUI.Label(new Rect(Memory.OffsetLeft + 0.033f * Screen.width, 0.42f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "$10 Gold", "GoldLabel");
                    if (GUI.Button(new Rect(Memory.OffsetLeft + 0.043f * Screen.width, 0.485f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Add Gold", "PartsButton"))
                        Memory.GameScreen = "Gold";
                }

                // A successful cash payment writes "5" at character 44 and refreshes the vehicle.
                if (!installed)
                {
                    GUI.Label(new Rect(Memory.OffsetLeft + 0.033f * Screen.width, 0.563f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "$5000 Cash", "CashLabel");
                    if (GUI.Button(new Rect(Memory.OffsetLeft + 0.043f * Screen.width, 0.628f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Purchase", "PartsButton"))
                    {
                        if (Memory.SubtractModCash(5000))
                        {
                            Memory.VehicleID = Memory.VehicleID.Substring(0, 44) + "5" + Memory.VehicleID.Substring(45, Memory.VehicleID.Length - 45);
                            GoldMenu.UpdateVehicle(Memory.CarIndex);
                        }
                        else
                        {
                            if (Memory.GetGold() >= 10)
                                MainMenu.PopUpText = "Not Enough Cash. Please Use Gold Coins For Purchase.";
                            else
                                MainMenu.PopUpText = "Not Enough Cash. Would You Like To Add Gold Coins?";
                        }
                    }
                }
            }

            // The package image follows the browsed index; any index outside 1 to 3 reuses the
            // package 3 image.
            if (Memory.PartIndex == 1 || Memory.PartIndex == 2 || Memory.PartIndex == 3)
                GUI.Label(new Rect(0.833f * Screen.width, 0.155f * Screen.height, 0.11f * Screen.width, 0.11f * Screen.height * 1.78f), string.Empty, "Brakes" + Memory.PartIndex.ToString("0"));
            else
                GUI.Label(new Rect(0.833f * Screen.width, 0.155f * Screen.height, 0.11f * Screen.width, 0.11f * Screen.height * 1.78f), string.Empty, "Brakes3");

            GUI.Label(new Rect(0.80f * Screen.width, 0.0925f * Screen.height, 0.195f * Screen.width, 0.05f * Screen.height), "Brake Packages", "MainTitle");
            // The arrows keep the package index within 1 to 3.
            if (Memory.PartIndex > 1 && GUI.Button(new Rect(0.769f * Screen.width, 0.365f * Screen.height, Screen.width / 21, Screen.height / 5), string.Empty, "LeftArrow"))
                Memory.PartIndex -= 1;
            if (Memory.PartIndex < 3 && GUI.Button(new Rect(0.96f * Screen.width, 0.365f * Screen.height, Screen.width / 21, Screen.height / 5), string.Empty, "RightArrow"))
                Memory.PartIndex += 1;

            // The three packages cost 1, 2 and 3 gold, or 500, 1000 and 2000 cash.
            if (Memory.PartIndex == 1)
            {
                PartName = "Disk Brake Upgrade";
                GoldPrice = 1;
                CashPrice = 500;
            }
            else if (Memory.PartIndex == 2)
            {
                PartName = "Vented Rotors";
                GoldPrice = 2;
                CashPrice = 1000;
            }
            else if (Memory.PartIndex == 3)
            {
                PartName = "Dual Caliper";
                GoldPrice = 3;
                CashPrice = 2000;
            }

            // Kept separate from the parachute panel's flag, so each panel decides on its own
            // whether to skip its cash row.
            bool packageInstalled = false;
            GUI.Label(new Rect(0.788f * Screen.width, 0.365f * Screen.height, 0.20f * Screen.width, 0.05f * Screen.height), PartName, "PartsText");
            // A parachute digit, 4 or 5, already includes package 3, so browsing package 3 shows
            // it as installed. For packages 1 and 2 these checks fail, and the rules below apply,
            // where an inventory digit of 4 or 5 is at least the browsed index.
            if (Memory.VehicleID.Substring(44, 1) == "4" && Memory.PartIndex == 3)
            {
                packageInstalled = true;
                GUI.Label(new Rect(0.807f * Screen.width, 0.48f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "Owned", "PartsText");
                GUI.Label(new Rect(0.817f * Screen.width, 0.545f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Installed", "PartsButton");
            }
            else if (Memory.VehicleID.Substring(44, 1) == "5" && Memory.PartIndex == 3)
            {
                packageInstalled = true;
                GUI.Label(new Rect(0.807f * Screen.width, 0.48f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "Owned", "PartsText");
                GUI.Label(new Rect(0.817f * Screen.width, 0.545f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Installed", "PartsButton");
            }
            else if (Convert.ToInt32(Memory.VehiclePartsInventory.Substring(44, 1)) >= Memory.PartIndex && Memory.VehicleID.Substring(44, 1) != Memory.PartIndex.ToString("0"))
            {
                // Owned when the inventory digit is at least the browsed package; digit 2 owns
                // packages 1 and 2. Install writes the package digit, which also replaces any
                // parachute digit at character 44.
                packageInstalled = true;
                GUI.Label(new Rect(0.807f * Screen.width, 0.48f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "Inventory", "PartsText");
                if (GUI.Button(new Rect(0.817f * Screen.width, 0.545f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Install", "PartsButton"))
                    Memory.VehicleID = Memory.VehicleID.Substring(0, 44) + Memory.PartIndex.ToString("0") + Memory.VehicleID.Substring(45, Memory.VehicleID.Length - 45);
            }
            else if (Memory.GetGold() >= GoldPrice && Memory.VehicleID.Substring(44, 1) != Memory.PartIndex.ToString("0"))
            {
                // Gold purchase for a package that is not owned and not installed, when the
                // balance covers GoldPrice.
                GUI.Label(new Rect(0.807f * Screen.width, 0.42f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "$" + GoldPrice + " Gold", "GoldLabel");
                if (GUI.Button(new Rect(0.817f * Screen.width, 0.485f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Purchase", "PartsButton"))
                {
                    if (!Memory.PurchaseInProgress)
                        Memory.PurchaseItem(Memory.VehicleID, Memory.VehicleID.Substring(0, 44) + Memory.PartIndex.ToString("0") + Memory.VehicleID.Substring(45, Memory.VehicleID.Length - 45), GoldPrice);
                }
            }
            else if (Memory.VehicleID.Substring(44, 1) == Memory.PartIndex.ToString("0"))
            {
                // Exactly the installed package: shows Owned and a plain Installed label.
                packageInstalled = true;
                GUI.Label(new Rect(0.807f * Screen.width, 0.48f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "Owned", "PartsText");
                GUI.Label(new Rect(0.817f * Screen.width, 0.545f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Installed", "PartsButton");
            }
            else if (Memory.VehicleID.Substring(44, 1) == "4" && Memory.PartIndex == 3)
            {
                packageInstalled = true;
                GUI.Label(new Rect(0.807f * Screen.width, 0.48f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "Owned", "PartsText");
                GUI.Label(new Rect(0.817f * Screen.width, 0.545f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Installed", "PartsButton");
            }
            else
            {
                GUI.Label(new Rect(0.807f * Screen.width, 0.42f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "$" + GoldPrice + " Gold", "GoldLabel");
                if (GUI.Button(new Rect(0.817f * Screen.width, 0.485f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Add Gold", "PartsButton"))
                    Memory.GameScreen = "Gold";
            }
            // Returning ends the pass for owned or installed packages. The parachute panel has
            // already drawn by then, so nothing else is lost.
            if (packageInstalled)
                return;

            GUI.Label(new Rect(0.807f * Screen.width, 0.563f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "$" + CashPrice + " Cash", "CashLabel");
            // Cash unlocks one package beyond the owned one: the inventory digit plus 1 must reach
            // the browsed index. With digit 1, packages 1 and 2 can be bought and package 3 shows
            // Locked.
            if ((Convert.ToInt32(Memory.VehiclePartsInventory.Substring(44, 1)) + 1) >= Memory.PartIndex)
            {
                if (GUI.Button(new Rect(0.817f * Screen.width, 0.628f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Purchase", "PartsButton"))
                {
                    if (Memory.SubtractModCash(CashPrice))
                    {
                        Memory.VehicleID = Memory.VehicleID.Substring(0, 44) + Memory.PartIndex.ToString("0") + Memory.VehicleID.Substring(45, Memory.VehicleID.Length - 45);
                        GoldMenu.UpdateVehicle(Memory.CarIndex);
                    }
                    else
                    {
                        if (Memory.GetGold() >= GoldPrice)
                            MainMenu.PopUpText = "Not Enough Cash. Please Use Gold Coins For Purchase.";
                        else
                            MainMenu.PopUpText = "Not Enough Cash. Would You Like To Add Gold Coins?";
                    }
                }
            }
            else
            {
                if (Memory.VehicleID.Substring(44, 1) != Memory.PartIndex.ToString("0"))
                    GUI.Label(new Rect(0.817f * Screen.width, 0.628f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Locked", "PartsButton");
                else
                    GUI.Label(new Rect(0.817f * Screen.width, 0.628f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Installed", "PartsButton");
            }
        }
        // TIRES
        else if (Memory.GameScreen == "ChassisTires")
        {
            // While the camera is focused on a wheel, a back button clears the focus, which
            // returns the right panel to tire browsing.
            if (GarageCameraControl.FocusObject != string.Empty)
            {
                if (GUI.Button(new Rect(0.665f * Screen.width, (0.540f * Screen.height), (Screen.height / 5), (Screen.height / 5)), string.Empty, "BackButton"))
                    GarageCameraControl.FocusObject = string.Empty;
            }

            // anyWheels means some wheel style is owned at the front (inventory characters 10–11)
            // or at the rear (41–42). premiumWheels means an owned style index of 10 or more at
            // either end.
            bool anyWheels = false, premiumWheels = false;
            if ((Convert.ToInt32(Memory.VehiclePartsInventory.Substring(10, 2)) > 0) || (Convert.ToInt32(Memory.VehiclePartsInventory.Substring(41, 2)) > 0))
                anyWheels = true;

            if ((Convert.ToInt32(Memory.VehiclePartsInventory.Substring(10, 2)) >= 10) || (Convert.ToInt32(Memory.VehiclePartsInventory.Substring(41, 2)) >= 10))
                premiumWheels = true;

            // Premium access can also come from Memory.PremiumWheels; the scan runs only when the
            // inventory alone did not grant it, and any single "1" character is enough.
            if ((Memory.PremiumWheels != null) && (!premiumWheels) && (Memory.PremiumWheels.Length > 0))
            {
                for (int i = 0; i <= Memory.PremiumWheels.Length - 1; i++)
                {
                    if (Memory.PremiumWheels.Substring(i, 1) == "1")
                        premiumWheels = true;
                }
            }

            // Styles are read from the preview copy, not from Memory.VehicleID, so browsing shows
            // unsaved choices. Valid indices are 0 to 6 and 10 to 22; 7, 8, 9 and anything above
            // 22 are treated as 0.
            FrontWheelIndex = Convert.ToInt32(VehicleID.Substring(10, 2));
            if (FrontWheelIndex > 22 || FrontWheelIndex == 7 || FrontWheelIndex == 8 || FrontWheelIndex == 9)
                FrontWheelIndex = 0;

            int frontHoop = Convert.ToInt32(VehicleID.Substring(12, 1));
            int frontRim = Convert.ToInt32(VehicleID.Substring(13, 1));

            // The rear style is the two-digit field at characters 41–42, with the same range rules
            // as the front.
            RearWheelIndex = Convert.ToInt32(VehicleID.Substring(41, 2));
            if (RearWheelIndex > 22 || RearWheelIndex == 7 || RearWheelIndex == 8 || RearWheelIndex == 9)
                RearWheelIndex = 0;

            int rearLettering1 = Convert.ToInt32(VehicleID.Substring(14, 1));
            int rearLettering2 = Convert.ToInt32(VehicleID.Substring(15, 1));
            int rearBeadlock = Convert.ToInt32(VehicleID.Substring(16, 1));

            // Unowned styles need room for a price row, so both wheel icons move up: the front by
            // 0.035 and the rear by 0.078 of the screen height. status2 marks a premium style
            // (index 10 or more) chosen without premium access. status1 marks a standard style
            // chosen when no wheels are owned at all.
            float frontY = 0, backY = 0;
            bool status1 = false, status2 = false;
            if (!premiumWheels && (FrontWheelIndex >= 10 || RearWheelIndex >= 10))
            {
                frontY = 0.035f;
                backY = 0.078f;
                status2 = true;
            }
            else if (!anyWheels && !premiumWheels && (FrontWheelIndex > 0 || RearWheelIndex > 0))
            {
                frontY = 0.035f;
                backY = 0.078f;
                status1 = true;
            }
            // The front wheel icon doubles as a focus toggle: from no focus or rear focus it
            // focuses the front wheels, and clicking again clears the focus. The icon is square,
            // 0.11 × 1.78 of the screen height per side, centred in a slot 0.12 of the width wide.
            // Any click also returns the colour pages to page 1.
            if (GUI.Button(new Rect(Memory.OffsetLeft + 0.053f * Screen.width + 0.12f * Screen.width / 2f - 0.11f * Screen.height * 1.78f / 2f, 0.135f * Screen.height - frontY * Screen.height, 0.11f * Screen.height * 1.78f, (0.11f * Screen.height * 1.78f)), string.Empty, "FrontWheels" + FrontWheelIndex.ToString("0")))
            {
                PartsPage = 1;
                if (GarageCameraControl.FocusObject == string.Empty || GarageCameraControl.FocusObject == "RearWheels")
                    GarageCameraControl.FocusObject = "FrontWheels";
                else
                    GarageCameraControl.FocusObject = string.Empty;
            }
            GUI.Label(new Rect(Memory.OffsetLeft + 0.012f * Screen.width, 0.335f * Screen.height - frontY * Screen.height, 0.20f * Screen.width, 0.05f * Screen.height), "Front Wheels", "PartsText");

            // The arrows skip the unused indices: 10 goes down to 6 and 6 goes up to 10, so they
            // move through 0–6 and 10–22. The new index is written as two digits into the preview
            // at characters 10–11. The camera focuses the front wheels, and
            // Memory.InstallNewWheels is raised.
            if (FrontWheelIndex > 0 && GUI.Button(new Rect(Memory.OffsetLeft + 0.004f * Screen.width, (0.19f * Screen.height - (frontY * Screen.height)), Screen.width * 0.03f, Screen.height * 0.08f), string.Empty, "SmallLeftArrow"))
            {
                PartsPage = 1;
                if (FrontWheelIndex == 10)
                    FrontWheelIndex = 6;
                else
                    FrontWheelIndex--;
                VehicleID = VehicleID.Substring(0, 10) + FrontWheelIndex.ToString("00") + VehicleID.Substring(12, VehicleID.Length - 12);

                GarageCameraControl.FocusObject = "FrontWheels";
                Memory.InstallNewWheels = true;
            }

            // The right arrow stops at 22; for example, the sequence runs 5, 6, 10, 11.
            if (FrontWheelIndex < 22 && GUI.Button(new Rect(Memory.OffsetLeft + 0.19f * Screen.width, (0.19f * Screen.height - (frontY * Screen.height)), Screen.width * 0.03f, Screen.height * 0.08f), string.Empty, "SmallRightArrow"))
            {
                PartsPage = 1;
                if (FrontWheelIndex == 6)
                    FrontWheelIndex = 10;
                else
                    FrontWheelIndex++;
                VehicleID = VehicleID.Substring(0, 10) + FrontWheelIndex.ToString("00") + VehicleID.Substring(12, VehicleID.Length - 12);

                GarageCameraControl.FocusObject = "FrontWheels";
                Memory.InstallNewWheels = true;
            }

            // The rear wheel icon mirrors the front one: from no focus or front focus it focuses
            // the rear wheels, and clicking again clears the focus.
            if (GUI.Button(new Rect(Memory.OffsetLeft + 0.053f * Screen.width + 0.12f * Screen.width / 2f - 0.11f * Screen.height * 1.78f / 2f, (0.430f * Screen.height - (backY * Screen.height)), (0.11f * Screen.height * 1.78f), (0.11f * Screen.height * 1.78f)), string.Empty, "RearWheels" + RearWheelIndex.ToString("0")))
            {
                PartsPage = 1;
                if (GarageCameraControl.FocusObject == string.Empty || GarageCameraControl.FocusObject == "FrontWheels")
                    GarageCameraControl.FocusObject = "RearWheels";
                else
                    GarageCameraControl.FocusObject = string.Empty;
            }
            GUI.Label(new Rect(Memory.OffsetLeft + 0.012f * Screen.width, (0.630f * Screen.height - (backY * Screen.height)), 0.20f * Screen.width, 0.05f * Screen.height), "Rear Wheels", "PartsText");

            // The rear arrows use the same skip from 6 to 10 and write the two digits at
            // characters 41–42 of the preview.
            if (RearWheelIndex > 0 && GUI.Button(new Rect(Memory.OffsetLeft + 0.004f * Screen.width, (0.485f * Screen.height - (backY * Screen.height)), Screen.width * 0.03f, Screen.height * 0.08f), string.Empty, "SmallLeftArrow"))
            {
                PartsPage = 1;
                if (RearWheelIndex == 10)
                    RearWheelIndex = 6;
                else
                    RearWheelIndex--;
                VehicleID = VehicleID.Substring(0, 41) + RearWheelIndex.ToString("00") + VehicleID.Substring(43, VehicleID.Length - 43);

                GarageCameraControl.FocusObject = "RearWheels";
                Memory.InstallNewWheels = true;
            }
            if (RearWheelIndex < 22 && GUI.Button(new Rect(Memory.OffsetLeft + 0.19f * Screen.width, (0.485f * Screen.height - (backY * Screen.height)), Screen.width * 0.03f, Screen.height * 0.08f), string.Empty, "SmallRightArrow"))
            {
                PartsPage = 1;
                if (RearWheelIndex == 6)
                    RearWheelIndex = 10;
                else
                    RearWheelIndex++;
                VehicleID = VehicleID.Substring(0, 41) + RearWheelIndex.ToString("00") + VehicleID.Substring(43, VehicleID.Length - 43);

                GarageCameraControl.FocusObject = "RearWheels";
                Memory.InstallNewWheels = true;
            }

            // Standard wheels when no wheels are owned cost a fixed 500 cash, held in GoldPrice. A
            // successful payment commits the whole preview string, including any colour edits, to
            // Memory.VehicleID.
            if (status1)
            {
                GoldPrice = 500;
                GUI.Label(new Rect(Memory.OffsetLeft + 0.033f * Screen.width, 0.585f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "Standard Wheels $" + GoldPrice + " Cash", "CashLabel");
                if (GUI.Button(new Rect(Memory.OffsetLeft + 0.043f * Screen.width, 0.647f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Purchase", "PartsButton"))
                {
                    if (Memory.SubtractModCash(GoldPrice))
                    {
                        Memory.VehicleID = VehicleID;
                        GoldMenu.UpdateVehicle(Memory.CarIndex);
                    }
                    else
                        MainMenu.PopUpText = "Not Enough Cash.";
                }
            }
            // Premium style without premium access. When the gold balance covers GoldPrice, the
            // price is set to 15 gold and shown with a Purchase button. Otherwise the label shows
            // GoldPrice with an Add Gold button.
            if (status2)
            {
                if (Memory.GetGold() >= GoldPrice)
                {
                    GoldPrice = 15;

                    GUI.Label(new Rect(Memory.OffsetLeft + 0.033f * Screen.width, 0.585f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "Premium Wheels $" + GoldPrice + " Gold", "GoldLabel");
                    if (GUI.Button(new Rect(Memory.OffsetLeft + 0.043f * Screen.width, 0.647f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Purchase", "PartsButton"))
                    {
                        // Before purchasing, the preview is committed to Memory.VehicleID.
                        // PurchaseItem then receives that string, a second string derived from it
                        // at characters 41–42, the price, and a fixed string argument.
                        if (!Memory.PurchaseInProgress)
                        {
                            Memory.VehicleID = VehicleID;
                            Memory.PurchaseItem(Memory.VehicleID, Memory.VehicleID.Substring(0, 41) + Memory.PartIndex.ToString("00") + Memory.VehicleID.Substring(43, Memory.VehicleID.Length - 43), GoldPrice, null, "11111111111111");
                        }
                    }
                }
                else
                {
                    GUI.Label(new Rect(Memory.OffsetLeft + 0.033f * Screen.width, 0.585f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "Premium wheels $" + GoldPrice + " Gold", "GoldLabel");
                    if (GUI.Button(new Rect(Memory.OffsetLeft + 0.043f * Screen.width, 0.647f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Add Gold", "PartsButton"))
                        Memory.GameScreen = "Gold";
                }
            }

            // Focused wheel editing replaces the tire panel. The three flags decide which colour
            // pages have choices: a page lists its options only when its flag is true, and
            // otherwise it shows "N/A". With front style 4, for example, hideA stays false, so the
            // primary colour page shows N/A.
            if ((GarageCameraControl.FocusObject == "FrontWheels") || GarageCameraControl.FocusObject == "RearWheels")
            {
                bool hideA = false, hideB = false, hideC = false;

                if ((GarageCameraControl.FocusObject == "FrontWheels"))
                {
                    // Primary colour choices exist for style 0 and for styles 10 and above, at
                    // either end.
                    if (FrontWheelIndex == 0 || FrontWheelIndex >= 10)
                        hideA = true;
                }
                if ((GarageCameraControl.FocusObject == "FrontWheels"))
                {
                    // Hoop colour choices for the front exist for styles 10 and 16 and for 18 or
                    // above; the rear check below uses 19 or above instead.
                    if (FrontWheelIndex == 10 || FrontWheelIndex == 16 || FrontWheelIndex >= 18)
                        hideB = true;
                }
                if ((GarageCameraControl.FocusObject == "RearWheels"))
                {
                    if (RearWheelIndex == 0 || RearWheelIndex >= 10)
                        hideA = true;
                }
                if ((GarageCameraControl.FocusObject == "RearWheels"))
                {
                    if (RearWheelIndex == 10 || RearWheelIndex == 16 || RearWheelIndex >= 19)
                        hideB = true;
                }
                // The third page, beadlock colour, exists only for rear styles 15, 16, 19, 20 and
                // 21.
                if ((GarageCameraControl.FocusObject == "RearWheels"))
                {
                    if (RearWheelIndex == 15 || RearWheelIndex == 16 || RearWheelIndex == 19 || RearWheelIndex == 20 || RearWheelIndex == 21)
                        hideC = true;
                }
                // Each page reads the current choice from one digit of the preview. Page 1 reads
                // character 12 for the front and 15 for the rear, page 2 reads 13 and 16, and page
                // 3 reads 14. PartIndex here is the class field, separate from Memory.PartIndex.
                if (PartsPage == 1)
                {
                    if (GarageCameraControl.FocusObject == "FrontWheels")
                        PartIndex = Convert.ToInt32(VehicleID.Substring(12, 1));
                    if (GarageCameraControl.FocusObject == "RearWheels")
                        PartIndex = Convert.ToInt32(VehicleID.Substring(15, 1));

                    GUI.Label(new Rect(0.80f * Screen.width, 0.1f * Screen.height, 0.195f * Screen.width, 0.05f * Screen.height), "Primary Color", "MainTitle");
                }
                else if (PartsPage == 2)
                {
                    if (GarageCameraControl.FocusObject == "FrontWheels")
                        PartIndex = Convert.ToInt32(VehicleID.Substring(13, 1));
                    if (GarageCameraControl.FocusObject == "RearWheels")
                        PartIndex = Convert.ToInt32(VehicleID.Substring(16, 1));

                    GUI.Label(new Rect(0.80f * Screen.width, 0.1f * Screen.height, 0.195f * Screen.width, 0.05f * Screen.height), "Hoop Color", "MainTitle");
                }
                else
                {
                    PartIndex = Convert.ToInt32(VehicleID.Substring(14, 1));

                    GUI.Label(new Rect(0.80f * Screen.width, 0.1f * Screen.height, 0.195f * Screen.width, 0.05f * Screen.height), "Beadlock Color", "MainTitle");
                }

                // Set when an option is clicked in this pass, so the chosen digit is written back
                // after the list.
                bool newParts = false;
                if (PartsPage == 1 && !hideA)
                    GUI.Label(new Rect(0.80f * Screen.width, (0.16f * Screen.height) + (0.22f * Screen.height), 0.195f * Screen.width, 0.05f * Screen.height), "N/A", "MainTitle");
                else if (PartsPage == 2 && !hideB)
                    GUI.Label(new Rect(0.80f * Screen.width, (0.16f * Screen.height) + (0.22f * Screen.height), 0.195f * Screen.width, 0.05f * Screen.height), "N/A", "MainTitle");
                else if (PartsPage == 3 && !hideC)
                    GUI.Label(new Rect(0.80f * Screen.width, (0.16f * Screen.height) + (0.22f * Screen.height), 0.195f * Screen.width, 0.05f * Screen.height), "N/A", "MainTitle");
                else
                {
                    // Ten options, 0 to 9, are stacked 0.055 of the screen height apart from 0.16,
                    // so option k sits at 0.16 + 0.055k and option 9 at 0.655. The current choice
                    // shows a filled dot and plain text; the others are dot and text buttons.
                    float offset = 0;
                    if (PartIndex == 0)
                    {
                        GUI.Label(new Rect(0.812f * Screen.width, (0.16f * Screen.height) + (offset * Screen.height), 0.02f * Screen.width, 0.02f * Screen.width), string.Empty, "OptionOn");
                        GUI.Label(new Rect(0.838f * Screen.width, (0.1575f * Screen.height) + (offset * Screen.height), 0.15f * Screen.width, 0.05f * Screen.height), "Original", "Specifications");
                    }
                    else
                    {
                        if (GUI.Button(new Rect(0.812f * Screen.width, (0.16f * Screen.height) + (offset * Screen.height), 0.02f * Screen.width, 0.02f * Screen.width), string.Empty, "OptionOff"))
                        {
                            // A click sets the class PartIndex to this option; the preview string
                            // changes only in the write-back step after the list.
                            PartIndex = 0;
                            newParts = true;
                        }
                        if (GUI.Button(new Rect(0.838f * Screen.width, (0.1575f * Screen.height) + (offset * Screen.height), 0.1f * Screen.width, 0.05f * Screen.height), "Original", "Specifications"))
                        {
                            PartIndex = 0;
                            newParts = true;
                        }
                    }
                    // Advances one row before the next option; every option below repeats this
                    // pattern with its own value.
                    offset += 0.055f;

                    if (PartIndex == 1)
                    {
                        GUI.Label(new Rect(0.812f * Screen.width, (0.16f * Screen.height) + (offset * Screen.height), 0.02f * Screen.width, 0.02f * Screen.width), string.Empty, "OptionOn");
                        GUI.Label(new Rect(0.838f * Screen.width, (0.1575f * Screen.height) + (offset * Screen.height), 0.15f * Screen.width, 0.05f * Screen.height), "Standard Chrome", "Specifications");
                    }
                    else
                    {
                        if (GUI.Button(new Rect(0.812f * Screen.width, (0.16f * Screen.height) + (offset * Screen.height), 0.02f * Screen.width, 0.02f * Screen.width), string.Empty, "OptionOff"))
                        {
                            PartIndex = 1;
                            newParts = true;
                        }
                        if (GUI.Button(new Rect(0.838f * Screen.width, (0.1575f * Screen.height) + (offset * Screen.height), 0.1f * Screen.width, 0.05f * Screen.height), "Standard Chrome", "Specifications"))
                        {
                            PartIndex = 1;
                            newParts = true;
                        }
                    }
                    offset += 0.055f;

                    if (PartIndex == 2)
                    {
                        GUI.Label(new Rect(0.812f * Screen.width, (0.16f * Screen.height) + (offset * Screen.height), 0.02f * Screen.width, 0.02f * Screen.width), string.Empty, "OptionOn");
                        GUI.Label(new Rect(0.838f * Screen.width, (0.1575f * Screen.height) + (offset * Screen.height), 0.15f * Screen.width, 0.05f * Screen.height), "Bright Chrome", "Specifications");
                    }
                    else
                    {
                        if (GUI.Button(new Rect(0.812f * Screen.width, (0.16f * Screen.height) + (offset * Screen.height), 0.02f * Screen.width, 0.02f * Screen.width), string.Empty, "OptionOff"))
                        {
                            PartIndex = 2;
                            newParts = true;
                        }
                        if (GUI.Button(new Rect(0.838f * Screen.width, (0.1575f * Screen.height) + (offset * Screen.height), 0.1f * Screen.width, 0.05f * Screen.height), "Bright Chrome", "Specifications"))
                        {
                            PartIndex = 2;
                            newParts = true;
                        }
                    }
                    offset += 0.055f;

                    if (PartIndex == 3)
                    {
                        GUI.Label(new Rect(0.812f * Screen.width, (0.16f * Screen.height) + (offset * Screen.height), 0.02f * Screen.width, 0.02f * Screen.width), string.Empty, "OptionOn");
                        GUI.Label(new Rect(0.838f * Screen.width, (0.1575f * Screen.height) + (offset * Screen.height), 0.15f * Screen.width, 0.05f * Screen.height), "Grey Aluminum", "Specifications");
                    }
                    else
                    {
                        if (GUI.Button(new Rect(0.812f * Screen.width, (0.16f * Screen.height) + (offset * Screen.height), 0.02f * Screen.width, 0.02f * Screen.width), string.Empty, "OptionOff"))
                        {
                            PartIndex = 3;
                            newParts = true;
                        }
                        if (GUI.Button(new Rect(0.838f * Screen.width, (0.1575f * Screen.height) + (offset * Screen.height), 0.1f * Screen.width, 0.05f * Screen.height), "Grey Aluminum", "Specifications"))
                        {
                            PartIndex = 3;
                            newParts = true;
                        }
                    }
                    offset += 0.055f;

                    if (PartIndex == 4)
                    {
                        GUI.Label(new Rect(0.812f * Screen.width, (0.16f * Screen.height) + (offset * Screen.height), 0.02f * Screen.width, 0.02f * Screen.width), string.Empty, "OptionOn");
                        GUI.Label(new Rect(0.838f * Screen.width, (0.1575f * Screen.height) + (offset * Screen.height), 0.15f * Screen.width, 0.05f * Screen.height), "Body Color", "Specifications");
                    }
                    else
                    {
                        if (GUI.Button(new Rect(0.812f * Screen.width, (0.16f * Screen.height) + (offset * Screen.height), 0.02f * Screen.width, 0.02f * Screen.width), string.Empty, "OptionOff"))
                        {
                            PartIndex = 4;
                            newParts = true;
                        }
                        if (GUI.Button(new Rect(0.838f * Screen.width, (0.1575f * Screen.height) + (offset * Screen.height), 0.1f * Screen.width, 0.05f * Screen.height), "Body Color", "Specifications"))
                        {
                            PartIndex = 4;
                            newParts = true;
                        }
                    }
                    offset += 0.055f;

                    if (PartIndex == 5)
                    {
                        GUI.Label(new Rect(0.812f * Screen.width, (0.16f * Screen.height) + (offset * Screen.height), 0.02f * Screen.width, 0.02f * Screen.width), string.Empty, "OptionOn");
                        GUI.Label(new Rect(0.838f * Screen.width, (0.1575f * Screen.height) + (offset * Screen.height), 0.15f * Screen.width, 0.05f * Screen.height), "Wing Color", "Specifications");
                    }
                    else
                    {
                        if (GUI.Button(new Rect(0.812f * Screen.width, (0.16f * Screen.height) + (offset * Screen.height), 0.02f * Screen.width, 0.02f * Screen.width), string.Empty, "OptionOff"))
                        {
                            PartIndex = 5;
                            newParts = true;
                        }
                        if (GUI.Button(new Rect(0.838f * Screen.width, (0.1575f * Screen.height) + (offset * Screen.height), 0.1f * Screen.width, 0.05f * Screen.height), "Wing Color", "Specifications"))
                        {
                            PartIndex = 5;
                            newParts = true;
                        }
                    }
                    offset += 0.055f;

                    if (PartIndex == 6)
                    {
                        GUI.Label(new Rect(0.812f * Screen.width, (0.16f * Screen.height) + (offset * Screen.height), 0.02f * Screen.width, 0.02f * Screen.width), string.Empty, "OptionOn");
                        GUI.Label(new Rect(0.838f * Screen.width, (0.1575f * Screen.height) + (offset * Screen.height), 0.15f * Screen.width, 0.05f * Screen.height), "Lettering 1 Color", "Specifications");
                    }
                    else
                    {
                        if (GUI.Button(new Rect(0.812f * Screen.width, (0.16f * Screen.height) + (offset * Screen.height), 0.02f * Screen.width, 0.02f * Screen.width), string.Empty, "OptionOff"))
                        {
                            PartIndex = 6;
                            newParts = true;
                        }
                        if (GUI.Button(new Rect(0.838f * Screen.width, (0.1575f * Screen.height) + (offset * Screen.height), 0.1f * Screen.width, 0.05f * Screen.height), "Lettering 1 Color", "Specifications"))
                        {
                            PartIndex = 6;
                            newParts = true;
                        }
                    }
                    offset += 0.055f;

                    if (PartIndex == 7)
                    {
                        GUI.Label(new Rect(0.812f * Screen.width, (0.16f * Screen.height) + (offset * Screen.height), 0.02f * Screen.width, 0.02f * Screen.width), string.Empty, "OptionOn");
                        GUI.Label(new Rect(0.838f * Screen.width, (0.1575f * Screen.height) + (offset * Screen.height), 0.15f * Screen.width, 0.05f * Screen.height), "Lettering 2 Color", "Specifications");
                    }
                    else
                    {
                        if (GUI.Button(new Rect(0.812f * Screen.width, (0.16f * Screen.height) + (offset * Screen.height), 0.02f * Screen.width, 0.02f * Screen.width), string.Empty, "OptionOff"))
                        {
                            PartIndex = 7;
                            newParts = true;
                        }
                        if (GUI.Button(new Rect(0.838f * Screen.width, (0.1575f * Screen.height) + (offset * Screen.height), 0.1f * Screen.width, 0.05f * Screen.height), "Lettering 2 Color", "Specifications"))
                        {
                            PartIndex = 7;
                            newParts = true;
                        }
                    }
                    offset += 0.055f;

                    if (PartIndex == 8)
                    {
                        GUI.Label(new Rect(0.812f * Screen.width, (0.16f * Screen.height) + (offset * Screen.height), 0.02f * Screen.width, 0.02f * Screen.width), string.Empty, "OptionOn");
                        GUI.Label(new Rect(0.838f * Screen.width, (0.1575f * Screen.height) + (offset * Screen.height), 0.15f * Screen.width, 0.05f * Screen.height), "Gloss Black", "Specifications");
                    }
                    else
                    {
                        if (GUI.Button(new Rect(0.812f * Screen.width, (0.16f * Screen.height) + (offset * Screen.height), 0.02f * Screen.width, 0.02f * Screen.width), string.Empty, "OptionOff"))
                        {
                            PartIndex = 8;
                            newParts = true;
                        }
                        if (GUI.Button(new Rect(0.838f * Screen.width, (0.1575f * Screen.height) + (offset * Screen.height), 0.1f * Screen.width, 0.05f * Screen.height), "Gloss Black", "Specifications"))
                        {
                            PartIndex = 8;
                            newParts = true;
                        }
                    }
                    offset += 0.055f;

                    if (PartIndex == 9)
                    {
                        GUI.Label(new Rect(0.812f * Screen.width, (0.16f * Screen.height) + (offset * Screen.height), 0.02f * Screen.width, 0.02f * Screen.width), string.Empty, "OptionOn");
                        GUI.Label(new Rect(0.838f * Screen.width, (0.1575f * Screen.height) + (offset * Screen.height), 0.15f * Screen.width, 0.05f * Screen.height), "Flat Black", "Specifications");
                    }
                    else
                    {
                        if (GUI.Button(new Rect(0.812f * Screen.width, (0.16f * Screen.height) + (offset * Screen.height), 0.02f * Screen.width, 0.02f * Screen.width), string.Empty, "OptionOff"))
                        {
                            PartIndex = 9;
                            newParts = true;
                        }
                        if (GUI.Button(new Rect(0.838f * Screen.width, (0.1575f * Screen.height) + (offset * Screen.height), 0.1f * Screen.width, 0.05f * Screen.height), "Flat Black", "Specifications"))
                        {
                            PartIndex = 9;
                            newParts = true;
                        }
                    }
                }
                // Writes the chosen digit back into the preview at the position its page read from
                // (12 or 15, 13 or 16, or 14) and raises Memory.InstallNewWheels.
                if (newParts)
                {
                    if (PartsPage == 1)
                    {
                        if (GarageCameraControl.FocusObject == "FrontWheels")
                            VehicleID = VehicleID = VehicleID.Substring(0, 12) + PartIndex.ToString("0") + VehicleID.Substring(13, VehicleID.Length - 13);
                        if (GarageCameraControl.FocusObject == "RearWheels")
                            VehicleID = VehicleID = VehicleID.Substring(0, 15) + PartIndex.ToString("0") + VehicleID.Substring(16, VehicleID.Length - 16);
                    }
                    else if (PartsPage == 2)
                    {
                        if (GarageCameraControl.FocusObject == "FrontWheels")
                            VehicleID = VehicleID = VehicleID.Substring(0, 13) + PartIndex.ToString("0") + VehicleID.Substring(14, VehicleID.Length - 14);
                        if (GarageCameraControl.FocusObject == "RearWheels")
                            VehicleID = VehicleID = VehicleID.Substring(0, 16) + PartIndex.ToString("0") + VehicleID.Substring(17, VehicleID.Length - 17);
                    }
                    else
                        VehicleID = VehicleID = VehicleID.Substring(0, 14) + PartIndex.ToString("0") + VehicleID.Substring(15, VehicleID.Length - 15);

                    Memory.InstallNewWheels = true;
                }
                // The preview is committed to Memory.VehicleID only when the wheels need no
                // purchase. That means premium access, or owned wheels with both styles below 10,
                // or both styles at 0. In every other case colour edits stay in the preview until
                // one of the purchases above commits them.
                if (premiumWheels)
                    Memory.VehicleID = VehicleID;
                else if ((anyWheels) && (FrontWheelIndex < 10) && (RearWheelIndex < 10))
                    Memory.VehicleID = VehicleID;
                else if (FrontWheelIndex == 0 && RearWheelIndex == 0)
                    Memory.VehicleID = VehicleID;

                // The front wheels have two colour pages and the rear three; these arrows move
                // PartsPage between them.
                if (GarageCameraControl.FocusObject == "FrontWheels")
                {
                    if (PartsPage == 2)
                    {
                        if (GUI.Button(new Rect(0.769f * Screen.width, (0.305f * Screen.height), (Screen.width / 21), (Screen.height / 5)), string.Empty, "LeftArrow"))
                            PartsPage = 1;
                    }
                    if (PartsPage == 1)
                    {
                        if (GUI.Button(new Rect(0.96f * Screen.width, (0.305f * Screen.height), (Screen.width / 21), (Screen.height / 5)), string.Empty, "RightArrow"))
                            PartsPage = 2;
                    }
                }
                if (GarageCameraControl.FocusObject == "RearWheels")
                {
                    // The rear pages step by one between 1 and 3, with the left arrow from page 2
                    // up and the right arrow below page 3.
                    if (PartsPage >= 2)
                    {
                        if (GUI.Button(new Rect(0.769f * Screen.width, (0.305f * Screen.height), (Screen.width / 21), (Screen.height / 5)), string.Empty, "LeftArrow"))
                            PartsPage--;
                    }
                    if (PartsPage < 3)
                    {
                        if (GUI.Button(new Rect(0.96f * Screen.width, (0.305f * Screen.height), (Screen.width / 21), (Screen.height / 5)), string.Empty, "RightArrow"))
                            PartsPage++;
                    }
                }
            }
            else if (TirePage == 1)
            {
                // Rear tire panel, shown when no wheel is focused and TirePage is 1.
                // TireIndexRear, 0 to 9, picks the name, cash price and image; the committed
                // choice is the digit at character 43. Street tires cost 0.
                if (TireIndexRear == 0)
                {
                    PartName = "Street Tires";
                    CashPrice = 0;
                    // Each tire image is centred around x = 0.828 + 0.06 of the width by
                    // subtracting half its own size, and the larger sizes use larger rectangles.
                    GUI.Label(new Rect(0.828f * Screen.width + 0.12f * Screen.width / 2f - 0.2f * Screen.height / 2f, 0.17f * Screen.height, 0.2f * Screen.height, 0.2f * Screen.height), string.Empty, "TiresStreet");
                }
                else if (TireIndexRear == 1)
                {
                    PartName = "x235 Drag Radials\n\n26\" Inches Tall\n8.5\" Inches Wide";
                    CashPrice = 400;
                    GUI.Label(new Rect(0.828f * Screen.width + 0.12f * Screen.width / 2f - 0.2f * Screen.height / 2f, 0.17f * Screen.height, 0.2f * Screen.height, 0.2f * Screen.height), string.Empty, "TiresRadial");
                }
                else if (TireIndexRear == 2)
                {
                    PartName = "x275 Drag Radials\n\n28\" Inches Tall\n10.5\" Inches Wide";
                    CashPrice = 450;
                    GUI.Label(new Rect(0.828f * Screen.width + 0.12f * Screen.width / 2f - 0.2f * Screen.height / 2f, 0.17f * Screen.height, 0.2f * Screen.height, 0.2f * Screen.height), string.Empty, "TiresRadial");
                }
                else if (TireIndexRear == 3)
                {
                    PartName = "315 Drag Radials\n\n30\" Inches Tall\n11.5\" Inches Wide";
                    CashPrice = 500;
                    GUI.Label(new Rect(0.828f * Screen.width + 0.12f * Screen.width / 2f - 0.2f * Screen.height / 2f, 0.17f * Screen.height, 0.2f * Screen.height, 0.2f * Screen.height), string.Empty, "TiresRadial");
                }
                else if (TireIndexRear == 4)
                {
                    PartName = "28x10.5 Slicks\n\n28\" Inches Tall\n10.5\" Inches Wide";
                    CashPrice = 400;
                    GUI.Label(new Rect(0.828f * Screen.width + 0.12f * Screen.width / 2f - 0.14f * Screen.height / 2f, 0.18f * Screen.height, 0.14f * Screen.height, 0.18f * Screen.height), string.Empty, "TiresSlicks");
                }
                else if (TireIndexRear == 5)
                {
                    PartName = "29.5x10.5 Slicks\n\n29.5\" Inches Tall\n10.5\" Inches Wide";
                    CashPrice = 500;
                    GUI.Label(new Rect(0.828f * Screen.width + 0.12f * Screen.width / 2f - 0.15f * Screen.height / 2f, 0.17f * Screen.height, 0.15f * Screen.height, 0.2f * Screen.height), string.Empty, "TiresSlicks");
                }
                else if (TireIndexRear == 6)
                {
                    PartName = "29.5x10.5W Slicks\n\n29.5\" Inches Tall\n11.2\" Inches Wide";
                    CashPrice = 500;
                    GUI.Label(new Rect(0.828f * Screen.width + 0.12f * Screen.width / 2f - 0.18f * Screen.height / 2f, 0.17f * Screen.height, 0.18f * Screen.height, 0.2f * Screen.height), string.Empty, "TiresSlicks");
                }
                else if (TireIndexRear == 7)
                {
                    PartName = "33x10.5W Slicks\n\n33\" Inches Tall\n11.2\" Inches Wide";
                    CashPrice = 600;
                    GUI.Label(new Rect(0.828f * Screen.width + 0.12f * Screen.width / 2f - 0.18f * Screen.height / 2f, 0.16f * Screen.height, 0.18f * Screen.height, 0.22f * Screen.height), string.Empty, "TiresSlicks");
                }
                else if (TireIndexRear == 8)
                {
                    PartName = "33x15 Slicks\n\n33\" Inches Tall\n15\" Inches Wide";
                    CashPrice = 700;
                    GUI.Label(new Rect(0.828f * Screen.width + 0.12f * Screen.width / 2f - 0.22f * Screen.height / 2f, 0.16f * Screen.height, 0.22f * Screen.height, 0.22f * Screen.height), string.Empty, "TiresSlicks");
                }
                else if (TireIndexRear == 9)
                {
                    PartName = "34.5x17 Slicks\n\n34.5\" Inches Tall\n17\" Inches Wide";
                    CashPrice = 900;
                    GUI.Label(new Rect(0.828f * Screen.width + 0.12f * Screen.width / 2f - 0.24f * Screen.height / 2f, 0.15f * Screen.height, 0.24f * Screen.height, 0.24f * Screen.height), string.Empty, "TiresSlicks");
                }
                GUI.Label(new Rect(0.80f * Screen.width, 0.1f * Screen.height, 0.195f * Screen.width, 0.05f * Screen.height), "Rear Tires", "MainTitle");
                GUI.Label(new Rect(0.788f * Screen.width, 0.455f * Screen.height, 0.20f * Screen.width, 0.05f * Screen.height), PartName, "PartsText");
                GUI.Label(new Rect(0.807f * Screen.width, 0.565f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "$" + CashPrice + " Cash", "CashLabel");
                // Purchase is shown while the browsed tire differs from the installed digit.
                // Otherwise the panel shows Installed.
                if (Memory.VehicleID.Substring(43, 1) != TireIndexRear.ToString("0"))
                {
                    if (GUI.Button(new Rect(0.817f * Screen.width, 0.63f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Purchase", "PartsButton"))
                    {
                        // A price of 0 skips SubtractModCash and installs directly. Either way,
                        // the new digit goes into both Memory.VehicleID and the preview copy
                        // before GoldMenu.UpdateVehicle runs.
                        if (CashPrice > 0)
                        {
                            if (Memory.SubtractModCash(CashPrice))
                            {
                                VehicleID = Memory.VehicleID = Memory.VehicleID.Substring(0, 43) + TireIndexRear.ToString("0") + Memory.VehicleID.Substring(44, Memory.VehicleID.Length - 44);
                                GoldMenu.UpdateVehicle(Memory.CarIndex);
                            }
                            else
                                MainMenu.PopUpText = "Not Enough Cash.";
                        }
                        else
                        {
                            VehicleID = Memory.VehicleID = Memory.VehicleID.Substring(0, 43) + TireIndexRear.ToString("0") + Memory.VehicleID.Substring(44, Memory.VehicleID.Length - 44);
                            GoldMenu.UpdateVehicle(Memory.CarIndex);
                        }
                    }
                }
                else
                    GUI.Label(new Rect(0.817f * Screen.width, 0.63f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Installed", "PartsButton");

                // The arrows stay within 0 to 9. They rebuild the preview from Memory.VehicleID
                // with the new digit at character 43, which also drops any uncommitted preview
                // edits elsewhere in the string.
                if (TireIndexRear > 0 && GUI.Button(new Rect(0.78f * Screen.width, (0.225f * Screen.height), Screen.width * 0.03f, Screen.height * 0.08f), string.Empty, "SmallLeftArrow"))
                {
                    TireIndexRear--;
                    VehicleID = Memory.VehicleID.Substring(0, 43) + TireIndexRear.ToString("0") + Memory.VehicleID.Substring(44, Memory.VehicleID.Length - 44);
                    Memory.InstallNewWheels = true;
                }
                if (TireIndexRear < 9 && GUI.Button(new Rect(0.966f * Screen.width, (0.225f * Screen.height), Screen.width * 0.03f, Screen.height * 0.08f), string.Empty, "SmallRightArrow"))
                {
                    TireIndexRear++;
                    VehicleID = Memory.VehicleID.Substring(0, 43) + TireIndexRear.ToString("0") + Memory.VehicleID.Substring(44, Memory.VehicleID.Length - 44);
                    Memory.InstallNewWheels = true;
                }

                // Switches to the front tire page on the next pass.
                if (GUI.Button(new Rect(0.96f * Screen.width, (0.365f * Screen.height), (Screen.width / 21), (Screen.height / 5)), string.Empty, "RightArrow"))
                    TirePage = 2;
            }
            else
            {
                // Front tire panel: TireIndexFront 0 to 5. Any value above 4 shows the 23-inch
                // entry, every size costs 400 cash, and the committed choice is the digit at
                // character 17.
                if (TireIndexFront == 0)
                {
                    PartName = "28\" Front Tires\n\nTall Front Tires Slow Vehicle Reaction Time Reducing Red Lights";
                    GUI.Label(new Rect(0.828f * Screen.width + 0.12f * Screen.width / 2f - 0.2f * Screen.height / 2f, 0.15f * Screen.height, 0.2f * Screen.height, 0.2f * Screen.height), string.Empty, "FrontWheel");
                }
                else if (TireIndexFront == 1)
                {
                    PartName = "27\" Front Tires\n\nTall Front Tires Slow Vehicle Reaction Time Reducing Red Lights";
                    GUI.Label(new Rect(0.828f * Screen.width + 0.12f * Screen.width / 2f - 0.195f * Screen.height / 2f, 0.1525f * Screen.height, 0.195f * Screen.height, 0.195f * Screen.height), string.Empty, "FrontWheel");
                }
                else if (TireIndexFront == 2)
                {
                    PartName = "26\" Front Tires\n\nTall Front Tires Slow Vehicle Reaction Time Reducing Red Lights";
                    GUI.Label(new Rect(0.828f * Screen.width + 0.12f * Screen.width / 2f - 0.19f * Screen.height / 2f, 0.155f * Screen.height, 0.19f * Screen.height, 0.19f * Screen.height), string.Empty, "FrontWheel");
                }
                else if (TireIndexFront == 3)
                {
                    PartName = "25\" Front Tires\n\nSmall Diameter Front Tires Improve Vehicle Reaction Time";
                    GUI.Label(new Rect(0.828f * Screen.width + 0.12f * Screen.width / 2f - 0.185f * Screen.height / 2f, 0.1575f * Screen.height, 0.185f * Screen.height, 0.185f * Screen.height), string.Empty, "FrontWheel");
                }
                else if (TireIndexFront == 4)
                {
                    PartName = "24\" Front Tires\n\nSmall Diameter Front Tires Improve Vehicle Reaction Time";
                    GUI.Label(new Rect(0.828f * Screen.width + 0.12f * Screen.width / 2f - 0.18f * Screen.height / 2f, 0.16f * Screen.height, 0.18f * Screen.height, 0.18f * Screen.height), string.Empty, "FrontWheel");
                }
                else
                {
                    PartName = "23\" Front Tires\n\nSmall Diameter Front Tires Improve Vehicle Reaction Time";
                    GUI.Label(new Rect(0.828f * Screen.width + 0.12f * Screen.width / 2f - 0.175f * Screen.height / 2f, 0.1625f * Screen.height, 0.175f * Screen.height, 0.175f * Screen.height), string.Empty, "FrontWheel");
                }
                CashPrice = 400;
                GUI.Label(new Rect(0.80f * Screen.width, 0.1f * Screen.height, 0.195f * Screen.width, 0.05f * Screen.height), "Front Tires", "MainTitle");
                GUI.Label(new Rect(0.808f * Screen.width, 0.425f * Screen.height, 0.16f * Screen.width, 0.05f * Screen.height), PartName, "PartsText");
                GUI.Label(new Rect(0.807f * Screen.width, 0.565f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "$" + CashPrice + " Cash", "CashLabel");
                // Same purchase flow as the rear tires, writing the browsed digit at character 17
                // of both strings.
                if (Memory.VehicleID.Substring(17, 1) != TireIndexFront.ToString("0"))
                {
                    if (GUI.Button(new Rect(0.817f * Screen.width, 0.63f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Purchase", "PartsButton"))
                    {
                        if (CashPrice > 0)
                        {
                            if (Memory.SubtractModCash(CashPrice))
                            {
                                VehicleID = Memory.VehicleID = Memory.VehicleID.Substring(0, 17) + TireIndexFront.ToString("0") + Memory.VehicleID.Substring(18, Memory.VehicleID.Length - 18);
                                GoldMenu.UpdateVehicle(Memory.CarIndex);
                            }
                            else
                                MainMenu.PopUpText = "Not Enough Cash.";
                        }
                        else
                        {
                            VehicleID = Memory.VehicleID = Memory.VehicleID.Substring(0, 17) + TireIndexFront.ToString("0") + Memory.VehicleID.Substring(18, Memory.VehicleID.Length - 18);
                            GoldMenu.UpdateVehicle(Memory.CarIndex);
                        }
                    }
                }
                else
                    GUI.Label(new Rect(0.817f * Screen.width, 0.63f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Installed", "PartsButton");

                // The front tire arrows change only TireIndexFront and raise
                // Memory.InstallNewWheels. Unlike the rear arrows, they leave the preview string
                // as it is.
                if (TireIndexFront > 0 && GUI.Button(new Rect(0.78f * Screen.width, (0.205f * Screen.height), Screen.width * 0.03f, Screen.height * 0.08f), string.Empty, "SmallLeftArrow"))
                {
                    TireIndexFront--;
                    Memory.InstallNewWheels = true;
                }
                if (TireIndexFront < 5 && GUI.Button(new Rect(0.966f * Screen.width, (0.205f * Screen.height), Screen.width * 0.03f, Screen.height * 0.08f), string.Empty, "SmallRightArrow"))
                {
                    TireIndexFront++;
                    Memory.InstallNewWheels = true;
                }

                // Returns to the rear tire page.
                if (GUI.Button(new Rect(0.769f * Screen.width, (0.365f * Screen.height), (Screen.width / 21), (Screen.height / 5)), string.Empty, "LeftArrow"))
                    TirePage = 1;
            }
        }
        // TRANSMISSION
        else if (Memory.GameScreen == "ChassisTrans")
        {
            // Transmission screen. A full-width background is drawn first, and both side frames
            // are drawn again on top of it. IMGUI paints in call order, so the frames drawn
            // earlier in the pass would otherwise sit under this background.
            GUI.Label(new Rect(0, 0.044f * Screen.height, Screen.width, 0.72f * Screen.height), string.Empty, "TransmissionBackground");
            GUI.Label(new Rect(Memory.OffsetLeft + 0.012f * Screen.width, 0.08f * Screen.height, 0.20f * Screen.width, 0.66f * Screen.height), string.Empty, "PartsFrameReversed");
            GUI.Label(new Rect(0.788f * Screen.width, 0.08f * Screen.height, 0.20f * Screen.width, 0.66f * Screen.height), string.Empty, "PartsFrame");

            // Memory.PartIndex 2 and 4 are the stall converters, whose left panel holds RPM
            // modules; every other index holds gear modules.
            if (Memory.PartIndex == 2 || Memory.PartIndex == 4)
                GUI.Label(new Rect(Memory.OffsetLeft + 0.005f * Screen.width, 0.0925f * Screen.height, 0.195f * Screen.width, 0.05f * Screen.height), "RPM Modules", "MainTitle");
            else
                GUI.Label(new Rect(Memory.OffsetLeft + 0.005f * Screen.width, 0.0925f * Screen.height, 0.195f * Screen.width, 0.05f * Screen.height), "Gear Modules", "MainTitle");

            // The class PartIndex field, 1 to 4, pages the left module list. It is independent of
            // Memory.PartIndex, which selects the transmission part on the right.
            if (PartIndex > 1 && GUI.Button(new Rect(Memory.OffsetLeft - 0.007f * Screen.width, 0.365f * Screen.height, Screen.width / 21, Screen.height / 5), string.Empty, "LeftArrow"))
                PartIndex--;
            if (PartIndex < 4 && GUI.Button(new Rect(Memory.OffsetLeft + 0.183f * Screen.width, 0.365f * Screen.height, Screen.width / 21, Screen.height / 5), string.Empty, "RightArrow"))
                PartIndex++;

            string part = string.Empty;
            // The label combines the module page with the part type: gear set names for non-stall
            // parts, RPM chip ranges for parts 2 and 4.
            if (PartIndex == 1 && Memory.PartIndex != 2 && Memory.PartIndex != 4)
                part = "Close Ratio\nGear Sets";
            else if (PartIndex == 2 && Memory.PartIndex != 2 && Memory.PartIndex != 4)
                part = "1st & 2nd\nGear Sets #1";
            else if (PartIndex == 3 && Memory.PartIndex != 2 && Memory.PartIndex != 4)
                part = "1st & 2nd\nGear Sets #2";
            else if (PartIndex == 4 && Memory.PartIndex != 2 && Memory.PartIndex != 4)
                part = "3rd, 4th, 5th\n& 6th Gear Sets";
            else if (PartIndex == 1)
                part = "2000 to 3800\nRPM Chips";
            else if (PartIndex == 2)
                part = "4000 to 5800\nRPM Chips";
            else if (PartIndex == 3)
                part = "6000 to 7800\nRPM Chips";
            else if (PartIndex == 4)
                part = "8000 to 9800\nRPM Chips";

            // At a screen width of exactly 1024 or 2048, the module label sits higher, at 0.155
            // instead of 0.18 of the height.
            if (Screen.width == 1024 || Screen.width == 2048)
                GUI.Label(new Rect(Memory.OffsetLeft + 0.012f * Screen.width, 0.155f * Screen.height, 0.20f * Screen.width, 0.05f * Screen.height), part, "MainTitle");
            else
                GUI.Label(new Rect(Memory.OffsetLeft + 0.012f * Screen.width, 0.18f * Screen.height, 0.20f * Screen.width, 0.05f * Screen.height), part, "MainTitle");
            // Reads six three-digit fields at characters 53, 56, 59, 62, 65 and 68, divides each
            // by 100, and takes the drop between neighbours. Fields 300 and 180, for example, give
            // 3.00 − 1.80 = 1.20, which exceeds 1.0 and triggers the gear warning below. A
            // non-digit field makes Convert.ToInt32 throw.
            float ratioA = Convert.ToInt32(Memory.VehicleID.Substring(53, 3)) / 100f - Convert.ToInt32(Memory.VehicleID.Substring(56, 3)) / 100f;
            float ratioB = Convert.ToInt32(Memory.VehicleID.Substring(56, 3)) / 100f - Convert.ToInt32(Memory.VehicleID.Substring(59, 3)) / 100f;
            float ratioC = Convert.ToInt32(Memory.VehicleID.Substring(59, 3)) / 100f - Convert.ToInt32(Memory.VehicleID.Substring(62, 3)) / 100f;
            float ratioD = Convert.ToInt32(Memory.VehicleID.Substring(62, 3)) / 100f - Convert.ToInt32(Memory.VehicleID.Substring(65, 3)) / 100f;
            float ratioE = Convert.ToInt32(Memory.VehicleID.Substring(65, 3)) / 100f - Convert.ToInt32(Memory.VehicleID.Substring(68, 3)) / 100f;

            // Stall converter parts check the two-digit field at characters 74–75; above 80, the
            // warning replaces the description.
            if (Memory.PartIndex == 2 || Memory.PartIndex == 4)
            {
                if (Convert.ToInt32(Memory.VehicleID.Substring(74, 2)) > 80)
                {
                    GUI.Label(new Rect(Memory.OffsetLeft + 0.237f * Screen.width, 0.116f * Screen.height, 0.55f * Screen.width - Memory.OffsetLeft, 0.15f * Screen.height), "WARNING!!!", "TitleShadow");
                    GUI.Label(new Rect(Memory.OffsetLeft + 0.225f * Screen.width, 0.218f * Screen.height, 0.16f * Screen.width - Memory.OffsetLeft, 0.04f * Screen.height), string.Empty, "Underscore");
                    GUI.Label(new Rect(Memory.OffsetLeft + 0.237f * Screen.width, 0.236f * Screen.height, 0.532f * Screen.width - Memory.OffsetLeft, 0.13f * Screen.height), "Stall RPM > 8000 Builds Heat and Reduced Efficiency Resulting in Excessive Converter Slippage and Loss of Performance.", "TextBodyShadow");
                    // The warning colour alternates between red and silver depending on whether
                    // fFlash is above 1.5, while the shadow copy drawn first stays underneath.
                    if (fFlash > 1.5f)
                    {
                        GUI.Label(new Rect(Memory.OffsetLeft + 0.234f * Screen.width, 0.11f * Screen.height, 0.55f * Screen.width - Memory.OffsetLeft, 0.15f * Screen.height), "<color=red>WARNING!!!</color>", "Title");
                        GUI.Label(new Rect(Memory.OffsetLeft + 0.234f * Screen.width, 0.23f * Screen.height, 0.532f * Screen.width - Memory.OffsetLeft, 0.13f * Screen.height), "<color=red>Stall RPM > 8000 Builds Heat and Reduced Efficiency Resulting in Excessive Converter Slippage and Loss of Performance.</color>", "TextBody");
                    }
                    else
                    {
                        GUI.Label(new Rect(Memory.OffsetLeft + 0.234f * Screen.width, 0.11f * Screen.height, 0.55f * Screen.width - Memory.OffsetLeft, 0.15f * Screen.height), "<color=silver>WARNING!!!</color>", "Title");
                        GUI.Label(new Rect(Memory.OffsetLeft + 0.234f * Screen.width, 0.23f * Screen.height, 0.532f * Screen.width - Memory.OffsetLeft, 0.13f * Screen.height), "<color=silver>Stall RPM > 8000 Builds Heat and Reduced Efficiency Resulting in Excessive Converter Slippage and Loss of Performance.</color>", "TextBody");
                    }
                }
                else
                {
                    // Each heading and body text is drawn twice: the shadow style offset slightly
                    // down and right, then the main style on top.
                    GUI.Label(new Rect(Memory.OffsetLeft + 0.237f * Screen.width, 0.116f * Screen.height, 0.55f * Screen.width - Memory.OffsetLeft, 0.15f * Screen.height), "Part Description", "TitleShadow");
                    GUI.Label(new Rect(Memory.OffsetLeft + 0.234f * Screen.width, 0.11f * Screen.height, 0.55f * Screen.width - Memory.OffsetLeft, 0.15f * Screen.height), "Part Description", "Title");

                    GUI.Label(new Rect(Memory.OffsetLeft + 0.225f * Screen.width, 0.218f * Screen.height, 0.2f * Screen.width - Memory.OffsetLeft, 0.04f * Screen.height), string.Empty, "Underscore");
                    GUI.Label(new Rect(Memory.OffsetLeft + 0.237f * Screen.width, 0.236f * Screen.height, 0.532f * Screen.width - Memory.OffsetLeft, 0.13f * Screen.height), PartDescription, "TextBodyShadow");
                    GUI.Label(new Rect(Memory.OffsetLeft + 0.234f * Screen.width, 0.23f * Screen.height, 0.532f * Screen.width - Memory.OffsetLeft, 0.13f * Screen.height), PartDescription, "TextBody");

                    GUI.Label(new Rect(Memory.OffsetLeft + 0.237f * Screen.width, 0.316f * Screen.height, 0.55f * Screen.width - Memory.OffsetLeft, 0.15f * Screen.height), "Custom RPM Limits", "TitleShadow");
                    GUI.Label(new Rect(Memory.OffsetLeft + 0.234f * Screen.width, 0.31f * Screen.height, 0.55f * Screen.width - Memory.OffsetLeft, 0.15f * Screen.height), "Custom RPM Limits", "Title");

                    GUI.Label(new Rect(Memory.OffsetLeft + 0.225f * Screen.width, 0.418f * Screen.height, 0.21f * Screen.width - Memory.OffsetLeft, 0.04f * Screen.height), string.Empty, "Underscore");
                    GUI.Label(new Rect(Memory.OffsetLeft + 0.237f * Screen.width, 0.436f * Screen.height, 0.532f * Screen.width - Memory.OffsetLeft, 0.13f * Screen.height), "Drag Standard Modules To Spaces Below Or Tap Each For Custom Keyboard RPM Entry.", "TextBodyShadow");
                    GUI.Label(new Rect(Memory.OffsetLeft + 0.234f * Screen.width, 0.43f * Screen.height, 0.532f * Screen.width - Memory.OffsetLeft, 0.13f * Screen.height), "Drag Standard Modules To Spaces Below Or Tap Each For Custom Keyboard RPM Entry.", "TextBody");
                }
            }
            else if (ratioA > 1.0f || ratioB > 1.0f || ratioC > 1.0f || ratioD > 1.0f || ratioE > 1.0f)
            {
                // Gear parts show the warning when any neighbour drop exceeds 1.0.
                GUI.Label(new Rect(Memory.OffsetLeft + 0.237f * Screen.width, 0.116f * Screen.height, 0.55f * Screen.width - Memory.OffsetLeft, 0.15f * Screen.height), "WARNING!!!", "TitleShadow");
                GUI.Label(new Rect(Memory.OffsetLeft + 0.234f * Screen.width, 0.11f * Screen.height, 0.55f * Screen.width - Memory.OffsetLeft, 0.15f * Screen.height), "WARNING!!!", "Title");
                GUI.Label(new Rect(Memory.OffsetLeft + 0.225f * Screen.width, 0.218f * Screen.height, 0.16f * Screen.width - Memory.OffsetLeft, 0.04f * Screen.height), string.Empty, "Underscore");

                // Lists each offending gear pair, joining later pairs with a comma. With ratioA
                // and ratioC over 1.0 the text becomes "1st and 2nd, 3rd and 4th"; with only
                // ratioB it is "2nd and 3rd".
                string test = string.Empty;
                if (ratioA > 1.0f)
                    test = "1st and 2nd";
                if (ratioB > 1.0f)
                {
                    if (ratioA > 1.0f)
                        test += ", 2nd and 3rd";
                    else
                        test = "2nd and 3rd";
                }
                if (ratioC > 1.0f)
                {
                    if (ratioA > 1f || ratioB > 1f)
                        test += ", 3rd and 4th";
                    else
                        test = "3rd and 4th";
                }
                if (ratioD > 1.0f)
                {
                    if (ratioA > 1.0f || ratioB > 1.0f || ratioC > 1.0f)
                        test += ", 4th and 5th";
                    else
                        test = "4th and 5th";
                }
                if (ratioE > 1.0f)
                {
                    if (ratioA > 1.0f || ratioB > 1.0f || ratioC > 1.0f || ratioD > 1.0f)
                        test += ", 5th and 6th";
                    else
                        test = "5th and 6th";
                }
                // The pair list is inserted into the same sentence for both the shadow and the
                // main copy.
                GUI.Label(new Rect(Memory.OffsetLeft + 0.237f * Screen.width, 0.236f * Screen.height, 0.532f * Screen.width - Memory.OffsetLeft, 0.13f * Screen.height),
                    "Max Gear Ratio Spread 0f 1.0 Exceeded Between " + test + ". Reduced Engine Life and Durability May Be A Problem Due To Excessive RPM Drop and Internal Component Shock Between Shifts.", "TextBodyShadow");
                GUI.Label(new Rect(Memory.OffsetLeft + 0.234f * Screen.width, 0.23f * Screen.height, 0.532f * Screen.width - Memory.OffsetLeft, 0.13f * Screen.height),
                    "Max Gear Ratio Spread 0f 1.0 Exceeded Between " + test + ". Reduced Engine Life and Durability May Be A Problem Due To Excessive RPM Drop and Internal Component Shock Between Shifts.", "TextBody");
            }
            else
            {
                GUI.Label(new Rect(Memory.OffsetLeft + 0.237f * Screen.width, 0.116f * Screen.height, 0.55f * Screen.width - Memory.OffsetLeft, 0.15f * Screen.height), "Part Description", "TitleShadow");
                GUI.Label(new Rect(Memory.OffsetLeft + 0.234f * Screen.width, 0.11f * Screen.height, 0.55f * Screen.width - Memory.OffsetLeft, 0.15f * Screen.height), "Part Description", "Title");

                GUI.Label(new Rect(Memory.OffsetLeft + 0.225f * Screen.width, 0.218f * Screen.height, 0.2f * Screen.width - Memory.OffsetLeft, 0.04f * Screen.height), string.Empty, "Underscore");
                GUI.Label(new Rect(Memory.OffsetLeft + 0.237f * Screen.width, 0.236f * Screen.height, 0.532f * Screen.width - Memory.OffsetLeft, 0.13f * Screen.height), PartDescription, "TextBodyShadow");
                GUI.Label(new Rect(Memory.OffsetLeft + 0.234f * Screen.width, 0.23f * Screen.height, 0.532f * Screen.width - Memory.OffsetLeft, 0.13f * Screen.height), PartDescription, "TextBody");

                GUI.Label(new Rect(Memory.OffsetLeft + 0.237f * Screen.width, 0.316f * Screen.height, 0.55f * Screen.width - Memory.OffsetLeft, 0.15f * Screen.height), "Custom Gear Ratios", "TitleShadow");
                GUI.Label(new Rect(Memory.OffsetLeft + 0.234f * Screen.width, 0.31f * Screen.height, 0.55f * Screen.width - Memory.OffsetLeft, 0.15f * Screen.height), "Custom Gear Ratios", "Title");

                GUI.Label(new Rect(Memory.OffsetLeft + 0.225f * Screen.width, 0.418f * Screen.height, 0.225f * Screen.width - Memory.OffsetLeft, 0.04f * Screen.height), string.Empty, "Underscore");
                GUI.Label(new Rect(Memory.OffsetLeft + 0.237f * Screen.width, 0.436f * Screen.height, 0.532f * Screen.width - Memory.OffsetLeft, 0.13f * Screen.height), "Drag Standard Modules To Spaces Below Or Tap Each For Custom Keyboard Gear Ratio Entry.", "TextBodyShadow");
                GUI.Label(new Rect(Memory.OffsetLeft + 0.234f * Screen.width, 0.43f * Screen.height, 0.532f * Screen.width - Memory.OffsetLeft, 0.13f * Screen.height), "Drag Standard Modules To Spaces Below Or Tap Each For Custom Keyboard Gear Ratio Entry.", "TextBody");
            }

            // Part image by Memory.PartIndex: 1, 3 and 5 share one rectangle, 2 and 4 each have
            // their own, 6 and 8 use Trans6, and the remaining indices draw Trans6 with a negative
            // width starting from 0.95 of the screen width.
            if (Memory.PartIndex == 1 || Memory.PartIndex == 3 || Memory.PartIndex == 5)
                GUI.Label(new Rect(0.813f * Screen.width, 0.16f * Screen.height, 0.15f * Screen.width, 0.1f * Screen.height * 1.78f), string.Empty, "Trans" + Memory.PartIndex.ToString("0"));
            else if (Memory.PartIndex == 2)
                GUI.Label(new Rect(0.833f * Screen.width, 0.15f * Screen.height, 0.12f * Screen.width, 0.11f * Screen.height * 1.78f), string.Empty, "Trans" + Memory.PartIndex.ToString("0"));
            else if (Memory.PartIndex == 4)
                GUI.Label(new Rect(0.838f * Screen.width, 0.155f * Screen.height, 0.11f * Screen.width, 0.11f * Screen.height * 1.78f), string.Empty, "Trans" + Memory.PartIndex.ToString("0"));
            else if (Memory.PartIndex == 6 || Memory.PartIndex == 8)
                GUI.Label(new Rect(0.83f * Screen.width, 0.175f * Screen.height, 0.12f * Screen.width, 0.09f * Screen.height * 1.78f), string.Empty, "Trans6");
            else
                GUI.Label(new Rect(0.95f * Screen.width, 0.175f * Screen.height, -0.12f * Screen.width, 0.09f * Screen.height * 1.78f), string.Empty, "Trans6");
            GUI.Label(new Rect(0.80f * Screen.width, 0.0925f * Screen.height, 0.195f * Screen.width, 0.05f * Screen.height), "Transmission", "MainTitle");
            // The part arrows move Memory.PartIndex between 1 and 9, and both reset the module
            // page to 1 so the left list starts from its first entry.
            if (Memory.PartIndex > 1 && GUI.Button(new Rect(0.769f * Screen.width, 0.365f * Screen.height, Screen.width / 21, Screen.height / 5), string.Empty, "LeftArrow"))
            {
                PartIndex = 1;
                Memory.PartIndex--;
            }
            if (Memory.PartIndex < 9 && GUI.Button(new Rect(0.96f * Screen.width, 0.365f * Screen.height, Screen.width / 21, Screen.height / 5), string.Empty, "RightArrow"))
            {
                PartIndex = 1;
                Memory.PartIndex++;
            }

            // Indices 1 to 5 alternate transmission, stall, transmission, stall, transmission; 6
            // to 9 are gear modules. For 6 to 9 the price depends on the owned digit at character
            // 51 of the inventory. With digit 6, for example, the 6-speed module costs 3 gold and
            // 3000 cash, and without a digit from 5 to 8 it costs 7 gold and 9000 cash.
            if (Memory.PartIndex == 1)
            {
                PartName = "Street / Strip Trans";
                PartDescription = "3 Speed Transmission with Adjustable Gear Sets.";
                GoldPrice = 1;
                CashPrice = 1500;
            }
            else if (Memory.PartIndex == 2)
            {
                PartName = "Street / Strip Stall";
                PartDescription = "High Performance Stall Converter.";
                GoldPrice = 1;
                CashPrice = 500;
            }
            else if (Memory.PartIndex == 3)
            {
                PartName = "Full Race Trans";
                PartDescription = "3 Speed Racing Transmission with Trans Brake.";
                GoldPrice = 2;
                CashPrice = 3500;
            }
            else if (Memory.PartIndex == 4)
            {
                PartName = "Full Race Stall";
                PartDescription = "Racing Stall Converter.";
                GoldPrice = 2;
                CashPrice = 1250;
            }
            else if (Memory.PartIndex == 5)
            {
                PartName = "Clutchless Trans";
                PartDescription = "Full Race Transmission with 3 Gears.";
                GoldPrice = 3;
                CashPrice = 5000;
            }
            else if (Memory.PartIndex == 6 && Convert.ToInt32(Memory.VehiclePartsInventory.Substring(51, 1)) == 5)
            {
                PartName = "3 Speed Module";
                PartDescription = "Add 3rd Gear Module.";
                GoldPrice = 1;
                CashPrice = 1000;
            }
            else if (Memory.PartIndex == 6)
            {
                PartName = "3 Speed Module";
                PartDescription = "Full Race Transmission with 3 Gears.";
                GoldPrice = 4;
                CashPrice = 6000;
            }
            else if (Memory.PartIndex == 7 && Convert.ToInt32(Memory.VehiclePartsInventory.Substring(51, 1)) == 5)
            {
                PartName = "4 Speed Module";
                PartDescription = "Add 3rd and 4th Gear Modules.";
                GoldPrice = 2;
                CashPrice = 2000;
            }
            else if (Memory.PartIndex == 7 && Convert.ToInt32(Memory.VehiclePartsInventory.Substring(51, 1)) == 6)
            {
                PartName = "4 Speed Module";
                PartDescription = "Add 4th Gear Module.";
                GoldPrice = 1;
                CashPrice = 1000;
            }
            else if (Memory.PartIndex == 7)
            {
                PartName = "4 Speed Module";
                PartDescription = "Full Race Transmission with 4 Gears.";
                GoldPrice = 5;
                CashPrice = 7000;
            }
            else if (Memory.PartIndex == 8 && Convert.ToInt32(Memory.VehiclePartsInventory.Substring(51, 1)) == 5)
            {
                PartName = "5 Speed Module";
                PartDescription = "Add 3rd, 4th and 5th Gear Modules.";
                GoldPrice = 3;
                CashPrice = 3000;
            }
            else if (Memory.PartIndex == 8 && Convert.ToInt32(Memory.VehiclePartsInventory.Substring(51, 1)) == 6)
            {
                PartName = "5 Speed Module";
                PartDescription = "Add 4th and 5th Gear Modules.";
                GoldPrice = 2;
                CashPrice = 2000;
            }
            else if (Memory.PartIndex == 8 && Convert.ToInt32(Memory.VehiclePartsInventory.Substring(51, 1)) == 7)
            {
                PartName = "5 Speed Module";
                PartDescription = "Add 5th Gear Module.";
                GoldPrice = 1;
                CashPrice = 1000;
            }
            else if (Memory.PartIndex == 8)
            {
                PartName = "5 Speed Module";
                PartDescription = "Full Race Transmission with 5 Gears.";
                GoldPrice = 6;
                CashPrice = 8000;
            }
            else if (Memory.PartIndex == 9 && Convert.ToInt32(Memory.VehiclePartsInventory.Substring(51, 1)) == 5)
            {
                PartName = "6 Speed Module";
                PartDescription = "Add 3rd, 4th, 5th and 6th Gear Modules.";
                GoldPrice = 4;
                CashPrice = 4000;
            }
            else if (Memory.PartIndex == 9 && Convert.ToInt32(Memory.VehiclePartsInventory.Substring(51, 1)) == 6)
            {
                PartName = "6 Speed Module";
                PartDescription = "Add 4th, 5th and 6th Gear Modules.";
                GoldPrice = 3;
                CashPrice = 3000;
            }
            else if (Memory.PartIndex == 9 && Convert.ToInt32(Memory.VehiclePartsInventory.Substring(51, 1)) == 7)
            {
                PartName = "6 Speed Module";
                PartDescription = "Add 5th and 6th Gear Modules.";
                GoldPrice = 2;
                CashPrice = 2000;
            }
            else if (Memory.PartIndex == 9 && Convert.ToInt32(Memory.VehiclePartsInventory.Substring(51, 1)) == 8)
            {
                PartName = "6 Speed Module";
                PartDescription = "Add 6th Gear Module.";
                GoldPrice = 1;
                CashPrice = 1000;
            }
            else if (Memory.PartIndex == 9)
            {
                PartName = "6 Speed Module";
                PartDescription = "Full Race Transmission with 6 Gears.";
                GoldPrice = 7;
                CashPrice = 9000;
            }

            // Ownership follows the single digit at character 51: a part counts as owned when the
            // inventory digit is at least the browsed index and the installed digit differs.
            bool installed = false;
            GUI.Label(new Rect(0.788f * Screen.width, 0.365f * Screen.height, 0.20f * Screen.width, 0.05f * Screen.height), PartName, "PartsText");
            if ((Convert.ToInt32(Memory.VehiclePartsInventory.Substring(51, 1)) >= Memory.PartIndex) && (Memory.VehicleID.Substring(51, 1) != Memory.PartIndex.ToString("0")))
            {
                installed = true;
                // Within the owned case, a higher installed digit can already cover the browsed
                // part: installed 2 covers 1, 3 covers 2, 4 covers 3, and 5 or more covers 4 and
                // 5. These show Owned and Installed with no action.
                if (Memory.PartIndex == 1 && Convert.ToInt32(Memory.VehicleID.Substring(51, 1)) == 2)
                {
                    GUI.Label(new Rect(0.807f * Screen.width, 0.42f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "Owned", "PartsText");
                    GUI.Label(new Rect(0.817f * Screen.width, 0.485f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Installed", "PartsButton");
                }
                else if (Memory.PartIndex == 2 && Convert.ToInt32(Memory.VehicleID.Substring(51, 1)) == 3)
                {
                    GUI.Label(new Rect(0.807f * Screen.width, 0.42f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "Owned", "PartsText");
                    GUI.Label(new Rect(0.817f * Screen.width, 0.485f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Installed", "PartsButton");
                }
                else if (Memory.PartIndex == 3 && Convert.ToInt32(Memory.VehicleID.Substring(51, 1)) == 4)
                {
                    GUI.Label(new Rect(0.807f * Screen.width, 0.42f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "Owned", "PartsText");
                    GUI.Label(new Rect(0.817f * Screen.width, 0.485f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Installed", "PartsButton");
                }
                else if (Memory.PartIndex == 4 && Convert.ToInt32(Memory.VehicleID.Substring(51, 1)) >= 5)
                {
                    GUI.Label(new Rect(0.807f * Screen.width, 0.42f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "Owned", "PartsText");
                    GUI.Label(new Rect(0.817f * Screen.width, 0.485f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Installed", "PartsButton");
                }
                else if (Memory.PartIndex == 5 && Convert.ToInt32(Memory.VehicleID.Substring(51, 1)) >= 5)
                {
                    GUI.Label(new Rect(0.807f * Screen.width, 0.42f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "Owned", "PartsText");
                    GUI.Label(new Rect(0.817f * Screen.width, 0.485f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Installed", "PartsButton");
                }
                else if (Memory.PartIndex == 6 && Convert.ToInt32(Memory.VehicleID.Substring(51, 1)) >= 6)
                {
                    // Gear modules 6 to 9 covered by an equal or higher installed digit offer
                    // Remove. Memory.PartIndex drops by one, and characters 51–70 are replaced by
                    // the same 20-character literal that installing the next lower index writes,
                    // so removal steps down one module at a time.
                    GUI.Label(new Rect(0.807f * Screen.width, 0.42f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "Owned", "PartsText");
                    if (GUI.Button(new Rect(0.817f * Screen.width, 0.485f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Remove", "PartsButton"))
                    {
                        Memory.PartIndex--;
                        Memory.VehicleID = Memory.VehicleID.Substring(0, 51) + "53252152100100100100" + Memory.VehicleID.Substring(71, Memory.VehicleID.Length - 71);
                    }
                }
                else if (Memory.PartIndex == 7 && Convert.ToInt32(Memory.VehicleID.Substring(51, 1)) >= 7)
                {
                    GUI.Label(new Rect(0.807f * Screen.width, 0.42f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "Owned", "PartsText");
                    if (GUI.Button(new Rect(0.817f * Screen.width, 0.485f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Remove", "PartsButton"))
                    {
                        Memory.PartIndex--;
                        Memory.VehicleID = Memory.VehicleID.Substring(0, 51) + "63252152100100100100" + Memory.VehicleID.Substring(71, Memory.VehicleID.Length - 71);
                    }
                }
                else if (Memory.PartIndex == 8 && Convert.ToInt32(Memory.VehicleID.Substring(51, 1)) >= 8)
                {
                    GUI.Label(new Rect(0.807f * Screen.width, 0.42f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "Owned", "PartsText");
                    if (GUI.Button(new Rect(0.817f * Screen.width, 0.485f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Remove", "PartsButton"))
                    {
                        Memory.PartIndex--;
                        Memory.VehicleID = Memory.VehicleID.Substring(0, 51) + "74252188148100100100" + Memory.VehicleID.Substring(71, Memory.VehicleID.Length - 71);
                    }
                }
                else if (Memory.PartIndex == 9 && Convert.ToInt32(Memory.VehicleID.Substring(51, 1)) >= 9)
                {
                    GUI.Label(new Rect(0.807f * Screen.width, 0.42f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "Owned", "PartsText");
                    if (GUI.Button(new Rect(0.817f * Screen.width, 0.485f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Remove", "PartsButton"))
                    {
                        Memory.PartIndex--;
                        Memory.VehicleID = Memory.VehicleID.Substring(0, 51) + "85266208150122100100" + Memory.VehicleID.Substring(71, Memory.VehicleID.Length - 71);
                    }
                }
                else
                {
                    // Otherwise Install writes the part. Stall converters 2 and 4 change only the
                    // digit at character 51, while every other index replaces characters 51–70
                    // with its own fixed 20-character literal, which also resets the fields the
                    // ratio check reads.
                    GUI.Label(new Rect(0.807f * Screen.width, 0.42f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "Inventory", "PartsText");
                    if (GUI.Button(new Rect(0.817f * Screen.width, 0.485f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Install", "PartsButton"))
                    {
                        if (Memory.PartIndex == 2 || Memory.PartIndex == 4)
                            Memory.VehicleID = Memory.VehicleID.Substring(0, 51) + Memory.PartIndex.ToString("0") + Memory.VehicleID.Substring(52, Memory.VehicleID.Length - 52);
                        else if (Memory.PartIndex == 1)
                            Memory.VehicleID = Memory.VehicleID.Substring(0, 51) + "13252152100100100100" + Memory.VehicleID.Substring(71, Memory.VehicleID.Length - 71);
                        else if (Memory.PartIndex == 3)
                            Memory.VehicleID = Memory.VehicleID.Substring(0, 51) + "33252152100100100100" + Memory.VehicleID.Substring(71, Memory.VehicleID.Length - 71);
                        else if (Memory.PartIndex == 5)
                            Memory.VehicleID = Memory.VehicleID.Substring(0, 51) + "53252152100100100100" + Memory.VehicleID.Substring(71, Memory.VehicleID.Length - 71);
                        else if (Memory.PartIndex == 6)
                            Memory.VehicleID = Memory.VehicleID.Substring(0, 51) + "63252152100100100100" + Memory.VehicleID.Substring(71, Memory.VehicleID.Length - 71);
                        else if (Memory.PartIndex == 7)
                            Memory.VehicleID = Memory.VehicleID.Substring(0, 51) + "74252188148100100100" + Memory.VehicleID.Substring(71, Memory.VehicleID.Length - 71);
                        else if (Memory.PartIndex == 8)
                            Memory.VehicleID = Memory.VehicleID.Substring(0, 51) + "85266208150122100100" + Memory.VehicleID.Substring(71, Memory.VehicleID.Length - 71);
                        else if (Memory.PartIndex == 9)
                            Memory.VehicleID = Memory.VehicleID.Substring(0, 51) + "96274212173145127100" + Memory.VehicleID.Substring(71, Memory.VehicleID.Length - 71);
                    }
                }
            }
            else if ((Memory.GetGold() >= GoldPrice) && (Memory.VehicleID.Substring(51, 1) != Memory.PartIndex.ToString("0")))
            {
                // Gold purchase for a part that is not owned and not installed, when the balance
                // covers GoldPrice.
                GUI.Label(new Rect(0.807f * Screen.width, 0.42f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "$" + GoldPrice + " Gold", "GoldLabel");
                if (GUI.Button(new Rect(0.817f * Screen.width, 0.485f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Purchase", "PartsButton"))
                {
                    if (!Memory.PurchaseInProgress)
                    {
                        // Instead of one target string, PurchaseItem receives ten candidate
                        // strings built from the current vehicle string, together with
                        // Memory.PartIndex. The candidates reuse the install and reset literals
                        // from this branch.
                        string[] vehicleIDs = new string[]
                        {
                            Memory.VehicleID.Substring(0, 51) + Memory.PartIndex.ToString("0") + Memory.VehicleID.Substring(52, Memory.VehicleID.Length - 52),
                            Memory.VehicleID.Substring(0, 51) + "13252152100100100100" + Memory.VehicleID.Substring(71, Memory.VehicleID.Length - 71),
                            Memory.VehicleID.Substring(0, 51) + "33252152100100100100" + Memory.VehicleID.Substring(71, Memory.VehicleID.Length - 71),
                            Memory.VehicleID.Substring(0, 51) + "53252152100100100100" + Memory.VehicleID.Substring(71, Memory.VehicleID.Length - 71),
                            Memory.VehicleID.Substring(0, 51) + "63252152100100100100" + Memory.VehicleID.Substring(71, Memory.VehicleID.Length - 71),
                            Memory.VehicleID.Substring(0, 51) + "74252188148100100100" + Memory.VehicleID.Substring(71, Memory.VehicleID.Length - 71),
                            Memory.VehicleID.Substring(0, 51) + "85266208150122100100" + Memory.VehicleID.Substring(71, Memory.VehicleID.Length - 71),
                            Memory.VehicleID.Substring(0, 51) + "96274212173145127100" + Memory.VehicleID.Substring(71, Memory.VehicleID.Length - 71),
                            Memory.VehicleID.Substring(0, 74) + "40369080" + Memory.VehicleID.Substring(82, Memory.VehicleID.Length - 82),
                            Memory.VehicleID.Substring(0, 74) + "30267060" + Memory.VehicleID.Substring(82, Memory.VehicleID.Length - 82)
                        };
                        Memory.PurchaseItem(Memory.VehicleID, null, GoldPrice, null, null, Memory.PartIndex, vehicleIDs);
                    }
                }
            }
            else if (Memory.VehicleID.Substring(51, 1) == Memory.PartIndex.ToString("0"))
            {
                // Exactly the installed part. Gear modules 6 to 9 offer Remove with the same
                // step-down writes, and the other indices show only Installed.
                installed = true;
                GUI.Label(new Rect(0.807f * Screen.width, 0.42f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "Owned", "PartsText");
                if (Memory.PartIndex == 6)
                {
                    if (GUI.Button(new Rect(0.817f * Screen.width, 0.485f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Remove", "PartsButton"))
                    {
                        Memory.PartIndex--;
                        Memory.VehicleID = Memory.VehicleID.Substring(0, 51) + "53252152100100100100" + Memory.VehicleID.Substring(71, Memory.VehicleID.Length - 71);
                    }
                }
                else if (Memory.PartIndex == 7)
                {
                    if (GUI.Button(new Rect(0.817f * Screen.width, 0.485f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Remove", "PartsButton"))
                    {
                        Memory.PartIndex--;
                        Memory.VehicleID = Memory.VehicleID.Substring(0, 51) + "63252152100100100100" + Memory.VehicleID.Substring(71, Memory.VehicleID.Length - 71);
                    }
                }
                else if (Memory.PartIndex == 8)
                {
                    if (GUI.Button(new Rect(0.817f * Screen.width, 0.485f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Remove", "PartsButton"))
                    {
                        Memory.PartIndex--;
                        Memory.VehicleID = Memory.VehicleID.Substring(0, 51) + "74252188148100100100" + Memory.VehicleID.Substring(71, Memory.VehicleID.Length - 71);
                    }
                }
                else if (Memory.PartIndex == 9)
                {
                    if (GUI.Button(new Rect(0.817f * Screen.width, 0.485f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Remove", "PartsButton"))
                    {
                        Memory.PartIndex--;
                        Memory.VehicleID = Memory.VehicleID.Substring(0, 51) + "85266208150122100100" + Memory.VehicleID.Substring(71, Memory.VehicleID.Length - 71);
                    }
                }
                else
                    GUI.Label(new Rect(0.817f * Screen.width, 0.485f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Installed", "PartsButton");
            }
            else
            {
                GUI.Label(new Rect(0.807f * Screen.width, 0.42f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "$" + GoldPrice + " Gold", "GoldLabel");
                if (GUI.Button(new Rect(0.817f * Screen.width, 0.485f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Add Gold", "PartsButton"))
                    Memory.GameScreen = "Gold";
            }
            // For owned or installed parts, a Reset button replaces the cash row. Gear parts
            // rewrite characters 51–70 with their install literal, and stall parts 2 and 4 rewrite
            // the 8 characters at 74–81.
            if (installed)
            {
                if (Memory.PartIndex == 2 || Memory.PartIndex == 4)
                    GUI.Label(new Rect(0.807f * Screen.width, 0.5630f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "Default Limits", "PartsText");
                else
                    GUI.Label(new Rect(0.807f * Screen.width, 0.5630f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "Default Gears", "PartsText");
                if (GUI.Button(new Rect(0.817f * Screen.width, 0.628f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Reset", "PartsButton"))
                {
                    if (Memory.PartIndex == 1)
                        Memory.VehicleID = Memory.VehicleID.Substring(0, 51) + "13252152100100100100" + Memory.VehicleID.Substring(71, Memory.VehicleID.Length - 71);
                    else if (Memory.PartIndex == 2)
                        Memory.VehicleID = Memory.VehicleID.Substring(0, 74) + "30267060" + Memory.VehicleID.Substring(82, Memory.VehicleID.Length - 82);
                    else if (Memory.PartIndex == 4)
                        Memory.VehicleID = Memory.VehicleID.Substring(0, 74) + "40369080" + Memory.VehicleID.Substring(82, Memory.VehicleID.Length - 82);
                    else if (Memory.PartIndex == 3)
                        Memory.VehicleID = Memory.VehicleID.Substring(0, 51) + "33252152100100100100" + Memory.VehicleID.Substring(71, Memory.VehicleID.Length - 71);
                    else if (Memory.PartIndex == 5)
                        Memory.VehicleID = Memory.VehicleID.Substring(0, 51) + "53252152100100100100" + Memory.VehicleID.Substring(71, Memory.VehicleID.Length - 71);
                    else if (Memory.PartIndex == 6)
                        Memory.VehicleID = Memory.VehicleID.Substring(0, 51) + "63252152100100100100" + Memory.VehicleID.Substring(71, Memory.VehicleID.Length - 71);
                    else if (Memory.PartIndex == 7)
                        Memory.VehicleID = Memory.VehicleID.Substring(0, 51) + "74252188148100100100" + Memory.VehicleID.Substring(71, Memory.VehicleID.Length - 71);
                    else if (Memory.PartIndex == 8)
                        Memory.VehicleID = Memory.VehicleID.Substring(0, 51) + "85266208150122100100" + Memory.VehicleID.Substring(71, Memory.VehicleID.Length - 71);
                    else if (Memory.PartIndex == 9)
                        Memory.VehicleID = Memory.VehicleID.Substring(0, 51) + "96274212173145127100" + Memory.VehicleID.Substring(71, Memory.VehicleID.Length - 71);
                }
            }
            else
            {
                GUI.Label(new Rect(0.807f * Screen.width, 0.563f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "$" + CashPrice + " Cash", "CashLabel");
                // Cash unlocks one step beyond the owned digit: the digit plus 1 must reach the
                // browsed index, so with digit 3, indices up to 4 can be bought.
                if ((Convert.ToInt32(Memory.VehiclePartsInventory.Substring(51, 1)) + 1) >= Memory.PartIndex)
                {
                    if (GUI.Button(new Rect(0.817f * Screen.width, 0.628f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Purchase", "PartsButton"))
                    {
                        if (Memory.SubtractModCash(CashPrice))
                        {
                            // After payment the part is written as for Install.
                            if (Memory.PartIndex == 2 || Memory.PartIndex == 4)
                                Memory.VehicleID = Memory.VehicleID.Substring(0, 51) + Memory.PartIndex.ToString("0") + Memory.VehicleID.Substring(52, Memory.VehicleID.Length - 52);
                            else if (Memory.PartIndex == 1)
                                Memory.VehicleID = Memory.VehicleID.Substring(0, 51) + "13252152100100100100" + Memory.VehicleID.Substring(71, Memory.VehicleID.Length - 71);
                            else if (Memory.PartIndex == 3)
                                Memory.VehicleID = Memory.VehicleID.Substring(0, 51) + "33252152100100100100" + Memory.VehicleID.Substring(71, Memory.VehicleID.Length - 71);
                            else if (Memory.PartIndex == 5)
                                Memory.VehicleID = Memory.VehicleID.Substring(0, 51) + "53252152100100100100" + Memory.VehicleID.Substring(71, Memory.VehicleID.Length - 71);
                            else if (Memory.PartIndex == 6)
                                Memory.VehicleID = Memory.VehicleID.Substring(0, 51) + "63252152100100100100" + Memory.VehicleID.Substring(71, Memory.VehicleID.Length - 71);
                            else if (Memory.PartIndex == 7)
                                Memory.VehicleID = Memory.VehicleID.Substring(0, 51) + "74252188148100100100" + Memory.VehicleID.Substring(71, Memory.VehicleID.Length - 71);
                            else if (Memory.PartIndex == 8)
                                Memory.VehicleID = Memory.VehicleID.Substring(0, 51) + "85266208150122100100" + Memory.VehicleID.Substring(71, Memory.VehicleID.Length - 71);
                            else if (Memory.PartIndex == 9)
                                Memory.VehicleID = Memory.VehicleID.Substring(0, 51) + "96274212173145127100" + Memory.VehicleID.Substring(71, Memory.VehicleID.Length - 71);

                            // Then any index of 4 or more also gets the 8-character literal at
                            // 74–81 that part 4's reset uses, and indices 2 and 3 get the one part
                            // 2's reset uses. Index 1 leaves those characters as they are.
                            if (Memory.PartIndex >= 4)
                                Memory.VehicleID = Memory.VehicleID.Substring(0, 74) + "40369080" + Memory.VehicleID.Substring(82, Memory.VehicleID.Length - 82);
                            else if(Memory.PartIndex >= 2)
                                Memory.VehicleID = Memory.VehicleID.Substring(0, 74) + "30267060" + Memory.VehicleID.Substring(82, Memory.VehicleID.Length - 82);

                            // The vehicle is refreshed only after both writes, so
                            // GoldMenu.UpdateVehicle sees the complete string.
                            GoldMenu.UpdateVehicle(Memory.CarIndex);
                        }
                        else
                        {
                            // The failure popups follow the same gold-balance rule as the other
                            // screens.
                            if (Memory.GetGold() >= GoldPrice)
                                MainMenu.PopUpText = "Not Enough Cash. Please Use Gold Coins For Purchase.";
                            else
                                MainMenu.PopUpText = "Not Enough Cash. Would You Like To Add Gold Coins?";
                        }
                    }
                }
                else
                {
                    if (Memory.VehicleID.Substring(51, 1) != Memory.PartIndex.ToString("0"))
                        GUI.Label(new Rect(0.817f * Screen.width, 0.628f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Locked", "PartsButton");
                    else
                        GUI.Label(new Rect(0.817f * Screen.width, 0.628f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Installed", "PartsButton");
                }
            }
        }
    }
}

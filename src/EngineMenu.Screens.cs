/*
 * Draws the engine summary screens and the engine part shop, and applies the player's choices by
 * rewriting digits inside the shared Memory.VehicleID string. On every call it returns unless
 * Memory.GameScreen names one of ten engine screens, then draws a dyno panel from hpold, hpnew,
 * tqnew and rpmnew. The two menu screens turn VehicleID digits into a spec sheet. Each part screen
 * lets the player step Memory.PartIndex, fills the PartName, PartDescription, PartTechnical,
 * GoldPrice, CashPrice and DynoID fields, and offers install, a gold purchase through
 * Memory.PurchaseItem, or a cash purchase through Memory.SubtractModCash. Ownership is read from
 * the VehiclePartsInventory, Crate and PowerAdder flag strings, so each must be long enough for
 * the fixed positions read here.
 */
using System;
using UnityEngine;

public partial class EngineMenu : MonoBehaviour
{
    /// <summary>
    /// Unity may call OnGUI several times per frame, once for each GUI event such as layout,
    /// repaint and mouse input, so GUI.Button returns true only on the event pass that carries the
    /// click. Every write to Memory in this method happens inside such a pass. The rest of the GUI
    /// sees the change on the next call, because each branch is chosen from the state at the start
    /// of the call.
    /// </summary>
    private void OnGUI()
    {
        // The single & still gives the same result as &&, but it evaluates all ten comparisons.
        // Any screen name not listed here makes the method draw nothing, so a new engine screen
        // must be added both here and to the branch chain further down.
        if (Memory.GameScreen != "EngineMenu1" & Memory.GameScreen != "EngineMenu2" & Memory.GameScreen != "EngineCrate" & Memory.GameScreen != "EngineBlock" & Memory.GameScreen != "EngineHeads" & Memory.GameScreen != "EngineInternal" & Memory.GameScreen != "EngineIntake" & Memory.GameScreen != "EngineIgnition" & Memory.GameScreen != "EngineExhaust" & Memory.GameScreen != "EngineBoost")
        {
            return;
        }
        // Substring(0, 2) throws when VehicleID is shorter than two characters. VehicleID must be
        // set before any engine screen opens, and in practice it needs at least 96 characters,
        // because later branches read position 95. A CarIndex of 199 or an ID that starts with
        // "00" suppresses every engine screen.
        if (Memory.CarIndex == 199 || Memory.VehicleID.Substring(0, 2) == "00")
        {
            return;
        }
        // The skin comes from a Resources asset named "GUI_Engine" and is loaded lazily. The call
        // that loads it returns without drawing, so the first visible frame is the next OnGUI
        // call. If the asset is missing or is not a GUISkin, the 'as' cast leaves gSkin null, the
        // load is retried on every call, and nothing is ever drawn.
        if (gSkin == null)
        {
            gSkin = (Resources.Load("GUI_Engine") as GUISkin);
            return;
        }
        // Every style name passed to GUI.Label and GUI.Button below, such as "DynoText",
        // "PartsButton", or "Crate" plus a digit, is looked up in this skin. A renamed or missing
        // style in the asset therefore affects every screen here at once.
        GUI.skin = gSkin;
        // Unity sorts OnGUI scripts by GUI.depth, and scripts with a lower depth draw over this
        // one. Depth 4 places these screens behind any overlay that uses a smaller value.
        GUI.depth = 4;
        // Font sizes are recomputed on every call from Header.GetScaledFontSize, using the base
        // sizes written here (16, 18 or 20). The styles therefore always use whatever that helper
        // returns for the current screen. Changing a base size here changes it for every engine
        // screen.
        GUI.skin.GetStyle("DynoText").fontSize = Header.GetScaledFontSize(16);
        GUI.skin.GetStyle("TitleShadow").fontSize = Header.GetScaledFontSize(20);
        GUI.skin.GetStyle("Title").fontSize = Header.GetScaledFontSize(20);
        GUI.skin.GetStyle("TextBody").fontSize = Header.GetScaledFontSize(20);
        GUI.skin.GetStyle("TextBodyShadow").fontSize = Header.GetScaledFontSize(20);
        GUI.skin.GetStyle("PartsText").fontSize = Header.GetScaledFontSize(18);
        GUI.skin.GetStyle("GoldLabel").fontSize = Header.GetScaledFontSize(18);
        GUI.skin.GetStyle("CashLabel").fontSize = Header.GetScaledFontSize(18);
        GUI.skin.GetStyle("PartsButton").fontSize = Header.GetScaledFontSize(16);
        // Only an exact width of 1024 or 2048 gets the taller background, 0.78 of the screen
        // height instead of 0.75. Both start 0.044 of the height from the top. At 1024x768 the
        // panel starts at about 33.8 px and is about 599 px tall. At 1280x720 it starts at about
        // 31.7 px and is 540 px tall.
        if (Screen.width == 1024 || Screen.width == 2048)
        {
            GUI.Label(new Rect(0f, 0.044f * Screen.height, (float)Screen.width, 0.78f * Screen.height), string.Empty, "EngineBackground");
        }
        else
        {
            GUI.Label(new Rect(0f, 0.044f * Screen.height, (float)Screen.width, 0.75f * Screen.height), string.Empty, "EngineBackground");
        }
        // Every part screen, meaning every engine screen except the two menus, gets the comparison
        // dyno. That dyno has an old and a new curve, gain figures, and the "Part Description" and
        // "Technical Specifications" headers. The menus draw their own single-curve panel in the
        // branch at the next if.
        if (Memory.GameScreen != "EngineMenu1" && Memory.GameScreen != "EngineMenu2")
        {
            // Every left-column element adds Memory.OffsetLeft to its x position, so the whole
            // dyno panel shifts right by that offset. The right-hand parts frame drawn further
            // down uses a fixed x and does not shift.
            GUI.Label(new Rect(Memory.OffsetLeft + 0.012f * Screen.width, 0.09f * Screen.height, 0.2f * Screen.width, 0.65f * Screen.height), string.Empty, "PartsFrameReversed");
            // The height is 0.18 of the screen height times 1.78, so the graph comes out close to
            // square on wide screens. At 1280x720 it is 230.4 px wide and about 230.7 px tall.
            GUI.Label(new Rect(Memory.OffsetLeft + 0.02f * Screen.width, 0.12f * Screen.height, 0.18f * Screen.width, 0.18f * Screen.height * 1.78f), string.Empty, "DynoGraph");
            // Before its top edge is moved, the curve rectangle runs from 0.302H down to 0.302H +
            // 0.048H*1.78, which is about 0.387H. That bottom edge stays fixed for every
            // horsepower value.
            Rect oldCurve = new Rect(Memory.OffsetLeft + 0.04f * Screen.width, 0.302f * Screen.height, 0.162f * Screen.width, 0.048f * Screen.height * 1.78f);
            // The curve height grows with the square root of horsepower, scaled by 20, so gains at
            // high power raise it less. 400 hp gives 400, 900 hp gives 600 and 2500 hp gives 1000.
            float oldGraph = Mathf.Sqrt(hpold) * 20f;
            // Unity's Rect.yMin setter moves the top edge and keeps yMax, so only the curve's
            // height changes. A graph value of 400 puts the top at 0.3H. A value of 600 (900 hp)
            // gives 0.3 - 0.02*2 = 0.26H, and 1000 (2500 hp) gives 0.18H. At 0 hp the graph value
            // is 0, giving 0.38H and a sliver about 0.007H tall.
            oldCurve.yMin = (0.3f - 0.02f * (oldGraph - 400f) / 100f) * Screen.height;
            // The old curve is drawn first so the new curve, drawn next with the same geometry,
            // paints over it. Where the new build is weaker, the old curve shows above it.
            GUI.Label(oldCurve, string.Empty, "DynoGraphOld");
            Rect newCurve = new Rect(Memory.OffsetLeft + 0.04f * Screen.width, 0.302f * Screen.height, 0.162f * Screen.width, 0.048f * Screen.height * 1.78f);
            // The same square-root mapping is applied to hpnew, so both curves share one scale and
            // their tops can be compared directly.
            float newGraph = Mathf.Sqrt(hpnew) * 20f;
            newCurve.yMin = (0.3f - 0.02f * (newGraph - 400f) / 100f) * Screen.height;
            GUI.Label(newCurve, string.Empty, "DynoGraphNew");
            GUI.Label(new Rect(Memory.OffsetLeft + 0.052f * Screen.width, 0.021f * Screen.height, 0.12f * Screen.width, 0.12f * Screen.height * 1.78f), string.Empty, "DynoTitle");
            // hpnew is printed with the "0" format, which shows no decimals. The text sits just
            // above its bar at 0.495H.
            GUI.Label(new Rect(Memory.OffsetLeft + 0.045f * Screen.width, 0.45f * Screen.height, 0.2f * Screen.width, 0.16f * Screen.height), hpnew.ToString("0") + " Horsepower", "DynoText");
            // Each bar is drawn in two steps. The full-width background texture goes first, then a
            // group clips the coloured texture, which is also drawn at full width, to the fraction
            // that the value covers.
            GUI.DrawTexture(new Rect(Memory.OffsetLeft + 0.041f * Screen.width, 0.495f * Screen.height, 0.15f * Screen.width, 0.25f * Screen.height), bgImage);
            // The group width is 0.15W times hpnew/2200, so 2200 hp fills the bar and 1100 hp
            // fills half of it. Above 2200 the group is wider than the texture, so the visible bar
            // simply stops at full width. GUI.BeginGroup clips its contents, which is what hides
            // the rest of hpImage.
            GUI.BeginGroup(new Rect(Memory.OffsetLeft + 0.041f * Screen.width, 0.495f * Screen.height, 0.15f * Screen.width * (float)hpnew / 2200f, 0.25f * Screen.height));
            GUI.DrawTexture(new Rect(0f, 0f, 0.15f * Screen.width, 0.25f * Screen.height), hpImage);
            // Each BeginGroup must be matched by an EndGroup before the next absolute Rect is
            // used. Otherwise later coordinates would be taken relative to the group.
            GUI.EndGroup();
            GUI.Label(new Rect(Memory.OffsetLeft + 0.045f * Screen.width, 0.54f * Screen.height, 0.2f * Screen.width, 0.16f * Screen.height), tqnew.ToString("0") + " ft-lb Torque", "DynoText");
            GUI.DrawTexture(new Rect(Memory.OffsetLeft + 0.041f * Screen.width, 0.585f * Screen.height, 0.15f * Screen.width, 0.25f * Screen.height), bgImage);
            // Torque uses the same 2200 full scale as horsepower, so 1650 ft-lb fills three
            // quarters of the bar.
            GUI.BeginGroup(new Rect(Memory.OffsetLeft + 0.041f * Screen.width, 0.585f * Screen.height, 0.15f * Screen.width * (float)tqnew / 2200f, 0.25f * Screen.height));
            GUI.DrawTexture(new Rect(0f, 0f, 0.15f * Screen.width, 0.25f * Screen.height), tqImage);
            GUI.EndGroup();
            // rpmnew is concatenated without a format string, unlike the horsepower and torque
            // labels, so it prints with the default ToString of its type.
            GUI.Label(new Rect(Memory.OffsetLeft + 0.045f * Screen.width, 0.63f * Screen.height, 0.2f * Screen.width, 0.16f * Screen.height), rpmnew + " Max RPM", "DynoText");
            GUI.DrawTexture(new Rect(Memory.OffsetLeft + 0.041f * Screen.width, 0.675f * Screen.height, 0.15f * Screen.width, 0.25f * Screen.height), bgImage);
            // RPM uses a 9000 full scale. A 6750 rpm limit fills 75% of the bar, and anything
            // above 9000 shows a full bar.
            GUI.BeginGroup(new Rect(Memory.OffsetLeft + 0.041f * Screen.width, 0.675f * Screen.height, 0.15f * Screen.width * (float)rpmnew / 9000f, 0.25f * Screen.height));
            GUI.DrawTexture(new Rect(0f, 0f, 0.15f * Screen.width, 0.25f * Screen.height), rpmImage);
            GUI.EndGroup();
            // The gains are the new values minus the old values. On part screens the old and new
            // fields are compared while a part is previewed, and they can be negative.
            int hpGain = hpnew - hpold;
            int tqGain = tqnew - tqold;
            // A negative gain already prints with its own minus sign, so only the non-negative
            // case inserts a "+". For example, 650 against 500 gives "650 HP (+150)", 450 against
            // 500 gives "450 HP (-50)", and an unchanged value gives "(+0)".
            if (hpGain >= 0)
            {
                GUI.Label(new Rect(Memory.OffsetLeft + 0.05f * Screen.width, 0.14f * Screen.height, 0.2f * Screen.width, 0.16f * Screen.height), string.Concat(new object[]
                {
                    hpnew,
                    " HP (+",
                    hpGain,
                    ")"
                }), "DynoText");
            }
            else
            {
                GUI.Label(new Rect(Memory.OffsetLeft + 0.05f * Screen.width, 0.14f * Screen.height, 0.2f * Screen.width, 0.16f * Screen.height), string.Concat(new object[]
                {
                    hpnew,
                    " HP (",
                    hpGain,
                    ")"
                }), "DynoText");
            }
            // Torque uses the same sign rule as horsepower and sits one line lower at 0.18H.
            if (tqGain >= 0)
            {
                GUI.Label(new Rect(Memory.OffsetLeft + 0.05f * Screen.width, 0.18f * Screen.height, 0.2f * Screen.width, 0.16f * Screen.height), string.Concat(new object[]
                {
                    tqnew,
                    " Ft-Lb (+",
                    tqGain,
                    ")"
                }), "DynoText");
            }
            else
            {
                GUI.Label(new Rect(Memory.OffsetLeft + 0.05f * Screen.width, 0.18f * Screen.height, 0.2f * Screen.width, 0.16f * Screen.height), string.Concat(new object[]
                {
                    tqnew,
                    " Ft-Lb (",
                    tqGain,
                    ")"
                }), "DynoText");
            }
            // The right-hand frame holds the part image, arrows, prices and buttons that each part
            // screen draws. Its x of 0.788W does not include OffsetLeft, so it stays anchored to
            // the screen while the left panel moves.
            GUI.Label(new Rect(0.788f * Screen.width, 0.09f * Screen.height, 0.2f * Screen.width, 0.65f * Screen.height), string.Empty, "PartsFrame");
            // Text with a shadow is always drawn twice. The "TitleShadow" copy goes first, shifted
            // 0.003W right and 0.006H down, and then the "Title" copy paints over it. Reversing
            // the order would put the shadow on top.
            GUI.Label(new Rect(Memory.OffsetLeft + 0.237f * Screen.width, 0.116f * Screen.height, 0.55f * Screen.width, 0.15f * Screen.height), "Part Description", "TitleShadow");
            GUI.Label(new Rect(Memory.OffsetLeft + 0.234f * Screen.width, 0.11f * Screen.height, 0.55f * Screen.width, 0.15f * Screen.height), "Part Description", "Title");
            GUI.Label(new Rect(Memory.OffsetLeft + 0.225f * Screen.width, 0.218f * Screen.height, 0.2f * Screen.width, 0.04f * Screen.height), string.Empty, "Underscore");
            // The width subtracts OffsetLeft while x adds it, so the header's right edge stays at
            // 0.787W whatever the offset. This keeps the header from running into the fixed
            // right-hand frame.
            GUI.Label(new Rect(Memory.OffsetLeft + 0.237f * Screen.width, 0.316f * Screen.height, 0.55f * Screen.width - Memory.OffsetLeft, 0.15f * Screen.height), "Technical Specifications", "TitleShadow");
            GUI.Label(new Rect(Memory.OffsetLeft + 0.234f * Screen.width, 0.31f * Screen.height, 0.55f * Screen.width - Memory.OffsetLeft, 0.15f * Screen.height), "Technical Specifications", "Title");
            // The second underline follows the same rule, so its right edge stays at 0.505W
            // regardless of OffsetLeft.
            GUI.Label(new Rect(Memory.OffsetLeft + 0.225f * Screen.width, 0.418f * Screen.height, 0.28f * Screen.width - Memory.OffsetLeft, 0.04f * Screen.height), string.Empty, "Underscore");
        }
        // The menu screens show one curve for the current build plus a spec sheet decoded from
        // VehicleID. They have no gain labels and no description headers.
        if (Memory.GameScreen == "EngineMenu1" || Memory.GameScreen == "EngineMenu2")
        {
            GUI.Label(new Rect(Memory.OffsetLeft + 0.012f * Screen.width, 0.09f * Screen.height, 0.2f * Screen.width, 0.65f * Screen.height), string.Empty, "PartsFrameReversed");
            GUI.Label(new Rect(Memory.OffsetLeft + 0.02f * Screen.width, 0.12f * Screen.height, 0.18f * Screen.width, 0.18f * Screen.height * 1.78f), string.Empty, "DynoGraph");
            // Only the hpnew curve is drawn here, with the same square-root mapping and fixed
            // bottom edge as the part screens. The height therefore matches what a part screen
            // shows as "new".
            Rect currentCurve = new Rect(Memory.OffsetLeft + 0.04f * Screen.width, 0.302f * Screen.height, 0.162f * Screen.width, 0.048f * Screen.height * 1.78f);
            float currentGraph = Mathf.Sqrt(hpnew) * 20f;
            currentCurve.yMin = (0.3f - 0.02f * (currentGraph - 400f) / 100f) * Screen.height;
            GUI.Label(currentCurve, string.Empty, "DynoGraphNew");
            GUI.Label(new Rect(Memory.OffsetLeft + 0.052f * Screen.width, 0.021f * Screen.height, 0.12f * Screen.width, 0.12f * Screen.height * 1.78f), string.Empty, "DynoTitle");
            // The three bars repeat the part-screen layout and scales: 2200 for horsepower and
            // torque, and 9000 for RPM.
            GUI.Label(new Rect(Memory.OffsetLeft + 0.045f * Screen.width, 0.45f * Screen.height, 0.2f * Screen.width, 0.16f * Screen.height), hpnew.ToString("0") + " Horsepower", "DynoText");
            GUI.DrawTexture(new Rect(Memory.OffsetLeft + 0.041f * Screen.width, 0.495f * Screen.height, 0.15f * Screen.width, 0.25f * Screen.height), bgImage);
            GUI.BeginGroup(new Rect(Memory.OffsetLeft + 0.041f * Screen.width, 0.495f * Screen.height, 0.15f * Screen.width * (float)hpnew / 2200f, 0.25f * Screen.height));
            GUI.DrawTexture(new Rect(0f, 0f, 0.15f * Screen.width, 0.25f * Screen.height), hpImage);
            GUI.EndGroup();
            GUI.Label(new Rect(Memory.OffsetLeft + 0.045f * Screen.width, 0.54f * Screen.height, 0.2f * Screen.width, 0.16f * Screen.height), tqnew.ToString("0") + " ft-lb Torque", "DynoText");
            GUI.DrawTexture(new Rect(Memory.OffsetLeft + 0.041f * Screen.width, 0.585f * Screen.height, 0.15f * Screen.width, 0.25f * Screen.height), bgImage);
            GUI.BeginGroup(new Rect(Memory.OffsetLeft + 0.041f * Screen.width, 0.585f * Screen.height, 0.15f * Screen.width * (float)tqnew / 2200f, 0.25f * Screen.height));
            GUI.DrawTexture(new Rect(0f, 0f, 0.15f * Screen.width, 0.25f * Screen.height), tqImage);
            GUI.EndGroup();
            GUI.Label(new Rect(Memory.OffsetLeft + 0.045f * Screen.width, 0.63f * Screen.height, 0.2f * Screen.width, 0.16f * Screen.height), rpmnew + " Max RPM", "DynoText");
            GUI.DrawTexture(new Rect(Memory.OffsetLeft + 0.041f * Screen.width, 0.675f * Screen.height, 0.15f * Screen.width, 0.25f * Screen.height), bgImage);
            GUI.BeginGroup(new Rect(Memory.OffsetLeft + 0.041f * Screen.width, 0.675f * Screen.height, 0.15f * Screen.width * (float)rpmnew / 9000f, 0.25f * Screen.height));
            GUI.DrawTexture(new Rect(0f, 0f, 0.15f * Screen.width, 0.25f * Screen.height), rpmImage);
            GUI.EndGroup();
            // engineSpecs collects the block and internal lines for the left column. partSpecs
            // collects the bolt-on lines and totals for the right column. Each column starts with
            // a plain assignment so the text is rebuilt from scratch on every call.
            string engineSpecs = string.Empty;
            string partSpecs = string.Empty;
            // Each spec line reads one digit of VehicleID at a fixed position, and position 84
            // holds the block. A digit outside the listed values adds no line. If the block digit
            // is unknown, engineSpecs stays empty and the following += lines still append.
            if (Memory.VehicleID.Substring(84, 1) == "0")
            {
                engineSpecs = "Block: Stock Cast Iron Small Block\n";
            }
            else if (Memory.VehicleID.Substring(84, 1) == "1")
            {
                engineSpecs = "Block: Race Cast Iron Small Block\n";
            }
            else if (Memory.VehicleID.Substring(84, 1) == "2")
            {
                engineSpecs = "Block: Race Cast Iron Big Block\n";
            }
            else if (Memory.VehicleID.Substring(84, 1) == "3")
            {
                engineSpecs = "Block: Aluminum Mountain Motor\n";
            }
            // Position 89 holds the heads. The spec lines appear in display order (block, heads,
            // valves, crank, pistons, rods, cam, rockers), not in position order.
            if (Memory.VehicleID.Substring(89, 1) == "0")
            {
                engineSpecs += "Heads: Stock Factory Cast Iron\n";
            }
            else if (Memory.VehicleID.Substring(89, 1) == "1")
            {
                engineSpecs += "Heads: Ported Factory Cast Iron\n";
            }
            else if (Memory.VehicleID.Substring(89, 1) == "2")
            {
                engineSpecs += "Heads: Ported Aftermarket Cast Iron\n";
            }
            else if (Memory.VehicleID.Substring(89, 1) == "3")
            {
                engineSpecs += "Heads: Ported Aftermarket Aluminum\n";
            }
            // Position 88 drives three lines: valves here, the cam further down and the rocker
            // arms after it. All three change together when that one digit changes, and it is the
            // same digit the internal-parts screen writes for the valvetrain.
            if (Memory.VehicleID.Substring(88, 1) == "0")
            {
                engineSpecs += "Valves: Stock Steel Int and Exh\n";
            }
            else if (Memory.VehicleID.Substring(88, 1) == "1")
            {
                engineSpecs += "Valves: Stainless Int and Exh\n";
            }
            else if (Memory.VehicleID.Substring(88, 1) == "2")
            {
                engineSpecs += "Valves: Titanium Int, Stainless Exh\n";
            }
            else if (Memory.VehicleID.Substring(88, 1) == "3")
            {
                engineSpecs += "Valves: Titanium int, iconel exh\n";
            }
            // Position 85 holds the crank. It is the slot the internal-parts screen writes for
            // items 1 to 3.
            if (Memory.VehicleID.Substring(85, 1) == "0")
            {
                engineSpecs += "Crank: Stock Factory Cast Iron\n";
            }
            else if (Memory.VehicleID.Substring(85, 1) == "1")
            {
                engineSpecs += "Crank: Factory Steel Forging\n";
            }
            else if (Memory.VehicleID.Substring(85, 1) == "2")
            {
                engineSpecs += "Crank: High Strength 4340 Forging\n";
            }
            else if (Memory.VehicleID.Substring(85, 1) == "3")
            {
                engineSpecs += "Crank: High Strength 4340 Billet\n";
            }
            // Position 87 holds the pistons. It is the slot the internal-parts screen writes for
            // items 4 to 6.
            if (Memory.VehicleID.Substring(87, 1) == "0")
            {
                engineSpecs += "Pistons: Stock Dished Factory Cast\n";
            }
            else if (Memory.VehicleID.Substring(87, 1) == "1")
            {
                engineSpecs += "Pistons: Aftermarket Forged Flat Top\n";
            }
            else if (Memory.VehicleID.Substring(87, 1) == "2")
            {
                engineSpecs += "Pistons: Aftermarket Forged Dome\n";
            }
            else if (Memory.VehicleID.Substring(87, 1) == "3")
            {
                engineSpecs += "Pistons: Forged Boosted Applications\n";
            }
            // Position 86 holds the rods. It is the slot the internal-parts screen writes for
            // items 7 to 9.
            if (Memory.VehicleID.Substring(86, 1) == "0")
            {
                engineSpecs += "Rods: Stock Length Factory\n";
            }
            else if (Memory.VehicleID.Substring(86, 1) == "1")
            {
                engineSpecs += "Rods: Race Prepped Factory\n";
            }
            else if (Memory.VehicleID.Substring(86, 1) == "2")
            {
                engineSpecs += "Rods: Aftermarket 4340 Forged\n";
            }
            else if (Memory.VehicleID.Substring(86, 1) == "3")
            {
                engineSpecs += "Rods: Aftermarket Forged Aluminum\n";
            }
            // The cam line reads position 88 again, so it always matches the valve line decoded
            // from the same digit.
            if (Memory.VehicleID.Substring(88, 1) == "0")
            {
                engineSpecs += "Cam: Stock Hydraulic Lifter\n";
            }
            else if (Memory.VehicleID.Substring(88, 1) == "1")
            {
                engineSpecs += "Cam: High Performance Hydraulic\n";
            }
            else if (Memory.VehicleID.Substring(88, 1) == "2")
            {
                engineSpecs += "Cam: High Performance Roller\n";
            }
            else if (Memory.VehicleID.Substring(88, 1) == "3")
            {
                engineSpecs += "Cam: Boost Grind Roller\n";
            }
            // The rocker-arm line is a third reading of position 88. Digits 2 and 3 both produce
            // "Full Roller".
            if (Memory.VehicleID.Substring(88, 1) == "0")
            {
                engineSpecs += "Rocker Arms: Stock Stamped Steel\n";
            }
            else if (Memory.VehicleID.Substring(88, 1) == "1")
            {
                engineSpecs += "Rocker Arms: Roller Tip\n";
            }
            else if (Memory.VehicleID.Substring(88, 1) == "2")
            {
                engineSpecs += "Rocker Arms: Full Roller\n";
            }
            else if (Memory.VehicleID.Substring(88, 1) == "3")
            {
                engineSpecs += "Rocker Arms: Full Roller\n";
            }
            // partSpecs starts with a plain assignment from position 91, the intake slot. Digits 0
            // to 6 are listed, matching intake levels 1 to 6 on the intake screen plus the stock
            // 0.
            if (Memory.VehicleID.Substring(91, 1) == "0")
            {
                partSpecs = "Intake: Stock Cast Iron\n";
            }
            else if (Memory.VehicleID.Substring(91, 1) == "1")
            {
                partSpecs = "Intake: Aluminum Dual Plane\n";
            }
            else if (Memory.VehicleID.Substring(91, 1) == "2")
            {
                partSpecs = "Intake: Aluminum Single Plane\n";
            }
            else if (Memory.VehicleID.Substring(91, 1) == "3")
            {
                partSpecs = "Intake: Aluminum Tunnel Ram\n";
            }
            else if (Memory.VehicleID.Substring(91, 1) == "4")
            {
                partSpecs = "Intake: Velocity Stack\n";
            }
            else if (Memory.VehicleID.Substring(91, 1) == "5")
            {
                partSpecs = "Intake: Side Draft\n";
            }
            else if (Memory.VehicleID.Substring(91, 1) == "6")
            {
                partSpecs = "Intake: Tuned Port Runner\n";
            }
            // The induction line reads the same position 91 as the intake line, so the intake and
            // its fuel system always change together.
            if (Memory.VehicleID.Substring(91, 1) == "0")
            {
                partSpecs += "Induction: Stock 2 Barrel\n";
            }
            else if (Memory.VehicleID.Substring(91, 1) == "1")
            {
                partSpecs += "Induction: 600 cfm 4 Barrel\n";
            }
            else if (Memory.VehicleID.Substring(91, 1) == "2")
            {
                partSpecs += "Induction: 800 cfm 4 Barrel\n";
            }
            else if (Memory.VehicleID.Substring(91, 1) == "3" && Memory.VehicleID.Substring(95, 1) != "3" && Memory.VehicleID.Substring(95, 1) != "4")
            {
                partSpecs += "Induction: Dual Carburetors\n";
            }
            else if (Memory.VehicleID.Substring(91, 1) == "3")
            {
                partSpecs += "Induction: Mechanical Injection\n";
            }
            else if (Memory.VehicleID.Substring(91, 1) == "4")
            {
                partSpecs += "Induction: Mechanical Injection\n";
            }
            else if (Memory.VehicleID.Substring(91, 1) == "5")
            {
                partSpecs += "Induction: Mechanical Injection\n";
            }
            else if (Memory.VehicleID.Substring(91, 1) == "6")
            {
                partSpecs += "Induction: Electronic Injection\n";
            }
            // Position 90 holds the ignition, with digits 0 to 3 listed.
            if (Memory.VehicleID.Substring(90, 1) == "0")
            {
                partSpecs += "Ignition: Stock Electronic\n";
            }
            else if (Memory.VehicleID.Substring(90, 1) == "1")
            {
                partSpecs += "Ignition: 40,000 Volt Coil\n";
            }
            else if (Memory.VehicleID.Substring(90, 1) == "2")
            {
                partSpecs += "Ignition: 50,000 Volt Coil\n";
            }
            else if (Memory.VehicleID.Substring(90, 1) == "3")
            {
                partSpecs += "Ignition: Crank Trigger\n";
            }
            // Position 92 holds the exhaust. Digits 0 to 3 are listed, and any other digit adds no
            // exhaust line.
            if (Memory.VehicleID.Substring(92, 1) == "0")
            {
                partSpecs += "Exhaust: Stock Cast Manifolds\n";
            }
            else if (Memory.VehicleID.Substring(92, 1) == "1")
            {
                partSpecs += "Exhaust: Tubular Headers\n";
            }
            else if (Memory.VehicleID.Substring(92, 1) == "2")
            {
                partSpecs += "Exhaust: Side Exit Zoomies\n";
            }
            else if (Memory.VehicleID.Substring(92, 1) == "3")
            {
                partSpecs += "Exhaust: Fender Exit Headers\n";
            }
            // Position 95 holds the boost type, with ten listed values from 0 to 9. Digits 7 and 8
            // both read "Centrifugal Supercharger". The boost and crate install code elsewhere in
            // this method writes this same position.
            if (Memory.VehicleID.Substring(95, 1) == "0")
            {
                partSpecs += "Boost: No Boost\n";
            }
            else if (Memory.VehicleID.Substring(95, 1) == "1")
            {
                partSpecs += "Boost: Nitrous Plate\n";
            }
            else if (Memory.VehicleID.Substring(95, 1) == "2")
            {
                partSpecs += "Boost: Nitrous Fogger\n";
            }
            else if (Memory.VehicleID.Substring(95, 1) == "3")
            {
                partSpecs += "Boost: Roots Blower\n";
            }
            else if (Memory.VehicleID.Substring(95, 1) == "4")
            {
                partSpecs += "Boost: Screw Blower\n";
            }
            else if (Memory.VehicleID.Substring(95, 1) == "5")
            {
                partSpecs += "Boost: Single Turbo\n";
            }
            else if (Memory.VehicleID.Substring(95, 1) == "6")
            {
                partSpecs += "Boost: Twin Turbos\n";
            }
            else if (Memory.VehicleID.Substring(95, 1) == "7")
            {
                partSpecs += "Boost: Centrifugal Supercharger\n";
            }
            else if (Memory.VehicleID.Substring(95, 1) == "8")
            {
                partSpecs += "Boost: Centrifugal Supercharger\n";
            }
            else if (Memory.VehicleID.Substring(95, 1) == "9")
            {
                partSpecs += "Boost: Multi Stage Nitrous\n";
            }
            // The totals come from the dyno fields, not from VehicleID. rpmnew is given the "0"
            // format here, unlike on its bar label.
            partSpecs = partSpecs + "Horsepower: " + hpnew.ToString("0") + " HP\n";
            partSpecs = partSpecs + "Torque: " + tqnew.ToString("0") + " Ft-Lb\n";
            partSpecs = partSpecs + "Maximum RPM: " + rpmnew.ToString("0") + " Rev/min\n";
            // The left column uses the offset-and-shadow pattern of the headers: the shadow copy
            // is drawn 0.003W right and 0.006H down first, and its width subtracts OffsetLeft.
            GUI.Label(new Rect(Memory.OffsetLeft + 0.247f * Screen.width, 0.166f * Screen.height, 0.532f * Screen.width - Memory.OffsetLeft, 0.13f * Screen.height), engineSpecs, "TextBodyShadow");
            GUI.Label(new Rect(Memory.OffsetLeft + 0.244f * Screen.width, 0.16f * Screen.height, 0.532f * Screen.width - Memory.OffsetLeft, 0.13f * Screen.height), engineSpecs, "TextBody");
            // The right column starts at a fixed 0.649W with no OffsetLeft, so it stays in place
            // when the left panel shifts.
            GUI.Label(new Rect(0.652f * Screen.width, 0.166f * Screen.height, 0.532f * Screen.width, 0.13f * Screen.height), partSpecs, "TextBodyShadow");
            GUI.Label(new Rect(0.649f * Screen.width, 0.16f * Screen.height, 0.532f * Screen.width, 0.13f * Screen.height), partSpecs, "TextBody");
        }
        else if (Memory.GameScreen == "EngineCrate")
        {
            // The crate image style name is built from the index, so PartIndex 3 draws "Crate3".
            // The skin needs styles "Crate1" to "Crate8".
            GUI.Label(new Rect(0.803f * Screen.width, 0.09f * Screen.height, 0.17f * Screen.width, 0.17f * Screen.height * 1.78f), string.Empty, "Crate" + Memory.PartIndex.ToString("0"));
            GUI.Label(new Rect(0.828f * Screen.width, 0.021f * Screen.height, 0.12f * Screen.width, 0.12f * Screen.height * 1.78f), string.Empty, "CrateTitle");
            // Each arrow condition comes before GUI.Button in the &&, so the button is neither
            // drawn nor clickable at the end of the range. This keeps PartIndex between 1 and 8.
            // Screen.width/21 is integer division, so a 1280-wide screen gets a 60 px button.
            if (Memory.PartIndex > 1 && GUI.Button(new Rect(0.769f * Screen.width, 0.365f * Screen.height, Screen.width / 21, Screen.height / 5), string.Empty, "LeftArrow"))
            {
                Memory.PartIndex--;
            }
            if (Memory.PartIndex < 8 && GUI.Button(new Rect(0.96f * Screen.width, 0.365f * Screen.height, Screen.width / 21, Screen.height / 5), string.Empty, "RightArrow"))
            {
                Memory.PartIndex++;
            }
            // Each crate index refreshes the shared display fields, both prices and a fixed
            // ten-digit DynoID on every call. If PartIndex arrives from another screen outside 1
            // to 8, no branch runs and the fields keep the previous screen's values.
            if (Memory.PartIndex == 1)
            {
                PartName = "500 HORSEPOWER";
                PartDescription = "Low Compression Bracket Racing Engine.";
                PartTechnical = "Cast iron block, crank and heads. Hydraulic camshaft, dual plane intake and 600 cfm carburetor.";
                GoldPrice = 5;
                CashPrice = 5000;
                DynoID = "1011111110";
                // SaleItem "100" puts every crate on sale. It replaces the technical text with a
                // markdown line, lowers both prices and draws the sale ribbon in the corner. Crate
                // 1 drops from 5 gold / 5000 cash to 2 / 2500.
                if (Memory.SaleItem == "100")
                {
                    PartTechnical = "Marked Down From $5 Gold!";
                    GoldPrice = 2;
                    CashPrice = 2500;
                    GUI.Label(new Rect(0.932f * Screen.width, 0.082f * Screen.height, 0.06f * Screen.width, 0.06f * Screen.width), string.Empty, "RibbonSale");
                }
            }
            else if (Memory.PartIndex == 2)
            {
                PartName = "650 HORSEPOWER";
                PartDescription = "High output Fuel Inected Engine.";
                PartTechnical = "Cast iron block, aftermarket crank and heads. Hydraulic camshaft, tuned runner intake with electronic fuel injection.";
                GoldPrice = 8;
                CashPrice = 8000;
                DynoID = "1211121610";
                if (Memory.SaleItem == "100")
                {
                    PartTechnical = "Marked Down From $8 Gold!";
                    GoldPrice = 4;
                    CashPrice = 4000;
                    GUI.Label(new Rect(0.932f * Screen.width, 0.082f * Screen.height, 0.06f * Screen.width, 0.06f * Screen.width), string.Empty, "RibbonSale");
                }
            }
            else if (Memory.PartIndex == 3)
            {
                PartName = "850 HORSEPOWER";
                PartDescription = "Entry level race engine.";
                PartTechnical = "Factory block, forged crank and aluminum heads. Roller camshaft, single plane intake and 800 cfm carburetor.";
                GoldPrice = 10;
                CashPrice = 10000;
                DynoID = "1222232210";
                if (Memory.SaleItem == "100")
                {
                    PartTechnical = "Marked Down From $10 Gold!";
                    GoldPrice = 5;
                    CashPrice = 5000;
                    GUI.Label(new Rect(0.932f * Screen.width, 0.082f * Screen.height, 0.06f * Screen.width, 0.06f * Screen.width), string.Empty, "RibbonSale");
                }
            }
            else if (Memory.PartIndex == 4)
            {
                PartName = "1200 HORSEPOWER";
                PartDescription = "Big cubic inch race engine.";
                PartTechnical = "Aftermarket block, crank and aluminum heads. Roller camshaft, tunnel ram intake with dual 4 barrel carburetors.";
                GoldPrice = 12;
                CashPrice = 12000;
                DynoID = "2222233310";
                if (Memory.SaleItem == "100")
                {
                    PartTechnical = "Marked Down From $12 Gold!";
                    GoldPrice = 6;
                    CashPrice = 6000;
                    GUI.Label(new Rect(0.932f * Screen.width, 0.082f * Screen.height, 0.06f * Screen.width, 0.06f * Screen.width), string.Empty, "RibbonSale");
                }
            }
            else if (Memory.PartIndex == 5)
            {
                PartName = "1500 HORSEPOWER";
                PartDescription = "Velocity Stack Alcohol injected race engine.";
                PartTechnical = "Aftermarket block, crank and aluminum heads.\n\nCash Purchase: Free Jug of Alcohol\nGold Purchase: Free Drum of Alcohol";
                GoldPrice = 15;
                CashPrice = 15000;
                // Crates 5 and 6 differ only in text and DynoID. Their prices and sale values are
                // the same.
                DynoID = "3322233420";
                if (Memory.SaleItem == "100")
                {
                    PartTechnical = "Marked Down From $15 Gold!";
                    GoldPrice = 7;
                    CashPrice = 7500;
                    GUI.Label(new Rect(0.932f * Screen.width, 0.082f * Screen.height, 0.06f * Screen.width, 0.06f * Screen.width), string.Empty, "RibbonSale");
                }
            }
            else if (Memory.PartIndex == 6)
            {
                PartName = "1500 HORSEPOWER";
                PartDescription = "Side Draft Alcohol injected race engine.";
                PartTechnical = "Aftermarket block, crank and aluminum heads.\n\nCash Purchase: Free Jug of Alcohol\nGold Purchase: Free Drum of Alcohol";
                GoldPrice = 15;
                CashPrice = 15000;
                DynoID = "3322233520";
                if (Memory.SaleItem == "100")
                {
                    PartTechnical = "Marked Down From $15 Gold!";
                    GoldPrice = 7;
                    CashPrice = 7500;
                    GUI.Label(new Rect(0.932f * Screen.width, 0.082f * Screen.height, 0.06f * Screen.width, 0.06f * Screen.width), string.Empty, "RibbonSale");
                }
            }
            else if (Memory.PartIndex == 7)
            {
                PartName = "2000+ HORSEPOWER";
                PartDescription = "Blown race engine.";
                PartTechnical = "Billet block, crank and heads. Full Roller.\n\nRoots Blower: 2500 horsepower\nscrew blower: 3500 horsepower";
                // For crates 7 and 8, CashPrice holds the gold cost of the second variant: Screw
                // Blower for crate 7 and Twin Turbos for crate 8. The second price row compares it
                // with GetGold and passes it to PurchaseItem. No cash is spent for these crates.
                GoldPrice = 50;
                CashPrice = 75;
                DynoID = "3333333324";
                if (Memory.SaleItem == "100")
                {
                    PartTechnical = "Marked Down From $35 Gold!";
                    GoldPrice = 12;
                    CashPrice = 17;
                    GUI.Label(new Rect(0.932f * Screen.width, 0.082f * Screen.height, 0.06f * Screen.width, 0.06f * Screen.width), string.Empty, "RibbonSale");
                }
            }
            else if (Memory.PartIndex == 8)
            {
                PartName = "2000+ HORSEPOWER";
                PartDescription = "Turbocharged race engine.";
                PartTechnical = "Billet block, crank and heads. Full Roller.\n\nSingle Turbo: 2500 horsepower\nTwin Turbos: 3500 horsepower";
                GoldPrice = 50;
                CashPrice = 75;
                DynoID = "3333333636";
                if (Memory.SaleItem == "100")
                {
                    PartTechnical = "Marked Down From $35 Gold!";
                    GoldPrice = 12;
                    CashPrice = 17;
                    GUI.Label(new Rect(0.932f * Screen.width, 0.082f * Screen.height, 0.06f * Screen.width, 0.06f * Screen.width), string.Empty, "RibbonSale");
                }
            }
            // The name goes under the image. The description and technical text use the
            // shadow-then-text pairs of the menus, starting lower at 0.23H and 0.43H.
            GUI.Label(new Rect(0.788f * Screen.width, 0.365f * Screen.height, 0.2f * Screen.width, 0.05f * Screen.height), PartName, "PartsText");
            GUI.Label(new Rect(Memory.OffsetLeft + 0.237f * Screen.width, 0.236f * Screen.height, 0.532f * Screen.width - Memory.OffsetLeft, 0.13f * Screen.height), PartDescription, "TextBodyShadow");
            GUI.Label(new Rect(Memory.OffsetLeft + 0.234f * Screen.width, 0.23f * Screen.height, 0.532f * Screen.width - Memory.OffsetLeft, 0.13f * Screen.height), PartDescription, "TextBody");
            GUI.Label(new Rect(Memory.OffsetLeft + 0.237f * Screen.width, 0.436f * Screen.height, 0.532f * Screen.width - Memory.OffsetLeft, 0.13f * Screen.height), PartTechnical, "TextBodyShadow");
            GUI.Label(new Rect(Memory.OffsetLeft + 0.234f * Screen.width, 0.43f * Screen.height, 0.532f * Screen.width - Memory.OffsetLeft, 0.13f * Screen.height), PartTechnical, "TextBody");
            // boostSuffix names the first variant for the first price row of crates 7 and 8. It is
            // reassigned after the gold row so that the second row names the other variant. For
            // crates 1 to 6 it stays empty.
            string boostSuffix = string.Empty;
            if (Memory.PartIndex == 7)
            {
                boostSuffix = " Roots Blower";
            }
            else if (Memory.PartIndex == 8)
            {
                boostSuffix = " Single Turbo";
            }
            // crateOwned becomes true only for crates 1 to 6, when the crate flag is set. It hides
            // the whole second (cash) row, because an owned crate needs no second offer. Crates 7
            // and 8 never set it, so their second-variant row always runs.
            bool crateOwned = false;
            if (Memory.PartIndex < 7)
            {
                // Memory.Crate keeps one '1' or other flag per crate, with crate n at index n-1.
                // Unowned crates show the gold price. Owned crates show "Inventory" when position
                // 83 of VehicleID holds a different crate number, and "Owned" when that crate is
                // the installed one.
                if (Memory.Crate.Substring(Memory.PartIndex - 1, 1) != "1")
                {
                    GUI.Label(new Rect(0.807f * Screen.width, 0.42f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "$" + GoldPrice + " Gold", "GoldLabel");
                }
                else if (Memory.VehicleID.Substring(83, 1) != Memory.PartIndex.ToString("0"))
                {
                    crateOwned = true;
                    GUI.Label(new Rect(0.807f * Screen.width, 0.48f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "Inventory", "PartsText");
                }
                else
                {
                    crateOwned = true;
                    GUI.Label(new Rect(0.807f * Screen.width, 0.48f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "Owned", "PartsText");
                }
                // The gold row needs enough gold and a crate that is not the installed one. An
                // unowned crate then gets "Purchase", and an owned one gets "Install". The chain
                // after this block handles the installed case and the case with too little gold.
                if (Memory.GetGold() >= GoldPrice && Memory.VehicleID.Substring(83, 1) != Memory.PartIndex.ToString("0"))
                {
                    if (Memory.Crate.Substring(Memory.PartIndex - 1, 1) != "1")
                    {
                        // PurchaseInProgress is checked after GUI.Button, so the button is still
                        // drawn while a purchase is pending and only the click is ignored. Putting
                        // the flag first would make the button vanish during a purchase.
                        if (GUI.Button(new Rect(0.817f * Screen.width, 0.485f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Purchase", "PartsButton") && !Memory.PurchaseInProgress)
                        {
                            // The code builds one candidate VehicleID and one crate-flag string
                            // for every crate from 1 to 6, not only the chosen one. The constant 8
                            // and the chosen PartIndex go into slots 6 and 7, and slots 0 to 3
                            // stay null. Unlike the part screens, the new-ID argument to
                            // PurchaseItem is null.
                            string[] vehicleIds = new string[6];
                            string[] crateFlags = new string[6];
                            int purchaseKind = 8;
                            // Each candidate keeps positions 0 to 82, writes a ten-digit block
                            // over positions 83 to 92 and keeps everything from 93 on. The block's
                            // first digit is the crate number, which is how position 83 later
                            // identifies the installed crate. The other nine digits land on the
                            // block, crank, rods, pistons, valvetrain, heads, ignition, intake and
                            // exhaust slots that the spec sheet reads.
                            vehicleIds[0] = Memory.VehicleID.Substring(0, 83) + "1101111111" + Memory.VehicleID.Substring(93, Memory.VehicleID.Length - 93);
                            // Each flag string sets one flag to "1" and keeps the total length at
                            // 10. For example, entry 2 is Crate[0..1] + "1" + Crate[3..9]. Crate
                            // must therefore hold at least 10 characters.
                            crateFlags[0] = "1" + Memory.Crate.Substring(1, 9);
                            vehicleIds[1] = Memory.VehicleID.Substring(0, 83) + "2121112161" + Memory.VehicleID.Substring(93, Memory.VehicleID.Length - 93);
                            crateFlags[1] = Memory.Crate.Substring(0, 1) + "1" + Memory.Crate.Substring(2, 8);
                            vehicleIds[2] = Memory.VehicleID.Substring(0, 83) + "3122223221" + Memory.VehicleID.Substring(93, Memory.VehicleID.Length - 93);
                            crateFlags[2] = Memory.Crate.Substring(0, 2) + "1" + Memory.Crate.Substring(3, 7);
                            vehicleIds[3] = Memory.VehicleID.Substring(0, 83) + "4222223331" + Memory.VehicleID.Substring(93, Memory.VehicleID.Length - 93);
                            crateFlags[3] = Memory.Crate.Substring(0, 3) + "1" + Memory.Crate.Substring(4, 6);
                            // For crates 5 and 6 the tail Substring(93, Length-94) stops one
                            // character short, so the last character of VehicleID is replaced with
                            // "8". With a 100-character ID, positions 93 to 98 are kept and
                            // position 99 becomes "8". The ID must hold at least 94 characters.
                            vehicleIds[4] = Memory.VehicleID.Substring(0, 83) + "5332223342" + Memory.VehicleID.Substring(93, Memory.VehicleID.Length - 94) + "8";
                            crateFlags[4] = Memory.Crate.Substring(0, 4) + "1" + Memory.Crate.Substring(5, 5);
                            vehicleIds[5] = Memory.VehicleID.Substring(0, 83) + "6332223352" + Memory.VehicleID.Substring(93, Memory.VehicleID.Length - 94) + "8";
                            crateFlags[5] = Memory.Crate.Substring(0, 5) + "1" + Memory.Crate.Substring(6, 4);
                            // Only slots 4 to 7 of the eight-slot array are filled. The slot
                            // layout of purchaseData differs from branch to branch in this method,
                            // so changing an index here changes what PurchaseItem receives for
                            // crate purchases.
                            object[] purchaseData = new object[8];
                            purchaseData[4] = vehicleIds;
                            purchaseData[5] = crateFlags;
                            purchaseData[6] = purchaseKind;
                            purchaseData[7] = Memory.PartIndex;
                            Memory.PurchaseItem(Memory.VehicleID, null, GoldPrice, purchaseData);
                        }
                    }
                    else if (Memory.Crate.Substring(Memory.PartIndex - 1, 1) == "1" && GUI.Button(new Rect(0.817f * Screen.width, 0.545f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Install", "PartsButton"))
                    {
                        // An owned crate installs without spending anything. The same ten-digit
                        // block as the purchase candidates is written over positions 83 to 92. For
                        // crates 5 and 6 the last character becomes "7" here, where the purchase
                        // candidate uses "8".
                        if (Memory.PartIndex == 1)
                        {
                            Memory.VehicleID = Memory.VehicleID.Substring(0, 83) + "1101111111" + Memory.VehicleID.Substring(93, Memory.VehicleID.Length - 93);
                        }
                        else if (Memory.PartIndex == 2)
                        {
                            Memory.VehicleID = Memory.VehicleID.Substring(0, 83) + "2121112161" + Memory.VehicleID.Substring(93, Memory.VehicleID.Length - 93);
                        }
                        else if (Memory.PartIndex == 3)
                        {
                            Memory.VehicleID = Memory.VehicleID.Substring(0, 83) + "3122223221" + Memory.VehicleID.Substring(93, Memory.VehicleID.Length - 93);
                        }
                        else if (Memory.PartIndex == 4)
                        {
                            Memory.VehicleID = Memory.VehicleID.Substring(0, 83) + "4222223331" + Memory.VehicleID.Substring(93, Memory.VehicleID.Length - 93);
                        }
                        else if (Memory.PartIndex == 5)
                        {
                            Memory.VehicleID = Memory.VehicleID.Substring(0, 83) + "5332223342" + Memory.VehicleID.Substring(93, Memory.VehicleID.Length - 94) + "7";
                        }
                        else if (Memory.PartIndex == 6)
                        {
                            Memory.VehicleID = Memory.VehicleID.Substring(0, 83) + "6332223352" + Memory.VehicleID.Substring(93, Memory.VehicleID.Length - 94) + "7";
                        }
                        // After the crate block is written, position 95 is forced to "0", which
                        // the spec sheet shows as "No Boost". Installing crates 1 to 6 therefore
                        // removes any fitted boost.
                        Memory.VehicleID = Memory.VehicleID.Substring(0, 95) + "0" + Memory.VehicleID.Substring(96, Memory.VehicleID.Length - 96);
                    }
                }
                else if (Memory.VehicleID.Substring(83, 1) == Memory.PartIndex.ToString("0") && Memory.VehicleID.Substring(83, 1) != "0")
                {
                    GUI.Label(new Rect(0.817f * Screen.width, 0.545f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Installed", "PartsButton");
                }
                else if (Memory.Crate.Substring(Memory.PartIndex - 1, 1) != "1")
                {
                    GUI.Label(new Rect(0.807f * Screen.width, 0.42f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "$" + GoldPrice + " Gold", "GoldLabel");
                    if (GUI.Button(new Rect(0.817f * Screen.width, 0.485f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Add Gold", "PartsButton"))
                    {
                        Memory.GameScreen = "Gold";
                    }
                }
                else if (Memory.Crate.Substring(Memory.PartIndex - 1, 1) == "1" && GUI.Button(new Rect(0.817f * Screen.width, 0.545f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Install", "PartsButton"))
                {
                    if (Memory.PartIndex == 1)
                    {
                        Memory.VehicleID = Memory.VehicleID.Substring(0, 83) + "1101111111" + Memory.VehicleID.Substring(93, Memory.VehicleID.Length - 93);
                    }
                    else if (Memory.PartIndex == 2)
                    {
                        Memory.VehicleID = Memory.VehicleID.Substring(0, 83) + "2121112161" + Memory.VehicleID.Substring(93, Memory.VehicleID.Length - 93);
                    }
                    else if (Memory.PartIndex == 3)
                    {
                        Memory.VehicleID = Memory.VehicleID.Substring(0, 83) + "3122223221" + Memory.VehicleID.Substring(93, Memory.VehicleID.Length - 93);
                    }
                    else if (Memory.PartIndex == 4)
                    {
                        Memory.VehicleID = Memory.VehicleID.Substring(0, 83) + "4222223331" + Memory.VehicleID.Substring(93, Memory.VehicleID.Length - 93);
                    }
                    else if (Memory.PartIndex == 5)
                    {
                        Memory.VehicleID = Memory.VehicleID.Substring(0, 83) + "5332223342" + Memory.VehicleID.Substring(93, Memory.VehicleID.Length - 94) + "7";
                    }
                    else if (Memory.PartIndex == 6)
                    {
                        Memory.VehicleID = Memory.VehicleID.Substring(0, 83) + "6332223352" + Memory.VehicleID.Substring(93, Memory.VehicleID.Length - 94) + "7";
                    }
                    Memory.VehicleID = Memory.VehicleID.Substring(0, 95) + "0" + Memory.VehicleID.Substring(96, Memory.VehicleID.Length - 96);
                }
            }
            else if (Memory.PartIndex == 7)
            {
                // For crate 7, flag index 6 records the Roots Blower kit and index 7 the Screw
                // Blower kit. The first row shows the gold price with the " Roots Blower" suffix
                // until the kit is owned, then just its name.
                if (Memory.Crate.Substring(6, 1) != "1")
                {
                    GUI.Label(new Rect(0.807f * Screen.width, 0.42f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "$" + GoldPrice + boostSuffix, "GoldLabel");
                }
                else
                {
                    GUI.Label(new Rect(0.807f * Screen.width, 0.42f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "Roots Blower", "PartsText");
                }
                // Position 83 holds "7" once the Roots crate is installed. In that case the row
                // only shows "Installed".
                if (Memory.VehicleID.Substring(83, 1) != "7")
                {
                    if (Memory.Crate.Substring(6, 1) != "1")
                    {
                        if (Memory.GetGold() >= GoldPrice)
                        {
                            if (GUI.Button(new Rect(0.817f * Screen.width, 0.485f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Purchase", "PartsButton") && !Memory.PurchaseInProgress)
                            {
                                // The code allocates a 50-slot array and sets only slots 47 to 49
                                // (the current VehicleID, Crate and PowerAdder strings). All other
                                // slots stay null. The new-ID argument is null, as for the smaller
                                // crates.
                                object[] purchaseData = new object[50];
                                purchaseData[47] = Memory.VehicleID;
                                purchaseData[48] = Memory.Crate;
                                purchaseData[49] = Memory.PowerAdder;
                                Memory.PurchaseItem(Memory.VehicleID, null, GoldPrice, purchaseData);
                            }
                        }
                        else if (GUI.Button(new Rect(0.817f * Screen.width, 0.485f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Add Gold", "PartsButton"))
                        {
                            Memory.GameScreen = "Gold";
                        }
                    }
                    else if (Memory.Crate.Substring(6, 1) == "1" && GUI.Button(new Rect(0.817f * Screen.width, 0.485f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Install", "PartsButton"))
                    {
                        // Installing takes two splices. The first writes a block starting with 7
                        // over positions 83 to 92. The second writes "803" over positions 93 to
                        // 95, leaving digit 3 at position 95, which the spec sheet calls "Roots
                        // Blower".
                        Memory.VehicleID = Memory.VehicleID.Substring(0, 83) + "7333333332" + Memory.VehicleID.Substring(93, Memory.VehicleID.Length - 93);
                        Memory.VehicleID = Memory.VehicleID.Substring(0, 93) + "803" + Memory.VehicleID.Substring(96, Memory.VehicleID.Length - 96);
                    }
                }
                else
                {
                    GUI.Label(new Rect(0.817f * Screen.width, 0.485f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Installed", "PartsButton");
                }
            }
            else if (Memory.PartIndex == 8)
            {
                // For crate 8, flag index 8 records the Single Turbo kit and index 9 the Twin
                // Turbos kit. Position 83 holds "9" when a turbo crate is installed.
                if (Memory.Crate.Substring(8, 1) != "1")
                {
                    GUI.Label(new Rect(0.807f * Screen.width, 0.42f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "$" + GoldPrice + boostSuffix, "GoldLabel");
                }
                else
                {
                    GUI.Label(new Rect(0.807f * Screen.width, 0.42f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "Single Turbo", "PartsText");
                }
                if (Memory.GetGold() >= GoldPrice && Memory.Crate.Substring(8, 1) != "1")
                {
                    // The single-turbo purchase sets slots 8 to 10 of an 11-slot array with the
                    // current VehicleID, Crate and PowerAdder strings.
                    if (GUI.Button(new Rect(0.817f * Screen.width, 0.485f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Purchase", "PartsButton") && !Memory.PurchaseInProgress)
                    {
                        object[] purchaseData = new object[11];
                        purchaseData[8] = Memory.VehicleID;
                        purchaseData[9] = Memory.Crate;
                        purchaseData[10] = Memory.PowerAdder;
                        Memory.PurchaseItem(Memory.VehicleID, null, GoldPrice, purchaseData);
                    }
                    else if (Memory.Crate.Substring(8, 1) == "1" && GUI.Button(new Rect(0.817f * Screen.width, 0.485f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Install", "PartsButton"))
                    {
                        Memory.VehicleID = Memory.VehicleID.Substring(0, 83) + "9333333363" + Memory.VehicleID.Substring(93, Memory.VehicleID.Length - 93);
                        Memory.VehicleID = Memory.VehicleID.Substring(0, 93) + "015" + Memory.VehicleID.Substring(96, Memory.VehicleID.Length - 96);
                    }
                }
                else if (Memory.VehicleID.Substring(83, 1) == "9" && Memory.VehicleID.Substring(95, 1) == "5")
                {
                    GUI.Label(new Rect(0.817f * Screen.width, 0.485f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Installed", "PartsButton");
                }
                else if (Memory.Crate.Substring(8, 1) != "1")
                {
                    if (GUI.Button(new Rect(0.817f * Screen.width, 0.485f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Add Gold", "PartsButton"))
                    {
                        Memory.GameScreen = "Gold";
                    }
                }
                else if (Memory.Crate.Substring(8, 1) == "1" && GUI.Button(new Rect(0.817f * Screen.width, 0.485f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Install", "PartsButton"))
                {
                    Memory.VehicleID = Memory.VehicleID.Substring(0, 83) + "9333333363" + Memory.VehicleID.Substring(93, Memory.VehicleID.Length - 93);
                    Memory.VehicleID = Memory.VehicleID.Substring(0, 93) + "015" + Memory.VehicleID.Substring(96, Memory.VehicleID.Length - 96);
                }
            }
            // The suffix now names the second variant, so the second row reads, for example, "$75
            // Screw Blower" for crate 7.
            if (Memory.PartIndex == 7)
            {
                boostSuffix = " Screw Blower";
            }
            else if (Memory.PartIndex == 8)
            {
                boostSuffix = " Twin Turbos";
            }
            // The second row is skipped when crates 1 to 6 are owned. For those crates it sells
            // with cash, and for crates 7 and 8 it sells the second variant with gold.
            if (!crateOwned)
            {
                if (Memory.PartIndex < 7)
                {
                    if (Memory.Crate.Substring(Memory.PartIndex - 1, 1) != "1")
                    {
                        GUI.Label(new Rect(0.807f * Screen.width, 0.563f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "$" + CashPrice + " Cash", "CashLabel");
                    }
                    else
                    {
                        GUI.Label(new Rect(0.807f * Screen.width, 0.563f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "Owned", "PartsText");
                    }
                    // Cash purchases unlock one step past the installed crate: position 83 + 1
                    // must be at least PartIndex. With crate 2 installed, crates 1 to 3 can be
                    // bought and crate 4 shows "Locked". With "0" only crate 1 can be bought.
                    // Convert.ToInt32 throws a FormatException if that character is not a digit.
                    if (Convert.ToInt32(Memory.VehicleID.Substring(83, 1)) + 1 >= Memory.PartIndex)
                    {
                        if (Memory.Crate.Substring(Memory.PartIndex - 1, 1) != "1")
                        {
                            // The cash button has no PurchaseInProgress check. SubtractModCash
                            // answers on the spot, so the effect follows in the same pass.
                            if (GUI.Button(new Rect(0.817f * Screen.width, 0.628f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Purchase", "PartsButton"))
                            {
                                // VehicleID and Crate are rewritten only when SubtractModCash
                                // reports success. Unlike the gold path, the cash path sets the
                                // crate flag itself. The flag strings follow the same splice as
                                // the gold candidates, and the crate 5 and 6 IDs end in "7".
                                if (Memory.SubtractModCash(CashPrice))
                                {
                                    if (Memory.PartIndex == 1)
                                    {
                                        Memory.VehicleID = Memory.VehicleID.Substring(0, 83) + "1101111111" + Memory.VehicleID.Substring(93, Memory.VehicleID.Length - 93);
                                        Memory.Crate = "1" + Memory.Crate.Substring(1, 9);
                                    }
                                    else if (Memory.PartIndex == 2)
                                    {
                                        Memory.VehicleID = Memory.VehicleID.Substring(0, 83) + "2121112161" + Memory.VehicleID.Substring(93, Memory.VehicleID.Length - 93);
                                        Memory.Crate = Memory.Crate.Substring(0, 1) + "1" + Memory.Crate.Substring(2, 8);
                                    }
                                    else if (Memory.PartIndex == 3)
                                    {
                                        Memory.VehicleID = Memory.VehicleID.Substring(0, 83) + "3122223221" + Memory.VehicleID.Substring(93, Memory.VehicleID.Length - 93);
                                        Memory.Crate = Memory.Crate.Substring(0, 2) + "1" + Memory.Crate.Substring(3, 7);
                                    }
                                    else if (Memory.PartIndex == 4)
                                    {
                                        Memory.VehicleID = Memory.VehicleID.Substring(0, 83) + "4222223331" + Memory.VehicleID.Substring(93, Memory.VehicleID.Length - 93);
                                        Memory.Crate = Memory.Crate.Substring(0, 3) + "1" + Memory.Crate.Substring(4, 6);
                                    }
                                    else if (Memory.PartIndex == 5)
                                    {
                                        Memory.VehicleID = Memory.VehicleID.Substring(0, 83) + "5332223342" + Memory.VehicleID.Substring(93, Memory.VehicleID.Length - 94) + "7";
                                        Memory.Crate = Memory.Crate.Substring(0, 4) + "1" + Memory.Crate.Substring(5, 5);
                                    }
                                    else if (Memory.PartIndex == 6)
                                    {
                                        Memory.VehicleID = Memory.VehicleID.Substring(0, 83) + "6332223352" + Memory.VehicleID.Substring(93, Memory.VehicleID.Length - 94) + "7";
                                        Memory.Crate = Memory.Crate.Substring(0, 5) + "1" + Memory.Crate.Substring(6, 4);
                                    }
                                    // As with installs, a cash-bought crate clears boost digit 95
                                    // to "0".
                                    Memory.VehicleID = Memory.VehicleID.Substring(0, 95) + "0" + Memory.VehicleID.Substring(96, Memory.VehicleID.Length - 96);
                                }
                                else if (Memory.GetGold() >= GoldPrice)
                                {
                                    MainMenu.PopUpText = "Not Enough Cash. Please Use Gold Coins For Purchase.";
                                }
                                else
                                {
                                    MainMenu.PopUpText = "Not Enough Cash. Would You Like To Add Gold Coins?";
                                }
                            }
                        }
                        else if (Memory.Crate.Substring(Memory.PartIndex - 1, 1) == "1" && GUI.Button(new Rect(0.817f * Screen.width, 0.628f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Install", "PartsButton"))
                        {
                            if (Memory.PartIndex == 1)
                            {
                                Memory.VehicleID = Memory.VehicleID.Substring(0, 83) + "1101111111" + Memory.VehicleID.Substring(93, Memory.VehicleID.Length - 93);
                            }
                            else if (Memory.PartIndex == 2)
                            {
                                Memory.VehicleID = Memory.VehicleID.Substring(0, 83) + "2121112161" + Memory.VehicleID.Substring(93, Memory.VehicleID.Length - 93);
                            }
                            else if (Memory.PartIndex == 3)
                            {
                                Memory.VehicleID = Memory.VehicleID.Substring(0, 83) + "3122223221" + Memory.VehicleID.Substring(93, Memory.VehicleID.Length - 93);
                            }
                            else if (Memory.PartIndex == 4)
                            {
                                Memory.VehicleID = Memory.VehicleID.Substring(0, 83) + "4222223331" + Memory.VehicleID.Substring(93, Memory.VehicleID.Length - 93);
                            }
                            else if (Memory.PartIndex == 5)
                            {
                                Memory.VehicleID = Memory.VehicleID.Substring(0, 83) + "5332223342" + Memory.VehicleID.Substring(93, Memory.VehicleID.Length - 94) + "7";
                            }
                            else if (Memory.PartIndex == 6)
                            {
                                Memory.VehicleID = Memory.VehicleID.Substring(0, 83) + "6332223352" + Memory.VehicleID.Substring(93, Memory.VehicleID.Length - 94) + "7";
                            }
                            Memory.VehicleID = Memory.VehicleID.Substring(0, 95) + "0" + Memory.VehicleID.Substring(96, Memory.VehicleID.Length - 96);
                        }
                    }
                    else if (Memory.VehicleID.Substring(83, 1) != Memory.PartIndex.ToString("0"))
                    {
                        GUI.Label(new Rect(0.817f * Screen.width, 0.628f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Locked", "PartsButton");
                    }
                    else
                    {
                        GUI.Label(new Rect(0.817f * Screen.width, 0.628f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Installed", "PartsButton");
                    }
                }
                else if (Memory.PartIndex == 7)
                {
                    // For crate 7 the second row sells the Screw Blower. Its price label uses the
                    // "GoldLabel" style because CashPrice is a gold amount here.
                    if (Memory.Crate.Substring(7, 1) != "1")
                    {
                        GUI.Label(new Rect(0.807f * Screen.width, 0.563f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "$" + CashPrice + boostSuffix, "GoldLabel");
                    }
                    else
                    {
                        GUI.Label(new Rect(0.807f * Screen.width, 0.563f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "Screw Blower", "PartsText");
                    }
                    // The purchase is blocked once position 83 holds "8", the Screw crate's
                    // number, which marks it as installed.
                    if (Memory.GetGold() >= CashPrice && Memory.VehicleID.Substring(83, 1) != "8")
                    {
                        if (Memory.Crate.Substring(7, 1) != "1")
                        {
                            if (GUI.Button(new Rect(0.817f * Screen.width, 0.628f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Purchase", "PartsButton") && !Memory.PurchaseInProgress)
                            {
                                // The code allocates a 53-slot array, sets slots 50 to 52 and
                                // passes CashPrice as the price.
                                object[] purchaseData = new object[53];
                                purchaseData[50] = Memory.VehicleID;
                                purchaseData[51] = Memory.Crate;
                                purchaseData[52] = Memory.PowerAdder;
                                Memory.PurchaseItem(Memory.VehicleID, null, CashPrice, purchaseData);
                            }
                        }
                        else if (Memory.Crate.Substring(7, 1) == "1" && GUI.Button(new Rect(0.817f * Screen.width, 0.628f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Install", "PartsButton"))
                        {
                            // The Screw crate install writes a block starting with 8 over
                            // positions 83 to 92, then "804" over positions 93 to 95, leaving 4
                            // (Screw Blower) at position 95.
                            Memory.VehicleID = Memory.VehicleID.Substring(0, 83) + "8333333332" + Memory.VehicleID.Substring(93, Memory.VehicleID.Length - 93);
                            Memory.VehicleID = Memory.VehicleID.Substring(0, 93) + "804" + Memory.VehicleID.Substring(96, Memory.VehicleID.Length - 96);
                        }
                    }
                    else if (Memory.VehicleID.Substring(83, 1) == "8")
                    {
                        GUI.Label(new Rect(0.817f * Screen.width, 0.628f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Installed", "PartsButton");
                    }
                    else if (Memory.Crate.Substring(7, 1) != "1")
                    {
                        if (GUI.Button(new Rect(0.817f * Screen.width, 0.628f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Add Gold", "PartsButton"))
                        {
                            Memory.GameScreen = "Gold";
                        }
                    }
                    else if (Memory.Crate.Substring(7, 1) == "1" && GUI.Button(new Rect(0.817f * Screen.width, 0.628f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Install", "PartsButton"))
                    {
                        Memory.VehicleID = Memory.VehicleID.Substring(0, 83) + "8333333332" + Memory.VehicleID.Substring(93, Memory.VehicleID.Length - 93);
                        Memory.VehicleID = Memory.VehicleID.Substring(0, 93) + "804" + Memory.VehicleID.Substring(96, Memory.VehicleID.Length - 96);
                    }
                }
                else if (Memory.PartIndex == 8)
                {
                    // For crate 8 the second row sells Twin Turbos, flagged at Crate index 9.
                    if (Memory.Crate.Substring(9, 1) != "1")
                    {
                        GUI.Label(new Rect(0.807f * Screen.width, 0.563f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "$" + CashPrice + boostSuffix, "GoldLabel");
                    }
                    else
                    {
                        GUI.Label(new Rect(0.807f * Screen.width, 0.563f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "Twin Turbos", "PartsText");
                    }
                    // The rest of the row is split on whether position 83 is "0". Both sides offer
                    // "Add Gold" or "Purchase" for an unowned kit.
                    if (Memory.VehicleID.Substring(83, 1) != "0")
                    {
                        if (Memory.Crate.Substring(9, 1) != "1")
                        {
                            // The gold check comes first, so a player who cannot afford the
                            // twin-turbo kit sees only "Add Gold".
                            if (Memory.GetGold() < CashPrice)
                            {
                                if (GUI.Button(new Rect(0.817f * Screen.width, 0.628f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Add Gold", "PartsButton"))
                                {
                                    Memory.GameScreen = "Gold";
                                }
                            }
                            else if (GUI.Button(new Rect(0.817f * Screen.width, 0.628f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Purchase", "PartsButton") && !Memory.PurchaseInProgress)
                            {
                                // The twin-turbo purchase sets slots 11 to 13 of a 14-slot array
                                // with the current VehicleID, Crate and PowerAdder strings and
                                // pays CashPrice in gold.
                                object[] purchaseData = new object[14];
                                purchaseData[11] = Memory.VehicleID;
                                purchaseData[12] = Memory.Crate;
                                purchaseData[13] = Memory.PowerAdder;
                                Memory.PurchaseItem(Memory.VehicleID, null, CashPrice, purchaseData);
                            }
                        }
                        else if (Memory.Crate.Substring(9, 1) == "1")
                        {
                            // Boost digit 95 = "6" means Twin Turbos, per the spec sheet. Any
                            // other value with the kit owned offers "Install".
                            if (Memory.VehicleID.Substring(95, 1) != "6")
                            {
                                if (GUI.Button(new Rect(0.817f * Screen.width, 0.628f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Install", "PartsButton"))
                                {
                                    // The twin-turbo install writes a block starting with 9 over
                                    // positions 83 to 92 and "016" over positions 93 to 95,
                                    // putting 6 at position 95.
                                    Memory.VehicleID = Memory.VehicleID.Substring(0, 83) + "9333333363" + Memory.VehicleID.Substring(93, Memory.VehicleID.Length - 93);
                                    Memory.VehicleID = Memory.VehicleID.Substring(0, 93) + "016" + Memory.VehicleID.Substring(96, Memory.VehicleID.Length - 96);
                                }
                            }
                            else
                            {
                                GUI.Label(new Rect(0.817f * Screen.width, 0.628f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Installed", "PartsButton");
                            }
                        }
                    }
                    else if (Memory.Crate.Substring(9, 1) != "1")
                    {
                        if (Memory.GetGold() < CashPrice)
                        {
                            if (GUI.Button(new Rect(0.817f * Screen.width, 0.628f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Add Gold", "PartsButton"))
                            {
                                Memory.GameScreen = "Gold";
                            }
                        }
                        else if (GUI.Button(new Rect(0.817f * Screen.width, 0.628f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Purchase", "PartsButton") && !Memory.PurchaseInProgress)
                        {
                            object[] purchaseData = new object[14];
                            purchaseData[11] = Memory.VehicleID;
                            purchaseData[12] = Memory.Crate;
                            purchaseData[13] = Memory.PowerAdder;
                            Memory.PurchaseItem(Memory.VehicleID, null, CashPrice, purchaseData);
                        }
                    }
                    else if (Memory.Crate.Substring(9, 1) == "1" && GUI.Button(new Rect(0.817f * Screen.width, 0.628f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Install", "PartsButton"))
                    {
                        Memory.VehicleID = Memory.VehicleID.Substring(0, 83) + "0333333363" + Memory.VehicleID.Substring(93, Memory.VehicleID.Length - 93);
                        Memory.VehicleID = Memory.VehicleID.Substring(0, 93) + "015" + Memory.VehicleID.Substring(96, Memory.VehicleID.Length - 96);
                    }
                }
            }
        }
        else if (Memory.GameScreen == "EngineHeads")
        {
            // The heads image style is "Heads" plus the index, so the skin needs "Heads1" to
            // "Heads3".
            GUI.Label(new Rect(0.803f * Screen.width, 0.08f * Screen.height, 0.17f * Screen.width, 0.17f * Screen.height * 1.78f), string.Empty, "Heads" + Memory.PartIndex.ToString("0"));
            GUI.Label(new Rect(0.828f * Screen.width, 0.021f * Screen.height, 0.12f * Screen.width, 0.12f * Screen.height * 1.78f), string.Empty, "HeadsTitle");
            if (Memory.PartIndex > 1 && GUI.Button(new Rect(0.769f * Screen.width, 0.365f * Screen.height, Screen.width / 21, Screen.height / 5), string.Empty, "LeftArrow"))
            {
                Memory.PartIndex--;
            }
            // The heads page has three levels, so the right arrow disappears at 3.
            if (Memory.PartIndex < 3 && GUI.Button(new Rect(0.96f * Screen.width, 0.365f * Screen.height, Screen.width / 21, Screen.height / 5), string.Empty, "RightArrow"))
            {
                Memory.PartIndex++;
            }
            // DynoID is rebuilt on every call from the current build, with the heads digit swapped
            // for the previewed level. It holds positions 84 to 88, then PartIndex in place of 89,
            // then positions 90 to 92, then 95, which is ten characters in all.
            DynoID = Memory.VehicleID.Substring(84, 5) + Memory.PartIndex.ToString("0") + Memory.VehicleID.Substring(90, 3) + Memory.VehicleID.Substring(95, 1);
            if (Memory.PartIndex == 1)
            {
                PartName = "Factory Cast Iron";
                PartDescription = "Race Prepped Factory Cast Iron Heads.";
                PartTechnical = "Race prep port and polish. Aftermarket bigger valves.";
                GoldPrice = 1;
                CashPrice = 500;
            }
            else if (Memory.PartIndex == 2)
            {
                PartName = "Race Cast Iron";
                PartDescription = "Race Prepped Aftermarket Cast Iron Heads.";
                PartTechnical = "Race prep port and polished. Milled for increased compression. Bigger valves and springs.";
                GoldPrice = 2;
                CashPrice = 2500;
            }
            else if (Memory.PartIndex == 3)
            {
                PartName = "Aluminum";
                PartDescription = "Aftermarket Aluminum High Flow Race Heads.";
                PartTechnical = "Reduced weight high flow castings. Race port and polish. Milled for increased compression. Bigger valves and springs.";
                GoldPrice = 3;
                CashPrice = 5000;
            }
            // headsOwned hides the cash row when the level is in inventory or already installed.
            bool headsOwned = false;
            GUI.Label(new Rect(0.788f * Screen.width, 0.365f * Screen.height, 0.2f * Screen.width, 0.05f * Screen.height), PartName, "PartsText");
            GUI.Label(new Rect(Memory.OffsetLeft + 0.237f * Screen.width, 0.236f * Screen.height, 0.532f * Screen.width - Memory.OffsetLeft, 0.13f * Screen.height), PartDescription, "TextBodyShadow");
            GUI.Label(new Rect(Memory.OffsetLeft + 0.234f * Screen.width, 0.23f * Screen.height, 0.532f * Screen.width - Memory.OffsetLeft, 0.13f * Screen.height), PartDescription, "TextBody");
            GUI.Label(new Rect(Memory.OffsetLeft + 0.237f * Screen.width, 0.436f * Screen.height, 0.532f * Screen.width - Memory.OffsetLeft, 0.13f * Screen.height), PartTechnical, "TextBodyShadow");
            GUI.Label(new Rect(Memory.OffsetLeft + 0.234f * Screen.width, 0.43f * Screen.height, 0.532f * Screen.width - Memory.OffsetLeft, 0.13f * Screen.height), PartTechnical, "TextBody");
            // VehiclePartsInventory[89] holds the highest heads level owned, and every level up to
            // it counts as owned. With inventory '2' and '1' installed, level 2 shows "Inventory"
            // and "Install", level 1 falls through to "Owned"/"Installed", and level 3 goes on to
            // the gold offer. The character must be a digit, or Convert.ToInt32 throws.
            if (Convert.ToInt32(Memory.VehiclePartsInventory.Substring(89, 1)) >= Memory.PartIndex && Memory.VehicleID.Substring(89, 1) != Memory.PartIndex.ToString("0"))
            {
                headsOwned = true;
                GUI.Label(new Rect(0.807f * Screen.width, 0.48f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "Inventory", "PartsText");
                if (GUI.Button(new Rect(0.817f * Screen.width, 0.545f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Install", "PartsButton"))
                {
                    // The install splices the level digit into position 89 and keeps the rest of
                    // the string.
                    Memory.VehicleID = Memory.VehicleID.Substring(0, 89) + Memory.PartIndex.ToString("0") + Memory.VehicleID.Substring(90, Memory.VehicleID.Length - 90);
                }
            }
            else if (Memory.GetGold() >= GoldPrice && Memory.VehicleID.Substring(89, 1) != Memory.PartIndex.ToString("0"))
            {
                GUI.Label(new Rect(0.807f * Screen.width, 0.42f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "$" + GoldPrice + " Gold", "GoldLabel");
                if (GUI.Button(new Rect(0.817f * Screen.width, 0.485f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Purchase", "PartsButton") && !Memory.PurchaseInProgress)
                {
                    Memory.PurchaseItem(Memory.VehicleID, Memory.VehicleID.Substring(0, 89) + Memory.PartIndex.ToString("0") + Memory.VehicleID.Substring(90, Memory.VehicleID.Length - 90), GoldPrice, new object[0]);
                }
            }
            else if (Memory.VehicleID.Substring(89, 1) == Memory.PartIndex.ToString("0"))
            {
                headsOwned = true;
                GUI.Label(new Rect(0.807f * Screen.width, 0.48f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "Owned", "PartsText");
                GUI.Label(new Rect(0.817f * Screen.width, 0.545f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Installed", "PartsButton");
            }
            else
            {
                GUI.Label(new Rect(0.807f * Screen.width, 0.42f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "$" + GoldPrice + " Gold", "GoldLabel");
                if (GUI.Button(new Rect(0.817f * Screen.width, 0.485f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Add Gold", "PartsButton"))
                {
                    Memory.GameScreen = "Gold";
                }
            }
            if (!headsOwned)
            {
                GUI.Label(new Rect(0.807f * Screen.width, 0.563f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "$" + CashPrice + " Cash", "CashLabel");
                // Cash buys unlock one level past inventory: inventory+1 must be at least
                // PartIndex. Inventory '0' allows only level 1, and inventory '2' allows up to
                // level 3.
                if (Convert.ToInt32(Memory.VehiclePartsInventory.Substring(89, 1)) + 1 >= Memory.PartIndex)
                {
                    if (GUI.Button(new Rect(0.817f * Screen.width, 0.628f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Purchase", "PartsButton"))
                    {
                        // On success only VehicleID gets the new heads digit. When the cash is
                        // short, the popup text depends on the gold balance, as for crates.
                        if (Memory.SubtractModCash(CashPrice))
                        {
                            Memory.VehicleID = Memory.VehicleID.Substring(0, 89) + Memory.PartIndex.ToString("0") + Memory.VehicleID.Substring(90, Memory.VehicleID.Length - 90);
                        }
                        else if (Memory.GetGold() >= GoldPrice)
                        {
                            MainMenu.PopUpText = "Not Enough Cash. Please Use Gold Coins For Purchase.";
                        }
                        else
                        {
                            MainMenu.PopUpText = "Not Enough Cash. Would You Like To Add Gold Coins?";
                        }
                    }
                }
                else if (Memory.VehicleID.Substring(89, 1) != Memory.PartIndex.ToString("0"))
                {
                    GUI.Label(new Rect(0.817f * Screen.width, 0.628f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Locked", "PartsButton");
                }
                else
                {
                    GUI.Label(new Rect(0.817f * Screen.width, 0.628f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Installed", "PartsButton");
                }
            }
        }
        else if (Memory.GameScreen == "EngineBlock")
        {
            // The block image uses a slightly wider frame than the heads image (0.18 instead of
            // 0.17) and the style names "Block1" to "Block3".
            GUI.Label(new Rect(0.798f * Screen.width, 0.08f * Screen.height, 0.18f * Screen.width, 0.18f * Screen.height * 1.78f), string.Empty, "Block" + Memory.PartIndex.ToString("0"));
            GUI.Label(new Rect(0.828f * Screen.width, 0.021f * Screen.height, 0.12f * Screen.width, 0.12f * Screen.height * 1.78f), string.Empty, "BlockTitle");
            if (Memory.PartIndex > 1 && GUI.Button(new Rect(0.769f * Screen.width, 0.365f * Screen.height, Screen.width / 21, Screen.height / 5), string.Empty, "LeftArrow"))
            {
                Memory.PartIndex--;
            }
            if (Memory.PartIndex < 3 && GUI.Button(new Rect(0.96f * Screen.width, 0.365f * Screen.height, Screen.width / 21, Screen.height / 5), string.Empty, "RightArrow"))
            {
                Memory.PartIndex++;
            }
            // For the block, the preview digit comes first in DynoID, in place of position 84,
            // followed by positions 85 to 92 and then 95.
            DynoID = Memory.PartIndex.ToString("0") + Memory.VehicleID.Substring(85, 8) + Memory.VehicleID.Substring(95, 1);
            if (Memory.PartIndex == 1)
            {
                PartName = "Factory Cast Iron";
                PartDescription = "Stock Cast Iron Small Block.";
                PartTechnical = "Race prep bore and hone. Aftermarket four bolt main caps.";
                GoldPrice = 1;
                CashPrice = 2500;
            }
            else if (Memory.PartIndex == 2)
            {
                PartName = "Race Cast Iron";
                PartDescription = "Race Prepped Cast Iron Big Block.";
                PartTechnical = "Race prep bore and hone. Aftermarket splayed main caps. Clearanced for increased stroke.";
                GoldPrice = 2;
                CashPrice = 5000;
            }
            else if (Memory.PartIndex == 3)
            {
                PartName = "Aluminum";
                PartDescription = "Aftermarket Aluminum Mountain Motor Big Block.";
                PartTechnical = "Increased strength and reduced weight tall deck aluminum casting. Splayed main caps. Clearance for increased stroke.";
                GoldPrice = 3;
                CashPrice = 7500;
            }
            GUI.Label(new Rect(0.788f * Screen.width, 0.365f * Screen.height, 0.2f * Screen.width, 0.05f * Screen.height), PartName, "PartsText");
            GUI.Label(new Rect(Memory.OffsetLeft + 0.237f * Screen.width, 0.236f * Screen.height, 0.532f * Screen.width - Memory.OffsetLeft, 0.13f * Screen.height), PartDescription, "TextBodyShadow");
            GUI.Label(new Rect(Memory.OffsetLeft + 0.234f * Screen.width, 0.23f * Screen.height, 0.532f * Screen.width - Memory.OffsetLeft, 0.13f * Screen.height), PartDescription, "TextBody");
            GUI.Label(new Rect(Memory.OffsetLeft + 0.237f * Screen.width, 0.436f * Screen.height, 0.532f * Screen.width - Memory.OffsetLeft, 0.13f * Screen.height), PartTechnical, "TextBodyShadow");
            GUI.Label(new Rect(Memory.OffsetLeft + 0.234f * Screen.width, 0.43f * Screen.height, 0.532f * Screen.width - Memory.OffsetLeft, 0.13f * Screen.height), PartTechnical, "TextBody");
            bool blockOwned = false;
            // The block slot follows the heads ownership rule at position 84: an inventory digit
            // at or above the level, with a different level installed, shows "Inventory" and a
            // free install.
            if (Convert.ToInt32(Memory.VehiclePartsInventory.Substring(84, 1)) >= Memory.PartIndex && Memory.VehicleID.Substring(84, 1) != Memory.PartIndex.ToString("0"))
            {
                blockOwned = true;
                GUI.Label(new Rect(0.807f * Screen.width, 0.48f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "Inventory", "PartsText");
                if (GUI.Button(new Rect(0.817f * Screen.width, 0.545f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Install", "PartsButton"))
                {
                    Memory.VehicleID = Memory.VehicleID.Substring(0, 84) + Memory.PartIndex.ToString("0") + Memory.VehicleID.Substring(85, Memory.VehicleID.Length - 85);
                }
            }
            else if (Memory.GetGold() >= GoldPrice && Memory.VehicleID.Substring(84, 1) != Memory.PartIndex.ToString("0"))
            {
                GUI.Label(new Rect(0.807f * Screen.width, 0.42f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "$" + GoldPrice + " Gold", "GoldLabel");
                if (GUI.Button(new Rect(0.817f * Screen.width, 0.485f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Purchase", "PartsButton") && !Memory.PurchaseInProgress)
                {
                    // The gold purchase passes the ID with the new block digit at position 84
                    // along with the current ID.
                    Memory.PurchaseItem(Memory.VehicleID, Memory.VehicleID.Substring(0, 84) + Memory.PartIndex.ToString("0") + Memory.VehicleID.Substring(85, Memory.VehicleID.Length - 85), GoldPrice, new object[0]);
                }
            }
            else if (Memory.VehicleID.Substring(84, 1) == Memory.PartIndex.ToString("0"))
            {
                blockOwned = true;
                GUI.Label(new Rect(0.807f * Screen.width, 0.48f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "Owned", "PartsText");
                GUI.Label(new Rect(0.817f * Screen.width, 0.545f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Installed", "PartsButton");
            }
            else
            {
                GUI.Label(new Rect(0.807f * Screen.width, 0.42f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "$" + GoldPrice + " Gold", "GoldLabel");
                if (GUI.Button(new Rect(0.817f * Screen.width, 0.485f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Add Gold", "PartsButton"))
                {
                    Memory.GameScreen = "Gold";
                }
            }
            if (!blockOwned)
            {
                GUI.Label(new Rect(0.807f * Screen.width, 0.563f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "$" + CashPrice + " Cash", "CashLabel");
                // The cash unlock rule is inventory+1 at position 84.
                if (Convert.ToInt32(Memory.VehiclePartsInventory.Substring(84, 1)) + 1 >= Memory.PartIndex)
                {
                    if (GUI.Button(new Rect(0.817f * Screen.width, 0.628f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Purchase", "PartsButton"))
                    {
                        if (Memory.SubtractModCash(CashPrice))
                        {
                            Memory.VehicleID = Memory.VehicleID.Substring(0, 84) + Memory.PartIndex.ToString("0") + Memory.VehicleID.Substring(85, Memory.VehicleID.Length - 85);
                            // The block cash purchase is the only cash path here that also calls
                            // GoldMenu.UpdateVehicle with the current CarIndex after rewriting the
                            // ID.
                            GoldMenu.UpdateVehicle(Memory.CarIndex);
                        }
                        else if (Memory.GetGold() >= GoldPrice)
                        {
                            MainMenu.PopUpText = "Not Enough Cash. Please Use Gold Coins For Purchase.";
                        }
                        else
                        {
                            MainMenu.PopUpText = "Not Enough Cash. Would You Like To Add Gold Coins?";
                        }
                    }
                }
                else if (Memory.VehicleID.Substring(84, 1) != Memory.PartIndex.ToString("0"))
                {
                    GUI.Label(new Rect(0.817f * Screen.width, 0.628f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Locked", "PartsButton");
                }
                else
                {
                    GUI.Label(new Rect(0.817f * Screen.width, 0.628f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Installed", "PartsButton");
                }
            }
        }
        else if (Memory.GameScreen == "EngineInternal")
        {
            // The internal page holds four groups of three items, and each group gets its own
            // image frame. Items 1 to 3 use the largest frame, and items 10 to 12 a medium one at
            // 0.793W. Style names run from "Internal1" to "Internal12".
            if (Memory.PartIndex < 4)
            {
                GUI.Label(new Rect(0.788f * Screen.width, 0.075f * Screen.height, 0.2f * Screen.width, 0.2f * Screen.height * 1.78f), string.Empty, "Internal" + Memory.PartIndex.ToString("0"));
            }
            else if (Memory.PartIndex < 7)
            {
                GUI.Label(new Rect(0.798f * Screen.width, 0.075f * Screen.height, 0.18f * Screen.width, 0.18f * Screen.height * 1.78f), string.Empty, "Internal" + Memory.PartIndex.ToString("0"));
            }
            else if (Memory.PartIndex < 10)
            {
                GUI.Label(new Rect(0.798f * Screen.width, 0.08f * Screen.height, 0.18f * Screen.width, 0.18f * Screen.height * 1.78f), string.Empty, "Internal" + Memory.PartIndex.ToString("0"));
            }
            else
            {
                GUI.Label(new Rect(0.793f * Screen.width, 0.075f * Screen.height, 0.19f * Screen.width, 0.19f * Screen.height * 1.78f), string.Empty, "Internal" + Memory.PartIndex.ToString("0"));
            }
            GUI.Label(new Rect(0.828f * Screen.width, 0.021f * Screen.height, 0.12f * Screen.width, 0.12f * Screen.height * 1.78f), string.Empty, "InternalTitle");
            if (Memory.PartIndex > 1 && GUI.Button(new Rect(0.769f * Screen.width, 0.365f * Screen.height, Screen.width / 21, Screen.height / 5), string.Empty, "LeftArrow"))
            {
                Memory.PartIndex--;
            }
            // Twelve items in total, so the right arrow stops at 12.
            if (Memory.PartIndex < 12 && GUI.Button(new Rect(0.96f * Screen.width, 0.365f * Screen.height, Screen.width / 21, Screen.height / 5), string.Empty, "RightArrow"))
            {
                Memory.PartIndex++;
            }
            // Each item sets its own DynoID by replacing its group's slot with the item's level.
            // For the crank items the level equals PartIndex, so PartIndex is spliced into place
            // of position 85.
            if (Memory.PartIndex == 1)
            {
                PartName = "Factory";
                PartDescription = "Factory Carbon Steel Forging.";
                PartTechnical = "Not Recommended for Nitrous or Forced Induction.";
                GoldPrice = 1;
                CashPrice = 500;
                DynoID = Memory.VehicleID.Substring(84, 1) + Memory.PartIndex.ToString("0") + Memory.VehicleID.Substring(86, 7) + Memory.VehicleID.Substring(95, 1);
            }
            else if (Memory.PartIndex == 2)
            {
                PartName = "Stroker";
                PartDescription = "High Strength 4340 Steel Forging.";
                PartTechnical = "Longer Stroke for Increased Cubic Inches. Designed for the most Demanding Applications.";
                GoldPrice = 2;
                CashPrice = 1200;
                DynoID = Memory.VehicleID.Substring(84, 1) + Memory.PartIndex.ToString("0") + Memory.VehicleID.Substring(86, 7) + Memory.VehicleID.Substring(95, 1);
            }
            else if (Memory.PartIndex == 3)
            {
                PartName = "Billet";
                PartDescription = "High Strength Billet 4340 Material.";
                PartTechnical = "Billet Construction, Strongest Crankshaft Available. Increased Stroke for More Cubic Inches.";
                GoldPrice = 3;
                CashPrice = 5000;
                DynoID = Memory.VehicleID.Substring(84, 1) + Memory.PartIndex.ToString("0") + Memory.VehicleID.Substring(86, 7) + Memory.VehicleID.Substring(95, 1);
            }
            else if (Memory.PartIndex == 4)
            {
                PartName = "Flat Top";
                PartDescription = "High Strength Low Compression Piston Set.";
                PartTechnical = "budget upgrade from factory cast pistons.";
                GoldPrice = 1;
                CashPrice = 500;
                // The piston items replace position 87 with a fixed "1", "2" or "3", which is
                // PartIndex minus 3.
                DynoID = Memory.VehicleID.Substring(84, 3) + "1" + Memory.VehicleID.Substring(88, 5) + Memory.VehicleID.Substring(95, 1);
            }
            else if (Memory.PartIndex == 5)
            {
                PartName = "Dome";
                PartDescription = "High Compression Dome Piston Set.";
                PartTechnical = "Perfect for Naturally Aspirated Applications. Not Suited for Nitrous or Forced Induction.";
                GoldPrice = 2;
                CashPrice = 750;
                DynoID = Memory.VehicleID.Substring(84, 3) + "2" + Memory.VehicleID.Substring(88, 5) + Memory.VehicleID.Substring(95, 1);
            }
            else if (Memory.PartIndex == 6)
            {
                PartName = "Forced Induction";
                PartDescription = "Mid Compression Dome Piston Set.";
                PartTechnical = "Medium Compression for Nitrous and Forced Induction Applications.";
                GoldPrice = 3;
                CashPrice = 1000;
                DynoID = Memory.VehicleID.Substring(84, 3) + "3" + Memory.VehicleID.Substring(88, 5) + Memory.VehicleID.Substring(95, 1);
            }
            else if (Memory.PartIndex == 7)
            {
                PartName = "Factory Forged";
                PartDescription = "Factory Race Prepped Connecting Rod Set.";
                PartTechnical = "Aftermarket Rod Bolts. Shot Peened for increased Strength.";
                GoldPrice = 1;
                CashPrice = 500;
                // The rod items replace position 86 with a level of 1 to 3, which is PartIndex
                // minus 6.
                DynoID = Memory.VehicleID.Substring(84, 2) + "1" + Memory.VehicleID.Substring(87, 6) + Memory.VehicleID.Substring(95, 1);
            }
            else if (Memory.PartIndex == 8)
            {
                PartName = "Aftermarket";
                PartDescription = "Aftermarket Racing Connecting Rod Set.";
                PartTechnical = "Machined from High Strength 4340 forged material.";
                GoldPrice = 2;
                CashPrice = 800;
                DynoID = Memory.VehicleID.Substring(84, 2) + "2" + Memory.VehicleID.Substring(87, 6) + Memory.VehicleID.Substring(95, 1);
            }
            else if (Memory.PartIndex == 9)
            {
                PartName = "Aluminum";
                PartDescription = "Aluminum Racing Connecting Rod Set.";
                PartTechnical = "Forged Aluminum High Strength Material. Lightweight for increased rpm and less rotating mass.";
                GoldPrice = 3;
                CashPrice = 1000;
                DynoID = Memory.VehicleID.Substring(84, 2) + "3" + Memory.VehicleID.Substring(87, 6) + Memory.VehicleID.Substring(95, 1);
            }
            else if (Memory.PartIndex == 10)
            {
                PartName = "Hydraulic";
                PartDescription = "Hydraulic High Performance Valvetrain.";
                PartTechnical = "Hydraulic Performance Camshaft, Lifters and Roller Rockers.";
                GoldPrice = 1;
                CashPrice = 500;
                // The valvetrain items replace position 88 with a level of 1 to 3, which is
                // PartIndex minus 9. The spec sheet reads the valves, cam and rocker arms from
                // that single digit.
                DynoID = Memory.VehicleID.Substring(84, 4) + "1" + Memory.VehicleID.Substring(89, 4) + Memory.VehicleID.Substring(95, 1);
            }
            else if (Memory.PartIndex == 11)
            {
                PartName = "Roller";
                PartDescription = "Solid Roller Racing Valvetrain.";
                PartTechnical = "High lift solid roller camshaft, lifters and full roller rockers.";
                GoldPrice = 2;
                CashPrice = 1200;
                DynoID = Memory.VehicleID.Substring(84, 4) + "2" + Memory.VehicleID.Substring(89, 4) + Memory.VehicleID.Substring(95, 1);
            }
            else if (Memory.PartIndex == 12)
            {
                PartName = "Forced Induction";
                PartDescription = "Forced Induction Racing Valvetrain.";
                PartTechnical = "Full Roller Valvetrain. Special Grind for Nitrous and Forced Induction Applications.";
                GoldPrice = 3;
                CashPrice = 2000;
                DynoID = Memory.VehicleID.Substring(84, 4) + "3" + Memory.VehicleID.Substring(89, 4) + Memory.VehicleID.Substring(95, 1);
            }
            GUI.Label(new Rect(0.788f * Screen.width, 0.365f * Screen.height, 0.2f * Screen.width, 0.05f * Screen.height), PartName, "PartsText");
            GUI.Label(new Rect(Memory.OffsetLeft + 0.237f * Screen.width, 0.236f * Screen.height, 0.532f * Screen.width - Memory.OffsetLeft, 0.13f * Screen.height), PartDescription, "TextBodyShadow");
            GUI.Label(new Rect(Memory.OffsetLeft + 0.234f * Screen.width, 0.23f * Screen.height, 0.532f * Screen.width - Memory.OffsetLeft, 0.13f * Screen.height), PartDescription, "TextBody");
            GUI.Label(new Rect(Memory.OffsetLeft + 0.237f * Screen.width, 0.436f * Screen.height, 0.532f * Screen.width - Memory.OffsetLeft, 0.13f * Screen.height), PartTechnical, "TextBodyShadow");
            GUI.Label(new Rect(Memory.OffsetLeft + 0.234f * Screen.width, 0.43f * Screen.height, 0.532f * Screen.width - Memory.OffsetLeft, 0.13f * Screen.height), PartTechnical, "TextBody");
            // internalOwned hides the gold and cash rows once the inventory branch has taken over.
            // The four installed flags each mark the group of the item in view and are read by the
            // nested checks before the cash row.
            bool internalOwned = false;
            bool valvetrainInstalled = false;
            bool crankInstalled = false;
            bool pistonsInstalled = false;
            bool rodsInstalled = false;
            // slot and level are assigned in every branch of the if chain below, which is what
            // lets the compiler accept their later use.
            int slot;
            int level;
            // Crank items use slot 85, and their level equals PartIndex. This branch uses literal
            // positions, while the three branches after it splice through slot and level.
            if (Memory.PartIndex < 4)
            {
                slot = 85;
                level = Memory.PartIndex;
                if (Convert.ToInt32(Memory.VehiclePartsInventory.Substring(85, 1)) >= Memory.PartIndex && Memory.VehicleID.Substring(85, 1) != Memory.PartIndex.ToString("0"))
                {
                    internalOwned = true;
                    GUI.Label(new Rect(0.807f * Screen.width, 0.48f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "Inventory", "PartsText");
                    if (GUI.Button(new Rect(0.817f * Screen.width, 0.545f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Install", "PartsButton"))
                    {
                        Memory.VehicleID = Memory.VehicleID.Substring(0, 85) + Memory.PartIndex.ToString("0") + Memory.VehicleID.Substring(86, Memory.VehicleID.Length - 86);
                    }
                }
            }
            else if (Memory.PartIndex < 7)
            {
                // Pistons use slot 87 with level PartIndex - 3, so item 5 is piston level 2.
                slot = 87;
                level = Memory.PartIndex - 3;
                if (Convert.ToInt32(Memory.VehiclePartsInventory.Substring(slot, 1)) >= level && Memory.VehicleID.Substring(slot, 1) != level.ToString("0"))
                {
                    internalOwned = true;
                    GUI.Label(new Rect(0.807f * Screen.width, 0.48f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "Inventory", "PartsText");
                    if (GUI.Button(new Rect(0.817f * Screen.width, 0.545f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Install", "PartsButton"))
                    {
                        // The generic splice keeps positions 0 to slot-1, writes the level digit
                        // and keeps slot+1 to the end. For slot 87 it keeps 0 to 86 and 88 onward.
                        Memory.VehicleID = Memory.VehicleID.Substring(0, slot) + level.ToString("0") + Memory.VehicleID.Substring(slot + 1, Memory.VehicleID.Length - slot - 1);
                    }
                }
            }
            else if (Memory.PartIndex < 10)
            {
                // Rods use slot 86 with level PartIndex - 6, so item 8 is rod level 2.
                slot = 86;
                level = Memory.PartIndex - 6;
                if (Convert.ToInt32(Memory.VehiclePartsInventory.Substring(slot, 1)) >= level && Memory.VehicleID.Substring(slot, 1) != level.ToString("0"))
                {
                    internalOwned = true;
                    GUI.Label(new Rect(0.807f * Screen.width, 0.48f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "Inventory", "PartsText");
                    if (GUI.Button(new Rect(0.817f * Screen.width, 0.545f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Install", "PartsButton"))
                    {
                        Memory.VehicleID = Memory.VehicleID.Substring(0, slot) + level.ToString("0") + Memory.VehicleID.Substring(slot + 1, Memory.VehicleID.Length - slot - 1);
                    }
                }
            }
            else
            {
                // The valvetrain uses slot 88 with level PartIndex - 9, so item 12 is level 3.
                slot = 88;
                level = Memory.PartIndex - 9;
                if (Convert.ToInt32(Memory.VehiclePartsInventory.Substring(slot, 1)) >= level && Memory.VehicleID.Substring(slot, 1) != level.ToString("0"))
                {
                    internalOwned = true;
                    GUI.Label(new Rect(0.807f * Screen.width, 0.48f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "Inventory", "PartsText");
                    if (GUI.Button(new Rect(0.817f * Screen.width, 0.545f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Install", "PartsButton"))
                    {
                        Memory.VehicleID = Memory.VehicleID.Substring(0, slot) + level.ToString("0") + Memory.VehicleID.Substring(slot + 1, Memory.VehicleID.Length - slot - 1);
                    }
                }
            }
            if (!internalOwned)
            {
                // The gold offer needs enough gold and a level not already installed in this
                // group's slot.
                if (Memory.GetGold() >= GoldPrice && Memory.VehicleID.Substring(slot, 1) != level.ToString("0"))
                {
                    GUI.Label(new Rect(0.807f * Screen.width, 0.42f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "$" + GoldPrice + " Gold", "GoldLabel");
                    if (GUI.Button(new Rect(0.817f * Screen.width, 0.485f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Purchase", "PartsButton") && !Memory.PurchaseInProgress)
                    {
                        // The code builds one candidate ID per group slot, in the order 85, 87,
                        // 86, 88, each carrying the same level digit. PartIndex goes alongside in
                        // slot 18 of a 19-slot array, and the new-ID argument stays null. The
                        // candidate for the previewed group is the one whose slot matches the
                        // ranges above.
                        string[] vehicleIds = new string[]
                        {
                            Memory.VehicleID.Substring(0, 85) + level.ToString("0") + Memory.VehicleID.Substring(86, Memory.VehicleID.Length - 86),
                            Memory.VehicleID.Substring(0, 87) + level.ToString("0") + Memory.VehicleID.Substring(88, Memory.VehicleID.Length - 88),
                            Memory.VehicleID.Substring(0, 86) + level.ToString("0") + Memory.VehicleID.Substring(87, Memory.VehicleID.Length - 87),
                            Memory.VehicleID.Substring(0, 88) + level.ToString("0") + Memory.VehicleID.Substring(89, Memory.VehicleID.Length - 89)
                        };
                        object[] purchaseData = new object[19];
                        purchaseData[17] = vehicleIds;
                        purchaseData[18] = Memory.PartIndex;
                        Memory.PurchaseItem(Memory.VehicleID, null, GoldPrice, purchaseData);
                    }
                }
                else if (Memory.VehicleID.Substring(slot, 1) == level.ToString("0"))
                {
                    // Only the flag of the previewed item's group is set, so a level installed in
                    // another group never affects this page.
                    if (Memory.PartIndex < 4)
                    {
                        crankInstalled = true;
                    }
                    else if (Memory.PartIndex < 7)
                    {
                        pistonsInstalled = true;
                    }
                    else if (Memory.PartIndex < 10)
                    {
                        rodsInstalled = true;
                    }
                    else
                    {
                        valvetrainInstalled = true;
                    }
                    GUI.Label(new Rect(0.807f * Screen.width, 0.48f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "Owned", "PartsText");
                    GUI.Label(new Rect(0.817f * Screen.width, 0.545f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Installed", "PartsButton");
                }
                else
                {
                    GUI.Label(new Rect(0.807f * Screen.width, 0.42f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "$" + GoldPrice + " Gold", "GoldLabel");
                    if (GUI.Button(new Rect(0.817f * Screen.width, 0.485f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Add Gold", "PartsButton"))
                    {
                        Memory.GameScreen = "Gold";
                    }
                }
                // The nested checks skip the cash row only when the previewed item's own group
                // flag is set. crankInstalled can only be set for items 1 to 3, so "PartIndex >= 4
                // || !crankInstalled" is false only when a crank item is installed. For item 5
                // with pistons installed, the second check fails and the cash row is hidden.
                if (Memory.PartIndex >= 4 || !crankInstalled)
                {
                    if (Memory.PartIndex >= 7 || !pistonsInstalled)
                    {
                        if (Memory.PartIndex >= 10 || !rodsInstalled)
                        {
                            if (!valvetrainInstalled)
                            {
                                GUI.Label(new Rect(0.807f * Screen.width, 0.563f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "$" + CashPrice + " Cash", "CashLabel");
                                // The cash unlock rule is the group's inventory digit + 1 at least
                                // level. With rods inventory '1', item 9 (level 3) shows "Locked".
                                if (Convert.ToInt32(Memory.VehiclePartsInventory.Substring(slot, 1)) + 1 >= level)
                                {
                                    if (GUI.Button(new Rect(0.817f * Screen.width, 0.628f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Purchase", "PartsButton"))
                                    {
                                        if (Memory.SubtractModCash(CashPrice))
                                        {
                                            // On a successful cash payment, the level is written
                                            // into the group's slot with the literal position for
                                            // each range. The result is the same splice as the
                                            // generic install.
                                            if (Memory.PartIndex < 4)
                                            {
                                                Memory.VehicleID = Memory.VehicleID.Substring(0, 85) + level.ToString("0") + Memory.VehicleID.Substring(86, Memory.VehicleID.Length - 86);
                                            }
                                            else if (Memory.PartIndex < 7)
                                            {
                                                Memory.VehicleID = Memory.VehicleID.Substring(0, 87) + level.ToString("0") + Memory.VehicleID.Substring(88, Memory.VehicleID.Length - 88);
                                            }
                                            else if (Memory.PartIndex < 10)
                                            {
                                                Memory.VehicleID = Memory.VehicleID.Substring(0, 86) + level.ToString("0") + Memory.VehicleID.Substring(87, Memory.VehicleID.Length - 87);
                                            }
                                            else
                                            {
                                                Memory.VehicleID = Memory.VehicleID.Substring(0, 88) + level.ToString("0") + Memory.VehicleID.Substring(89, Memory.VehicleID.Length - 89);
                                            }
                                        }
                                        else if (Memory.GetGold() >= GoldPrice)
                                        {
                                            MainMenu.PopUpText = "Not Enough Cash. Please Use Gold Coins For Purchase.";
                                        }
                                        else
                                        {
                                            MainMenu.PopUpText = "Not Enough Cash. Would You Like To Add Gold Coins?";
                                        }
                                    }
                                }
                                else if (Memory.VehicleID.Substring(slot, 1) != level.ToString("0"))
                                {
                                    GUI.Label(new Rect(0.817f * Screen.width, 0.628f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Locked", "PartsButton");
                                }
                                else
                                {
                                    GUI.Label(new Rect(0.817f * Screen.width, 0.628f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Installed", "PartsButton");
                                }
                            }
                        }
                    }
                }
            }
        }
        else if (Memory.GameScreen == "EngineIntake")
        {
            // The intake image style is "Intake" plus the index, so "Intake1" to "Intake6" are
            // needed.
            GUI.Label(new Rect(0.788f * Screen.width, 0.075f * Screen.height, 0.2f * Screen.width, 0.19f * Screen.height * 1.78f), string.Empty, "Intake" + Memory.PartIndex.ToString("0"));
            GUI.Label(new Rect(0.828f * Screen.width, 0.021f * Screen.height, 0.12f * Screen.width, 0.12f * Screen.height * 1.78f), string.Empty, "IntakeTitle");
            if (Memory.PartIndex > 1 && GUI.Button(new Rect(0.769f * Screen.width, 0.365f * Screen.height, Screen.width / 21, Screen.height / 5), string.Empty, "LeftArrow"))
            {
                Memory.PartIndex--;
            }
            // Six intake levels; the spec sheet lists digits 0 to 6 at position 91.
            if (Memory.PartIndex < 6 && GUI.Button(new Rect(0.96f * Screen.width, 0.365f * Screen.height, Screen.width / 21, Screen.height / 5), string.Empty, "RightArrow"))
            {
                Memory.PartIndex++;
            }
            // DynoID holds positions 84 to 90, the previewed intake in place of 91, then positions
            // 92 and 95. The spec sheet derives both the intake and the induction line from that
            // one digit.
            DynoID = Memory.VehicleID.Substring(84, 7) + Memory.PartIndex.ToString("0") + Memory.VehicleID.Substring(92, 1) + Memory.VehicleID.Substring(95, 1);
            if (Memory.PartIndex == 1)
            {
                PartName = "Dual Plane";
                PartDescription = "Dual Plane Intake and 600 cfm Carburetor.";
                PartTechnical = "Entry Level Intake and Carburetor offering excellent low end torque and mid range horsepower.";
                GoldPrice = 1;
                CashPrice = 500;
            }
            else if (Memory.PartIndex == 2)
            {
                PartName = "Single Plane";
                PartDescription = "Single Plane Intake and 800 cfm carburetor.";
                PartTechnical = "Entry Level Intake and Carburetor offering good mid range torque and excellent high rpm horsepower.";
                GoldPrice = 2;
                CashPrice = 750;
            }
            else if (Memory.PartIndex == 3)
            {
                PartName = "Dual Quads";
                PartDescription = "Dual Carburetors and Tunnel Ram Intake.";
                PartTechnical = "Full race intake and carburetors for fast bracket and heads up classes.";
                GoldPrice = 3;
                CashPrice = 2000;
            }
            else if (Memory.PartIndex == 4)
            {
                PartName = "Stacked";
                PartDescription = "Velocity Stack Mechanical Fuel Injection.";
                PartTechnical = "Race grade mechanical injection system compatible with gasoline and alcohol fuel systems.";
                GoldPrice = 4;
                CashPrice = 2500;
            }
            else if (Memory.PartIndex == 5)
            {
                PartName = "Side Draft";
                PartDescription = "Side Draft Mechanical Fuel Injection.";
                PartTechnical = "Race grade mechanical injection system compatible with gasoline and alcohol fuel systems.";
                GoldPrice = 4;
                CashPrice = 2500;
            }
            else if (Memory.PartIndex == 6)
            {
                PartName = "Electronic Injection";
                PartDescription = "Computer Controlled Fuel Injection.";
                PartTechnical = "Electronic Fuel Injection. Suitable for Naturally aspirated or forced induction engines.";
                GoldPrice = 5;
                CashPrice = 5000;
            }
            GUI.Label(new Rect(0.788f * Screen.width, 0.365f * Screen.height, 0.2f * Screen.width, 0.05f * Screen.height), PartName, "PartsText");
            GUI.Label(new Rect(Memory.OffsetLeft + 0.237f * Screen.width, 0.236f * Screen.height, 0.532f * Screen.width - Memory.OffsetLeft, 0.13f * Screen.height), PartDescription, "TextBodyShadow");
            GUI.Label(new Rect(Memory.OffsetLeft + 0.234f * Screen.width, 0.23f * Screen.height, 0.532f * Screen.width - Memory.OffsetLeft, 0.13f * Screen.height), PartDescription, "TextBody");
            GUI.Label(new Rect(Memory.OffsetLeft + 0.237f * Screen.width, 0.436f * Screen.height, 0.532f * Screen.width - Memory.OffsetLeft, 0.13f * Screen.height), PartTechnical, "TextBodyShadow");
            GUI.Label(new Rect(Memory.OffsetLeft + 0.234f * Screen.width, 0.43f * Screen.height, 0.532f * Screen.width - Memory.OffsetLeft, 0.13f * Screen.height), PartTechnical, "TextBody");
            bool intakeOwned = false;
            // Intake ownership follows the inventory rule at position 91. An owned but not fitted
            // level installs for free.
            if (Convert.ToInt32(Memory.VehiclePartsInventory.Substring(91, 1)) >= Memory.PartIndex && Memory.VehicleID.Substring(91, 1) != Memory.PartIndex.ToString("0"))
            {
                intakeOwned = true;
                GUI.Label(new Rect(0.807f * Screen.width, 0.48f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "Inventory", "PartsText");
                if (GUI.Button(new Rect(0.817f * Screen.width, 0.545f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Install", "PartsButton"))
                {
                    Memory.VehicleID = Memory.VehicleID.Substring(0, 91) + Memory.PartIndex.ToString("0") + Memory.VehicleID.Substring(92, Memory.VehicleID.Length - 92);
                }
            }
            else if (Memory.GetGold() >= GoldPrice && Memory.VehicleID.Substring(91, 1) != Memory.PartIndex.ToString("0"))
            {
                GUI.Label(new Rect(0.807f * Screen.width, 0.42f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "$" + GoldPrice + " Gold", "GoldLabel");
                if (GUI.Button(new Rect(0.817f * Screen.width, 0.485f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Purchase", "PartsButton") && !Memory.PurchaseInProgress)
                {
                    // The gold purchase passes the ID with the new intake digit at position 91.
                    Memory.PurchaseItem(Memory.VehicleID, Memory.VehicleID.Substring(0, 91) + Memory.PartIndex.ToString("0") + Memory.VehicleID.Substring(92, Memory.VehicleID.Length - 92), GoldPrice, new object[0]);
                }
            }
            else if (Memory.VehicleID.Substring(91, 1) == Memory.PartIndex.ToString("0"))
            {
                intakeOwned = true;
                GUI.Label(new Rect(0.807f * Screen.width, 0.48f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "Owned", "PartsText");
                GUI.Label(new Rect(0.817f * Screen.width, 0.545f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Installed", "PartsButton");
            }
            else
            {
                GUI.Label(new Rect(0.807f * Screen.width, 0.42f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "$" + GoldPrice + " Gold", "GoldLabel");
                if (GUI.Button(new Rect(0.817f * Screen.width, 0.485f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Add Gold", "PartsButton"))
                {
                    Memory.GameScreen = "Gold";
                }
            }
            if (!intakeOwned)
            {
                GUI.Label(new Rect(0.807f * Screen.width, 0.563f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "$" + CashPrice + " Cash", "CashLabel");
                // Cash unlock at position 91 follows the same one-step rule: inventory '2' allows
                // intake levels up to 3.
                if (Convert.ToInt32(Memory.VehiclePartsInventory.Substring(91, 1)) + 1 >= Memory.PartIndex)
                {
                    if (GUI.Button(new Rect(0.817f * Screen.width, 0.628f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Purchase", "PartsButton"))
                    {
                        if (Memory.SubtractModCash(CashPrice))
                        {
                            Memory.VehicleID = Memory.VehicleID.Substring(0, 91) + Memory.PartIndex.ToString("0") + Memory.VehicleID.Substring(92, Memory.VehicleID.Length - 92);
                        }
                        else if (Memory.GetGold() >= GoldPrice)
                        {
                            MainMenu.PopUpText = "Not Enough Cash. Please Use Gold Coins For Purchase.";
                        }
                        else
                        {
                            MainMenu.PopUpText = "Not Enough Cash. Would You Like To Add Gold Coins?";
                        }
                    }
                }
                else if (Memory.VehicleID.Substring(91, 1) != Memory.PartIndex.ToString("0"))
                {
                    GUI.Label(new Rect(0.817f * Screen.width, 0.628f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Locked", "PartsButton");
                }
                else
                {
                    GUI.Label(new Rect(0.817f * Screen.width, 0.628f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Installed", "PartsButton");
                }
            }
        }
        else if (Memory.GameScreen == "EngineIgnition")
        {
            // The ignition image style is "Ignition" plus the index, drawn slightly higher than
            // the intake image at 0.065H.
            GUI.Label(new Rect(0.788f * Screen.width, 0.065f * Screen.height, 0.2f * Screen.width, 0.2f * Screen.height * 1.78f), string.Empty, "Ignition" + Memory.PartIndex.ToString("0"));
            GUI.Label(new Rect(0.828f * Screen.width, 0.021f * Screen.height, 0.12f * Screen.width, 0.12f * Screen.height * 1.78f), string.Empty, "IgnitionTitle");
            if (Memory.PartIndex > 1 && GUI.Button(new Rect(0.769f * Screen.width, 0.365f * Screen.height, Screen.width / 21, Screen.height / 5), string.Empty, "LeftArrow"))
            {
                Memory.PartIndex--;
            }
            if (Memory.PartIndex < 3 && GUI.Button(new Rect(0.96f * Screen.width, 0.365f * Screen.height, Screen.width / 21, Screen.height / 5), string.Empty, "RightArrow"))
            {
                Memory.PartIndex++;
            }
            // DynoID holds positions 84 to 89, the previewed ignition in place of 90, then
            // positions 91 to 92 and 95.
            DynoID = Memory.VehicleID.Substring(84, 6) + Memory.PartIndex.ToString("0") + Memory.VehicleID.Substring(91, 2) + Memory.VehicleID.Substring(95, 1);
            if (Memory.PartIndex == 1)
            {
                PartName = "Heavy Duty";
                PartDescription = "Heavy Duty Electronic Ignition Package.";
                PartTechnical = "Complete Ignition Package. 40,000 volt Coil, Plugs, wires and Heavy Duty Distributor.";
                GoldPrice = 1;
                CashPrice = 150;
            }
            else if (Memory.PartIndex == 2)
            {
                PartName = "High Output";
                PartDescription = "High Performance Electronic Ignition Package.";
                PartTechnical = "Complete Ignition Package. 50,000 volt Coil, Plugs, wires and Heavy Duty Distributor.";
                GoldPrice = 2;
                CashPrice = 400;
            }
            else if (Memory.PartIndex == 3)
            {
                PartName = "Crank Trigger";
                PartDescription = "High Performance Crank Trigger Ignition.";
                PartTechnical = "Complete Ignition Package including Crank Trigger Upgrade. 50,000 volt Coil, Plug and Heavy Duty Distributor.";
                GoldPrice = 3;
                CashPrice = 800;
            }
            GUI.Label(new Rect(0.788f * Screen.width, 0.365f * Screen.height, 0.2f * Screen.width, 0.05f * Screen.height), PartName, "PartsText");
            GUI.Label(new Rect(Memory.OffsetLeft + 0.237f * Screen.width, 0.236f * Screen.height, 0.532f * Screen.width - Memory.OffsetLeft, 0.13f * Screen.height), PartDescription, "TextBodyShadow");
            GUI.Label(new Rect(Memory.OffsetLeft + 0.234f * Screen.width, 0.23f * Screen.height, 0.532f * Screen.width - Memory.OffsetLeft, 0.13f * Screen.height), PartDescription, "TextBody");
            GUI.Label(new Rect(Memory.OffsetLeft + 0.237f * Screen.width, 0.436f * Screen.height, 0.532f * Screen.width - Memory.OffsetLeft, 0.13f * Screen.height), PartTechnical, "TextBodyShadow");
            GUI.Label(new Rect(Memory.OffsetLeft + 0.234f * Screen.width, 0.43f * Screen.height, 0.532f * Screen.width - Memory.OffsetLeft, 0.13f * Screen.height), PartTechnical, "TextBody");
            bool ignitionOwned = false;
            // Ignition ownership follows the inventory rule at position 90.
            if (Convert.ToInt32(Memory.VehiclePartsInventory.Substring(90, 1)) >= Memory.PartIndex && Memory.VehicleID.Substring(90, 1) != Memory.PartIndex.ToString("0"))
            {
                ignitionOwned = true;
                GUI.Label(new Rect(0.807f * Screen.width, 0.48f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "Inventory", "PartsText");
                if (GUI.Button(new Rect(0.817f * Screen.width, 0.545f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Install", "PartsButton"))
                {
                    Memory.VehicleID = Memory.VehicleID.Substring(0, 90) + Memory.PartIndex.ToString("0") + Memory.VehicleID.Substring(91, Memory.VehicleID.Length - 91);
                }
            }
            else if (Memory.GetGold() >= GoldPrice && Memory.VehicleID.Substring(90, 1) != Memory.PartIndex.ToString("0"))
            {
                GUI.Label(new Rect(0.807f * Screen.width, 0.42f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "$" + GoldPrice + " Gold", "GoldLabel");
                if (GUI.Button(new Rect(0.817f * Screen.width, 0.485f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Purchase", "PartsButton") && !Memory.PurchaseInProgress)
                {
                    // The gold purchase passes the ID with the new ignition digit at position 90.
                    Memory.PurchaseItem(Memory.VehicleID, Memory.VehicleID.Substring(0, 90) + Memory.PartIndex.ToString("0") + Memory.VehicleID.Substring(91, Memory.VehicleID.Length - 91), GoldPrice, new object[0]);
                }
            }
            else if (Memory.VehicleID.Substring(90, 1) == Memory.PartIndex.ToString("0"))
            {
                ignitionOwned = true;
                GUI.Label(new Rect(0.807f * Screen.width, 0.48f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "Owned", "PartsText");
                GUI.Label(new Rect(0.817f * Screen.width, 0.545f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Installed", "PartsButton");
            }
            else
            {
                GUI.Label(new Rect(0.807f * Screen.width, 0.42f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "$" + GoldPrice + " Gold", "GoldLabel");
                if (GUI.Button(new Rect(0.817f * Screen.width, 0.485f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Add Gold", "PartsButton"))
                {
                    Memory.GameScreen = "Gold";
                }
            }
            if (!ignitionOwned)
            {
                GUI.Label(new Rect(0.807f * Screen.width, 0.563f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "$" + CashPrice + " Cash", "CashLabel");
                // Cash unlock at position 90 follows the same one-step rule.
                if (Convert.ToInt32(Memory.VehiclePartsInventory.Substring(90, 1)) + 1 >= Memory.PartIndex)
                {
                    if (GUI.Button(new Rect(0.817f * Screen.width, 0.628f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Purchase", "PartsButton"))
                    {
                        if (Memory.SubtractModCash(CashPrice))
                        {
                            Memory.VehicleID = Memory.VehicleID.Substring(0, 90) + Memory.PartIndex.ToString("0") + Memory.VehicleID.Substring(91, Memory.VehicleID.Length - 91);
                        }
                        else if (Memory.GetGold() >= GoldPrice)
                        {
                            MainMenu.PopUpText = "Not Enough Cash. Please Use Gold Coins For Purchase.";
                        }
                        else
                        {
                            MainMenu.PopUpText = "Not Enough Cash. Would You Like To Add Gold Coins?";
                        }
                    }
                }
                else if (Memory.VehicleID.Substring(90, 1) != Memory.PartIndex.ToString("0"))
                {
                    GUI.Label(new Rect(0.817f * Screen.width, 0.628f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Locked", "PartsButton");
                }
                else
                {
                    GUI.Label(new Rect(0.817f * Screen.width, 0.628f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Installed", "PartsButton");
                }
            }
        }
        else if (Memory.GameScreen == "EngineExhaust")
        {
            // Exhaust items 1 to 3 share a frame, while item 4 uses the fixed "Exhaust4" style in
            // a smaller rectangle lower down at 0.15H.
            if (Memory.PartIndex < 4)
            {
                GUI.Label(new Rect(0.788f * Screen.width, 0.065f * Screen.height, 0.2f * Screen.width, 0.2f * Screen.height * 1.78f), string.Empty, "Exhaust" + Memory.PartIndex.ToString("0"));
            }
            else
            {
                GUI.Label(new Rect(0.83f * Screen.width, 0.15f * Screen.height, 0.116f * Screen.width, 0.11f * Screen.height * 1.78f), string.Empty, "Exhaust4");
            }
            GUI.Label(new Rect(0.828f * Screen.width, 0.021f * Screen.height, 0.12f * Screen.width, 0.12f * Screen.height * 1.78f), string.Empty, "ExhaustTitle");
            if (Memory.PartIndex > 1 && GUI.Button(new Rect(0.769f * Screen.width, 0.365f * Screen.height, Screen.width / 21, Screen.height / 5), string.Empty, "LeftArrow"))
            {
                Memory.PartIndex--;
            }
            // Four exhaust levels, so the right arrow stops at 4.
            if (Memory.PartIndex < 4 && GUI.Button(new Rect(0.96f * Screen.width, 0.365f * Screen.height, Screen.width / 21, Screen.height / 5), string.Empty, "RightArrow"))
            {
                Memory.PartIndex++;
            }
            // DynoID holds positions 84 to 91, the previewed exhaust in place of 92, then position
            // 95.
            DynoID = Memory.VehicleID.Substring(84, 8) + Memory.PartIndex.ToString("0") + Memory.VehicleID.Substring(95, 1);
            if (Memory.PartIndex == 1)
            {
                PartName = "Headers";
                PartDescription = "High Performance Exhaust Header System Package.";
                PartTechnical = "Complete High Performance Big Tube Headers.";
                GoldPrice = 1;
                CashPrice = 350;
            }
            else if (Memory.PartIndex == 2)
            {
                PartName = "Zoomies";
                PartDescription = "Side Exit Zoomies.";
                PartTechnical = "Perfect Package for Naturally Aspirated, Nitrous and Blown Applications. Side Exit Keeps Exhuast Fumes Out of Car and Oil and Debris From Under Tires In Case Of Engine Failure.";
                GoldPrice = 2;
                CashPrice = 500;
            }
            else if (Memory.PartIndex == 3)
            {
                PartName = "Fender Exit";
                PartDescription = "Fender Exit Headers.";
                PartTechnical = "Perfect Package for Naturally Aspirated, Nitrous and Blown Applications. Side Exit Keeps Exhuast Fumes Out of Car and Oil and Debris From Under Tires In Case Of Engine Failure.";
                GoldPrice = 3;
                CashPrice = 1000;
            }
            else if (Memory.PartIndex == 4)
            {
                PartName = "Bull Horns";
                PartDescription = "Bull Horns.";
                PartTechnical = "Love Them or Hate Them, Bull Horns Help Keep Exhuast Fumes Out of Car and Oil and Debris From Under The Rear Tires In Case Of Engine Failure While Providing A Slight Increase in Down Force.";
                GoldPrice = 4;
                CashPrice = 1500;
            }
            GUI.Label(new Rect(0.788f * Screen.width, 0.365f * Screen.height, 0.2f * Screen.width, 0.05f * Screen.height), PartName, "PartsText");
            GUI.Label(new Rect(Memory.OffsetLeft + 0.237f * Screen.width, 0.236f * Screen.height, 0.532f * Screen.width - Memory.OffsetLeft, 0.13f * Screen.height), PartDescription, "TextBodyShadow");
            GUI.Label(new Rect(Memory.OffsetLeft + 0.234f * Screen.width, 0.23f * Screen.height, 0.532f * Screen.width - Memory.OffsetLeft, 0.13f * Screen.height), PartDescription, "TextBody");
            GUI.Label(new Rect(Memory.OffsetLeft + 0.237f * Screen.width, 0.436f * Screen.height, 0.532f * Screen.width - Memory.OffsetLeft, 0.13f * Screen.height), PartTechnical, "TextBodyShadow");
            GUI.Label(new Rect(Memory.OffsetLeft + 0.234f * Screen.width, 0.43f * Screen.height, 0.532f * Screen.width - Memory.OffsetLeft, 0.13f * Screen.height), PartTechnical, "TextBody");
            bool exhaustOwned = false;
            // Exhaust ownership follows the inventory rule at position 92.
            if (Convert.ToInt32(Memory.VehiclePartsInventory.Substring(92, 1)) >= Memory.PartIndex && Memory.VehicleID.Substring(92, 1) != Memory.PartIndex.ToString("0"))
            {
                exhaustOwned = true;
                GUI.Label(new Rect(0.807f * Screen.width, 0.48f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "Inventory", "PartsText");
                if (GUI.Button(new Rect(0.817f * Screen.width, 0.545f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Install", "PartsButton"))
                {
                    Memory.VehicleID = Memory.VehicleID.Substring(0, 92) + Memory.PartIndex.ToString("0") + Memory.VehicleID.Substring(93, Memory.VehicleID.Length - 93);
                }
            }
            else if (Memory.GetGold() >= GoldPrice && Memory.VehicleID.Substring(92, 1) != Memory.PartIndex.ToString("0"))
            {
                GUI.Label(new Rect(0.807f * Screen.width, 0.42f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "$" + GoldPrice + " Gold", "GoldLabel");
                if (GUI.Button(new Rect(0.817f * Screen.width, 0.485f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Purchase", "PartsButton") && !Memory.PurchaseInProgress)
                {
                    // The gold purchase passes the ID with the new exhaust digit at position 92.
                    Memory.PurchaseItem(Memory.VehicleID, Memory.VehicleID.Substring(0, 92) + Memory.PartIndex.ToString("0") + Memory.VehicleID.Substring(93, Memory.VehicleID.Length - 93), GoldPrice, new object[0]);
                }
            }
            else if (Memory.VehicleID.Substring(92, 1) == Memory.PartIndex.ToString("0"))
            {
                exhaustOwned = true;
                GUI.Label(new Rect(0.807f * Screen.width, 0.48f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "Owned", "PartsText");
                GUI.Label(new Rect(0.817f * Screen.width, 0.545f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Installed", "PartsButton");
            }
            else
            {
                GUI.Label(new Rect(0.807f * Screen.width, 0.42f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "$" + GoldPrice + " Gold", "GoldLabel");
                if (GUI.Button(new Rect(0.817f * Screen.width, 0.485f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Add Gold", "PartsButton"))
                {
                    Memory.GameScreen = "Gold";
                }
            }
            if (!exhaustOwned)
            {
                GUI.Label(new Rect(0.807f * Screen.width, 0.563f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "$" + CashPrice + " Cash", "CashLabel");
                // Cash unlock at position 92 follows the same one-step rule.
                if (Convert.ToInt32(Memory.VehiclePartsInventory.Substring(92, 1)) + 1 >= Memory.PartIndex)
                {
                    if (GUI.Button(new Rect(0.817f * Screen.width, 0.628f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Purchase", "PartsButton"))
                    {
                        if (Memory.SubtractModCash(CashPrice))
                        {
                            Memory.VehicleID = Memory.VehicleID.Substring(0, 92) + Memory.PartIndex.ToString("0") + Memory.VehicleID.Substring(93, Memory.VehicleID.Length - 93);
                        }
                        else if (Memory.GetGold() >= GoldPrice)
                        {
                            MainMenu.PopUpText = "Not Enough Cash. Please Use Gold Coins For Purchase.";
                        }
                        else
                        {
                            MainMenu.PopUpText = "Not Enough Cash. Would You Like To Add Gold Coins?";
                        }
                    }
                }
                else if (Memory.VehicleID.Substring(92, 1) != Memory.PartIndex.ToString("0"))
                {
                    GUI.Label(new Rect(0.817f * Screen.width, 0.628f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Locked", "PartsButton");
                }
                else
                {
                    GUI.Label(new Rect(0.817f * Screen.width, 0.628f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Installed", "PartsButton");
                }
            }
        }
        else if (Memory.GameScreen == "EngineBoost")
        {
            // The boost page shows four kits at odd indexes 1, 3, 5 and 7. Image styles "Boost1"
            // to "Boost3" match the first three, and every other value, 7 included, draws
            // "Boost4".
            if (Memory.PartIndex == 1)
            {
                GUI.Label(new Rect(0.818f * Screen.width, 0.125f * Screen.height, 0.15f * Screen.width, 0.12f * Screen.height * 1.78f), string.Empty, "Boost1");
            }
            else if (Memory.PartIndex == 3)
            {
                GUI.Label(new Rect(0.788f * Screen.width, 0.065f * Screen.height, 0.2f * Screen.width, 0.2f * Screen.height * 1.78f), string.Empty, "Boost2");
            }
            else if (Memory.PartIndex == 5)
            {
                GUI.Label(new Rect(0.788f * Screen.width, 0.065f * Screen.height, 0.2f * Screen.width, 0.2f * Screen.height * 1.78f), string.Empty, "Boost3");
            }
            else
            {
                GUI.Label(new Rect(0.818f * Screen.width, 0.12f * Screen.height, 0.14f * Screen.width, 0.14f * Screen.height * 1.78f), string.Empty, "Boost4");
            }
            GUI.Label(new Rect(0.83f * Screen.width, 0.021f * Screen.height, 0.12f * Screen.width, 0.12f * Screen.height * 1.78f), string.Empty, "BoostTitle");
            // The arrows step by two, so starting from 1 the index moves through 1, 3, 5 and 7.
            // The catalogue below only matches odd values, so an even index carried in from
            // another screen leaves the fields from the last match.
            if (Memory.PartIndex > 1 && GUI.Button(new Rect(0.769f * Screen.width, 0.365f * Screen.height, Screen.width / 21, Screen.height / 5), string.Empty, "LeftArrow"))
            {
                Memory.PartIndex -= 2;
            }
            if (Memory.PartIndex < 7 && GUI.Button(new Rect(0.96f * Screen.width, 0.365f * Screen.height, Screen.width / 21, Screen.height / 5), string.Empty, "RightArrow"))
            {
                Memory.PartIndex += 2;
            }
            // Each boost kit sells two variants. GoldPrice carries the first variant's gold price
            // and CashPrice the second's, both taken from Prices.PowerAdders, and both rows below
            // pay in gold.
            if (Memory.PartIndex == 1)
            {
                PartName = "Nitrous";
                PartDescription = "Nitrous System Package.";
                PartTechnical = "Complete Nitrous System Including Purge Solenoid. \n\nPlate: 1500 HP With Properly Built Engine.\nFogger: 2500 HP with properly built engine.\nMulti Stage: 3000+ HP with properly built engine.";
                GoldPrice = Prices.PowerAdders.plate;
                CashPrice = Prices.PowerAdders.fogger;
                // The boost DynoID keeps positions 84 to 92 and appends an even boost digit. For
                // nitrous that is 2, which the spec sheet calls Nitrous Fogger.
                DynoID = Memory.VehicleID.Substring(84, 9) + "2";
            }
            else if (Memory.PartIndex == 3)
            {
                // The sale values only change the technical text and add the sale ribbon. Both
                // prices still come from Prices.PowerAdders, whatever SaleItem holds.
                if (Memory.SaleItem == "056")
                {
                    PartName = "Blower";
                    PartDescription = "Roots and Screw Blown Packages.";
                    PartTechnical = "All Roots Blowers Marked Down From $10 Gold!\n\nRoots Blower: 2500 HP With Properly Built Engine.\nScrew Blower: 3500 HP with properly built engine.";
                    GoldPrice = Prices.PowerAdders.roots;
                    CashPrice = Prices.PowerAdders.screw;
                    GUI.Label(new Rect(0.932f * Screen.width, 0.082f * Screen.height, 0.06f * Screen.width, 0.06f * Screen.width), string.Empty, "RibbonSale");
                }
                else if (Memory.SaleItem == "057")
                {
                    PartName = "Blower";
                    PartDescription = "Roots and Screw Blown Packages.";
                    PartTechnical = "All Screw Blowers Marked Down From $20 Gold!\n\nRoots Blower: 2500 HP With Properly Built Engine.\nScrew Blower: 3500 HP with properly built engine.";
                    GoldPrice = Prices.PowerAdders.roots;
                    CashPrice = Prices.PowerAdders.screw;
                    GUI.Label(new Rect(0.932f * Screen.width, 0.082f * Screen.height, 0.06f * Screen.width, 0.06f * Screen.width), string.Empty, "RibbonSale");
                }
                else
                {
                    PartName = "Blower";
                    PartDescription = "Roots and Screw Blown Packages.";
                    PartTechnical = "Complete Blower System Hat and Injectors.\n\nRoots Blower: 2500 HP With Properly Built Engine.\nScrew Blower: 3500 HP with properly built engine.";
                    GoldPrice = Prices.PowerAdders.roots;
                    CashPrice = Prices.PowerAdders.screw;
                }
                // The blower preview appends 4, which the spec sheet calls Screw Blower.
                DynoID = Memory.VehicleID.Substring(84, 9) + "4";
            }
            else if (Memory.PartIndex == 5)
            {
                if (Memory.SaleItem == "053")
                {
                    PartName = "Turbo";
                    PartDescription = "Single and Twin Turbo Packages.";
                    PartTechnical = "All Single Turbos Marked Down From $15 Gold!\n\nSingle Turbo: 2500 HP With Properly Built Engine.\nTwin Turbos: 3500 HP with properly built engine.";
                    GoldPrice = Prices.PowerAdders.turbo;
                    CashPrice = Prices.PowerAdders.twinturbo;
                    GUI.Label(new Rect(0.932f * Screen.width, 0.082f * Screen.height, 0.06f * Screen.width, 0.06f * Screen.width), string.Empty, "RibbonSale");
                }
                else if (Memory.SaleItem == "054")
                {
                    PartName = "Turbo";
                    PartDescription = "Single and Twin Turbo Packages.";
                    PartTechnical = "All Twin Turbos Marked Down From $25 Gold!\n\nSingle Turbo: 2500 HP With Properly Built Engine.\nTwin Turbos: 3500 HP with properly built engine.";
                    GoldPrice = Prices.PowerAdders.turbo;
                    CashPrice = Prices.PowerAdders.twinturbo;
                    GUI.Label(new Rect(0.932f * Screen.width, 0.082f * Screen.height, 0.06f * Screen.width, 0.06f * Screen.width), string.Empty, "RibbonSale");
                }
                else
                {
                    PartName = "Turbo";
                    PartDescription = "Single and Twin Turbo Packages.";
                    PartTechnical = "Complete Intercooled Turbo System.\n\nSingle Turbo: 2500 HP With Properly Built Engine.\nTwin Turbos: 3500 HP with properly built engine.";
                    GoldPrice = Prices.PowerAdders.turbo;
                    CashPrice = Prices.PowerAdders.twinturbo;
                }
                // The turbo preview appends 6, which the spec sheet calls Twin Turbos.
                DynoID = Memory.VehicleID.Substring(84, 9) + "6";
            }
            else if (Memory.PartIndex == 7)
            {
                // SaleItem "001" draws the "RibbonNew" style instead of the sale ribbon and keeps
                // the regular text.
                if (Memory.SaleItem == "001")
                {
                    PartName = "Supercharger";
                    PartDescription = "Belt and Crankshaft Driven Superchargers.";
                    PartTechnical = "Complete Supercharger System.\n\nBelt Driven: 1500 HP With Properly Built Engine.\nCrank Driven: 3000+ HP with properly built engine.";
                    GoldPrice = Prices.PowerAdders.belt;
                    CashPrice = Prices.PowerAdders.crank;
                    GUI.Label(new Rect(0.932f * Screen.width, 0.082f * Screen.height, 0.06f * Screen.width, 0.06f * Screen.width), string.Empty, "RibbonNew");
                }
                else if (Memory.SaleItem == "050")
                {
                    PartName = "Supercharger";
                    PartDescription = "Belt and Crankshaft Driven Superchargers.";
                    PartTechnical = "Sale! Belt Driven Marked Down From $10 Gold!\n\nBelt Driven: 1500 HP With Properly Built Engine.\nCrank Driven: 3000+ HP with properly built engine.";
                    GoldPrice = Prices.PowerAdders.belt;
                    CashPrice = Prices.PowerAdders.crank;
                    GUI.Label(new Rect(0.932f * Screen.width, 0.082f * Screen.height, 0.06f * Screen.width, 0.06f * Screen.width), string.Empty, "RibbonSale");
                }
                else if (Memory.SaleItem == "051")
                {
                    PartName = "Supercharger";
                    PartDescription = "Belt and Crankshaft Driven Superchargers.";
                    PartTechnical = "Sale! Crank Driven Marked Down From $20 Gold!\n\nBelt Driven: 1500 HP With Properly Built Engine.\nCrank Driven: 3000+ HP with properly built engine.";
                    GoldPrice = Prices.PowerAdders.belt;
                    CashPrice = Prices.PowerAdders.crank;
                    GUI.Label(new Rect(0.932f * Screen.width, 0.082f * Screen.height, 0.06f * Screen.width, 0.06f * Screen.width), string.Empty, "RibbonSale");
                }
                else
                {
                    PartName = "Supercharger";
                    PartDescription = "Belt and Crankshaft Driven Superchargers.";
                    PartTechnical = "Complete Supercharger System.\n\nBelt Driven: 1500 HP With Properly Built Engine.\nCrank Driven: 3000+ HP with properly built engine.";
                    GoldPrice = Prices.PowerAdders.belt;
                    CashPrice = Prices.PowerAdders.crank;
                }
                // The supercharger preview appends 8, which the spec sheet lists as a Centrifugal
                // Supercharger.
                DynoID = Memory.VehicleID.Substring(84, 9) + "8";
            }
            // The nitrous page leaves out the name label. Its three price rows start higher, at
            // 0.332H, to fit the extra Multi Stage row.
            if (Memory.PartIndex != 1)
            {
                GUI.Label(new Rect(0.788f * Screen.width, 0.365f * Screen.height, 0.2f * Screen.width, 0.05f * Screen.height), PartName, "PartsText");
            }
            GUI.Label(new Rect(Memory.OffsetLeft + 0.237f * Screen.width, 0.236f * Screen.height, 0.532f * Screen.width - Memory.OffsetLeft, 0.13f * Screen.height), PartDescription, "TextBodyShadow");
            GUI.Label(new Rect(Memory.OffsetLeft + 0.234f * Screen.width, 0.23f * Screen.height, 0.532f * Screen.width - Memory.OffsetLeft, 0.13f * Screen.height), PartDescription, "TextBody");
            GUI.Label(new Rect(Memory.OffsetLeft + 0.237f * Screen.width, 0.436f * Screen.height, 0.532f * Screen.width - Memory.OffsetLeft, 0.13f * Screen.height), PartTechnical, "TextBodyShadow");
            GUI.Label(new Rect(Memory.OffsetLeft + 0.234f * Screen.width, 0.43f * Screen.height, 0.532f * Screen.width - Memory.OffsetLeft, 0.13f * Screen.height), PartTechnical, "TextBody");
            // adderSuffix names the first variant for the first price row. It is reassigned before
            // the second row.
            string adderSuffix = string.Empty;
            if (Memory.PartIndex == 1)
            {
                adderSuffix = " Nitrous Plate";
            }
            else if (Memory.PartIndex == 3)
            {
                adderSuffix = " Roots Blower";
            }
            else if (Memory.PartIndex == 5)
            {
                adderSuffix = " Single Turbo";
            }
            else if (Memory.PartIndex == 7)
            {
                adderSuffix = " Belt Driven";
            }
            // secondIndex is the boost digit of the second variant: 2, 4, 6 or 8 for pages 1, 3, 5
            // and 7. The first variant's digit is PartIndex itself.
            int secondIndex = Memory.PartIndex + 1;
            // PowerAdder keeps one ownership flag per variant, in the order plate, fogger, roots,
            // screw, single turbo, twin turbos, belt, crank and multi stage. The first variant of
            // page n is at index n-1, so page 5 reads index 4.
            if (Memory.PartIndex == 1 && Memory.PowerAdder.Substring(0, 1) != "1")
            {
                GUI.Label(new Rect(0.807f * Screen.width, 0.332f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "$" + GoldPrice + adderSuffix, "GoldLabel");
            }
            else if (Memory.PartIndex == 1 && Memory.PowerAdder.Substring(0, 1) == "1")
            {
                GUI.Label(new Rect(0.807f * Screen.width, 0.332f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "Nitrous Plate", "PartsText");
            }
            else if (Memory.PartIndex == 3 && Memory.PowerAdder.Substring(2, 1) != "1")
            {
                GUI.Label(new Rect(0.807f * Screen.width, 0.42f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "$" + GoldPrice + adderSuffix, "GoldLabel");
            }
            else if (Memory.PartIndex == 3 && Memory.PowerAdder.Substring(2, 1) == "1")
            {
                GUI.Label(new Rect(0.807f * Screen.width, 0.42f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "Roots Blower", "PartsText");
            }
            else if (Memory.PartIndex == 5 && Memory.PowerAdder.Substring(4, 1) != "1")
            {
                GUI.Label(new Rect(0.807f * Screen.width, 0.42f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "$" + GoldPrice + adderSuffix, "GoldLabel");
            }
            else if (Memory.PartIndex == 5 && Memory.PowerAdder.Substring(4, 1) == "1")
            {
                GUI.Label(new Rect(0.807f * Screen.width, 0.42f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "Single Turbo", "PartsText");
            }
            else if (Memory.PartIndex == 7 && Memory.PowerAdder.Substring(6, 1) != "1")
            {
                GUI.Label(new Rect(0.807f * Screen.width, 0.42f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "$" + GoldPrice + adderSuffix, "GoldLabel");
            }
            else if (Memory.PartIndex == 7 && Memory.PowerAdder.Substring(6, 1) == "1")
            {
                GUI.Label(new Rect(0.807f * Screen.width, 0.42f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "Belt Driven", "PartsText");
            }
            // The first variant is offered when gold covers GoldPrice and boost digit 95 is not
            // PartIndex. An unowned kit gets "Purchase", and an owned one "Install".
            if (Memory.GetGold() >= GoldPrice && Memory.VehicleID.Substring(95, 1) != Memory.PartIndex.ToString("0"))
            {
                if (Memory.PartIndex == 1 && Memory.PowerAdder.Substring(0, 1) != "1")
                {
                    if (GUI.Button(new Rect(0.817f * Screen.width, 0.392f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Purchase", "PartsButton") && !Memory.PurchaseInProgress)
                    {
                        // Each boost purchase uses its own slot range. The plate uses slots 19 to
                        // 21 of a 22-slot array, holding the current VehicleID, PowerAdder and the
                        // PartIndex number.
                        object[] purchaseData = new object[22];
                        purchaseData[19] = Memory.VehicleID;
                        purchaseData[20] = Memory.PowerAdder;
                        purchaseData[21] = Memory.PartIndex;
                        Memory.PurchaseItem(Memory.VehicleID, null, GoldPrice, purchaseData);
                    }
                }
                else if (Memory.PartIndex == 1 && Memory.PowerAdder.Substring(0, 1) == "1")
                {
                    if (GUI.Button(new Rect(0.817f * Screen.width, 0.392f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Install", "PartsButton"))
                    {
                        // The nitrous plate install writes only position 95, leaving positions 93
                        // and 94 unchanged.
                        Memory.VehicleID = Memory.VehicleID.Substring(0, 95) + Memory.PartIndex.ToString("0") + Memory.VehicleID.Substring(96, Memory.VehicleID.Length - 96);
                    }
                }
                else if (Memory.PartIndex == 3 && Memory.PowerAdder.Substring(2, 1) != "1")
                {
                    if (GUI.Button(new Rect(0.817f * Screen.width, 0.485f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Purchase", "PartsButton") && !Memory.PurchaseInProgress)
                    {
                        // The Roots purchase uses slots 22 to 24 of a 25-slot array.
                        object[] purchaseData = new object[25];
                        purchaseData[22] = Memory.VehicleID;
                        purchaseData[23] = Memory.PowerAdder;
                        purchaseData[24] = Memory.PartIndex;
                        Memory.PurchaseItem(Memory.VehicleID, null, GoldPrice, purchaseData);
                    }
                }
                else if (Memory.PartIndex == 3 && Memory.PowerAdder.Substring(2, 1) == "1")
                {
                    if (GUI.Button(new Rect(0.817f * Screen.width, 0.485f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Install", "PartsButton"))
                    {
                        // The blower install writes "80" and the page digit over positions 93 to
                        // 95, so position 95 becomes 3 (Roots Blower).
                        Memory.VehicleID = Memory.VehicleID.Substring(0, 93) + "80" + Memory.PartIndex.ToString("0") + Memory.VehicleID.Substring(96, Memory.VehicleID.Length - 96);
                    }
                }
                else if (Memory.PartIndex == 5 && Memory.PowerAdder.Substring(4, 1) != "1")
                {
                    if (GUI.Button(new Rect(0.817f * Screen.width, 0.485f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Purchase", "PartsButton") && !Memory.PurchaseInProgress)
                    {
                        // The single-turbo purchase uses slots 25 to 27 of a 28-slot array.
                        object[] purchaseData = new object[28];
                        purchaseData[25] = Memory.VehicleID;
                        purchaseData[26] = Memory.PowerAdder;
                        purchaseData[27] = Memory.PartIndex;
                        Memory.PurchaseItem(Memory.VehicleID, null, GoldPrice, purchaseData);
                    }
                }
                else if (Memory.PartIndex == 5 && Memory.PowerAdder.Substring(4, 1) == "1")
                {
                    if (GUI.Button(new Rect(0.817f * Screen.width, 0.485f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Install", "PartsButton"))
                    {
                        // The turbo install writes "01" and the page digit over positions 93 to
                        // 95, so position 95 becomes 5 (Single Turbo).
                        Memory.VehicleID = Memory.VehicleID.Substring(0, 93) + "01" + Memory.PartIndex.ToString("0") + Memory.VehicleID.Substring(96, Memory.VehicleID.Length - 96);
                    }
                }
                else if (Memory.PartIndex == 7 && Memory.PowerAdder.Substring(6, 1) != "1")
                {
                    if (GUI.Button(new Rect(0.817f * Screen.width, 0.485f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Purchase", "PartsButton") && !Memory.PurchaseInProgress)
                    {
                        // The belt-driven purchase uses slots 53 to 55 of a 56-slot array. Slot 55
                        // gets PartIndex as a string, where the other boost kits pass the number.
                        object[] purchaseData = new object[56];
                        purchaseData[53] = Memory.VehicleID;
                        purchaseData[54] = Memory.PowerAdder;
                        purchaseData[55] = Memory.PartIndex.ToString("0");
                        Memory.PurchaseItem(Memory.VehicleID, null, GoldPrice, purchaseData);
                    }
                }
                else if (Memory.PartIndex == 7 && Memory.PowerAdder.Substring(6, 1) == "1" && GUI.Button(new Rect(0.817f * Screen.width, 0.485f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Install", "PartsButton"))
                {
                    // The belt-driven install writes "01" and the digit 7 over positions 93 to 95.
                    Memory.VehicleID = Memory.VehicleID.Substring(0, 93) + "01" + Memory.PartIndex.ToString("0") + Memory.VehicleID.Substring(96, Memory.VehicleID.Length - 96);
                }
            }
            else if (Memory.VehicleID.Substring(95, 1) == Memory.PartIndex.ToString("0"))
            {
                if (Memory.PartIndex == 1)
                {
                    GUI.Label(new Rect(0.817f * Screen.width, 0.392f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Installed", "PartsButton");
                }
                else
                {
                    GUI.Label(new Rect(0.817f * Screen.width, 0.485f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Installed", "PartsButton");
                }
            }
            else if (Memory.PartIndex == 1 && Memory.PowerAdder.Substring(0, 1) != "1")
            {
                if (GUI.Button(new Rect(0.817f * Screen.width, 0.392f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Add Gold", "PartsButton"))
                {
                    Memory.GameScreen = "Gold";
                }
            }
            else if (Memory.PartIndex == 1 && Memory.PowerAdder.Substring(0, 1) == "1")
            {
                if (GUI.Button(new Rect(0.817f * Screen.width, 0.392f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Install", "PartsButton"))
                {
                    Memory.VehicleID = Memory.VehicleID.Substring(0, 95) + Memory.PartIndex.ToString("0") + Memory.VehicleID.Substring(96, Memory.VehicleID.Length - 96);
                }
            }
            else if (Memory.PartIndex == 3 && Memory.PowerAdder.Substring(2, 1) != "1")
            {
                if (GUI.Button(new Rect(0.817f * Screen.width, 0.485f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Add Gold", "PartsButton"))
                {
                    Memory.GameScreen = "Gold";
                }
            }
            else if (Memory.PartIndex == 3 && Memory.PowerAdder.Substring(2, 1) == "1")
            {
                if (GUI.Button(new Rect(0.817f * Screen.width, 0.485f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Install", "PartsButton"))
                {
                    Memory.VehicleID = Memory.VehicleID.Substring(0, 93) + "80" + Memory.PartIndex.ToString("0") + Memory.VehicleID.Substring(96, Memory.VehicleID.Length - 96);
                }
            }
            else if (Memory.PartIndex == 5 && Memory.PowerAdder.Substring(4, 1) != "1")
            {
                if (GUI.Button(new Rect(0.817f * Screen.width, 0.485f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Add Gold", "PartsButton"))
                {
                    Memory.GameScreen = "Gold";
                }
            }
            else if (Memory.PartIndex == 5 && Memory.PowerAdder.Substring(4, 1) == "1")
            {
                if (GUI.Button(new Rect(0.817f * Screen.width, 0.485f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Install", "PartsButton"))
                {
                    Memory.VehicleID = Memory.VehicleID.Substring(0, 93) + "01" + Memory.PartIndex.ToString("0") + Memory.VehicleID.Substring(96, Memory.VehicleID.Length - 96);
                }
            }
            else if (Memory.PartIndex == 7 && Memory.PowerAdder.Substring(6, 1) != "1")
            {
                if (GUI.Button(new Rect(0.817f * Screen.width, 0.485f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Add Gold", "PartsButton"))
                {
                    Memory.GameScreen = "Gold";
                }
            }
            else if (Memory.PartIndex == 7 && Memory.PowerAdder.Substring(6, 1) == "1" && GUI.Button(new Rect(0.817f * Screen.width, 0.485f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Install", "PartsButton"))
            {
                Memory.VehicleID = Memory.VehicleID.Substring(0, 93) + "01" + Memory.PartIndex.ToString("0") + Memory.VehicleID.Substring(96, Memory.VehicleID.Length - 96);
            }
            // The suffix now names the second variant for the second price row.
            if (Memory.PartIndex == 1)
            {
                adderSuffix = " Nitrous Fogger";
            }
            else if (Memory.PartIndex == 3)
            {
                adderSuffix = " Screw Blower";
            }
            else if (Memory.PartIndex == 5)
            {
                adderSuffix = " Twin Turbos";
            }
            else if (Memory.PartIndex == 7)
            {
                adderSuffix = " Crank Driven";
            }
            // Second-variant flags are at PowerAdder indexes 1, 3, 5 and 7. The labels use the
            // "GoldLabel" style because the second row is also paid in gold.
            if (Memory.PartIndex == 1 && Memory.PowerAdder.Substring(1, 1) != "1")
            {
                GUI.Label(new Rect(0.807f * Screen.width, 0.455f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "$" + CashPrice + adderSuffix, "GoldLabel");
            }
            else if (Memory.PartIndex == 1 && Memory.PowerAdder.Substring(1, 1) == "1")
            {
                GUI.Label(new Rect(0.807f * Screen.width, 0.455f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "Nitrous Fogger", "PartsText");
            }
            else if (Memory.PartIndex == 3 && Memory.PowerAdder.Substring(3, 1) != "1")
            {
                GUI.Label(new Rect(0.807f * Screen.width, 0.563f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "$" + CashPrice + adderSuffix, "GoldLabel");
            }
            else if (Memory.PartIndex == 3 && Memory.PowerAdder.Substring(3, 1) == "1")
            {
                GUI.Label(new Rect(0.807f * Screen.width, 0.563f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "Screw Blower", "PartsText");
            }
            else if (Memory.PartIndex == 5 && Memory.PowerAdder.Substring(5, 1) != "1")
            {
                GUI.Label(new Rect(0.807f * Screen.width, 0.563f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "$" + CashPrice + adderSuffix, "GoldLabel");
            }
            else if (Memory.PartIndex == 5 && Memory.PowerAdder.Substring(5, 1) == "1")
            {
                GUI.Label(new Rect(0.807f * Screen.width, 0.563f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "Twin Turbos", "PartsText");
            }
            else if (Memory.PartIndex == 7 && Memory.PowerAdder.Substring(7, 1) != "1")
            {
                GUI.Label(new Rect(0.807f * Screen.width, 0.563f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "$" + CashPrice + adderSuffix, "GoldLabel");
            }
            else if (Memory.PartIndex == 7 && Memory.PowerAdder.Substring(7, 1) == "1")
            {
                GUI.Label(new Rect(0.807f * Screen.width, 0.563f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "Crank Driven", "PartsText");
            }
            // The second variant is compared against CashPrice and blocked while boost digit 95
            // already equals secondIndex.
            if (Memory.GetGold() >= CashPrice && Memory.VehicleID.Substring(95, 1) != secondIndex.ToString("0"))
            {
                if (secondIndex == 2 && Memory.PowerAdder.Substring(1, 1) != "1")
                {
                    if (GUI.Button(new Rect(0.817f * Screen.width, 0.515f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Purchase", "PartsButton") && !Memory.PurchaseInProgress)
                    {
                        // The fogger purchase uses slots 28 to 30 of a 31-slot array, with
                        // secondIndex passed as a string.
                        object[] purchaseData = new object[31];
                        purchaseData[28] = Memory.VehicleID;
                        purchaseData[29] = Memory.PowerAdder;
                        purchaseData[30] = secondIndex.ToString("0");
                        Memory.PurchaseItem(Memory.VehicleID, null, CashPrice, purchaseData);
                    }
                }
                else if (secondIndex == 2 && Memory.PowerAdder.Substring(1, 1) == "1")
                {
                    if (GUI.Button(new Rect(0.817f * Screen.width, 0.515f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Install", "PartsButton"))
                    {
                        // The fogger install writes digit 2 straight into position 95, leaving
                        // positions 93 and 94 as they are, like the plate.
                        Memory.VehicleID = Memory.VehicleID.Substring(0, 95) + secondIndex.ToString("0") + Memory.VehicleID.Substring(96, Memory.VehicleID.Length - 96);
                    }
                }
                else if (secondIndex == 4 && Memory.PowerAdder.Substring(3, 1) != "1")
                {
                    if (GUI.Button(new Rect(0.817f * Screen.width, 0.628f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Purchase", "PartsButton") && !Memory.PurchaseInProgress)
                    {
                        // The screw-blower purchase uses slots 31 to 33 of a 34-slot array.
                        object[] purchaseData = new object[34];
                        purchaseData[31] = Memory.VehicleID;
                        purchaseData[32] = Memory.PowerAdder;
                        purchaseData[33] = secondIndex.ToString("0");
                        Memory.PurchaseItem(Memory.VehicleID, null, CashPrice, purchaseData);
                    }
                }
                else if (secondIndex == 4 && Memory.PowerAdder.Substring(3, 1) == "1")
                {
                    if (GUI.Button(new Rect(0.817f * Screen.width, 0.628f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Install", "PartsButton"))
                    {
                        // The screw install writes "80" and the digit 4 over positions 93 to 95.
                        Memory.VehicleID = Memory.VehicleID.Substring(0, 93) + "80" + secondIndex.ToString("0") + Memory.VehicleID.Substring(96, Memory.VehicleID.Length - 96);
                    }
                }
                else if (secondIndex == 6 && Memory.PowerAdder.Substring(5, 1) != "1")
                {
                    if (GUI.Button(new Rect(0.817f * Screen.width, 0.628f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Purchase", "PartsButton") && !Memory.PurchaseInProgress)
                    {
                        // The twin-turbo purchase uses slots 34 to 36 of a 37-slot array.
                        object[] purchaseData = new object[37];
                        purchaseData[34] = Memory.VehicleID;
                        purchaseData[35] = Memory.PowerAdder;
                        purchaseData[36] = secondIndex.ToString("0");
                        Memory.PurchaseItem(Memory.VehicleID, null, CashPrice, purchaseData);
                    }
                }
                else if (secondIndex == 6 && Memory.PowerAdder.Substring(5, 1) == "1")
                {
                    if (GUI.Button(new Rect(0.817f * Screen.width, 0.628f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Install", "PartsButton"))
                    {
                        // The twin-turbo install writes "01" and the digit 6 over positions 93 to
                        // 95.
                        Memory.VehicleID = Memory.VehicleID.Substring(0, 93) + "01" + secondIndex.ToString("0") + Memory.VehicleID.Substring(96, Memory.VehicleID.Length - 96);
                    }
                }
                else if (secondIndex == 8 && Memory.PowerAdder.Substring(7, 1) != "1")
                {
                    if (GUI.Button(new Rect(0.817f * Screen.width, 0.628f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Purchase", "PartsButton") && !Memory.PurchaseInProgress)
                    {
                        // The crank-driven purchase uses slots 37 to 39 of a 40-slot array.
                        object[] purchaseData = new object[40];
                        purchaseData[37] = Memory.VehicleID;
                        purchaseData[38] = Memory.PowerAdder;
                        purchaseData[39] = secondIndex.ToString("0");
                        Memory.PurchaseItem(Memory.VehicleID, null, CashPrice, purchaseData);
                    }
                }
                else if (secondIndex == 8 && Memory.PowerAdder.Substring(7, 1) == "1" && GUI.Button(new Rect(0.817f * Screen.width, 0.628f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Install", "PartsButton"))
                {
                    Memory.VehicleID = Memory.VehicleID.Substring(0, 93) + "01" + secondIndex.ToString("0") + Memory.VehicleID.Substring(96, Memory.VehicleID.Length - 96);
                }
            }
            else if (Memory.VehicleID.Substring(95, 1) == secondIndex.ToString("0"))
            {
                if (secondIndex == 2)
                {
                    GUI.Label(new Rect(0.817f * Screen.width, 0.515f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Installed", "PartsButton");
                }
                else
                {
                    GUI.Label(new Rect(0.817f * Screen.width, 0.628f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Installed", "PartsButton");
                }
            }
            else if (secondIndex == 2 && Memory.PowerAdder.Substring(1, 1) != "1")
            {
                if (GUI.Button(new Rect(0.817f * Screen.width, 0.515f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Add Gold", "PartsButton"))
                {
                    Memory.GameScreen = "Gold";
                }
            }
            else if (secondIndex == 2 && Memory.PowerAdder.Substring(1, 1) == "1")
            {
                if (GUI.Button(new Rect(0.817f * Screen.width, 0.515f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Install", "PartsButton"))
                {
                    Memory.VehicleID = Memory.VehicleID.Substring(0, 95) + secondIndex.ToString("0") + Memory.VehicleID.Substring(96, Memory.VehicleID.Length - 96);
                }
            }
            else if (secondIndex == 4 && Memory.PowerAdder.Substring(3, 1) != "1")
            {
                if (GUI.Button(new Rect(0.817f * Screen.width, 0.628f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Add Gold", "PartsButton"))
                {
                    Memory.GameScreen = "Gold";
                }
            }
            else if (secondIndex == 4 && Memory.PowerAdder.Substring(3, 1) == "1")
            {
                if (GUI.Button(new Rect(0.817f * Screen.width, 0.628f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Install", "PartsButton"))
                {
                    Memory.VehicleID = Memory.VehicleID.Substring(0, 93) + "80" + secondIndex.ToString("0") + Memory.VehicleID.Substring(96, Memory.VehicleID.Length - 96);
                }
            }
            else if (secondIndex == 6 && Memory.PowerAdder.Substring(5, 1) != "1")
            {
                if (GUI.Button(new Rect(0.817f * Screen.width, 0.628f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Add Gold", "PartsButton"))
                {
                    Memory.GameScreen = "Gold";
                }
            }
            else if (secondIndex == 6 && Memory.PowerAdder.Substring(5, 1) == "1")
            {
                if (GUI.Button(new Rect(0.817f * Screen.width, 0.628f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Install", "PartsButton"))
                {
                    Memory.VehicleID = Memory.VehicleID.Substring(0, 93) + "01" + secondIndex.ToString("0") + Memory.VehicleID.Substring(96, Memory.VehicleID.Length - 96);
                }
            }
            else if (secondIndex == 8 && Memory.PowerAdder.Substring(7, 1) != "1")
            {
                if (GUI.Button(new Rect(0.817f * Screen.width, 0.628f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Add Gold", "PartsButton"))
                {
                    Memory.GameScreen = "Gold";
                }
            }
            else if (secondIndex == 8 && Memory.PowerAdder.Substring(7, 1) == "1" && GUI.Button(new Rect(0.817f * Screen.width, 0.628f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Install", "PartsButton"))
            {
                Memory.VehicleID = Memory.VehicleID.Substring(0, 93) + "80" + secondIndex.ToString("0") + Memory.VehicleID.Substring(96, Memory.VehicleID.Length - 96);
            }
            // Only the nitrous page has a third row, for the Multi Stage kit. It is flagged at
            // PowerAdder index 8 and priced from Prices.PowerAdders.multikit.
            if (Memory.PartIndex == 1)
            {
                if (Memory.PartIndex == 1 && Memory.PowerAdder.Substring(8, 1) != "1")
                {
                    GUI.Label(new Rect(0.807f * Screen.width, 0.578f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "$" + Prices.PowerAdders.multikit + " Multi Stage", "GoldLabel");
                }
                else if (Memory.PartIndex == 1 && Memory.PowerAdder.Substring(8, 1) == "1")
                {
                    GUI.Label(new Rect(0.807f * Screen.width, 0.578f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "Multi Stage", "PartsText");
                }
                // The row handles three states. An unowned kit shows "Purchase" when gold covers
                // multikit and "Add Gold" otherwise. An owned kit shows "Install" until boost
                // digit 95 is 9, then "Installed".
                if (Memory.PowerAdder.Substring(8, 1) != "1")
                {
                    if (Memory.GetGold() >= Prices.PowerAdders.multikit)
                    {
                        if (GUI.Button(new Rect(0.817f * Screen.width, 0.638f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Purchase", "PartsButton") && !Memory.PurchaseInProgress)
                        {
                            // The Multi Stage purchase sets only slots 28 and 29 of a 32-slot
                            // array, the same two slots the fogger uses. Slot 30 and slot 31 stay
                            // null.
                            object[] purchaseData = new object[32];
                            purchaseData[28] = Memory.VehicleID;
                            purchaseData[29] = Memory.PowerAdder;
                            Memory.PurchaseItem(Memory.VehicleID, null, Prices.PowerAdders.multikit, purchaseData);
                        }
                    }
                    else if (GUI.Button(new Rect(0.817f * Screen.width, 0.638f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Add Gold", "PartsButton"))
                    {
                        Memory.GameScreen = "Gold";
                    }
                }
                else if (Memory.PowerAdder.Substring(8, 1) == "1" && Memory.VehicleID.Substring(95, 1) != "9")
                {
                    if (GUI.Button(new Rect(0.817f * Screen.width, 0.638f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Install", "PartsButton"))
                    {
                        // The install writes 9 into position 95, which the spec sheet calls "Multi
                        // Stage Nitrous". Positions 93 and 94 are left as they were.
                        Memory.VehicleID = Memory.VehicleID.Substring(0, 95) + "9" + Memory.VehicleID.Substring(96, Memory.VehicleID.Length - 96);
                    }
                }
                else if (Memory.VehicleID.Substring(95, 1) == "9")
                {
                    GUI.Label(new Rect(0.817f * Screen.width, 0.638f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Installed", "PartsButton");
                }
            }
        }
    }
}

/*
 * Computes horsepower, torque and an rpm figure for a dyno readout from two strings of
 * single-digit part codes. Dyno first rebuilds hpnew, tqnew and rpmnew from the first ten
 * characters of DynoID. Each character selects a fixed increment for one part slot, and the last
 * one scales horsepower and torque by a gearbox factor. It then rebuilds hpold and tqold the same
 * way from Memory.VehicleID characters 84 to 92 and 95, with the same tables but no rpm total.
 * Results are left in the class's fields for other code to read once Dyno returns.
 */
using TMPro;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Rendering;
using Toggle = UnityEngine.UI.Toggle;
using static UnityEngine.EventSystems.EventTrigger;
using UnityEngine.EventSystems;
using System;


public partial class EngineMenu : MonoBehaviour
{

    /// <summary>
    /// Static, so every EngineMenu instance shares one value. Dyno overwrites it on each call, so
    /// this initializer only matters before the first call.
    /// </summary>
    public static int hpnew = 250;

    /// <summary>
    /// DynoID needs at least 10 characters and Memory.VehicleID at least 96, or Substring throws
    /// ArgumentOutOfRangeException. If a null string or a short string throws partway through, the
    /// earlier fields stay updated and the later ones keep their previous values. In any slot, a
    /// character with no matching branch, such as 0, leaves the totals unchanged.
    /// </summary>
    void Dyno()
    {
        // Resetting to the base first makes each call independent of the last; without it the
        // increments below would pile up across calls.
        hpnew = 250;
        tqnew = 350;
        rpmnew = 5000;
        
        //Engine
        if (DynoID.Substring(0, 1) == "1")
        {
            // Engine slot, character 0. Example: code 3 here and 0 in every other slot gives
            // 250+320 = 570 hp, 350+285 = 635 torque and 5000+300 = 5300 rpm.
            hpnew += 20;
            tqnew += 10;
            rpmnew += 100;
        }
        else if (DynoID.Substring(0, 1) == "2")
        {
            hpnew += 220;
            tqnew += 210;
            rpmnew += 200;
        }
        else if (DynoID.Substring(0, 1) == "3")
        {
            hpnew += 320;
            tqnew += 285;
            rpmnew += 300;
        }

        //Cams
        if (DynoID.Substring(1, 1) == "1")
        {
            // The branches in each slot exclude one another, so at most one increment per slot
            // applies. Because additions commute, the order of the additive slots does not matter;
            // only the gearbox step must come last.
            hpnew += 20;
            tqnew += 10;
            rpmnew += 100;
        }
        else if (DynoID.Substring(1, 1) == "2")
        {
            hpnew += 50;
            tqnew += 30;
            rpmnew += 300;
        }
        else if (DynoID.Substring(1, 1) == "3")
        {
            // Code 3 for cams adds 150 hp, by far the largest cam gain, while its rpm step over
            // code 2 is only 100.
            hpnew += 150;
            tqnew += 80;
            rpmnew += 400;
        }

        //Cam Gear
        if (DynoID.Substring(2, 1) == "1")
        {
            hpnew += 20;
            tqnew += 10;
            rpmnew += 100;
        }
        else if (DynoID.Substring(2, 1) == "2")
        {
            hpnew += 40;
            tqnew += 15;
            rpmnew += 200;
        }
        else if (DynoID.Substring(2, 1) == "3")
        {
            hpnew += 60;
            tqnew += 35;
            rpmnew += 500;
        }

        //Valves
        if (DynoID.Substring(3, 1) == "1")
        {
            hpnew += 30;
            tqnew += 10;
            rpmnew += 100;
        }
        else if (DynoID.Substring(3, 1) == "2")
        {
            hpnew += 60;
            tqnew += 20;
            rpmnew += 100;
        }
        else if (DynoID.Substring(3, 1) == "3")
        {
            // Valve code 3 gives up 20 hp and 20 torque for 300 extra rpm, so its hp and torque
            // come out below code 1 and code 2.
            hpnew -= 20;
            tqnew -= 20;
            rpmnew += 300;
        }

        //VVT
        if (DynoID.Substring(4, 1) == "1")
        {
            hpnew += 30;
            tqnew += 20;
            rpmnew += 100;
        }
        else if (DynoID.Substring(4, 1) == "2")
        {
            hpnew += 80;
            tqnew += 30;
            rpmnew += 200;
        }
        else if (DynoID.Substring(4, 1) == "3")
        {
            // VVT code 3 follows the same pattern: 20 less hp and torque in return for 400 extra
            // rpm.
            hpnew -= 20;
            tqnew -= 20;
            rpmnew += 400;
        }

        //Timing
        if (DynoID.Substring(5, 1) == "1")
        {
            hpnew += 50;
            tqnew += 20;
            rpmnew += 300;
        }
        else if (DynoID.Substring(5, 1) == "2")
        {
            hpnew += 100;
            tqnew += 25;
            rpmnew += 400;
        }
        else if (DynoID.Substring(5, 1) == "3")
        {
            // Timing code 3 adds 170 hp but only 40 torque, so this slot favours horsepower over
            // torque.
            hpnew += 170;
            tqnew += 40;
            rpmnew += 500;
        }

        //Camshaft
        if (DynoID.Substring(6, 1) == "1")
        {
            hpnew += 20;
            tqnew += 15;
            rpmnew += 100;
        }
        else if (DynoID.Substring(6, 1) == "2")
        {
            hpnew += 50;
            tqnew += 35;
            rpmnew += 200;
        }
        else if (DynoID.Substring(6, 1) == "3")
        {
            hpnew += 100;
            tqnew += 85;
            rpmnew += 400;
        }

        //Turbo
        if (DynoID.Substring(7, 1) == "1")
        {
            hpnew += 50;
            tqnew += 30;
            rpmnew += 100;
        }
        else if (DynoID.Substring(7, 1) == "2")
        {
            hpnew += 100;
            tqnew += 55;
            rpmnew += 300;
        }
        else if (DynoID.Substring(7, 1) == "3")
        {
            hpnew += 200;
            tqnew += 205;
            rpmnew += 500;
        }
        else if (DynoID.Substring(7, 1) == "4")
        {
            // Turbo codes 4 and 5 apply identical increments. Codes 2 and 6 share hp and torque
            // but differ in rpm, 300 against 200.
            hpnew += 250;
            tqnew += 255;
            rpmnew += 700;
        }
        else if (DynoID.Substring(7, 1) == "5")
        {
            hpnew += 250;
            tqnew += 255;
            rpmnew += 700;
        }
        else if (DynoID.Substring(7, 1) == "6")
        {
            hpnew += 100;
            tqnew += 55;
            rpmnew += 200;
        }

        //Intercooler
        if (DynoID.Substring(8, 1) == "1")
        {
            hpnew += 30;
            tqnew += 15;
            rpmnew += 100;
        }
        else if (DynoID.Substring(8, 1) == "2")
        {
            // Intercooler codes 2, 3 and 4 all give the same increments.
            hpnew += 80;
            tqnew += 40;
            rpmnew += 200;
        }
        else if (DynoID.Substring(8, 1) == "3")
        {
            hpnew += 80;
            tqnew += 40;
            rpmnew += 200;
        }
        else if (DynoID.Substring(8, 1) == "4")
        {
            hpnew += 80;
            tqnew += 40;
            rpmnew += 200;
        }

        //Gearbox
        if (DynoID.Substring(9, 1) == "1")
        {
            // The gearbox step multiplies the accumulated totals, so it must stay after every
            // additive slot. Convert.ToInt32 rounds to the nearest integer (ties to even), and the
            // *10 makes the result a multiple of 10, so the effective multiplier is about ten
            // times the factor. Example: every other slot 0 and code 1 here gives 250*0.155 =
            // 38.75, rounded to 39, so 390 hp; torque 350*0.167 = 58.45, rounded to 58, so 580.
            hpnew = Convert.ToInt32(hpnew * 0.155f) * 10;
            tqnew = Convert.ToInt32(tqnew * 0.167f) * 10;
            // The rpm total is never scaled, only increased.
            rpmnew += 500;
        }
        else if (DynoID.Substring(9, 1) == "2")
        {
            hpnew = Convert.ToInt32(hpnew * 0.194f) * 10;
            tqnew = Convert.ToInt32(tqnew * 0.185f) * 10;
            rpmnew += 500;
        }
        else if (DynoID.Substring(9, 1) == "9")
        {
            // Code 9 is tested before 3 to 8. Each test compares one whole character, so the order
            // of these else-if tests cannot change which branch runs.
            hpnew = Convert.ToInt32(hpnew * 0.294f) * 10;
            tqnew = Convert.ToInt32(tqnew * 0.269f) * 10;
            rpmnew += 500;
        }
        else if (DynoID.Substring(9, 1) == "3")
        {
            // Code 3 reuses code 2's factors and differs only in its larger rpm increase. Code 7
            // repeats code 1 exactly, and code 8 repeats code 3 exactly.
            hpnew = Convert.ToInt32(hpnew * 0.194f) * 10;
            tqnew = Convert.ToInt32(tqnew * 0.185f) * 10;
            rpmnew += 1000;
        }
        else if (DynoID.Substring(9, 1) == "4")
        {
            hpnew = Convert.ToInt32(hpnew * 0.271f) * 10;
            tqnew = Convert.ToInt32(tqnew * 0.2315f) * 10;
            rpmnew += 1000;
        }
        else if (DynoID.Substring(9, 1) == "5")
        {
            hpnew = Convert.ToInt32(hpnew * 0.21f) * 10;
            tqnew = Convert.ToInt32(tqnew * 0.215f) * 10;
            // Codes 5 and 6 give the largest rpm gain, 1300; code 6 uses the same factors as code
            // 9.
            rpmnew += 1300;
        }
        else if (DynoID.Substring(9, 1) == "6")
        {
            hpnew = Convert.ToInt32(hpnew * 0.294f) * 10;
            tqnew = Convert.ToInt32(tqnew * 0.269f) * 10;
            rpmnew += 1300;
        }
        else if (DynoID.Substring(9, 1) == "7")
        {
            hpnew = Convert.ToInt32(hpnew * 0.155f) * 10;
            tqnew = Convert.ToInt32(tqnew * 0.167f) * 10;
            rpmnew += 500;
        }
        else if (DynoID.Substring(9, 1) == "8")
        {
            hpnew = Convert.ToInt32(hpnew * 0.194f) * 10;
            tqnew = Convert.ToInt32(tqnew * 0.185f) * 10;
            // If no gearbox code matches, hp and torque keep their unscaled sums, which need not
            // be multiples of 10.
            rpmnew += 1000;
        }

        //old hp display
        hpold = 250;
        // The old figures are rebuilt from scratch on every call. Positions 84 to 92 map to the
        // same slots, in the same order, as DynoID positions 0 to 8, with the same hp and torque
        // increments.
        tqold = 350;
        if (Memory.VehicleID.Substring(84, 1) == "1")
        {
            // This pass keeps no rpm total; only horsepower and torque change.
            hpold += 20;
            tqold += 10;
        }
        else if (Memory.VehicleID.Substring(84, 1) == "2")
        {
            hpold += 220;
            tqold += 210;
        }
        else if (Memory.VehicleID.Substring(84, 1) == "3")
        {
            hpold += 320;
            tqold += 285;
        }

        //Cams
        if (Memory.VehicleID.Substring(85, 1) == "1")
        {
            hpold += 20;
            tqold += 10;
        }
        else if (Memory.VehicleID.Substring(85, 1) == "2")
        {
            hpold += 50;
            tqold += 30;
        }
        else if (Memory.VehicleID.Substring(85, 1) == "3")
        {
            hpold += 150;
            tqold += 80;
        }

        //Cam Gear
        if (Memory.VehicleID.Substring(86, 1) == "1")
        {
            hpold += 20;
            tqold += 10;
        }
        else if (Memory.VehicleID.Substring(86, 1) == "2")
        {
            hpold += 40;
            tqold += 15;
        }
        else if (Memory.VehicleID.Substring(86, 1) == "3")
        {
            hpold += 60;
            tqold += 35;
        }

        //Valves
        if (Memory.VehicleID.Substring(87, 1) == "1")
        {
            hpold += 30;
            tqold += 10;
        }
        else if (Memory.VehicleID.Substring(87, 1) == "2")
        {
            hpold += 60;
            tqold += 20;
        }
        else if (Memory.VehicleID.Substring(87, 1) == "3")
        {
            hpold -= 20;
            tqold -= 20;
        }

        //VVT
        if (Memory.VehicleID.Substring(88, 1) == "1")
        {
            hpold += 30;
            tqold += 20;
        }
        else if (Memory.VehicleID.Substring(88, 1) == "2")
        {
            hpold += 80;
            tqold += 30;
        }
        else if (Memory.VehicleID.Substring(88, 1) == "3")
        {
            hpold -= 20;
            tqold -= 20;
        }

        //Timing
        if (Memory.VehicleID.Substring(89, 1) == "1")
        {
            hpold += 50;
            tqold += 20;
        }
        else if (Memory.VehicleID.Substring(89, 1) == "2")
        {
            hpold += 100;
            tqold += 25;
        }
        else if (Memory.VehicleID.Substring(89, 1) == "3")
        {
            hpold += 170;
            tqold += 40;
        }

        //Camshaft
        if (Memory.VehicleID.Substring(90, 1) == "1")
        {
            hpold += 20;
            tqold += 15;
        }
        else if (Memory.VehicleID.Substring(90, 1) == "2")
        {
            hpold += 50;
            tqold += 35;
        }
        else if (Memory.VehicleID.Substring(90, 1) == "3")
        {
            hpold += 100;
            tqold += 85;
        }

        //Turbo
        if (Memory.VehicleID.Substring(91, 1) == "1")
        {
            // Turbo increments match the DynoID table, including the duplicate values for codes 4
            // and 5.
            hpold += 50;
            tqold += 30;
        }
        else if (Memory.VehicleID.Substring(91, 1) == "2")
        {
            hpold += 100;
            tqold += 55;
        }
        else if (Memory.VehicleID.Substring(91, 1) == "3")
        {
            hpold += 200;
            tqold += 205;
        }
        else if (Memory.VehicleID.Substring(91, 1) == "4")
        {
            hpold += 250;
            tqold += 255;
        }
        else if (Memory.VehicleID.Substring(91, 1) == "5")
        {
            hpold += 250;
            tqold += 255;
        }
        else if (Memory.VehicleID.Substring(91, 1) == "6")
        {
            hpold += 100;
            tqold += 55;
        }

        //Intercooler
        if (Memory.VehicleID.Substring(92, 1) == "1")
        {
            hpold += 30;
            tqold += 15;
        }
        else if (Memory.VehicleID.Substring(92, 1) == "2")
        {
            hpold += 80;
            tqold += 40;
        }
        else if (Memory.VehicleID.Substring(92, 1) == "3")
        {
            hpold += 80;
            tqold += 40;
        }
        else if (Memory.VehicleID.Substring(92, 1) == "4")
        {
            hpold += 80;
            tqold += 40;
        }

        //Gearbox
        if (Memory.VehicleID.Substring(95, 1) == "1")
        {
            // The gearbox code here is read from position 95, so characters 93 and 94 do not
            // affect the old figures. Factors, rounding and the multiple-of-10 result match the
            // new pass.
            hpold = Convert.ToInt32(hpold * 0.155f) * 10;
            tqold = Convert.ToInt32(tqold * 0.167f) * 10;
        }
        else if (Memory.VehicleID.Substring(95, 1) == "2")
        {
            hpold = Convert.ToInt32(hpold * 0.194f) * 10;
            tqold = Convert.ToInt32(tqold * 0.185f) * 10;
        }
        else if (Memory.VehicleID.Substring(95, 1) == "9")
        {
            hpold = Convert.ToInt32(hpold * 0.294f) * 10;
            tqold = Convert.ToInt32(tqold * 0.269f) * 10;
        }
        else if (Memory.VehicleID.Substring(95, 1) == "3")
        {
            hpold = Convert.ToInt32(hpold * 0.194f) * 10;
            tqold = Convert.ToInt32(tqold * 0.185f) * 10;
        }
        else if (Memory.VehicleID.Substring(95, 1) == "4")
        {
            hpold = Convert.ToInt32(hpold * 0.271f) * 10;
            tqold = Convert.ToInt32(tqold * 0.2315f) * 10;
        }
        else if (Memory.VehicleID.Substring(95, 1) == "5")
        {
            hpold = Convert.ToInt32(hpold * 0.21f) * 10;
            tqold = Convert.ToInt32(tqold * 0.215f) * 10;
        }
        else if (Memory.VehicleID.Substring(95, 1) == "6")
        {
            hpold = Convert.ToInt32(hpold * 0.294f) * 10;
            tqold = Convert.ToInt32(tqold * 0.269f) * 10;
        }
        else if (Memory.VehicleID.Substring(95, 1) == "7")
        {
            hpold = Convert.ToInt32(hpold * 0.155f) * 10;
            tqold = Convert.ToInt32(tqold * 0.167f) * 10;
        }
        else if (Memory.VehicleID.Substring(95, 1) == "8")
        {
            hpold = Convert.ToInt32(hpold * 0.194f) * 10;
            // If VehicleID positions 84 to 92 and 95 hold the same characters as DynoID positions
            // 0 to 9, hpold and tqold come out equal to hpnew and tqnew.
            tqold = Convert.ToInt32(tqold * 0.185f) * 10;
        }
    }
}

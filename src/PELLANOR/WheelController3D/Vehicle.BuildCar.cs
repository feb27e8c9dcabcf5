/*
 * Builds a networked drag car in place from VehicleID, a long string whose settings sit at fixed
 * character positions. BuildCar first takes its inputs from the Memory class in the _Garage scene,
 * or from the Photon instantiation data in any other scene. It then enables camera, input,
 * dashboard and network components by ownership, replay flag and CompType. Next it decodes tuning
 * values, swaps default child objects for prefabs loaded from a Resources folder named by
 * VehicleID's first two characters, and sums HorsepowerCapacity before calling Dyno and
 * PaintCar.Paint. For steel-body and pro-mod cars it then styles the window stickers and checks
 * the car against the current event or Class, setting Class to 0 when a check fails. Last, it
 * removes this car's tagged stripe and sticker objects when the Memory checks on VehicleID and
 * PaintID do not pass.
 */
using System;
using UnityEngine;
using TMPro;

namespace PELLANOR.WheelController3D
{
    public partial class Vehicle : Photon.MonoBehaviour
    {
        /*Vehicle Builder*/
        private void BuildCar()
        {
            // The scene name decides where the build data comes from: the _Garage scene copies it
            // from Memory, and every other scene reads the array sent with the Photon
            // instantiation. The same scene test is repeated below to switch off the driving
            // components, so both tests must use the same scene name.
            if (Application.loadedLevelName == "_Garage")
            {
                // Only these eight values are copied in the garage. Horsepower and CompType are
                // not assigned on this path, so they keep whatever the fields already hold when
                // BuildCar runs.
                VehicleID = Memory.VehicleID;
                PaintID = Memory.PaintID;
                UserName = Memory.UserName;
                Class = Memory.Class;
                SideWindowSticker = Memory.SideWindowSticker;
                RearSticker = Memory.RearSticker;
                DialIn = Memory.DialIn;
                PlateID = Memory.PlateID;
            }
            else
            {
                // instantiationData is the object array passed when this car was
                // network-instantiated, so the order and element types read here must match the
                // sender exactly. Index 0 is VehicleID, 1 PaintID, 2 UserName, 3 Class, 4 and 5
                // the side and rear sticker texts, 6 DialIn, 7 PlateID, 8 Horsepower and 9
                // CompType. Each cast unboxes, so a boxed int at index 6 would throw
                // InvalidCastException rather than convert to float.
                object[] data = this.photonView.instantiationData;
                VehicleID = (string)data[0];
                PaintID = (string)data[1];
                UserName = (string)data[2];
                Class = (int)data[3];
                SideWindowSticker = (string)data[4];
                RearSticker = (string)data[5];
                DialIn = (float)data[6];
                PlateID = (string)data[7];
                // Horsepower and CompType come only from the network data. CompType then drives
                // the component switch below, together with photonView.isMine and Memory.Replay.
                Horsepower = (int)data[8];
                CompType = (int)data[9];

                // For a car owned by another client, outside replay, this car's VehicleID and
                // PaintID are stored in Memory as the competitor's. The local car and replay
                // copies leave those Memory fields untouched.
                if (!photonView.isMine && !Memory.Replay)
                {
                    Memory.CompetitorVehicleID = VehicleID;
                    Memory.CompetitorPaintID = PaintID;
                }
            }

            // The branches below are tested in order: garage, own car with CompType 1, replay with
            // CompType 0, replay with CompType 1, any remote car, own car. The last two tests
            // between them cover every case, so exactly one branch runs. Order matters because the
            // replay tests come before the ownership tests, so a replay car with CompType 0 gets
            // its camera whether or not it is remote. A replay car with any other CompType falls
            // through to the ownership tests.
            if (Application.loadedLevelName == "_Garage")
            {
                carCamera.enabled = false;
                driverInput.enabled = false;
                dashBoard.enabled = false;
                thirdPersonNetwork.enabled = false;
            }
            else if (photonView.isMine && CompType == 1)
            {
                // A locally owned car with CompType 1 is built with all four components off: no
                // camera, driverInput, dashboard or thirdPersonNetwork, even though this client
                // owns it.
                carCamera.enabled = false;
                driverInput.enabled = false;
                dashBoard.enabled = false;
                thirdPersonNetwork.enabled = false;
            }
            else if (Memory.Replay && CompType == 0)
            {
                // Replay with CompType 0: only carCamera is on, so the car is viewed but takes no
                // input and shows no dashboard.
                carCamera.enabled = true;
                driverInput.enabled = false;
                dashBoard.enabled = false;
                thirdPersonNetwork.enabled = false;
            }
            else if (Memory.Replay && CompType == 1)
            {
                // Replay with CompType 1: everything off, the same as in the garage.
                carCamera.enabled = false;
                driverInput.enabled = false;
                dashBoard.enabled = false;
                thirdPersonNetwork.enabled = false;
            }
            else if (!photonView.isMine)
            {
                // Remote car outside replay: only thirdPersonNetwork stays on, so no local camera,
                // input or dashboard is attached to it.
                carCamera.enabled = false;
                driverInput.enabled = false;
                dashBoard.enabled = false;
                thirdPersonNetwork.enabled = true;
            }
            else if(photonView.isMine)
            {
                // Own car in a live session: all four components on. This is the only branch that
                // enables driverInput.
                carCamera.enabled = true;
                driverInput.enabled = true;
                dashBoard.enabled = true;
                thirdPersonNetwork.enabled = true;
            }

            //COMPATIBILITY
            //OLD STRING
            if(VehicleID.Substring(2, 5) == "00000")
            {
                // Older strings carry "00000" at indices 2–6. This rebuild keeps the first two
                // characters, writes "200200" over indices 2–7 and appends everything from index
                // 8, so the length and every later index stay unchanged. For example "69000000"
                // plus the rest becomes "69200200" plus the rest, which the next lines read as
                // zero centre-of-mass offsets.
                VehicleID =  VehicleID.Substring(0, 2) + "200200" + VehicleID.Substring(8, VehicleID.Length - 8);
            }
            
            //UPDATE COM LOCATION
            float upCenterOfMass = (Convert.ToInt32(VehicleID.Substring(2, 3)) / 100.0f) - 2f;
            // Indices 2–4 give the up offset and 5–7 the forward offset. Each is a three-digit
            // number divided by 100 with 2 subtracted, so 000–999 maps to −2.00 to +7.99 and "200"
            // is the neutral 0. Example: "235" gives 2.35 − 2 = 0.35 up, and "150" gives −0.50
            // forward.
            float fwCenterOfMass = (Convert.ToInt32(VehicleID.Substring(5, 3)) / 100.0f) - 2f;
            // x is fixed at 0, so VehicleID can move the centre of mass only up or down and
            // forward or back, never sideways.
            centerOfMass.centerOfMassOffset = new Vector3(0, upCenterOfMass, fwCenterOfMass);

            //DESTROY DEFAULT PARTS
            Destroy(Hood);
            // Default child objects are destroyed before their fields are reassigned below.
            // Unity's Destroy is deferred until the end of the current frame, so the old objects
            // still exist while this method runs. The later Instantiate calls put new objects into
            // the same fields without affecting the queued destruction of the old ones.
            Destroy(BoostMesh);
            Destroy(Scoop);
            Destroy(Wheelie);
            Destroy(Engine);
            Destroy(Headers);
            Destroy(Cage);
            Destroy(Chute);
            Destroy(LicensePlate);
            Destroy(Driver);
            Destroy(Dashboard);

            //PARSING STRING FOR CAR DATA
            GearCount = Int32.Parse(VehicleID.Substring(52, 1));
            // GearCount is the single digit at index 52, and Gear is reset to 0 on every build.
            // VehicleID must be at least 100 characters long, because index 99 is read below;
            // Substring throws ArgumentOutOfRangeException on a shorter string, and Int32.Parse
            // throws FormatException on any non-digit it is given.
            Gear = 0;
            // Each ratio is three digits divided by 100 and clamped to 0.5–3.92. Indices 53, 56,
            // 59, 62, 65 and 68 hold gears 1 to 6. Example: "275" gives 2.75, "400" gives 4.00
            // clamped to 3.92, and "030" gives 0.30 raised to 0.5. All six gears are parsed
            // whatever GearCount says.
            Gear1 = Mathf.Clamp(float.Parse(VehicleID.Substring(53, 3)) / 100, 0.5f, 3.92f);
            Gear2 = Mathf.Clamp(float.Parse(VehicleID.Substring(56, 3)) / 100, 0.5f, 3.92f);
            Gear3 = Mathf.Clamp(float.Parse(VehicleID.Substring(59, 3)) / 100, 0.5f, 3.92f);
            Gear4 = Mathf.Clamp(float.Parse(VehicleID.Substring(62, 3)) / 100, 0.5f, 3.92f);
            Gear5 = Mathf.Clamp(float.Parse(VehicleID.Substring(65, 3)) / 100, 0.5f, 3.92f);
            Gear6 = Mathf.Clamp(float.Parse(VehicleID.Substring(68, 3)) / 100, 0.5f, 3.92f);

            // The drop between neighbouring gears is computed from the raw digits, not from the
            // clamped Gear values, so it can differ from one Gear field minus the next. Example:
            // gear 1 "400" and gear 2 "250" give Gear12Drop 1.50, while Gear1 − Gear2 is 3.92 −
            // 2.50 = 1.42.
            Gear12Drop = Convert.ToInt32(VehicleID.Substring(53, 3)) / 100.0f - Convert.ToInt32(VehicleID.Substring(56, 3)) / 100.0f;
            Gear23Drop = Convert.ToInt32(VehicleID.Substring(56, 3)) / 100.0f - Convert.ToInt32(VehicleID.Substring(59, 3)) / 100.0f;
            Gear34Drop = Convert.ToInt32(VehicleID.Substring(59, 3)) / 100.0f - Convert.ToInt32(VehicleID.Substring(62, 3)) / 100.0f;
            Gear45Drop = Convert.ToInt32(VehicleID.Substring(62, 3)) / 100.0f - Convert.ToInt32(VehicleID.Substring(65, 3)) / 100.0f;
            Gear56Drop = Convert.ToInt32(VehicleID.Substring(65, 3)) / 100.0f - Convert.ToInt32(VehicleID.Substring(68, 3)) / 100.0f;

            // Index 82 picks RearGear from ten fixed values that rise with the digit, from 2.78
            // for "0" to 4.88 for "9". Any other character matches no branch and leaves RearGear
            // at its previous value.
            if (VehicleID.Substring(82, 1) == "0")
            {
                RearGear = 2.78f;
            }
            else if (VehicleID.Substring(82, 1) == "1")
            {
                RearGear = 3.08f;
            }
            else if (VehicleID.Substring(82, 1) == "2")
            {
                RearGear = 3.42f;
            }
            else if (VehicleID.Substring(82, 1) == "3")
            {
                RearGear = 3.55f;
            }
            else if (VehicleID.Substring(82, 1) == "4")
            {
                RearGear = 3.73f;
            }
            else if (VehicleID.Substring(82, 1) == "5")
            {
                RearGear = 3.9f;
            }
            else if (VehicleID.Substring(82, 1) == "6")
            {
                RearGear = 4.11f;
            }
            else if (VehicleID.Substring(82, 1) == "7")
            {
                RearGear = 4.33f;
            }
            else if (VehicleID.Substring(82, 1) == "8")
            {
                RearGear = 4.56f;
            }
            else if (VehicleID.Substring(82, 1) == "9")
            {
                RearGear = 4.88f;
            }

            // StallRPM and LaunchRPM each read two digits (indices 74 and 76), clamp them to 10–98
            // and multiply by 100, giving 1000–9800 in steps of 100. Example: "45" gives 4500,
            // "05" gives 1000 and "99" gives 9800. The clamp is applied before the multiply.
            StallRPM = Mathf.Clamp(Int32.Parse(VehicleID.Substring(74, 2)), 10, 98) * 100;
            LaunchRPM = Mathf.Clamp(Int32.Parse(VehicleID.Substring(76, 2)), 10, 98) * 100;
            // LimitRPM and ShiftRPM (indices 78 and 80) are not clamped, so "00" gives 0 and "99"
            // gives 9900.
            LimitRPM = Int32.Parse(VehicleID.Substring(78, 2)) * 100;
            ShiftRPM = Int32.Parse(VehicleID.Substring(80, 2)) * 100;

            // Index 97 sets Tune. "0" and "1" both give 1.0, then each digit up to "6" adds 0.04,
            // ending at 1.20. Digits 7–9 or any other character match no branch and leave Tune
            // unchanged.
            if (VehicleID.Substring(97, 1) == "0")
            {
                Tune = 1.0f;
            }
            else if (VehicleID.Substring(97, 1) == "1")
            {
                Tune = 1.0f;
            }
            else if (VehicleID.Substring(97, 1) == "2")
            {
                Tune = 1.04f;
            }
            else if (VehicleID.Substring(97, 1) == "3")
            {
                Tune = 1.08f;
            }
            else if (VehicleID.Substring(97, 1) == "4")
            {
                Tune = 1.12f;
            }
            else if (VehicleID.Substring(97, 1) == "5")
            {
                Tune = 1.16f;
            }
            else if (VehicleID.Substring(97, 1) == "6")
            {
                Tune = 1.20f;
            }

            // Index 99 sets Fuel in pairs: 1–2 give 1.04, 3–4 give 1.08, 5–6 give 1.12 and 7–8
            // give 1.16. The class inspections later reuse this digit and compare it with 2, 4 and
            // 6.
            if (VehicleID.Substring(99, 1) == "1" || VehicleID.Substring(99, 1) == "2")
            {
                Fuel = 1.04f;
            }
            else if (VehicleID.Substring(99, 1) == "3" || VehicleID.Substring(99, 1) == "4")
            {
                Fuel = 1.08f;
            }
            else if (VehicleID.Substring(99, 1) == "5" || VehicleID.Substring(99, 1) == "6")
            {
                Fuel = 1.12f;
            }
            else if (VehicleID.Substring(99, 1) == "7" || VehicleID.Substring(99, 1) == "8")
            {
                Fuel = 1.16f;
            }
            else
            {
                // Unlike Tune and Weight, Fuel has a final else, so "0", "9" or any other
                // character resets it to 1.0.
                Fuel = 1.0f;
            }


            // Index 37 sets Weight: "0" gives 1.00, "1" 1.02, "2" 1.04, and each digit after that
            // up to "6" adds 0.01, ending at 1.08. Digits 7–9 leave Weight unchanged. The N/X
            // inspections later fail any car whose digit here is above 0.
            if (VehicleID.Substring(37, 1) == "0")
            {
                Weight = 1.00f;
            }
            else if (VehicleID.Substring(37, 1) == "1")
            {
                Weight = 1.02f;
            }
            else if (VehicleID.Substring(37, 1) == "2")
            {
                Weight = 1.04f;
            }
            else if (VehicleID.Substring(37, 1) == "3")
            {
                Weight = 1.05f;
            }
            else if (VehicleID.Substring(37, 1) == "4")
            {
                Weight = 1.06f;
            }
            else if (VehicleID.Substring(37, 1) == "5")
            {
                Weight = 1.07f;
            }
            else if (VehicleID.Substring(37, 1) == "6")
            {
                Weight = 1.08f;
            }

                //INSTALL GRAPHICS BASED ON DATA
                InstallHood();        //Replaces default bigblock performance steel hood, must be before lights
            // InstallHeadLights is called further down, after the plate, so it runs after
            // InstallHood and InstallWing. Keep it after both if these calls are moved.
            InstallWing();        //Replaces default wing, must be before lights
            InstallWheels();      //Instantiates the front and rear wheels

            /*Instatiates the dashboard and driver*/
            if (Memory.CameraView != 3)
            {
                // The dashboard and driver are skipped when Memory.CameraView is 3. The prefab
                // path is the first two characters plus "/Dashboard", for example "69/Dashboard",
                // so each body code needs its own folder under Resources. Both prefabs are turned
                // 180 degrees about Y relative to the car and then parented to it, and setting the
                // parent this way keeps the world pose they were created with.
                Dashboard = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Dashboard"), transform.position, transform.rotation * Quaternion.Euler(0, 180, 0)) as GameObject;
                Dashboard.name = "Dashboard";
                Dashboard.transform.parent = transform;

                // The driver model is added only in the _City, _Track and _Rockingham scenes.
                // Every other scene, the garage included, gets just the dashboard.
                if (Application.loadedLevelName == "_City" || Application.loadedLevelName == "_Track" || Application.loadedLevelName == "_Rockingham")
                {
                    Driver = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Driver"), transform.position, transform.rotation * Quaternion.Euler(0, 180, 0)) as GameObject;
                    Driver.name = "Driver";
                    Driver.transform.parent = transform;
                }
            }

            // The body code (first two characters, parsed as an int) chooses the chute prefab
            // family. Bodies for which Memory.bIsDragster or bIsFDragster is true take the FED
            // prefabs, and all others take the plain ones. Int32.Parse accepts leading zeros, so
            // "07" is passed as 7.
            if (!Memory.bIsDragster(Int32.Parse(VehicleID.Substring(0, 2))) && !Memory.bIsFDragster(Int32.Parse(VehicleID.Substring(0, 2))))
            {
                // Index 44 picks the chute: "4" single, "5" dual, and any other character adds
                // none. The chute is placed at ChuteLocation's pose turned 180 degrees about Y.
                if (VehicleID.Substring(44, 1) == "4")
                {
                    Chute = Instantiate(Resources.Load("ChuteSingle"), ChuteLocation.transform.position, ChuteLocation.transform.rotation * Quaternion.Euler(0, 180, 0)) as GameObject;
                    Chute.name = "Chute";
                    Chute.transform.parent = transform;
                    // This method only ever sets ShowChute to true. When no chute is built, the
                    // field keeps its previous value.
                    ShowChute = true;
                }
                else if (VehicleID.Substring(44, 1) == "5")
                { 
                    Chute = Instantiate(Resources.Load("ChuteDual"), ChuteLocation.transform.position, ChuteLocation.transform.rotation * Quaternion.Euler(0, 180, 0)) as GameObject;
                    Chute.name = "Chute";
                    Chute.transform.parent = transform;
                    ShowChute = true;
                }

            }
            else //FED CHUTE
            {
                // The FED branch reads the same index 44 with the same two values and differs only
                // in the prefab names.
                if (VehicleID.Substring(44, 1) == "4")
                {
                    Chute = Instantiate(Resources.Load("ChuteSingleFED"), ChuteLocation.transform.position, ChuteLocation.transform.rotation * Quaternion.Euler(0, 180, 0)) as GameObject;
                    Chute.name = "Chute";
                    Chute.transform.parent = transform;
                    ShowChute = true;
                }
                else if (VehicleID.Substring(44, 1) == "5")
                {
                    Chute = Instantiate(Resources.Load("ChuteDualFED"), ChuteLocation.transform.position, ChuteLocation.transform.rotation * Quaternion.Euler(0, 180, 0)) as GameObject;
                    Chute.name = "Chute";
                    Chute.transform.parent = transform;
                    ShowChute = true;
                }
            }

            //HEADERS
            if (VehicleID.Substring(0, 2) == "69") //T-Bolt
            {   
                // For the "69" body, index 92 drives the headers, and index 95 chooses between two
                // variants when 92 is "3". This branch is tested first, so "69" never reaches the
                // steel-body branch below, whatever Memory says about it.
                if (VehicleID.Substring(92, 1) != "3") 
                { 
                    // Any index 92 value other than "3" first builds Headers0 into the separate
                    // Headers2 field, without the 180 degree turn used elsewhere. When 92 is "2"
                    // or "4", the next block also builds a second headers object in Headers, so
                    // the car carries both.
                    Headers2 = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Headers0"), transform.position, transform.rotation) as GameObject;
                    Headers2.name = "Headers2";
                    Headers2.transform.parent = transform;
                }
                else
                {
                    // With 92 equal to "3", digits "5" and "6" at index 95 take Headers3, and
                    // every other value takes Headers3Nitrous.
                    if (VehicleID.Substring(95, 1) == "5" || VehicleID.Substring(95, 1) == "6")
                    {
                        Headers = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Headers3"), transform.position, transform.rotation) as GameObject;
                    }
                    else
                    {
                        Headers = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Headers3Nitrous"), transform.position, transform.rotation) as GameObject;
                    }

                    // Flame points come from child indices of the instantiated prefab, here
                    // children 2 and 3, so the prefab's child order must stay as this code
                    // expects. Only the first right and left points are set; FireR2–R4 and
                    // FireL2–L4 keep their previous values.
                    FireR1Location = Headers.transform.GetChild(2).transform;
                    FireL1Location = Headers.transform.GetChild(3).transform;
                }

                // This second test runs independently of the first. For "2" and "4" it assigns
                // Headers here, and for "3" Headers keeps the object built just above.
                if(VehicleID.Substring(92, 1) == "2")
                {
                    Headers = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Headers2"), transform.position, transform.rotation * Quaternion.Euler(0, 180, 0)) as GameObject;

                    // Headers2 has four points per side: right 1–4 come from children 5 down to 2,
                    // and left 1–4 from children 9 down to 6.
                    FireR1Location = Headers.transform.GetChild(5).transform;
                    FireR2Location = Headers.transform.GetChild(4).transform;
                    FireR3Location = Headers.transform.GetChild(3).transform;
                    FireR4Location = Headers.transform.GetChild(2).transform;

                    FireL1Location = Headers.transform.GetChild(9).transform;
                    FireL2Location = Headers.transform.GetChild(8).transform;
                    FireL3Location = Headers.transform.GetChild(7).transform;
                    FireL4Location = Headers.transform.GetChild(6).transform;
                }
                else if(VehicleID.Substring(92, 1) == "4")
                {
                    // "4" uses Headers4 turned 180 degrees, with one flame point per side at
                    // children 2 and 3.
                    Headers = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Headers4"), transform.position, transform.rotation * Quaternion.Euler(0, 180, 0)) as GameObject;

                    FireR1Location = Headers.transform.GetChild(2).transform;
                    FireL1Location = Headers.transform.GetChild(3).transform;
                }

                // Naming and parenting are guarded by Unity's object bool test, so this block is
                // skipped when Headers holds null.
                if (Headers)
                {
                    Headers.name = "Headers";
                    Headers.transform.parent = transform;
                }
            }
            else if(Memory.bIsSteelBody(Int32.Parse(VehicleID.Substring(0, 2))) || Memory.bIsProMod(Int32.Parse(VehicleID.Substring(0, 2))) || Memory.bIsRoadster(Int32.Parse(VehicleID.Substring(0, 2))))
            {
                // Steel-body, pro-mod and roadster bodies read index 92. Only body "77" with index
                // 46 equal to "0" uses the HeadersFull prefabs; other bodies use Headers2–4 and
                // get no headers here for "0" or "1".
                if (VehicleID.Substring(92, 1) == "0" || VehicleID.Substring(92, 1) == "1")
                {
                    // For 92 equal to "0" or "1", this is the only case that builds headers, and
                    // it sets no flame points.
                    if (VehicleID.Substring(0, 2) == "77" && VehicleID.Substring(46, 1) == "0")
                    {
                        Headers = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/HeadersFull0"), transform.position, transform.rotation * Quaternion.Euler(0, 180, 0)) as GameObject;
                        Headers.name = "Headers";
                        Headers.transform.parent = transform;
                    }
                }

                // This is a separate if, not an else, after the "0"/"1" test. The values are
                // disjoint, so at most one of the two builds headers. For "2", the full and plain
                // prefabs are read with the same child indices: right points from children 5–2,
                // left from 9–6.
                if (VehicleID.Substring(92, 1) == "2")
                {
                    if (VehicleID.Substring(0, 2) == "77" && VehicleID.Substring(46, 1) == "0")
                    {
                        Headers = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/HeadersFull2"), transform.position, transform.rotation * Quaternion.Euler(0, 180, 0)) as GameObject;
                    }
                    else
                    {
                        Headers = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Headers2"), transform.position, transform.rotation * Quaternion.Euler(0, 180, 0)) as GameObject;
                    }

                    Headers.name = "Headers";
                    Headers.transform.parent = transform;

                    FireR1Location = Headers.transform.GetChild(5).transform;
                    FireR2Location = Headers.transform.GetChild(4).transform;
                    FireR3Location = Headers.transform.GetChild(3).transform;
                    FireR4Location = Headers.transform.GetChild(2).transform;

                    FireL1Location = Headers.transform.GetChild(9).transform;
                    FireL2Location = Headers.transform.GetChild(8).transform;
                    FireL3Location = Headers.transform.GetChild(7).transform;
                    FireL4Location = Headers.transform.GetChild(6).transform;
                }
                else if (VehicleID.Substring(92, 1) == "3")
                {
                    // "3" builds a single flame point per side from children 2 and 3, using the
                    // same indices for the full and the plain prefab.
                    if (VehicleID.Substring(0, 2) == "77" && VehicleID.Substring(46, 1) == "0")
                    {
                        Headers = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/HeadersFull3"), transform.position, transform.rotation * Quaternion.Euler(0, 180, 0)) as GameObject;
                    }
                    else
                    {
                        Headers = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Headers3"), transform.position, transform.rotation * Quaternion.Euler(0, 180, 0)) as GameObject;
                    }

                    Headers.name = "Headers";
                    Headers.transform.parent = transform;

                    FireR1Location = Headers.transform.GetChild(2).transform;
                    FireL1Location = Headers.transform.GetChild(3).transform;
                }
                else if (VehicleID.Substring(92, 1) == "4")
                {
                    // "4" reads the same children 2 and 3 as "3", from the HeadersFull4 or
                    // Headers4 prefab.
                    if (VehicleID.Substring(0, 2) == "77" && VehicleID.Substring(46, 1) == "0")
                    {
                        Headers = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/HeadersFull4"), transform.position, transform.rotation * Quaternion.Euler(0, 180, 0)) as GameObject;
                    }
                    else
                    {
                        Headers = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Headers4"), transform.position, transform.rotation * Quaternion.Euler(0, 180, 0)) as GameObject;
                    }

                    Headers.name = "Headers";
                    Headers.transform.parent = transform;

                    FireR1Location = Headers.transform.GetChild(2).transform;
                    FireL1Location = Headers.transform.GetChild(3).transform;
                }
            }
            else
            {
                // Bodies outside the "69" and steel, pro-mod or roadster groups read index 95
                // instead of 92. This chain ends in a final else, so every such car gets headers.
                // Child indices here start at 0, unlike the other groups: Headers2 maps right 1–4
                // to children 3–0 and left 1–4 to children 7–4.
                if (VehicleID.Substring(95, 1) == "3" || VehicleID.Substring(95, 1) == "4")
                {
                    Headers = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Headers2"), transform.position, transform.rotation * Quaternion.Euler(0, 180, 0)) as GameObject;
                    Headers.name = "Headers";
                    Headers.transform.parent = transform;

                    FireR1Location = Headers.transform.GetChild(3).transform;
                    FireR2Location = Headers.transform.GetChild(2).transform;
                    FireR3Location = Headers.transform.GetChild(1).transform;
                    FireR4Location = Headers.transform.GetChild(0).transform;

                    FireL1Location = Headers.transform.GetChild(7).transform;
                    FireL2Location = Headers.transform.GetChild(6).transform;
                    FireL3Location = Headers.transform.GetChild(5).transform;
                    FireL4Location = Headers.transform.GetChild(4).transform;
                }
                else if (VehicleID.Substring(95, 1) == "5")
                {
                    // "5" gives Headers3 with one point per side at children 0 and 1; "6" below
                    // does the same with Headers4.
                    Headers = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Headers3"), transform.position, transform.rotation * Quaternion.Euler(0, 180, 0)) as GameObject;
                    Headers.name = "Headers";
                    Headers.transform.parent = transform;

                    FireR1Location = Headers.transform.GetChild(0).transform;
                    FireL1Location = Headers.transform.GetChild(1).transform;
                }
                else if(VehicleID.Substring(95, 1) == "6")
                {
                    Headers = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Headers4"), transform.position, transform.rotation * Quaternion.Euler(0, 180, 0)) as GameObject;
                    Headers.name = "Headers";
                    Headers.transform.parent = transform;

                    FireR1Location = Headers.transform.GetChild(0).transform;
                    FireL1Location = Headers.transform.GetChild(1).transform;
                }
                else
                {
                    // Any other value at index 95, including "0"–"2" and "7"–"9", takes Headers5,
                    // with four points per side laid out as Headers2 is in this branch.
                    Headers = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Headers5"), transform.position, transform.rotation * Quaternion.Euler(0, 180, 0)) as GameObject;
                    Headers.name = "Headers";
                    Headers.transform.parent = transform;

                    FireR1Location = Headers.transform.GetChild(3).transform;
                    FireR2Location = Headers.transform.GetChild(2).transform;
                    FireR3Location = Headers.transform.GetChild(1).transform;
                    FireR4Location = Headers.transform.GetChild(0).transform;

                    FireL1Location = Headers.transform.GetChild(7).transform;
                    FireL2Location = Headers.transform.GetChild(6).transform;
                    FireL3Location = Headers.transform.GetChild(5).transform;
                    FireL4Location = Headers.transform.GetChild(4).transform;
                }
            }

            //WHEELIE BAR
            Vector3 WheelieLocationPosition;
            // Wheelie bar setup splits on the same body groups. Steel-body, pro-mod and roadster
            // cars may use body-specific prefabs, and all others use the shared FED prefabs. Index
            // 39 selects the prefab: "1"–"4" take a Wheelie1 prefab and "5"–"8" a Wheelie2 prefab,
            // while "0", "9" or other characters build none.
            if (Memory.bIsSteelBody(Int32.Parse(VehicleID.Substring(0, 2))) || Memory.bIsProMod(Int32.Parse(VehicleID.Substring(0, 2))) || Memory.bIsRoadster(Int32.Parse(VehicleID.Substring(0, 2))))
            {
                // In the License sub screen with Memory.LicenseClass 4, cars in this group build
                // no bar, and WheelieBar is raised by 1.1 units, the same lift that index 39 "0"
                // gets later. The hook step further down does nothing for this combination, so the
                // lift is applied once.
                if(Memory.GameSubScreen == "License" && Memory.LicenseClass == 4)
                {
                    WheelieBar.transform.position = WheelieBar.transform.position + new Vector3(0, 1.1f, 0);
                }
                else
                {
                    
                    if (VehicleID.Substring(39, 1) == "1" || VehicleID.Substring(39, 1) == "2" || VehicleID.Substring(39, 1) == "3" || VehicleID.Substring(39, 1) == "4")
                    {
                        // No bar is built in the RadialTournament and ProHeadsUp sub screens,
                        // whatever index 39 says.
                        if (Memory.GameSubScreen != "RadialTournament" && Memory.GameSubScreen != "ProHeadsUp")
                        {
                            // Memory.bHasWheelie decides between the body-folder prefab, for
                            // example "77/Wheelie1", and the shared root "Wheelie1". Both are
                            // placed, parented and scaled the same way.
                            if (Memory.bHasWheelie(VehicleID))
                            {
                                Wheelie = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Wheelie1"), WheelieLocation.transform.position, WheelieLocation.transform.rotation * Quaternion.Euler(0, 180, 0)) as GameObject;
                                Wheelie.name = "Wheelie";
                                Wheelie.transform.parent = transform;

                                // After parenting, the bar's local scale is set from
                                // WheelieLocation's world scale (lossyScale).
                                Wheelie.transform.localScale = WheelieLocation.transform.lossyScale;
                            }
                            else
                            {
                                //DEFAULT
                                Wheelie = Instantiate(Resources.Load("Wheelie1"), WheelieLocation.transform.position, WheelieLocation.transform.rotation * Quaternion.Euler(0, 180, 0)) as GameObject;
                                Wheelie.name = "Wheelie";
                                Wheelie.transform.parent = transform;
                                Wheelie.transform.localScale = WheelieLocation.transform.lossyScale;
                            }
                        }
                    }
                    else if (VehicleID.Substring(39, 1) == "5" || VehicleID.Substring(39, 1) == "6" || VehicleID.Substring(39, 1) == "7" || VehicleID.Substring(39, 1) == "8")
                    {
                        // The same steps as for "1"–"4", but for "5"–"8" using the Wheelie2
                        // prefabs.
                        if (Memory.GameSubScreen != "RadialTournament" && Memory.GameSubScreen != "ProHeadsUp")
                        {
                            if (Memory.bHasWheelie(VehicleID))
                            {
                                Wheelie = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Wheelie2"), WheelieLocation.transform.position, WheelieLocation.transform.rotation * Quaternion.Euler(0, 180, 0)) as GameObject;
                                Wheelie.name = "Wheelie";
                                Wheelie.transform.parent = transform;
                                Wheelie.transform.localScale = WheelieLocation.transform.lossyScale;
                            }
                            else
                            {
                                //DEFAULT
                                Wheelie = Instantiate(Resources.Load("Wheelie2"), WheelieLocation.transform.position, WheelieLocation.transform.rotation * Quaternion.Euler(0, 180, 0)) as GameObject;
                                Wheelie.name = "Wheelie";
                                Wheelie.transform.parent = transform;
                                Wheelie.transform.localScale = WheelieLocation.transform.lossyScale;
                            }
                        }
                    }
                }
                // The marker's world position is captured once here and adjusted in the hook step
                // below. That adjustment moves Wheelie, not WheelieLocation.
                WheelieLocationPosition = WheelieLocation.transform.position;
            }
            else
            {
                //Chassie Based
                if (VehicleID.Substring(39, 1) == "1" || VehicleID.Substring(39, 1) == "2" || VehicleID.Substring(39, 1) == "3" || VehicleID.Substring(39, 1) == "4")
                {
                    // Chassis-based bodies have no License check and no body-specific prefab.
                    // "1"–"4" load Wheelie1FED and "5"–"8" load Wheelie2FED, except in the two
                    // excluded sub screens.
                    if (Memory.GameSubScreen != "RadialTournament" && Memory.GameSubScreen != "ProHeadsUp")
                    {
                        Wheelie = Instantiate(Resources.Load("Wheelie1FED"), WheelieLocation.transform.position, WheelieLocation.transform.rotation * Quaternion.Euler(0, 180, 0)) as GameObject;
                        Wheelie.name = "Wheelie";
                        Wheelie.transform.parent = transform;
                        Wheelie.transform.localScale = WheelieLocation.transform.lossyScale;
                    }
                }
                else if (VehicleID.Substring(39, 1) == "5" || VehicleID.Substring(39, 1) == "6" || VehicleID.Substring(39, 1) == "7" || VehicleID.Substring(39, 1) == "8")
                {
                    if (Memory.GameSubScreen != "RadialTournament" && Memory.GameSubScreen != "ProHeadsUp")
                    {
                        Wheelie = Instantiate(Resources.Load("Wheelie2FED"), WheelieLocation.transform.position, WheelieLocation.transform.rotation * Quaternion.Euler(0, 180, 0)) as GameObject;
                        Wheelie.name = "Wheelie";
                        Wheelie.transform.parent = transform;
                        Wheelie.transform.localScale = WheelieLocation.transform.lossyScale;
                    }
                }
                // Both branches must assign this local before the hook step reads it; C# rejects
                // the read otherwise.
                WheelieLocationPosition = WheelieLocation.transform.position;
            }

            // The hook step has the same two exemptions as the bar creation above. As a result, it
            // moves Wheelie only in cases where this call created it.
            if (Memory.GameSubScreen == "License" && Memory.LicenseClass == 4) //No Hook
            {

            }
            else if (Memory.GameSubScreen == "RadialTournament" || Memory.GameSubScreen == "ProHeadsUp") //No Hook
            {

            }
            else
            {
                // Index 39 sets the final heights. Wheelie is moved relative to the captured
                // marker position, and WheelieBar relative to its own current position. Within
                // "1"–"4", each step raises both by 0.03; "5"–"8" repeat the WheelieBar lifts with
                // Wheelie 0.03 lower. Example: "3" puts Wheelie 0.03 above the marker and lifts
                // WheelieBar 0.06, while "7" puts Wheelie at the marker and lifts WheelieBar 0.06.
                if (VehicleID.Substring(39, 1) == "0")
                {
                    // "0" builds no bar, so only WheelieBar moves, by the same 1.1 used for the
                    // License class 4 case.
                    WheelieBar.transform.position = WheelieBar.transform.position + new Vector3(0, 1.1f, 0);
                }
                else if (VehicleID.Substring(39, 1) == "1")
                {
                    // "1" sets Wheelie 0.03 below the marker and leaves WheelieBar where it is.
                    WheelieLocationPosition.y = WheelieLocationPosition.y - 0.030f;
                    Wheelie.transform.position = WheelieLocationPosition;
                }
                else if (VehicleID.Substring(39, 1) == "2")
                {
                    WheelieLocationPosition.y = WheelieLocationPosition.y;
                    Wheelie.transform.position = WheelieLocationPosition;
                    WheelieBar.transform.position = WheelieBar.transform.position + new Vector3(0, 0.030f, 0);
                }
                else if (VehicleID.Substring(39, 1) == "3")
                {
                    WheelieLocationPosition.y = WheelieLocationPosition.y + 0.030f;
                    Wheelie.transform.position = WheelieLocationPosition;
                    WheelieBar.transform.position = WheelieBar.transform.position + new Vector3(0, 0.060f, 0);
                }
                else if (VehicleID.Substring(39, 1) == "4")
                {
                    WheelieLocationPosition.y = WheelieLocationPosition.y + 0.060f;
                    Wheelie.transform.position = WheelieLocationPosition;
                    WheelieBar.transform.position = WheelieBar.transform.position + new Vector3(0, 0.090f, 0);
                }
                else if (VehicleID.Substring(39, 1) == "5")
                {
                    // "5" is the lowest setting, 0.06 below the marker, with WheelieBar unmoved.
                    WheelieLocationPosition.y = WheelieLocationPosition.y - 0.060f;
                    Wheelie.transform.position = WheelieLocationPosition;
                }
                else if (VehicleID.Substring(39, 1) == "6")
                {
                    WheelieLocationPosition.y = WheelieLocationPosition.y - 0.030f;
                    Wheelie.transform.position = WheelieLocationPosition;
                    WheelieBar.transform.position = WheelieBar.transform.position + new Vector3(0, 0.030f, 0);
                }
                else if (VehicleID.Substring(39, 1) == "7")
                {
                    WheelieLocationPosition.y = WheelieLocationPosition.y;
                    Wheelie.transform.position = WheelieLocationPosition;
                    WheelieBar.transform.position = WheelieBar.transform.position + new Vector3(0, 0.060f, 0);
                }
                else if (VehicleID.Substring(39, 1) == "8")
                {
                    WheelieLocationPosition.y = WheelieLocationPosition.y + 0.030f;
                    Wheelie.transform.position = WheelieLocationPosition;
                    WheelieBar.transform.position = WheelieBar.transform.position + new Vector3(0, 0.090f, 0);
                }
            }

            //LICENSE PLATE
            InstallPlate();

            //HEADLIGHTS
            InstallHeadLights(); //Instantiates the headlights

            //Cage
            Cage = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Cage" + VehicleID.Substring(40, 1)), transform.position, transform.rotation * Quaternion.Euler(0, 180, 0)) as GameObject;
            // The cage prefab name appends index 40 to "Cage", for example "69/Cage4", so
            // Resources must hold a cage prefab for each digit a body can carry, "0" included. The
            // same index adds to HorsepowerCapacity below.
            Cage.name = "Cage";
            Cage.transform.parent = transform;

            // HorsepowerCapacity is rebuilt from a base of 500 by adding an amount for each part
            // digit. Every step below only adds, so the order of the steps does not change the
            // total. The worked example followed through the steps uses block "2", cage "5", index
            // 38 "1", indices 41–42 "15", carb "3", ram air "4", index 72 "8" and index 73 "1".
            HorsepowerCapacity = 500;

            /*ENGINE BLOCK*/
            if (VehicleID.Substring(43, 1) == "1" || VehicleID.Substring(43, 1) == "2")
            {
                // Block digits "1" and "2" get 500 here and a further 250 or 400 in the chain
                // below. In total, "1" adds 750, "2" 900, "3" 500, "4"–"9" from 250 to 800, and
                // "0" nothing. Example: block "2" gives 500 + 500 + 400 = 1400.
                HorsepowerCapacity += 500;
            }

            if (VehicleID.Substring(43, 1) == "1")
            {
                HorsepowerCapacity += 250;
            }
            else if (VehicleID.Substring(43, 1) == "2")
            {
                HorsepowerCapacity += 400;
            }
            else if (VehicleID.Substring(43, 1) == "3")
            {
                HorsepowerCapacity += 500;
            }
            else if (VehicleID.Substring(43, 1) == "4")
            {
                HorsepowerCapacity += 250;
            }
            else if (VehicleID.Substring(43, 1) == "5")
            {
                HorsepowerCapacity += 400;
            }
            else if (VehicleID.Substring(43, 1) == "6")
            {
                HorsepowerCapacity += 500;
            }
            else if (VehicleID.Substring(43, 1) == "7")
            {
                HorsepowerCapacity += 600;
            }
            else if (VehicleID.Substring(43, 1) == "8")
            {
                HorsepowerCapacity += 700;
            }
            else if (VehicleID.Substring(43, 1) == "9")
            {
                HorsepowerCapacity += 800;
            }

            /*CAGE*/
            if (VehicleID.Substring(40, 1) == "1" || VehicleID.Substring(40, 1) == "2" || VehicleID.Substring(40, 1) == "3")
            {
                // Cage digit groups add 500 for 1–3, 1000 for 4–6 and 1500 for 7–9; "0" adds
                // nothing. Example: cage "5" takes 1400 to 2400. Cage digits 7–9 also fail several
                // class inspections later.
                HorsepowerCapacity += 500;
            }
            else if (VehicleID.Substring(40, 1) == "4" || VehicleID.Substring(40, 1) == "5" || VehicleID.Substring(40, 1) == "6")
            {
                HorsepowerCapacity += 1000;
            }
            else if (VehicleID.Substring(40, 1) == "7" || VehicleID.Substring(40, 1) == "8" || VehicleID.Substring(40, 1) == "9")
            {
                HorsepowerCapacity += 1500;
            }

            /*SHIFTER*/
            if (VehicleID.Substring(38, 1) != "0")
            {
                // Any index 38 character other than "0" adds 500. Example: "1" takes 2400 to 2900.
                HorsepowerCapacity += 500;
            }

            /*SHIFTER*/
            if (VehicleID.Substring(41, 2) == "15" || VehicleID.Substring(41, 2) == "16" || VehicleID.Substring(41, 2) == "19" || VehicleID.Substring(41, 2) == "20" || VehicleID.Substring(41, 2) == "21")
            {
                // The two characters at index 41 add 250 when they are 15, 16, 19, 20 or 21.
                // Example: "15" takes 2900 to 3150. The carb step that follows is a single else-if
                // chain, so at most one carb amount is added.
                HorsepowerCapacity += 250;
            }

            /*CARB 1*/
            if (VehicleID.Substring(50, 1) == "1")
            {
                //500
                HorsepowerCapacity += 500;
            }
            else if (VehicleID.Substring(50, 1) == "2")
            {
                //750
                HorsepowerCapacity += 750;
            }
            else if (VehicleID.Substring(50, 1) == "3" && VehicleID.Substring(43, 1) == "0")
            {
                //800
                HorsepowerCapacity += 800;
            }
            else if (VehicleID.Substring(50, 1) == "3" && VehicleID.Substring(43, 1) == "1")
            {
                //850
                HorsepowerCapacity += 850;
            }
            else if (VehicleID.Substring(50, 1) == "3" && VehicleID.Substring(43, 1) == "2")
            {
                //900
                HorsepowerCapacity += 900;
            }
            else if (VehicleID.Substring(50, 1) == "3" && VehicleID.Substring(43, 1) == "3")
            {
                //1000
                HorsepowerCapacity += 1000;
            }
            else if (VehicleID.Substring(50, 1) == "4" && VehicleID.Substring(43, 1) == "4")
            {
                //800
                HorsepowerCapacity += 800;
            }
            else if (VehicleID.Substring(50, 1) == "4" && VehicleID.Substring(43, 1) == "5")
            {
                //900
                HorsepowerCapacity += 900;
            }
            else if (VehicleID.Substring(50, 1) == "4" && VehicleID.Substring(43, 1) == "6")
            {
                //1000
                HorsepowerCapacity += 1000;
            }
            else if (VehicleID.Substring(50, 1) == "4" && VehicleID.Substring(43, 1) == "7")
            {
                //1100
                HorsepowerCapacity += 1100;
            }
            else if (VehicleID.Substring(50, 1) == "4" && VehicleID.Substring(43, 1) == "8")
            {
                //1200
                HorsepowerCapacity += 1200;
            }
            else if (VehicleID.Substring(50, 1) == "4" && VehicleID.Substring(43, 1) == "9")
            {
                //1300
                HorsepowerCapacity += 1300;
            }
            else if (VehicleID.Substring(50, 1) == "5")
            {
                //1400
                HorsepowerCapacity += 1400;
            }
            else if (VehicleID.Substring(50, 1) == "6" && VehicleID.Substring(43, 1) == "0" && VehicleID.Substring(39, 1) == "0")
            {
                //1000
                HorsepowerCapacity += 1000;
            }
            else if (VehicleID.Substring(50, 1) == "6" && VehicleID.Substring(43, 1) == "1" && VehicleID.Substring(39, 1) == "0")
            {
                //1250
                HorsepowerCapacity += 1250;
            }
            else if (VehicleID.Substring(50, 1) == "6" && VehicleID.Substring(43, 1) == "2" && VehicleID.Substring(39, 1) == "0")
            {
                //1500
                HorsepowerCapacity += 1500;
            }
            else if (VehicleID.Substring(50, 1) == "6" && VehicleID.Substring(43, 1) == "3" && VehicleID.Substring(39, 1) == "0")
            {
                //1750
                HorsepowerCapacity += 1750;
            }
            else if (VehicleID.Substring(50, 1) == "7" && VehicleID.Substring(43, 1) == "0" && VehicleID.Substring(39, 1) != "0")
            {
                //1000
                HorsepowerCapacity += 1000;
            }
            else if (VehicleID.Substring(50, 1) == "7" && VehicleID.Substring(43, 1) == "1" && VehicleID.Substring(39, 1) != "0")
            {
                //1250
                HorsepowerCapacity += 1250;
            }
            else if (VehicleID.Substring(50, 1) == "7" && VehicleID.Substring(43, 1) == "2" && VehicleID.Substring(39, 1) != "0")
            {
                //1500
                HorsepowerCapacity += 1500;
            }
            else if (VehicleID.Substring(50, 1) == "7" && VehicleID.Substring(43, 1) == "3" && VehicleID.Substring(39, 1) != "0")
            {
                //1750
                HorsepowerCapacity += 1750;
            }

            else if (VehicleID.Substring(50, 1) == "8" && VehicleID.Substring(43, 1) == "4" && VehicleID.Substring(39, 1) == "0")
            {
                //1250
                HorsepowerCapacity += 1250;
            }
            else if (VehicleID.Substring(50, 1) == "8" && VehicleID.Substring(43, 1) == "5" && VehicleID.Substring(39, 1) == "0")
            {
                //1500
                HorsepowerCapacity += 1500;
            }
            else if (VehicleID.Substring(50, 1) == "8" && VehicleID.Substring(43, 1) == "6" && VehicleID.Substring(39, 1) == "0")
            {
                //2000
                HorsepowerCapacity += 2000;
            }
            else if (VehicleID.Substring(50, 1) == "8" && VehicleID.Substring(43, 1) == "7" && VehicleID.Substring(39, 1) == "0")
            {
                //2250
                HorsepowerCapacity += 2250;
            }
            else if (VehicleID.Substring(50, 1) == "8" && VehicleID.Substring(43, 1) == "8" && VehicleID.Substring(39, 1) == "0")
            {
                //2500
                HorsepowerCapacity += 2500;
            }
            else if (VehicleID.Substring(50, 1) == "8" && VehicleID.Substring(43, 1) == "9" && VehicleID.Substring(39, 1) == "0")
            {
                //2750
                HorsepowerCapacity += 2750;
            }
            else if (VehicleID.Substring(50, 1) == "9" && VehicleID.Substring(43, 1) == "4" && VehicleID.Substring(39, 1) != "0")
            {
                //1250
                HorsepowerCapacity += 1250;
            }
            else if (VehicleID.Substring(50, 1) == "9" && VehicleID.Substring(43, 1) == "5" && VehicleID.Substring(39, 1) != "0")
            {
                //1500
                HorsepowerCapacity += 1500;
            }
            else if (VehicleID.Substring(50, 1) == "9" && VehicleID.Substring(43, 1) == "6" && VehicleID.Substring(39, 1) != "0")
            {
                //2000
                HorsepowerCapacity += 2000;
            }
            else if (VehicleID.Substring(50, 1) == "9" && VehicleID.Substring(43, 1) == "7" && VehicleID.Substring(39, 1) != "0")
            {
                //2250
                HorsepowerCapacity += 2250;
            }
            else if (VehicleID.Substring(50, 1) == "9" && VehicleID.Substring(43, 1) == "8" && VehicleID.Substring(39, 1) != "0")
            {
                //2500
                HorsepowerCapacity += 2500;
            }
            else if (VehicleID.Substring(50, 1) == "9" && VehicleID.Substring(43, 1) == "9" && VehicleID.Substring(39, 1) != "0")
            {
                //2750
                HorsepowerCapacity += 2750;
            }

            /*RAM AIR AIR INTAKE*/
            if (VehicleID.Substring(71, 1) == "1" || VehicleID.Substring(71, 1) == "2" || VehicleID.Substring(71, 1) == "3")
            {
                // The carb step above keys on index 50, together with block index 43 and sometimes
                // index 39. Carbs 1, 2 and 5 add 500, 750 and 1400 for any block. Carb 3 needs
                // blocks 0–3 and carb 4 blocks 4–9. Carbs 6 and 8 need index 39 "0", and 7 and 9
                // need it non-zero. Pairs not listed add nothing. Example: carb "3" with block "2"
                // adds 900, taking 3150 to 4050. Ram air at index 71 then adds 250 for 1–3.
                HorsepowerCapacity += 250;
            }
            else if (VehicleID.Substring(71, 1) == "4" || VehicleID.Substring(71, 1) == "5" || VehicleID.Substring(71, 1) == "6")
            {
                // Ram air 4–6 adds 500, and 0 or 7–9 add nothing. Example: "4" takes 4050 to 4550.
                HorsepowerCapacity += 500;
            }

            /*SPEED DENSITY CARB 1*/
            if (VehicleID.Substring(43, 1) == "0" || VehicleID.Substring(43, 1) == "4" || VehicleID.Substring(43, 1) == "5" || VehicleID.Substring(43, 1) == "6" || VehicleID.Substring(43, 1) == "7" || VehicleID.Substring(43, 1) == "8" || VehicleID.Substring(43, 1) == "9")
            {
                // The digits at indices 72 and 73 score in opposite directions depending on the
                // block group. Blocks 0 and 4–9 get 400, 300 or 100 for digit groups 1–3, 4–6 or
                // 7–9, while blocks 1–3 get 100, 300 or 400. A block character outside 0–9 skips
                // both checks.
                if (VehicleID.Substring(72, 1) == "1" || VehicleID.Substring(72, 1) == "2" || VehicleID.Substring(72, 1) == "3")
                {
                    HorsepowerCapacity += 400;
                }
                else if (VehicleID.Substring(72, 1) == "4" || VehicleID.Substring(72, 1) == "5" || VehicleID.Substring(72, 1) == "6")
                {
                    HorsepowerCapacity += 300;
                }
                else if (VehicleID.Substring(72, 1) == "7" || VehicleID.Substring(72, 1) == "8" || VehicleID.Substring(72, 1) == "9")
                {
                    HorsepowerCapacity += 100;
                }
            }
            else if (VehicleID.Substring(43, 1) == "1" || VehicleID.Substring(43, 1) == "2" || VehicleID.Substring(43, 1) == "3")
            {
               if (VehicleID.Substring(72, 1) == "1" || VehicleID.Substring(72, 1) == "2" || VehicleID.Substring(72, 1) == "3")
               {
                    // Example: block "2" with index 72 "8" falls in 7–9 and adds 400, taking 4550
                    // to 4950.
                    HorsepowerCapacity += 100;
               }
               else if (VehicleID.Substring(72, 1) == "4" || VehicleID.Substring(72, 1) == "5" || VehicleID.Substring(72, 1) == "6")
               {
                  HorsepowerCapacity += 300;
               }
               else if (VehicleID.Substring(72, 1) == "7" || VehicleID.Substring(72, 1) == "8" || VehicleID.Substring(72, 1) == "9")
               {
                  HorsepowerCapacity += 400;
               }
            }

            /*SPEED DENSITY CARB 2*/
            if (VehicleID.Substring(43, 1) == "0" || VehicleID.Substring(43, 1) == "4" || VehicleID.Substring(43, 1) == "5" || VehicleID.Substring(43, 1) == "6" || VehicleID.Substring(43, 1) == "7" || VehicleID.Substring(43, 1) == "8" || VehicleID.Substring(43, 1) == "9")
            {
               // Index 73 repeats the index 72 rules. Each digit is scored on its own, so both
               // digits in the same group add that amount twice.
               if (VehicleID.Substring(73, 1) == "1" || VehicleID.Substring(73, 1) == "2" || VehicleID.Substring(73, 1) == "3")
               {
                  HorsepowerCapacity += 400;
               }
               else if (VehicleID.Substring(73, 1) == "4" || VehicleID.Substring(73, 1) == "5" || VehicleID.Substring(73, 1) == "6")
               {
                  HorsepowerCapacity += 300;
               }
               else if (VehicleID.Substring(73, 1) == "7" || VehicleID.Substring(73, 1) == "8" || VehicleID.Substring(73, 1) == "9")
               {
                  HorsepowerCapacity += 100;
               }
            }
            else if (VehicleID.Substring(43, 1) == "1" || VehicleID.Substring(43, 1) == "2" || VehicleID.Substring(43, 1) == "3")
            {
               if (VehicleID.Substring(73, 1) == "1" || VehicleID.Substring(73, 1) == "2" || VehicleID.Substring(73, 1) == "3")
               {
                  // Example continued: index 73 "1" with block "2" adds 100, giving a final
                  // HorsepowerCapacity of 5050 before Dyno and the paint step run.
                  HorsepowerCapacity += 100;
               }
               else if (VehicleID.Substring(73, 1) == "4" || VehicleID.Substring(73, 1) == "5" || VehicleID.Substring(73, 1) == "6")
               {
                  HorsepowerCapacity += 300;
               }
               else if (VehicleID.Substring(73, 1) == "7" || VehicleID.Substring(73, 1) == "8" || VehicleID.Substring(73, 1) == "9")
               {
                  HorsepowerCapacity += 400;
               }
            }

            /*REDIRECTS ON DYNO*/
            Dyno();

            /*PAINT*/
            GetComponent<PaintCar>().Paint();

            // Window sticker styling and class inspection run only when Memory reports a
            // steel-body or pro-mod body. Any other body skips everything up to the stripe and
            // sticker cleanup at the end. Index 9 chooses the sticker style.
            if (Memory.bIsSteelBody(Int32.Parse(VehicleID.Substring(0, 2))) || Memory.bIsProMod(Int32.Parse(VehicleID.Substring(0, 2))))
            {
                // "0" and "1" show the plain WindowStickers set, "9" hides both sets, and "2"–"5"
                // show WindowStickersPro with a font and material pair. Digits 6–8 change neither
                // set, so whichever set was active before stays active.
                if (VehicleID.Substring(9, 1) == "0" || VehicleID.Substring(9, 1) == "1")
                {
                    WindowStickers.SetActive(true);
                    WindowStickersPro.SetActive(false);
                }
                else if (VehicleID.Substring(9, 1) == "9")
                {
                    WindowStickers.SetActive(false);
                    WindowStickersPro.SetActive(false);
                }
                else if (VehicleID.Substring(9, 1) == "2")
                {
                    // Each Pro branch switches on culling for all six TextMeshPro labels and swaps
                    // the active set. It then loads one TMP_FontAsset and one Material from
                    // Resources and assigns that pair to every label. The four branches differ
                    // only in those two asset paths.
                    NameLeftTMPro.enableCulling = true;
                    NameRightTMPro.enableCulling = true;
                    ClassLeftTMPro.enableCulling = true;
                    ClassRightTMPro.enableCulling = true;
                    ClassFrontTMPro.enableCulling = true;
                    RearStickerTMPro.enableCulling = true;

                    WindowStickers.SetActive(false);
                    WindowStickersPro.SetActive(true);

                    // Resources.Load with a type returns null when no asset of that type is at the
                    // path, and the as-cast gives null on a type mismatch, so these paths must
                    // match the Resources folder exactly.
                    WindowStickersFont = Resources.Load("Fonts & Materials/Bangers SDF", typeof(TMP_FontAsset)) as TMP_FontAsset;
                    WindowStickersMaterial = Resources.Load("Fonts & Materials/Bangers SDF - Outline", typeof(Material)) as Material;

                    NameLeftTMPro.font = WindowStickersFont;
                    NameLeftTMPro.fontMaterial = WindowStickersMaterial;

                    NameRightTMPro.font = WindowStickersFont;
                    NameRightTMPro.fontMaterial = WindowStickersMaterial;

                    ClassLeftTMPro.font = WindowStickersFont;
                    ClassLeftTMPro.fontMaterial = WindowStickersMaterial;

                    ClassRightTMPro.font = WindowStickersFont;
                    ClassRightTMPro.fontMaterial = WindowStickersMaterial;

                    ClassFrontTMPro.font = WindowStickersFont;
                    ClassFrontTMPro.fontMaterial = WindowStickersMaterial;

                    RearStickerTMPro.font = WindowStickersFont;
                    RearStickerTMPro.fontMaterial = WindowStickersMaterial;
                }
                else if (VehicleID.Substring(9, 1) == "3")
                {
                    NameLeftTMPro.enableCulling = true;
                    NameRightTMPro.enableCulling = true;
                    ClassLeftTMPro.enableCulling = true;
                    ClassRightTMPro.enableCulling = true;
                    ClassFrontTMPro.enableCulling = true;
                    RearStickerTMPro.enableCulling = true;

                    WindowStickers.SetActive(false);
                    WindowStickersPro.SetActive(true);

                    // "3" runs the same steps as "2", with the LiberationSans font and its
                    // material.
                    WindowStickersFont = Resources.Load("Fonts & Materials/LiberationSans SDF", typeof(TMP_FontAsset)) as TMP_FontAsset;
                    WindowStickersMaterial = Resources.Load("Fonts & Materials/LiberationSans SDF - Metalic Green", typeof(Material)) as Material;

                    NameLeftTMPro.font = WindowStickersFont;
                    NameLeftTMPro.fontMaterial = WindowStickersMaterial;

                    NameRightTMPro.font = WindowStickersFont;
                    NameRightTMPro.fontMaterial = WindowStickersMaterial;

                    ClassLeftTMPro.font = WindowStickersFont;
                    ClassLeftTMPro.fontMaterial = WindowStickersMaterial;

                    ClassRightTMPro.font = WindowStickersFont;
                    ClassRightTMPro.fontMaterial = WindowStickersMaterial;

                    ClassFrontTMPro.font = WindowStickersFont;
                    ClassFrontTMPro.fontMaterial = WindowStickersMaterial;

                    RearStickerTMPro.font = WindowStickersFont;
                    RearStickerTMPro.fontMaterial = WindowStickersMaterial;
                }
                else if (VehicleID.Substring(9, 1) == "4")
                {
                    NameLeftTMPro.enableCulling = true;
                    NameRightTMPro.enableCulling = true;
                    ClassLeftTMPro.enableCulling = true;
                    ClassRightTMPro.enableCulling = true;
                    ClassFrontTMPro.enableCulling = true;
                    RearStickerTMPro.enableCulling = true;

                    WindowStickers.SetActive(false);
                    WindowStickersPro.SetActive(true);

                    // "4" and "5" reuse the Bangers font with different materials.
                    WindowStickersFont = Resources.Load("Fonts & Materials/Bangers SDF", typeof(TMP_FontAsset)) as TMP_FontAsset;
                    WindowStickersMaterial = Resources.Load("Fonts & Materials/Bangers SDF Logo", typeof(Material)) as Material;

                    NameLeftTMPro.font = WindowStickersFont;
                    NameLeftTMPro.fontMaterial = WindowStickersMaterial;

                    NameRightTMPro.font = WindowStickersFont;
                    NameRightTMPro.fontMaterial = WindowStickersMaterial;

                    ClassLeftTMPro.font = WindowStickersFont;
                    ClassLeftTMPro.fontMaterial = WindowStickersMaterial;

                    ClassRightTMPro.font = WindowStickersFont;
                    ClassRightTMPro.fontMaterial = WindowStickersMaterial;

                    ClassFrontTMPro.font = WindowStickersFont;
                    ClassFrontTMPro.fontMaterial = WindowStickersMaterial;

                    RearStickerTMPro.font = WindowStickersFont;
                    RearStickerTMPro.fontMaterial = WindowStickersMaterial;
                }
                else if (VehicleID.Substring(9, 1) == "5")
                {
                    NameLeftTMPro.enableCulling = true;
                    NameRightTMPro.enableCulling = true;
                    ClassLeftTMPro.enableCulling = true;
                    ClassRightTMPro.enableCulling = true;
                    ClassFrontTMPro.enableCulling = true;
                    RearStickerTMPro.enableCulling = true;

                    WindowStickers.SetActive(false);
                    WindowStickersPro.SetActive(true);

                    WindowStickersFont = Resources.Load("Fonts & Materials/Bangers SDF", typeof(TMP_FontAsset)) as TMP_FontAsset;
                    WindowStickersMaterial = Resources.Load("Fonts & Materials/Bangers SDF Glow", typeof(Material)) as Material;

                    NameLeftTMPro.font = WindowStickersFont;
                    NameLeftTMPro.fontMaterial = WindowStickersMaterial;

                    NameRightTMPro.font = WindowStickersFont;
                    NameRightTMPro.fontMaterial = WindowStickersMaterial;

                    ClassLeftTMPro.font = WindowStickersFont;
                    ClassLeftTMPro.fontMaterial = WindowStickersMaterial;

                    ClassRightTMPro.font = WindowStickersFont;
                    ClassRightTMPro.fontMaterial = WindowStickersMaterial;

                    ClassFrontTMPro.font = WindowStickersFont;
                    ClassFrontTMPro.fontMaterial = WindowStickersMaterial;

                    RearStickerTMPro.font = WindowStickersFont;
                    RearStickerTMPro.fontMaterial = WindowStickersMaterial;
                }

                //WINDOW STICKERS
                //Singles_HasX275
                if ((Memory.GameSubScreen == "x275 Qualifying" || Memory.GameSubScreen == "x275 Race") && Class != 3)
                {
                    // The x275 check runs only when Class is not already 3. A car already at 3
                    // skips this branch and is checked by the Class == 3 branch near the end,
                    // which also limits Memory.Horsepower. A car fails here when index 39 is not
                    // "0", the Fuel digit is above 4, the stall digits exceed 80, the cage digit
                    // is 7–9, or the body is not steel body. Example: stall "85" fails.
                    if (VehicleID.Substring(39, 1) != "0" || Int32.Parse(VehicleID.Substring(99, 1)) > 4 || Int32.Parse(VehicleID.Substring(74, 2)) > 80 || VehicleID.Substring(40, 1) == "7" || VehicleID.Substring(40, 1) == "8" || VehicleID.Substring(40, 1) == "9" || !Memory.bIsSteelBody(Int32.Parse(VehicleID.Substring(0, 2))))
                    {
                        // A failed check sets Class to 0, raises InspectionFail and writes no
                        // labels, so the sticker text stays as it was before this call.
                        Class = 0;
                        InspectionFail = true;
                    }
                    else if (WindowStickers.activeSelf)
                    {
                        // Each label is tested with Unity's bool conversion before use, so an
                        // unassigned label is skipped while the others are still written. The
                        // plain set shows UserName.
                        if (ClassLeft)
                        {
                            ClassLeft.text = "x275";
                        }

                        if (ClassRight)
                        {
                            ClassRight.text = "x275";
                        }

                        if (ClassFront)
                        {
                            ClassFront.text = "x275";
                        }

                        if (NameLeft)
                        {
                            NameLeft.text = UserName;
                        }

                        if (NameRight)
                        {
                            NameRight.text = UserName;
                        }
                    }
                    else if (WindowStickersPro.activeSelf)
                    {
                        // Used when index 9 left the Pro set active. When neither set is active,
                        // as with "9", a passing car gets no labels at all.
                        if (ClassLeftTMPro)
                        {
                            ClassLeftTMPro.SetText("x275");
                        }

                        if (ClassRightTMPro)
                        {
                            ClassRightTMPro.SetText("x275");
                        }

                        if (ClassFrontTMPro)
                        {
                            ClassFrontTMPro.SetText("x275");
                        }

                        if (NameLeftTMPro)
                        {
                            // The Pro set shows SideWindowSticker for both names and also fills
                            // the rear label, which the plain set has no field for here.
                            NameLeftTMPro.SetText(SideWindowSticker);
                        }

                        if (NameRightTMPro)
                        {
                            NameRightTMPro.SetText(SideWindowSticker);
                        }

                        if (RearStickerTMPro)
                        {
                            RearStickerTMPro.SetText(RearSticker);
                        }
                    }
                }//Singles_HasNX
                else if ((Memory.GameSubScreen == "Nitrous X Qualifying" || Memory.GameSubScreen == "Nitrous X Race") && Class != 2)
                {
                    // N/X check, run when Class is not already 2. It fails on stall digits above
                    // 80, a Weight digit above 0, GearCount above 3, index 95 of 2–9, index 39 not
                    // "0", a cage digit of 7–9, index 84 of "2" or "3", or a body that is not
                    // steel body. Example: GearCount "5" fails even if everything else passes.
                    if (Int32.Parse(VehicleID.Substring(74, 2)) > 80 || Int32.Parse(VehicleID.Substring(37, 1)) > 0 || Int32.Parse(VehicleID.Substring(52, 1)) > 3 || VehicleID.Substring(95, 1) == "2" || VehicleID.Substring(95, 1) == "3" || VehicleID.Substring(95, 1) == "4" || VehicleID.Substring(95, 1) == "5" || VehicleID.Substring(95, 1) == "6" || VehicleID.Substring(95, 1) == "7" || VehicleID.Substring(95, 1) == "8" || VehicleID.Substring(95, 1) == "9" || VehicleID.Substring(39, 1) != "0" || VehicleID.Substring(40, 1) == "7" || VehicleID.Substring(40, 1) == "8" || VehicleID.Substring(40, 1) == "9" || VehicleID.Substring(84, 1) == "2" || VehicleID.Substring(84, 1) == "3" || !Memory.bIsSteelBody(Int32.Parse(VehicleID.Substring(0, 2))))
                    {
                        Class = 0;
                        InspectionFail = true;
                    }
                    else if (WindowStickers.activeSelf)
                    {
                        if (ClassLeft)
                        {
                            ClassLeft.text = "N/X";
                        }

                        if (ClassRight)
                        {
                            ClassRight.text = "N/X";
                        }

                        if (ClassFront)
                        {
                            ClassFront.text = "N/X";
                        }

                        if (NameLeft)
                        {
                            NameLeft.text = UserName;
                        }

                        if (NameRight)
                        {
                            NameRight.text = UserName;
                        }
                    }
                    else if (WindowStickersPro.activeSelf)
                    {
                        if (ClassLeftTMPro)
                        {
                            ClassLeftTMPro.SetText("N/X");
                        }

                        if (ClassRightTMPro)
                        {
                            ClassRightTMPro.SetText("N/X");
                        }

                        if (ClassFrontTMPro)
                        {
                            ClassFrontTMPro.SetText("N/X");
                        }

                        if (NameLeftTMPro)
                        {
                            NameLeftTMPro.SetText(SideWindowSticker);
                        }

                        if (NameRightTMPro)
                        {
                            NameRightTMPro.SetText(SideWindowSticker);
                        }

                        if (RearStickerTMPro)
                        {
                            RearStickerTMPro.SetText(RearSticker);
                        }
                    }
                }//Singles_HasUS
                else if ((Memory.GameSubScreen == "Ultra Street Qualifying" || Memory.GameSubScreen == "Ultra Street Race") && Class != 1)
                {
                    // U/S check, run when Class is not already 1. It fails on a Fuel digit above
                    // 2, a carb digit at index 50 above 1, stall digits above 60, index 39 not
                    // "0", a cage digit of 7–9, or a body that is not steel body. Example: stall
                    // "60" passes and "61" fails.
                    if (Int32.Parse(VehicleID.Substring(99, 1)) > 2 || Int32.Parse(VehicleID.Substring(50, 1)) > 1 || Int32.Parse(VehicleID.Substring(74, 2)) > 60 || VehicleID.Substring(39, 1) != "0" || VehicleID.Substring(40, 1) == "7" || VehicleID.Substring(40, 1) == "8" || VehicleID.Substring(40, 1) == "9" || !Memory.bIsSteelBody(Int32.Parse(VehicleID.Substring(0, 2))))
                    {
                        Class = 0;
                        InspectionFail = true;
                    }
                    else if (WindowStickers.activeSelf)
                    {
                        if (ClassLeft)
                        {
                            ClassLeft.text = "U/S";
                        }

                        if (ClassRight)
                        {
                            ClassRight.text = "U/S";
                        }

                        if (ClassFront)
                        {
                            ClassFront.text = "U/S";
                        }

                        if (NameLeft)
                        {
                            NameLeft.text = UserName;
                        }

                        if (NameRight)
                        {
                            NameRight.text = UserName;
                        }
                    }
                    else if (WindowStickersPro.activeSelf)
                    {
                        if (ClassLeftTMPro)
                        {
                            ClassLeftTMPro.SetText("U/S");
                        }

                        if (ClassRightTMPro)
                        {
                            ClassRightTMPro.SetText("U/S");
                        }

                        if (ClassFrontTMPro)
                        {
                            ClassFrontTMPro.SetText("U/S");
                        }

                        if (NameLeftTMPro)
                        {
                            NameLeftTMPro.SetText(SideWindowSticker);
                        }

                        if (NameRightTMPro)
                        {
                            NameRightTMPro.SetText(SideWindowSticker);
                        }

                        if (RearStickerTMPro)
                        {
                            RearStickerTMPro.SetText(RearSticker);
                        }
                    }
                }//Singles_HasNT 
                else if((Memory.GameSubScreen == "No Time Qualifying" || Memory.GameSubScreen == "No Time Race") && Class != 5)
                {
                    // N/T, run when Class is not already 5, checks only that the body is steel
                    // body.
                    if(!Memory.bIsSteelBody(Int32.Parse(VehicleID.Substring(0, 2))))
                    {
                        Class = 0;
                        InspectionFail = true;
                    }
                    else if (WindowStickers.activeSelf)
                    {
                        if (ClassLeft)
                        {
                            ClassLeft.text = "N/T";
                        }

                        if (ClassRight)
                        {
                            ClassRight.text = "N/T";
                        }

                        if (ClassFront)
                        {
                            ClassFront.text = "N/T";
                        }

                        if (NameLeft)
                        {
                            NameLeft.text = UserName;
                        }

                        if (NameRight)
                        {
                            NameRight.text = UserName;
                        }
                    }
                    else if (WindowStickersPro.activeSelf)
                    {
                        if (ClassLeftTMPro)
                        {
                            ClassLeftTMPro.SetText("N/T");
                        }

                        if (ClassRightTMPro)
                        {
                            ClassRightTMPro.SetText("N/T");
                        }

                        if (ClassFrontTMPro)
                        {
                            ClassFrontTMPro.SetText("N/T");
                        }

                        if (NameLeftTMPro)
                        {
                            NameLeftTMPro.SetText(SideWindowSticker);
                        }

                        if (NameRightTMPro)
                        {
                            NameRightTMPro.SetText(SideWindowSticker);
                        }

                        if (RearStickerTMPro)
                        {
                            RearStickerTMPro.SetText(RearSticker);
                        }
                    }
                }//Singles_HasODR
                else if ((Memory.GameSubScreen == "ODR Qualifying" || Memory.GameSubScreen == "ODR Race") && Class != 4)
                {
                    // ODR, run when Class is not already 4, fails on index 39 not "0", stall above
                    // 80, a cage digit of 7–9 or a body that is not steel body. It does not check
                    // the Fuel or carb digits.
                    if (VehicleID.Substring(39, 1) != "0" || Int32.Parse(VehicleID.Substring(74, 2)) > 80 || VehicleID.Substring(40, 1) == "7" || VehicleID.Substring(40, 1) == "8" || VehicleID.Substring(40, 1) == "9" || !Memory.bIsSteelBody(Int32.Parse(VehicleID.Substring(0, 2))))
                    {
                        Class = 0;
                        InspectionFail = true;
                    }
                    else if (WindowStickers.activeSelf)
                    {
                        if (ClassLeft)
                        {
                            ClassLeft.text = "ODR";
                        }

                        if (ClassRight)
                        {
                            ClassRight.text = "ODR";
                        }

                        if (ClassFront)
                        {
                            ClassFront.text = "ODR";
                        }

                        if (NameLeft)
                        {
                            NameLeft.text = UserName;
                        }

                        if (NameRight)
                        {
                            NameRight.text = UserName;
                        }
                    }
                    else if (WindowStickersPro.activeSelf)
                    {
                        if (ClassLeftTMPro)
                        {
                            ClassLeftTMPro.SetText("ODR");
                        }

                        if (ClassRightTMPro)
                        {
                            ClassRightTMPro.SetText("ODR");
                        }

                        if (ClassFrontTMPro)
                        {
                            ClassFrontTMPro.SetText("ODR");
                        }

                        if (NameLeftTMPro)
                        {
                            NameLeftTMPro.SetText(SideWindowSticker);
                        }

                        if (NameRightTMPro)
                        {
                            NameRightTMPro.SetText(SideWindowSticker);
                        }

                        if (RearStickerTMPro)
                        {
                            RearStickerTMPro.SetText(RearSticker);
                        }
                    }
                }//Singles_HasOPM
                else if ((Memory.GameSubScreen == "OPM Qualifying" || Memory.GameSubScreen == "OPM Race") && Class != 6)
                {
                    // OPM, run when Class is not already 6, needs a pro-mod body, stall digits of
                    // at most 80 and a Fuel digit of at most 6.
                    if (!Memory.bIsProMod(Int32.Parse(VehicleID.Substring(0, 2))) || Int32.Parse(VehicleID.Substring(74, 2)) > 80 || Int32.Parse(VehicleID.Substring(99, 1)) > 6)
                    {
                        Class = 0;
                        InspectionFail = true;
                    }
                    else if (WindowStickers.activeSelf)
                    {
                        if (ClassLeft)
                        {
                            ClassLeft.text = "OPM";
                        }

                        if (ClassRight)
                        {
                            ClassRight.text = "OPM";
                        }

                        if (ClassFront)
                        {
                            ClassFront.text = "OPM";
                        }

                        if (NameLeft)
                        {
                            NameLeft.text = UserName;
                        }

                        if (NameRight)
                        {
                            NameRight.text = UserName;
                        }
                    }
                    else if (WindowStickersPro.activeSelf)
                    {
                        if (ClassLeftTMPro)
                        {
                            ClassLeftTMPro.SetText("OPM");
                        }

                        if (ClassRightTMPro)
                        {
                            ClassRightTMPro.SetText("OPM");
                        }

                        if (ClassFrontTMPro)
                        {
                            ClassFrontTMPro.SetText("OPM");
                        }

                        if (NameLeftTMPro)
                        {
                            NameLeftTMPro.SetText(SideWindowSticker);
                        }

                        if (NameRightTMPro)
                        {
                            NameRightTMPro.SetText(SideWindowSticker);
                        }

                        if (RearStickerTMPro)
                        {
                            RearStickerTMPro.SetText(RearSticker);
                        }
                    }
                }//Singles_HasIPM
                else if ((Memory.GameSubScreen == "IPM Qualifying" || Memory.GameSubScreen == "IPM Race") && Class != 7)
                {
                    // IPM, run when Class is not already 7, only requires a pro-mod body.
                    if (!Memory.bIsProMod(Int32.Parse(VehicleID.Substring(0, 2))))
                    {
                        Class = 0;
                        InspectionFail = true;
                    }
                    else if (WindowStickers.activeSelf)
                    {
                        if (ClassLeft)
                        {
                            ClassLeft.text = "IPM";
                        }

                        if (ClassRight)
                        {
                            ClassRight.text = "IPM";
                        }

                        if (ClassFront)
                        {
                            ClassFront.text = "IPM";
                        }

                        if (NameLeft)
                        {
                            NameLeft.text = UserName;
                        }

                        if (NameRight)
                        {
                            NameRight.text = UserName;
                        }
                    }
                    else if (WindowStickersPro.activeSelf)
                    {
                        if (ClassLeftTMPro)
                        {
                            ClassLeftTMPro.SetText("IPM");
                        }

                        if (ClassRightTMPro)
                        {
                            ClassRightTMPro.SetText("IPM");
                        }

                        if (ClassFrontTMPro)
                        {
                            ClassFrontTMPro.SetText("IPM");
                        }

                        if (NameLeftTMPro)
                        {
                            NameLeftTMPro.SetText(SideWindowSticker);
                        }

                        if (NameRightTMPro)
                        {
                            NameRightTMPro.SetText(SideWindowSticker);
                        }

                        if (RearStickerTMPro)
                        {
                            RearStickerTMPro.SetText(RearSticker);
                        }
                    }
                }//Singles_HasRvW
                else if((Memory.GameSubScreen == "RvW Qualifying" || Memory.GameSubScreen == "RvW Race") && Class != 8)
                {
                    // RvW, run when Class is not already 8, only requires index 39 to be "0".
                    if (VehicleID.Substring(39, 1) != "0")
                    {
                        Class = 0;
                        InspectionFail = true;
                    }
                    else if (WindowStickers.activeSelf)
                    {
                        if (ClassLeft)
                        {
                            ClassLeft.text = "RvW";
                        }

                        if (ClassRight)
                        {
                            ClassRight.text = "RvW";
                        }

                        if (ClassFront)
                        {
                            ClassFront.text = "RvW";
                        }

                        if (NameLeft)
                        {
                            NameLeft.text = UserName;
                        }

                        if (NameRight)
                        {
                            NameRight.text = UserName;
                        }
                    }
                    else if (WindowStickersPro.activeSelf)
                    {
                        if (ClassLeftTMPro)
                        {
                            ClassLeftTMPro.SetText("RvW");
                        }

                        if (ClassRightTMPro)
                        {
                            ClassRightTMPro.SetText("RvW");
                        }

                        if (ClassFrontTMPro)
                        {
                            ClassFrontTMPro.SetText("RvW");
                        }

                        if (NameLeftTMPro)
                        {
                            NameLeftTMPro.SetText(SideWindowSticker);
                        }

                        if (NameRightTMPro)
                        {
                            NameRightTMPro.SetText(SideWindowSticker);
                        }

                        if (RearStickerTMPro)
                        {
                            RearStickerTMPro.SetText(RearSticker);
                        }
                    }
                }//Battle_Singles_US
                else if (Memory.GameSubScreen == "Battle" && Memory.BattleSetup.Substring(0, 1) == "2" && Class != 1)
                {
                    // The battle branches apply only when no event sub screen matched above. They
                    // pick the class from the first character of Memory.BattleSetup: 2 U/S, 3 N/X,
                    // 4 x275, 5 ODR, 6 N/T, 7 OPM, 8 IPM, 9 RvW. Each one repeats the rules of the
                    // matching event branch and is likewise skipped when Class already holds that
                    // class number. This one applies the U/S rules.
                    if (Int32.Parse(VehicleID.Substring(99, 1)) > 2 || Int32.Parse(VehicleID.Substring(50, 1)) > 1 || Int32.Parse(VehicleID.Substring(74, 2)) > 60 || VehicleID.Substring(39, 1) != "0" || VehicleID.Substring(40, 1) == "7" || VehicleID.Substring(40, 1) == "8" || VehicleID.Substring(40, 1) == "9" || !Memory.bIsSteelBody(Int32.Parse(VehicleID.Substring(0, 2))))
                    {
                        Class = 0;
                        InspectionFail = true;
                    }
                    else if (WindowStickers.activeSelf)
                    {
                        if (ClassLeft)
                        {
                            ClassLeft.text = "U/S";
                        }

                        if (ClassRight)
                        {
                            ClassRight.text = "U/S";
                        }

                        if (ClassFront)
                        {
                            ClassFront.text = "U/S";
                        }

                        if (NameLeft)
                        {
                            NameLeft.text = UserName;
                        }

                        if (NameRight)
                        {
                            NameRight.text = UserName;
                        }
                    }
                    else if (WindowStickersPro.activeSelf)
                    {
                        if (ClassLeftTMPro)
                        {
                            ClassLeftTMPro.SetText("U/S");
                        }

                        if (ClassRightTMPro)
                        {
                            ClassRightTMPro.SetText("U/S");
                        }

                        if (ClassFrontTMPro)
                        {
                            ClassFrontTMPro.SetText("U/S");
                        }

                        if (NameLeftTMPro)
                        {
                            NameLeftTMPro.SetText(SideWindowSticker);
                        }

                        if (NameRightTMPro)
                        {
                            NameRightTMPro.SetText(SideWindowSticker);
                        }

                        if (RearStickerTMPro)
                        {
                            RearStickerTMPro.SetText(RearSticker);
                        }
                    }
                }//Battle_Singles_NX
                else if (Memory.GameSubScreen == "Battle" && Memory.BattleSetup.Substring(0, 1) == "3" && Class != 2)
                {
                    // Battle N/X uses the same rules as the N/X event check.
                    if (Int32.Parse(VehicleID.Substring(74, 2)) > 80 || Int32.Parse(VehicleID.Substring(37, 1)) > 0 || Int32.Parse(VehicleID.Substring(52, 1)) > 3 || VehicleID.Substring(95, 1) == "2" || VehicleID.Substring(95, 1) == "3" || VehicleID.Substring(95, 1) == "4" || VehicleID.Substring(95, 1) == "5" || VehicleID.Substring(95, 1) == "6" || VehicleID.Substring(95, 1) == "7" || VehicleID.Substring(95, 1) == "8" || VehicleID.Substring(95, 1) == "9" || VehicleID.Substring(39, 1) != "0" || VehicleID.Substring(40, 1) == "7" || VehicleID.Substring(40, 1) == "8" || VehicleID.Substring(40, 1) == "9" || VehicleID.Substring(84, 1) == "2" || VehicleID.Substring(84, 1) == "3" || !Memory.bIsSteelBody(Int32.Parse(VehicleID.Substring(0, 2))))
                    {
                        Class = 0;
                        InspectionFail = true;
                    }
                    else if (WindowStickers.activeSelf)
                    {
                        if (ClassLeft)
                        {
                            ClassLeft.text = "N/X";
                        }

                        if (ClassRight)
                        {
                            ClassRight.text = "N/X";
                        }

                        if (ClassFront)
                        {
                            ClassFront.text = "N/X";
                        }

                        if (NameLeft)
                        {
                            NameLeft.text = UserName;
                        }

                        if (NameRight)
                        {
                            NameRight.text = UserName;
                        }
                    }
                    else if (WindowStickersPro.activeSelf)
                    {
                        if (ClassLeftTMPro)
                        {
                            ClassLeftTMPro.SetText("N/X");
                        }

                        if (ClassRightTMPro)
                        {
                            ClassRightTMPro.SetText("N/X");
                        }

                        if (ClassFrontTMPro)
                        {
                            ClassFrontTMPro.SetText("N/X");
                        }

                        if (NameLeftTMPro)
                        {
                            NameLeftTMPro.SetText(SideWindowSticker);
                        }

                        if (NameRightTMPro)
                        {
                            NameRightTMPro.SetText(SideWindowSticker);
                        }

                        if (RearStickerTMPro)
                        {
                            RearStickerTMPro.SetText(RearSticker);
                        }
                    }
                }//Battle_Singles_X275
                else if (Memory.GameSubScreen == "Battle" && Memory.BattleSetup.Substring(0, 1) == "4" && Class != 3)
                {
                    // Battle x275 uses the same rules as the x275 event check.
                    if (VehicleID.Substring(39, 1) != "0" || Int32.Parse(VehicleID.Substring(99, 1)) > 4 || Int32.Parse(VehicleID.Substring(74, 2)) > 80 || VehicleID.Substring(40, 1) == "7" || VehicleID.Substring(40, 1) == "8" || VehicleID.Substring(40, 1) == "9" || !Memory.bIsSteelBody(Int32.Parse(VehicleID.Substring(0, 2))))
                    {
                        Class = 0;
                        InspectionFail = true;
                    }
                    else if (WindowStickers.activeSelf)
                    {
                        if (ClassLeft)
                        {
                            ClassLeft.text = "x275";
                        }

                        if (ClassRight)
                        {
                            ClassRight.text = "x275";
                        }

                        if (ClassFront)
                        {
                            ClassFront.text = "x275";
                        }

                        if (NameLeft)
                        {
                            NameLeft.text = UserName;
                        }

                        if (NameRight)
                        {
                            NameRight.text = UserName;
                        }
                    }
                    else if (WindowStickersPro.activeSelf)
                    {
                        if (ClassLeftTMPro)
                        {
                            ClassLeftTMPro.SetText("x275");
                        }

                        if (ClassRightTMPro)
                        {
                            ClassRightTMPro.SetText("x275");
                        }

                        if (ClassFrontTMPro)
                        {
                            ClassFrontTMPro.SetText("x275");
                        }

                        if (NameLeftTMPro)
                        {
                            NameLeftTMPro.SetText(SideWindowSticker);
                        }

                        if (NameRightTMPro)
                        {
                            NameRightTMPro.SetText(SideWindowSticker);
                        }

                        if (RearStickerTMPro)
                        {
                            RearStickerTMPro.SetText(RearSticker);
                        }
                    }
                }//Battle_Singles_ODR
                else if (Memory.GameSubScreen == "Battle" && Memory.BattleSetup.Substring(0, 1) == "5" && Class != 4)
                {
                    // Battle ODR uses the same rules as the ODR event check.
                    if (VehicleID.Substring(39, 1) != "0" || Int32.Parse(VehicleID.Substring(74, 2)) > 80 || VehicleID.Substring(40, 1) == "7" || VehicleID.Substring(40, 1) == "8" || VehicleID.Substring(40, 1) == "9" || !Memory.bIsSteelBody(Int32.Parse(VehicleID.Substring(0, 2))))
                    {
                        Class = 0;
                        InspectionFail = true;
                    }
                    else if (WindowStickers.activeSelf)
                    {
                        if (ClassLeft)
                        {
                            ClassLeft.text = "ODR";
                        }

                        if (ClassRight)
                        {
                            ClassRight.text = "ODR";
                        }

                        if (ClassFront)
                        {
                            ClassFront.text = "ODR";
                        }

                        if (NameLeft)
                        {
                            NameLeft.text = UserName;
                        }

                        if (NameRight)
                        {
                            NameRight.text = UserName;
                        }
                    }
                    else if (WindowStickersPro.activeSelf)
                    {
                        if (ClassLeftTMPro)
                        {
                            ClassLeftTMPro.SetText("ODR");
                        }

                        if (ClassRightTMPro)
                        {
                            ClassRightTMPro.SetText("ODR");
                        }

                        if (ClassFrontTMPro)
                        {
                            ClassFrontTMPro.SetText("ODR");
                        }

                        if (NameLeftTMPro)
                        {
                            NameLeftTMPro.SetText(SideWindowSticker);
                        }

                        if (NameRightTMPro)
                        {
                            NameRightTMPro.SetText(SideWindowSticker);
                        }

                        if (RearStickerTMPro)
                        {
                            RearStickerTMPro.SetText(RearSticker);
                        }
                    }
                }//Battle_Singles_NT
                else if(Memory.GameSubScreen == "Battle" && Memory.BattleSetup.Substring(0, 1) == "6" && Class != 5)
                {
                    // Battle N/T only checks for a steel body.
                    if(!Memory.bIsSteelBody(Int32.Parse(VehicleID.Substring(0, 2))))
                    {
                        Class = 0;
                        InspectionFail = true;
                    }
                    else if (WindowStickers.activeSelf)
                    {
                        if (ClassLeft)
                        {
                            ClassLeft.text = "N/T";
                        }

                        if (ClassRight)
                        {
                            ClassRight.text = "N/T";
                        }

                        if (ClassFront)
                        {
                            ClassFront.text = "N/T";
                        }

                        if (NameLeft)
                        {
                            NameLeft.text = UserName;
                        }

                        if (NameRight)
                        {
                            NameRight.text = UserName;
                        }
                    }
                    else if (WindowStickersPro.activeSelf)
                    {
                        if (ClassLeftTMPro)
                        {
                            ClassLeftTMPro.SetText("N/T");
                        }

                        if (ClassRightTMPro)
                        {
                            ClassRightTMPro.SetText("N/T");
                        }

                        if (ClassFrontTMPro)
                        {
                            ClassFrontTMPro.SetText("N/T");
                        }

                        if (NameLeftTMPro)
                        {
                            NameLeftTMPro.SetText(SideWindowSticker);
                        }

                        if (NameRightTMPro)
                        {
                            NameRightTMPro.SetText(SideWindowSticker);
                        }

                        if (RearStickerTMPro)
                        {
                            RearStickerTMPro.SetText(RearSticker);
                        }
                    }
                }
                else if (Memory.GameSubScreen == "Battle" && Memory.BattleSetup.Substring(0, 1) == "7" && Class != 6)
                {
                    // Battle OPM uses the same rules as the OPM event check.
                    if (!Memory.bIsProMod(Int32.Parse(VehicleID.Substring(0, 2))) || Int32.Parse(VehicleID.Substring(74, 2)) > 80 || Int32.Parse(VehicleID.Substring(99, 1)) > 6)
                    {
                        Class = 0;
                        InspectionFail = true;
                    }
                    else if (WindowStickers.activeSelf)
                    {
                        if (ClassLeft)
                        {
                            ClassLeft.text = "OPM";
                        }

                        if (ClassRight)
                        {
                            ClassRight.text = "OPM";
                        }

                        if (ClassFront)
                        {
                            ClassFront.text = "OPM";
                        }

                        if (NameLeft)
                        {
                            NameLeft.text = UserName;
                        }

                        if (NameRight)
                        {
                            NameRight.text = UserName;
                        }
                    }
                    else if (WindowStickersPro.activeSelf)
                    {
                        if (ClassLeftTMPro)
                        {
                            ClassLeftTMPro.SetText("OPM");
                        }

                        if (ClassRightTMPro)
                        {
                            ClassRightTMPro.SetText("OPM");
                        }

                        if (ClassFrontTMPro)
                        {
                            ClassFrontTMPro.SetText("OPM");
                        }

                        if (NameLeftTMPro)
                        {
                            NameLeftTMPro.SetText(SideWindowSticker);
                        }

                        if (NameRightTMPro)
                        {
                            NameRightTMPro.SetText(SideWindowSticker);
                        }

                        if (RearStickerTMPro)
                        {
                            RearStickerTMPro.SetText(RearSticker);
                        }
                    }
                }
                else if (Memory.GameSubScreen == "Battle" && Memory.BattleSetup.Substring(0, 1) == "8" && Class != 7)
                {
                    // Battle IPM only checks for a pro-mod body.
                    if (!Memory.bIsProMod(Int32.Parse(VehicleID.Substring(0, 2))))
                    {
                        Class = 0;
                        InspectionFail = true;
                    }
                    else if (WindowStickers.activeSelf)
                    {
                        if (ClassLeft)
                        {
                            ClassLeft.text = "IPM";
                        }

                        if (ClassRight)
                        {
                            ClassRight.text = "IPM";
                        }

                        if (ClassFront)
                        {
                            ClassFront.text = "IPM";
                        }

                        if (NameLeft)
                        {
                            NameLeft.text = UserName;
                        }

                        if (NameRight)
                        {
                            NameRight.text = UserName;
                        }
                    }
                    else if (WindowStickersPro.activeSelf)
                    {
                        if (ClassLeftTMPro)
                        {
                            ClassLeftTMPro.SetText("IPM");
                        }

                        if (ClassRightTMPro)
                        {
                            ClassRightTMPro.SetText("IPM");
                        }

                        if (ClassFrontTMPro)
                        {
                            ClassFrontTMPro.SetText("IPM");
                        }

                        if (NameLeftTMPro)
                        {
                            NameLeftTMPro.SetText(SideWindowSticker);
                        }

                        if (NameRightTMPro)
                        {
                            NameRightTMPro.SetText(SideWindowSticker);
                        }

                        if (RearStickerTMPro)
                        {
                            RearStickerTMPro.SetText(RearSticker);
                        }
                    }
                }
                else if (Memory.GameSubScreen == "Battle" && Memory.BattleSetup.Substring(0, 1) == "9" && Class != 8)
                {
                    // Battle RvW only checks index 39.
                    if (VehicleID.Substring(39, 1) != "0")
                    {
                        Class = 0;
                        InspectionFail = true;
                    }
                    else if (WindowStickers.activeSelf)
                    {
                        if (ClassLeft)
                        {
                            ClassLeft.text = "RvW";
                        }

                        if (ClassRight)
                        {
                            ClassRight.text = "RvW";
                        }

                        if (ClassFront)
                        {
                            ClassFront.text = "RvW";
                        }

                        if (NameLeft)
                        {
                            NameLeft.text = UserName;
                        }

                        if (NameRight)
                        {
                            NameRight.text = UserName;
                        }
                    }
                    else if (WindowStickersPro.activeSelf)
                    {
                        if (ClassLeftTMPro)
                        {
                            ClassLeftTMPro.SetText("RvW");
                        }

                        if (ClassRightTMPro)
                        {
                            ClassRightTMPro.SetText("RvW");
                        }

                        if (ClassFrontTMPro)
                        {
                            ClassFrontTMPro.SetText("RvW");
                        }

                        if (NameLeftTMPro)
                        {
                            NameLeftTMPro.SetText(SideWindowSticker);
                        }

                        if (NameRightTMPro)
                        {
                            NameRightTMPro.SetText(SideWindowSticker);
                        }

                        if (RearStickerTMPro)
                        {
                            RearStickerTMPro.SetText(RearSticker);
                        }
                    }
                }
                //LICENSE TEST US
                else if (Class == 1) 
                {
                    // The Class branches are reached when no event or battle branch matched,
                    // including when Class already equals the current event's class. U/S here adds
                    // a fail on Memory.Horsepower above 1000 to the event rules; it reads
                    // Memory.Horsepower, not this car's Horsepower field.
                    if (Int32.Parse(VehicleID.Substring(99, 1)) > 2 || Int32.Parse(VehicleID.Substring(50, 1)) > 1 || Int32.Parse(VehicleID.Substring(74, 2)) > 60 || Memory.Horsepower > 1000 || VehicleID.Substring(39, 1) != "0" || VehicleID.Substring(40, 1) == "7" || VehicleID.Substring(40, 1) == "8" || VehicleID.Substring(40, 1) == "9" || !Memory.bIsSteelBody(Int32.Parse(VehicleID.Substring(0, 2))))
                    {
                        Class = 0;
                        InspectionFail = true;
                    }
                    else if (WindowStickers.activeSelf)
                    {
                        if (ClassLeft)
                        {
                            ClassLeft.text = "U/S";
                        }

                        if (ClassRight)
                        {
                            ClassRight.text = "U/S";
                        }

                        if (ClassFront)
                        {
                            ClassFront.text = "U/S";
                        }

                        if (NameLeft)
                        {
                            NameLeft.text = UserName;
                        }

                        if (NameRight)
                        {
                            NameRight.text = UserName;
                        }
                    }
                    else if (WindowStickersPro.activeSelf)
                    {
                        if (ClassLeftTMPro)
                        {
                            ClassLeftTMPro.SetText("U/S");
                        }

                        if (ClassRightTMPro)
                        {
                            ClassRightTMPro.SetText("U/S");
                        }

                        if (ClassFrontTMPro)
                        {
                            ClassFrontTMPro.SetText("U/S");
                        }

                        if (NameLeftTMPro)
                        {
                            NameLeftTMPro.SetText(SideWindowSticker);
                        }

                        if (NameRightTMPro)
                        {
                            NameRightTMPro.SetText(SideWindowSticker);
                        }

                        if (RearStickerTMPro)
                        {
                            RearStickerTMPro.SetText(RearSticker);
                        }
                    }
                }
                //LICENSE TEST NX
                else if (Class == 2) 
                {
                    // The N/X Class rules equal the event N/X rules, with no horsepower limit.
                    if (Int32.Parse(VehicleID.Substring(74, 2)) > 80 || Int32.Parse(VehicleID.Substring(37, 1)) > 0 || Int32.Parse(VehicleID.Substring(52, 1)) > 3 || VehicleID.Substring(95, 1) == "2" || VehicleID.Substring(95, 1) == "3" || VehicleID.Substring(95, 1) == "4" || VehicleID.Substring(95, 1) == "5" || VehicleID.Substring(95, 1) == "6" || VehicleID.Substring(95, 1) == "7" || VehicleID.Substring(95, 1) == "8" || VehicleID.Substring(95, 1) == "9" || VehicleID.Substring(39, 1) != "0" || VehicleID.Substring(40, 1) == "7" || VehicleID.Substring(40, 1) == "8" || VehicleID.Substring(40, 1) == "9" || VehicleID.Substring(84, 1) == "2" || VehicleID.Substring(84, 1) == "3" || !Memory.bIsSteelBody(Int32.Parse(VehicleID.Substring(0, 2))))
                    {
                        Class = 0;
                        InspectionFail = true;
                    }
                    else if (WindowStickers.activeSelf)
                    {
                        if (ClassLeft)
                        {
                            ClassLeft.text = "N/X";
                        }

                        if (ClassRight)
                        {
                            ClassRight.text = "N/X";
                        }

                        if (ClassFront)
                        {
                            ClassFront.text = "N/X";
                        }

                        if (NameLeft)
                        {
                            NameLeft.text = UserName;
                        }

                        if (NameRight)
                        {
                            NameRight.text = UserName;
                        }
                    }
                    else if (WindowStickersPro.activeSelf)
                    {
                        if (ClassLeftTMPro)
                        {
                            ClassLeftTMPro.SetText("N/X");
                        }

                        if (ClassRightTMPro)
                        {
                            ClassRightTMPro.SetText("N/X");
                        }

                        if (ClassFrontTMPro)
                        {
                            ClassFrontTMPro.SetText("N/X");
                        }

                        if (NameLeftTMPro)
                        {
                            NameLeftTMPro.SetText(SideWindowSticker);
                        }

                        if (NameRightTMPro)
                        {
                            NameRightTMPro.SetText(SideWindowSticker);
                        }

                        if (RearStickerTMPro)
                        {
                            RearStickerTMPro.SetText(RearSticker);
                        }
                    }
                }
                //LICENSE TEST X275
                else if (Class == 3) 
                {
                    // The x275 Class rules add a fail on Memory.Horsepower above 1200.
                    if (VehicleID.Substring(39, 1) != "0" || Int32.Parse(VehicleID.Substring(99, 1)) > 4 || Int32.Parse(VehicleID.Substring(74, 2)) > 80 || Memory.Horsepower > 1200 || VehicleID.Substring(40, 1) == "7" || VehicleID.Substring(40, 1) == "8" || VehicleID.Substring(40, 1) == "9" || !Memory.bIsSteelBody(Int32.Parse(VehicleID.Substring(0, 2))))
                    {
                        Class = 0;
                        InspectionFail = true;
                    }
                    else if (WindowStickers.activeSelf)
                    {
                        if (ClassLeft)
                        {
                            ClassLeft.text = "x275";
                        }

                        if (ClassRight)
                        {
                            ClassRight.text = "x275";
                        }

                        if (ClassFront)
                        {
                            ClassFront.text = "x275";
                        }

                        if (NameLeft)
                        {
                            NameLeft.text = UserName;
                        }

                        if (NameRight)
                        {
                            NameRight.text = UserName;
                        }
                    }
                    else if (WindowStickersPro.activeSelf)
                    {
                        if (ClassLeftTMPro)
                        {
                            ClassLeftTMPro.SetText("x275");
                        }

                        if (ClassRightTMPro)
                        {
                            ClassRightTMPro.SetText("x275");
                        }

                        if (ClassFrontTMPro)
                        {
                            ClassFrontTMPro.SetText("x275");
                        }

                        if (NameLeftTMPro)
                        {
                            NameLeftTMPro.SetText(SideWindowSticker);
                        }

                        if (NameRightTMPro)
                        {
                            NameRightTMPro.SetText(SideWindowSticker);
                        }

                        if (RearStickerTMPro)
                        {
                            RearStickerTMPro.SetText(RearSticker);
                        }
                    }
                }
                //LICENSE TEST ODR
                else if (Class == 4) 
                {
                    // The ODR Class rules add a fail on Memory.Horsepower above 2100.
                    if (VehicleID.Substring(39, 1) != "0" || Memory.Horsepower > 2100 || Int32.Parse(VehicleID.Substring(74, 2)) > 80 || VehicleID.Substring(40, 1) == "7" || VehicleID.Substring(40, 1) == "8" || VehicleID.Substring(40, 1) == "9" || !Memory.bIsSteelBody(Int32.Parse(VehicleID.Substring(0, 2))))
                    {
                        Class = 0;
                        InspectionFail = true;
                    }
                    else if (WindowStickers.activeSelf)
                    {
                        if (ClassLeft)
                        {
                            ClassLeft.text = "ODR";
                        }

                        if (ClassRight)
                        {
                            ClassRight.text = "ODR";
                        }

                        if (ClassFront)
                        {
                            ClassFront.text = "ODR";
                        }

                        if (NameLeft)
                        {
                            NameLeft.text = UserName;
                        }

                        if (NameRight)
                        {
                            NameRight.text = UserName;
                        }
                    }
                    else if (WindowStickersPro.activeSelf)
                    {
                        if (ClassLeftTMPro)
                        {
                            ClassLeftTMPro.SetText("ODR");
                        }

                        if (ClassRightTMPro)
                        {
                            ClassRightTMPro.SetText("ODR");
                        }

                        if (ClassFrontTMPro)
                        {
                            ClassFrontTMPro.SetText("ODR");
                        }

                        if (NameLeftTMPro)
                        {
                            NameLeftTMPro.SetText(SideWindowSticker);
                        }

                        if (NameRightTMPro)
                        {
                            NameRightTMPro.SetText(SideWindowSticker);
                        }

                        if (RearStickerTMPro)
                        {
                            RearStickerTMPro.SetText(RearSticker);
                        }
                    }
                }
                //LICENSE TEST NT
                else if (Class == 5) 
                {
                    // N/T uses the same steel-body test as the event check.
                    if (!Memory.bIsSteelBody(Int32.Parse(VehicleID.Substring(0, 2))))
                    {
                        Class = 0;
                        InspectionFail = true;
                    }
                    else if (WindowStickers.activeSelf)
                    {
                        if (ClassLeft)
                        {
                            ClassLeft.text = "N/T";
                        }

                        if (ClassRight)
                        {
                            ClassRight.text = "N/T";
                        }

                        if (ClassFront)
                        {
                            ClassFront.text = "N/T";
                        }

                        if (NameLeft)
                        {
                            NameLeft.text = UserName;
                        }

                        if (NameRight)
                        {
                            NameRight.text = UserName;
                        }
                    }
                    else if (WindowStickersPro.activeSelf)
                    {
                        if (ClassLeftTMPro)
                        {
                            ClassLeftTMPro.SetText("N/T");
                        }

                        if (ClassRightTMPro)
                        {
                            ClassRightTMPro.SetText("N/T");
                        }

                        if (ClassFrontTMPro)
                        {
                            ClassFrontTMPro.SetText("N/T");
                        }

                        if (NameLeftTMPro)
                        {
                            NameLeftTMPro.SetText(SideWindowSticker);
                        }

                        if (NameRightTMPro)
                        {
                            NameRightTMPro.SetText(SideWindowSticker);
                        }

                        if (RearStickerTMPro)
                        {
                            RearStickerTMPro.SetText(RearSticker);
                        }
                    }
                }
                else if (Class == 6)
                {
                    // OPM uses the same rules as the event check.
                    if (!Memory.bIsProMod(Int32.Parse(VehicleID.Substring(0, 2))) || Int32.Parse(VehicleID.Substring(74, 2)) > 80 || Int32.Parse(VehicleID.Substring(99, 1)) > 6)
                    {
                        Class = 0;
                        InspectionFail = true;
                    }
                    else if (WindowStickers.activeSelf)
                    {
                        if (ClassLeft)
                        {
                            ClassLeft.text = "OPM";
                        }

                        if (ClassRight)
                        {
                            ClassRight.text = "OPM";
                        }

                        if (ClassFront)
                        {
                            ClassFront.text = "OPM";
                        }

                        if (NameLeft)
                        {
                            NameLeft.text = UserName;
                        }

                        if (NameRight)
                        {
                            NameRight.text = UserName;
                        }
                    }
                    else if (WindowStickersPro.activeSelf)
                    {
                        if (ClassLeftTMPro)
                        {
                            ClassLeftTMPro.SetText("OPM");
                        }

                        if (ClassRightTMPro)
                        {
                            ClassRightTMPro.SetText("OPM");
                        }

                        if (ClassFrontTMPro)
                        {
                            ClassFrontTMPro.SetText("OPM");
                        }

                        if (NameLeftTMPro)
                        {
                            NameLeftTMPro.SetText(SideWindowSticker);
                        }

                        if (NameRightTMPro)
                        {
                            NameRightTMPro.SetText(SideWindowSticker);
                        }

                        if (RearStickerTMPro)
                        {
                            RearStickerTMPro.SetText(RearSticker);
                        }
                    }
                }
                else if (Class == 7)
                {
                    // IPM uses the same pro-mod test as the event check.
                    if (!Memory.bIsProMod(Int32.Parse(VehicleID.Substring(0, 2))))
                    {
                        Class = 0;
                        InspectionFail = true;
                    }
                    else if (WindowStickers.activeSelf)
                    {
                        if (ClassLeft)
                        {
                            ClassLeft.text = "IPM";
                        }

                        if (ClassRight)
                        {
                            ClassRight.text = "IPM";
                        }

                        if (ClassFront)
                        {
                            ClassFront.text = "IPM";
                        }

                        if (NameLeft)
                        {
                            NameLeft.text = UserName;
                        }

                        if (NameRight)
                        {
                            NameRight.text = UserName;
                        }
                    }
                    else if (WindowStickersPro.activeSelf)
                    {
                        if (ClassLeftTMPro)
                        {
                            ClassLeftTMPro.SetText("IPM");
                        }

                        if (ClassRightTMPro)
                        {
                            ClassRightTMPro.SetText("IPM");
                        }

                        if (ClassFrontTMPro)
                        {
                            ClassFrontTMPro.SetText("IPM");
                        }

                        if (NameLeftTMPro)
                        {
                            NameLeftTMPro.SetText(SideWindowSticker);
                        }

                        if (NameRightTMPro)
                        {
                            NameRightTMPro.SetText(SideWindowSticker);
                        }

                        if (RearStickerTMPro)
                        {
                            RearStickerTMPro.SetText(RearSticker);
                        }
                    }
                }
                else if (Class == 8)
                {
                    // The RvW Class test also fails a body that is neither steel body nor pro-mod.
                    // Every car in this section has already passed one of those checks, so only
                    // index 39 can fail it here.
                    if (VehicleID.Substring(39, 1) != "0" || (!Memory.bIsSteelBody(Int32.Parse(VehicleID.Substring(0, 2))) && !Memory.bIsProMod(Int32.Parse(VehicleID.Substring(0, 2)))))
                    {
                        Class = 0;
                        InspectionFail = true;
                    }
                    else if (WindowStickers.activeSelf)
                    {
                        if (ClassLeft)
                        {
                            ClassLeft.text = "RvW";
                        }

                        if (ClassRight)
                        {
                            ClassRight.text = "RvW";
                        }

                        if (ClassFront)
                        {
                            ClassFront.text = "RvW";
                        }

                        if (NameLeft)
                        {
                            NameLeft.text = UserName;
                        }

                        if (NameRight)
                        {
                            NameRight.text = UserName;
                        }
                    }
                    else if (WindowStickersPro.activeSelf)
                    {
                        if (ClassLeftTMPro)
                        {
                            ClassLeftTMPro.SetText("RvW");
                        }

                        if (ClassRightTMPro)
                        {
                            ClassRightTMPro.SetText("RvW");
                        }

                        if (ClassFrontTMPro)
                        {
                            ClassFrontTMPro.SetText("RvW");
                        }

                        if (NameLeftTMPro)
                        {
                            NameLeftTMPro.SetText(SideWindowSticker);
                        }

                        if (NameRightTMPro)
                        {
                            NameRightTMPro.SetText(SideWindowSticker);
                        }

                        if (RearStickerTMPro)
                        {
                            RearStickerTMPro.SetText(RearSticker);
                        }
                    }
                }
                //DEFAULT
                else
                {
                    // Reached only when Class is outside 1–8 and no event or battle branch
                    // matched, so class labels are cleared and only names are written.
                    if (WindowStickers.activeSelf)
                    {
                        if (ClassLeft)
                        {
                            // string.Empty clears the label instead of leaving its previous text.
                            ClassLeft.text = string.Empty;
                        }

                        if (ClassRight)
                        {
                            ClassRight.text = string.Empty;
                        }

                        if (ClassFront)
                        {
                            ClassFront.text = string.Empty;
                        }

                        if (NameLeft)
                        {
                            NameLeft.text = UserName;
                        }

                        if (NameRight)
                        {
                            NameRight.text = UserName;
                        }
                    }
                    else if (WindowStickersPro.activeSelf)
                    {
                        if (ClassLeftTMPro)
                        {
                            ClassLeftTMPro.SetText(string.Empty);
                        }

                        if (ClassRightTMPro)
                        {
                            ClassRightTMPro.SetText(string.Empty);
                        }

                        if (ClassFrontTMPro)
                        {
                            ClassFrontTMPro.SetText(string.Empty);
                        }

                        if (NameLeftTMPro)
                        {
                            NameLeftTMPro.SetText(SideWindowSticker);
                        }

                        if (NameRightTMPro)
                        {
                            NameRightTMPro.SetText(SideWindowSticker);
                        }

                        if (RearStickerTMPro)
                        {
                            RearStickerTMPro.SetText(RearSticker);
                        }
                    }
                }

                // For a car owned by another client in _City, _Track or _Rockingham, the plain
                // name labels are overwritten with Memory.CompetitorName after the class step set
                // them to UserName. The Pro name labels are not changed here, so they keep
                // SideWindowSticker.
                if (!this.photonView.isMine)
                {
                    if(Application.loadedLevelName == "_City" || Application.loadedLevelName == "_Track" || Application.loadedLevelName == "_Rockingham")
                    {
                        if (NameLeft)
                        {
                            NameLeft.text = Memory.CompetitorName;
                        }

                        if (NameRight)
                        {
                            NameRight.text = Memory.CompetitorName;
                        }
                    }
                }
            }

            //Remove if not active
            if(!Memory.bHasRS(VehicleID.Substring(0, 2), PaintID.Substring(12, 2)) && !Memory.bHasRS(VehicleID.Substring(0, 2), PaintID.Substring(40, 2)))
            {
                // Stripes are removed when Memory.bHasRS is false for both PaintID positions,
                // characters 12–13 and 40–41, so PaintID must be at least 42 characters long. This
                // check runs for every body type.
                GameObject[] Objects = GameObject.FindGameObjectsWithTag("Stripes");
                foreach (GameObject ST in Objects)
                {
                    // FindGameObjectsWithTag searches the whole scene and returns only active
                    // objects, so the IsChildOf test limits removal to this car's hierarchy and
                    // leaves other cars' stripes alone.
                    if (ST.transform.IsChildOf(transform)) Destroy(ST);
                }
            }

            //Remove Stickers if not active
            if(Memory.HasCustomPaint(VehicleID, PaintID) != Memory.RealRacer.sullivan)
            {
                // Objects tagged Stickers in this car are removed unless Memory.HasCustomPaint
                // returns the one RealRacer value compared here.
                GameObject[] Objects = GameObject.FindGameObjectsWithTag("Stickers");
                foreach (GameObject ST in Objects)
                {
                    // The same scene-wide tag search, filtered to this car. As with the default
                    // parts, each Destroy takes effect at the end of the frame.
                    if (ST.transform.IsChildOf(transform)) Destroy(ST);
                }
            }
        }
    }
}

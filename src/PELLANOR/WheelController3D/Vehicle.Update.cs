/*
 * Advances one vehicle by a frame: it applies part installs requested through static Memory flags,
 * runs a staged autopilot for computer cars, reads tilt or arrow-key steering, and records or
 * replays this frame's controls and pose as a per-lane string. The resulting control flags then
 * drive the gear ratio, the speed estimate, the lights, the trans-brake delay, boost, and a
 * priority chain that updates EngineRPM, EngineRPMTire and TireTemp. Those values feed engine
 * failure, traction loss, shifting, chute drag, TimingSystem flags and audio. State is shared
 * through Memory, TimingSystem and the staging beams, and some checks read values written on the
 * previous frame.
 */
using System;
using System.Linq;
using System.Globalization;
using UnityEngine;
using TMPro;

namespace PELLANOR.WheelController3D
{
    /// <summary>
    /// Main vehicle script.
    /// </summary>
    public partial class Vehicle : Photon.MonoBehaviour
    {
        /// <summary>
        /// Runs once per frame. During playback, a null record slot at the current index makes the
        /// method return early. The installs, the lane speed mirror, the autopilot and the steering
        /// read have already run by then, but the gearing, engine, lights, timing and audio
        /// sections are skipped for that frame.
        /// </summary>
        void Update()
        {
            // Each install request is a one-shot flag in Memory that is cleared in the same frame,
            // so a part is installed once per request. Wing, hood and wheels clear their flag
            // after the install call; plate and headlights clear it before the call.
            if (Memory.InstallNewWing)
            {
                InstallWing();
                Memory.InstallNewWing = false;
            }
            if (Memory.InstallNewHood)
            {
                InstallHood();
                Memory.InstallNewHood = false;
            }
            if (Memory.InstallNewWheels)
            {
                InstallWheels();
                Memory.InstallNewWheels = false;
            }
            if (Memory.InstallPlate)
            {
                Memory.InstallPlate = false;
                InstallPlate();
            }
            if (Memory.InstallHeadLights)
            {
                Memory.InstallHeadLights = false;
                InstallHeadLights();
            }
		
            // Velocity is sampled once, here. Every later check in this frame uses this snapshot,
            // so forces added further down, such as chute drag or the engine rock push, do not
            // show up until the next frame.
            RigidBodyVelocity = rigidBody.velocity;
		
            // VehicleSpeed here still holds last frame's value, because it is recomputed further
            // down. The courtesy money is zeroed only for a CompType 0 car that is staged and
            // nearly stopped in its own lane, when the other lane has not pre-staged, the other
            // lane's reaction value in Memory is 0, and both light indexes are still below 2.
            if (CompType == 0 && Lane == "Left" && StageLeft.StageL == true && VehicleSpeed < 1f && PreStageRight.PreStageR == false && Memory.ReactionRight == 0 && TimingSystem.lightIndexL < 2 && TimingSystem.lightIndexR < 2)
            {
                TimingSystem.RoundMoneyCourtesy = 0;
            }
            else if (CompType == 0 && Lane == "Right" && StageRight.StageR == true && VehicleSpeed < 1 && PreStageLeft.PreStageL == false && Memory.ReactionLeft == 0 && TimingSystem.lightIndexL < 2 && TimingSystem.lightIndexR < 2)
            {
                TimingSystem.RoundMoneyCourtesy = 0;
            }
		
            // Publishes the raw rigidbody speed, not the scaled VehicleSpeed, to the lane's slot
            // in Memory. A Lane value other than "Left" or "Right" publishes nothing.
            if (Lane == "Left")
            {
                Memory.VehicleSpeedLeft = RigidBodyVelocity.magnitude;
            }
            else if (Lane == "Right")
            {
                Memory.VehicleSpeedRight = RigidBodyVelocity.magnitude;
            }
		
            // When CompType is 1 and no replay is running, a timed state machine drives the car.
            // AutoPilotTime accumulates frame time and is also jumped to fixed marks (5, 7, 10,
            // 20, 38.85 or 39.5) to open the next timed window, while AutoPilotStage climbs from 0
            // to 6. Only the first matching branch of the else-if chain runs each frame, so branch
            // order sets priority. Flags a branch does not touch keep their previous values.
            if (CompType == 1 && Memory.Replay == false)
            {

                // TireTemp is pinned every frame, so heating and cooling later in the frame never
                // carry over for the computer car. With a TirePressure of 2, the tire window
                // checked further down spans 26 to 134, so 110 sits inside it and the traction
                // limit is not halved for temperature.
                TireTemp = 110;
                Memory.TireTemp = TireTemp;

                // A zero DelayBox makes the trans-brake delay block further down do nothing for
                // this car, because every branch in it requires DelayBox > 0.
                DelayBox = 0;

                AutoPilotTime += Time.deltaTime;

                // Stage 0 timeline: brake only for the first 2 s, then throttle and brake together
                // until 3 s. The engine chain below treats throttle plus brake as tire spin, so
                // this acts as a burnout before the car leaves the start.
                if (AutoPilotTime < 2 && AutoPilotStage == 0)	//Brake the car
                {
                    Brake = true;
                }
                else if (AutoPilotTime < 3 && AutoPilotStage == 0)	//Brake the car
                {
                    Throttle = true;
                    Brake = true;
                }
                else if (AutoPilotStage == 0 && transform.position.z < 1f && Application.loadedLevelName == "_Track")     //Leave Launch
                {
                    Throttle = true;
                    Brake = false;
                }
                else if (AutoPilotStage == 0 && transform.position.z < 1f && Application.loadedLevelName == "_Rockingham")     //Leave Launch
                {
                    Throttle = true;
                    Brake = false;
                }
                else if (AutoPilotStage == 0 && transform.position.z < 17f && (Application.loadedLevelName == "_City"))     //Leave Launch
                {
                    Throttle = true;
                    Brake = false;
                }
                else if (RigidBodyVelocity.magnitude > 1f && AutoPilotStage == 0)					//Stop Car
                {
                    Throttle = false;
                    Brake = true;
                    AutoPilotTime = 5;
                }
                else if (AutoPilotStage == 0 && AutoPilotTime > 6)													//Drive Backwards (AI Pilot, AutoPilotStage== 0 --> 1)
                {
                    Reverse = true;
                    Brake = false;
                    AutoPilotStage = 1;
                }
                else if (AutoPilotStage == 1 && RigidBodyVelocity.magnitude > 10)									//Drive Backwards
                {
                    Reverse = false;
                }
                else if (AutoPilotStage == 1 && transform.position.z < -5)													//Come To Stop
                {
                    Brake = true;
                    AutoPilotStage = 2;
                    AutoPilotTime = 7;
                }
                else if (AutoPilotStage == 2 && AutoPilotTime < 8.6f)													//Brake At 0 MPH
                {
                    Brake = true;
                    Gear = 1;
                }
                else if (AutoPilotStage == 2 && RigidBodyVelocity.magnitude < 1)
                {
                    Brake = false;
                    Gear = 1;
                    AutoPilotStage = 3;
                }
                else if (AutoPilotStage == 3 && Lane == "Left" && PreStageLeft.PreStageL == true)     //Prestage LEFT
                {
                    Brake = true;
                    AutoPilotTime = 10;                                                              //PreStage Lane 1
                    AutoPilotStage = 4;
                }
                else if (AutoPilotStage == 4 && AutoPilotTime < 12 && (Lane == "Left" && PreStageLeft.PreStageL == true))         //PreStaging Left Lane Cars --> AutoPilotStage == 4 --> 5 or Lane2 PreStage --> AutoPilotStage == 4 --> 7
                {
                    Brake = true;
                }
                else if (AutoPilotStage == 4 && PreStageLeft.PreStageL == true && Lane == "Left" && StageLeft.StageL == false && (PreStageRight.PreStageR == true || StageRight.StageR == true) && RigidBodyVelocity.magnitude < 1)
                {
                    Brake = false;
                }
                else if (AutoPilotStage == 4 && PreStageLeft.PreStageL == true && Lane == "Left" && StageLeft.StageL == false && PreStageRight.PreStageR == true)
                {
                    Brake = true;
                }

                else if (AutoPilotStage == 4 && Lane == "Left" && PreStageLeft.PreStageL == true && StageLeft.StageL == true && AutoPilotTime < 20)
                {
                    Brake = true;
                    AutoPilotTime = 20;
                }
                else if (AutoPilotStage == 4 && Lane == "Left" && PreStageLeft.PreStageL == true && StageLeft.StageL == true && AutoPilotTime > 21)
                {
                    Brake = true;
                    AutoPilotStage = 5;
                }
                else if (AutoPilotStage == 5 && Lane == "Left" && (TimingSystem.lightIndexL == 1 || TimingSystem.lightIndexL == 7))        //Launch at the "1" light
                {
                    Brake = true;
                    TransBrake = true;
                    Throttle = true;
                    if (Memory.GameSubScreen == "QuickTournament")
                    {
                        AutoPilotTime = 39.5f;
                    }
                    else
                    {
                        AutoPilotTime = 38.85f - Memory.ComputerLightAdjust;
                    }
                }
                else if (AutoPilotStage == 5 && Lane == "Left" && TimingSystem.lightIndexL > 2 && AutoPilotTime > 40)
                {
                    Brake = false;
                    TransBrake = false;
                    Throttle = true;
                    AutoPilotStage = 6;
                }
                else if (AutoPilotStage == 3 && Lane == "Right" && PreStageRight.PreStageR == true)       //Prestage RIGHT
                {
                    Brake = true;
                    AutoPilotTime = 10;                                                              //PreStage Lane 2
                    AutoPilotStage = 4;
                }
                else if (AutoPilotStage == 4 && AutoPilotTime < 12 && (Lane == "Right" && PreStageRight.PreStageR == true))	//PreStaging Right Lane Cars --> AutoPilotStage == 4 --> 5 or Lane1 Auto PreStage --> AutoPilotStage == 4 --> 7
                {
                    Brake = true;
                }
                else if (AutoPilotStage == 4 && PreStageRight.PreStageR == true && Lane == "Right" && StageRight.StageR == false && (PreStageLeft.PreStageL == true || StageLeft.StageL == true) && RigidBodyVelocity.magnitude < 1)
                {
                    Brake = false;
                }
                else if (AutoPilotStage == 4 && PreStageRight.PreStageR == true && Lane == "Right" && StageRight.StageR == false && PreStageLeft.PreStageL == true)
                {
                    Brake = true;
                }
                else if (AutoPilotStage == 4 && Lane == "Right" && PreStageRight.PreStageR == true && StageRight.StageR == true && AutoPilotTime < 20)
                {
                    Brake = true;
                    AutoPilotTime = 20;
                }
                else if (AutoPilotStage == 4 && Lane == "Right" && PreStageRight.PreStageR == true && StageRight.StageR == true && AutoPilotTime > 21)
                {
                    Brake = true;
                    AutoPilotStage = 5;
                }
                else if (AutoPilotStage == 5 && Lane == "Right" && (TimingSystem.lightIndexR == 1 || TimingSystem.lightIndexR == 7))        //Launch at the "1" light
                {
                    Brake = true;
                    TransBrake = true;
                    Throttle = true;
                    if (Memory.GameSubScreen == "QuickTournament")
                    {
                        AutoPilotTime = 39.5f;
                    }
                    else
                    {
                        AutoPilotTime = 38.85f - Memory.ComputerLightAdjust;
                    }
                }
                else if (AutoPilotStage == 5 && Lane == "Right" && TimingSystem.lightIndexR > 2 && AutoPilotTime > 40)
                {
                    Brake = false;
                    TransBrake = false;
                    Throttle = true;
                    AutoPilotStage = 6;
                }
                else if (AutoPilotStage == 6 && EngineRPM > 7500 && (transform.position.z < 435f))		//Shifting
                {
                    Throttle = true;
                    Gear += 1;
                }
                else if (AutoPilotStage == 6 && (transform.position.z < 435f))												//Drive
                {
                    Throttle = true;
                }
                else if (transform.position.z > 435f)
                {

                    if (VehicleID.Substring(44, 1) == "4" || VehicleID.Substring(44, 1) == "5")
                    {
                        DeployChute = true;
                    }
                    else
                    {
                        Brake = true;
                    }
                    Throttle = false;

                }

                // During stage 4 the purge runs on a 4 s cycle. PurgeCount climbs with frame time;
                // for cars whose VehicleID character 95 is 1, 2 or 9, the purge switches on after
                // 2 s if speed is below 5. At 4 s both are reset, giving roughly 2 s off and 2 s
                // on. PurgeCount is not cleared when the stage changes, so a later return to stage
                // 4 resumes the count.
                if (AutoPilotStage == 4)
                {
                    PurgeCount += Time.deltaTime;

                    if (PurgeCount > 4)
                    {
                        Purge = false;
                        PurgeCount = 0;
                    }
                    else if (VehicleID.Substring(95, 1) == "1" || VehicleID.Substring(95, 1) == "2" || VehicleID.Substring(95, 1) == "9")
                    {
                        if (RigidBodyVelocity.magnitude < 5 && PurgeCount > 2)
                        {
                            Purge = true;
                        }
                    }
                }
                else
                {
                    Purge = false;
                }
            }
		
            // Steering.
            steerInput = 0;

            // Steering is read only for a live, human-driven car whose driver input is enabled.
            // Otherwise steerInput stays 0 unless replay parses a recorded value further down.
            if (Memory.Replay == false && CompType != 1 && driverInput.enabled)
            {
                steerInput = 0;

                if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
                {
                    // Tilt inside SteerDeadZone yields 0. Below speed 10 the raw tilt is used
                    // directly. Above 25 the raw tilt is used only while traction is lost. Every
                    // other speed, including above 25 with grip, takes the damped formula.
                    if (Mathf.Abs(Input.acceleration.x) > SteerDeadZone)
                    {
                        if (RigidBodyVelocity.magnitude < 10)
                        {
                            steerInput = Input.acceleration.x;
                        }
                        else if (RigidBodyVelocity.magnitude > 25 && LostTraction == true)
                        {
                            steerInput = Input.acceleration.x;
                        }
                        else
                        {

                            // Otherwise steering is damped by speed. At 15 m/s the factor is 10/16
                            // = 0.625 (kept between 0.1 and SteeringSensitivity) times tilt plus
                            // the dead zone on the tilt's side. At 40 m/s the factor is 10/41 ≈ 0.24.
                            steerInput = Mathf.Clamp(10 / (RigidBodyVelocity.magnitude + 1), 0.1f, SteeringSensitivity) * (Input.acceleration.x + Mathf.Sign(Input.acceleration.x) * SteerDeadZone);
                        }
                    }
                    else
                    {
                        steerInput = 0;
                    }
                }
                else
                {

                    // With both arrow keys held, the right arrow wins because it is tested second.
                    // With neither held, steerInput stays 0.
                    if (Input.GetKey(KeyCode.LeftArrow))
                    {
                        steerInput = -1;

                    }

                    if (Input.GetKey(KeyCode.RightArrow))
                    {
                        steerInput = 1;
                    }

                }

            }

            // These locals are copied into the control flags only when a replay is running. If a
            // replay runs past the end of the buffer (index 14000 or more), nothing is parsed, so
            // they stay false and every control flag is cleared on each of those frames.
            bool LocalThrottle = false;
            bool LocalBrake = false;
            bool LocalTransBrake = false;
            bool LocalLostTraction = false;
            bool LocalReverse = false;
            bool LocalDeployChute = false;

            // Each recorded frame is one comma-joined row of 17 fields: throttle, brake, trans
            // brake, lost traction, steer, purge, reverse, chute, gear, position x/y/z, euler
            // x/y/z, the lane's light index and speed. Booleans are written as 1 or 0. Floats use
            // the invariant culture, so a decimal comma can never split a field. Example row:
            // 1,0,0,0,0,0,0,0,2,-1.5,0.3,120.4,0,0,0,4,35.2. Recording is skipped while
            // Memory.LockedCar is set.
            if (Memory.Record == true && Memory.iReplay < 13999 && Memory.LockedCar == false)
            {
                if (Lane == "Left")
                {
                    Memory.RecordLeft[Memory.iReplay] = (Throttle == true ? 1 : 0) + "," + (Brake == true ? 1 : 0) + "," + (TransBrake == true ? 1 : 0) + "," + (LostTraction == true ? 1 : 0) + "," + steerInput.ToString(CultureInfo.InvariantCulture) + "," + (Purge == true ? 1 : 0) + "," + (Reverse == true ? 1 : 0) + "," + (DeployChute == true ? 1 : 0) + "," + Gear + "," + transform.position.x.ToString(CultureInfo.InvariantCulture) + "," + transform.position.y.ToString(CultureInfo.InvariantCulture) + "," + transform.position.z.ToString(CultureInfo.InvariantCulture) + "," + transform.eulerAngles.x.ToString(CultureInfo.InvariantCulture) + "," + transform.eulerAngles.y.ToString(CultureInfo.InvariantCulture) + "," + transform.eulerAngles.z.ToString(CultureInfo.InvariantCulture) + "," + TimingSystem.lightIndexL + "," + RigidBodyVelocity.magnitude.ToString(CultureInfo.InvariantCulture);
                }
                else
                {
                    Memory.RecordRight[Memory.iReplay] = (Throttle == true ? 1 : 0) + "," + (Brake == true ? 1 : 0) + "," + (TransBrake == true ? 1 : 0) + "," + (LostTraction == true ? 1 : 0) + "," + steerInput.ToString(CultureInfo.InvariantCulture) + "," + (Purge == true ? 1 : 0) + "," + (Reverse == true ? 1 : 0) + "," + (DeployChute == true ? 1 : 0) + "," + Gear + "," + transform.position.x.ToString(CultureInfo.InvariantCulture) + "," + transform.position.y.ToString(CultureInfo.InvariantCulture) + "," + transform.position.z.ToString(CultureInfo.InvariantCulture) + "," + transform.eulerAngles.x.ToString(CultureInfo.InvariantCulture) + "," + transform.eulerAngles.y.ToString(CultureInfo.InvariantCulture) + "," + transform.eulerAngles.z.ToString(CultureInfo.InvariantCulture) + "," + TimingSystem.lightIndexR + "," + RigidBodyVelocity.magnitude.ToString(CultureInfo.InvariantCulture);
                }

                // The shared index advances once for each frame this object records. Playback
                // reads rows back in the same order.
                Memory.iReplay++;
            }
            else if (Memory.Replay == true && Memory.iReplay < 14000)
            {
                // A null slot, meaning a frame that was never recorded, ends the whole Update
                // early, as noted at the method.
                if (Lane == "Left")
                {
                    if (Memory.RecordLeft[Memory.iReplay] != null)
                    {
                        ReadLine = Memory.RecordLeft[Memory.iReplay].Split(',');
                    }
                    else
                    {
                        return;
                    }
                }
                else
                {
                    if (Memory.RecordRight[Memory.iReplay] != null)
                    {
                        ReadLine = Memory.RecordRight[Memory.iReplay].Split(',');
                    }
                    else
                    {
                        return;
                    }
                }

                // Fields are read by position, so the order here must match the order in which the
                // recorder joins them. A row with fewer than 16 fields would throw on the later
                // indexes.
                if (ReadLine[0] == "1")
                {
                    LocalThrottle = true;
                }
                else
                {
                    LocalThrottle = false;
                }

                if (ReadLine[1] == "1")
                {
                    LocalBrake = true;
                }
                else
                {
                    LocalBrake = false;
                }

                if (ReadLine[2] == "1")
                {
                    LocalTransBrake = true;
                }
                else
                {
                    LocalTransBrake = false;
                }

                if (ReadLine[3] == "1")
                {
                    LocalLostTraction = true;
                }
                else
                {
                    LocalLostTraction = false;
                }

                // Purge is written straight to the field rather than through a local, because the
                // block that copies locals into flags does not include it.
                steerInput = float.Parse(ReadLine[4], CultureInfo.InvariantCulture);
                if (ReadLine[5] == "1")
                {
                    Purge = true;
                }
                else
                {
                    Purge = false;
                }

                if (ReadLine[6] == "1")
                {
                    LocalReverse = true;
                }
                else
                {
                    LocalReverse = false;
                }

                // The chute local is only ever set to true here. A 0 in this field leaves it at
                // its default false.
                if (ReadLine[7] == "1")
                {
                    LocalDeployChute = true;
                }

                Gear = int.Parse(ReadLine[8]);

                // The target pose comes from fields 9 to 11. The first five replay frames snap
                // straight to it, set tire temperature to 0 and clear the chute, so playback does
                // not start with a long glide from wherever the car was.
                Vector3 NewPosition = new Vector3(float.Parse(ReadLine[9], CultureInfo.InvariantCulture), float.Parse(ReadLine[10], CultureInfo.InvariantCulture), float.Parse(ReadLine[11], CultureInfo.InvariantCulture));      //Lerp to the target ...

                if (Memory.Replay == true && Memory.iReplay < 5)
                {
                    TireTemp = 0;
                    Memory.TireTemp = TireTemp;
                    DeployChute = false;
                    transform.position = NewPosition;
                }

                // Lerping with factor deltaTime*5 closes a fixed share of the gap each frame. At
                // 60 fps that factor is about 0.083, so roughly 8% of the remaining distance is
                // covered per frame and the car trails the recorded path slightly.
                Vector3 LerpPosition = Vector3.Lerp(transform.position, NewPosition, Time.deltaTime * 5);
                transform.position = LerpPosition;

                // Rotation, unlike position, is applied exactly from the recorded euler angles
                // without smoothing.
                transform.rotation = Quaternion.Euler(new Vector3(float.Parse(ReadLine[12], CultureInfo.InvariantCulture), float.Parse(ReadLine[13], CultureInfo.InvariantCulture), float.Parse(ReadLine[14], CultureInfo.InvariantCulture)));

                // Writing the recorded light index back into TimingSystem lets the timing checks
                // further down, which depend on the index being above 2, react as they did during
                // the recorded run.
                if (Lane == "Left")
                {
                    TimingSystem.lightIndexL = int.Parse(ReadLine[15]);
                }
                else
                {
                    TimingSystem.lightIndexR = int.Parse(ReadLine[15]);
                }

                Memory.iReplay++;
            }

            // Copying the locals after parsing means the gear, engine and audio sections below see
            // the recorded controls rather than whatever the live input or autopilot set earlier
            // in this frame.
            if (Memory.Replay == true)
            {
                Throttle = LocalThrottle;
                Brake = LocalBrake;
                TransBrake = LocalTransBrake;
                LostTraction = LocalLostTraction;
                Reverse = LocalReverse;
                DeployChute = LocalDeployChute;
            }

            // Reverse shares the first-gear ratio. Gear 0, or any value above 6, leaves GearRatio
            // at its previous value.
            if (Gear == 1 || Gear == -1)
            {
                GearRatio = Gear1;
            }
            else if (Gear == 2)
            {
                GearRatio = Gear2;
            }
            else if (Gear == 3)
            {
                GearRatio = Gear3;
            }
            else if (Gear == 4)
            {
                GearRatio = Gear4;
            }
            else if (Gear == 5)
            {
                GearRatio = Gear5;
            }
            else if (Gear == 6)
            {
                GearRatio = Gear6;
            }
		
		
		
		
		
            // A car left in a higher gear with both engine and wheel RPM low, for example after
            // stopping, is dropped back into first.
            if (EngineRPMTire < 1500 && EngineRPM < 2000 && Gear > 1)
            {
                Gear = 1;
            }



            // While the tires spin or are held, VehicleSpeed is derived from engine RPM through
            // the gearing; otherwise it is body speed times 2.28. Example: 6000 RPM with GearRatio
            // 2.5 and RearGear 4 gives 0.057 × 6000 / 10 = 34.2, the same value body speed 15
            // gives on the second path (15 × 2.28).
            if (DoingBurnout == true)
            {
                VehicleSpeed = 0.057f * EngineRPM / (GearRatio * RearGear);
            }
            else if (LostTraction == true && EngineRPMTire > 1500 && Brake == true && Throttle == true)
            {
                VehicleSpeed = 0.057f * EngineRPM / (GearRatio * RearGear);
            }
            else if (LineLock == true && EngineRPM > 2000)
            {
                VehicleSpeed = 0.057f * EngineRPM / (GearRatio * RearGear);
            }
            else if (EngineRPMTire > EngineRPM && Brake == true && Throttle == true)
            {
                VehicleSpeed = 0.057f * EngineRPM / (GearRatio * RearGear);
            }
            else
            {
                VehicleSpeed = RigidBodyVelocity.magnitude * 2.28f;
            }
		
            // The empty garage branch leaves the lights untouched there unless AR is enabled.
            // Braking lights them only when neither tire-pressure panel is open. The extra
            // BrakeLights object is switched on only for cars whose first two VehicleID digits
            // pass the steel-body or pro-mod test, but it is switched off for every car.
            if (Application.loadedLevelName == "_Garage" && Memory.AREnabled == false)
            {
            }
            else if (Brake == true && ShowTirePressureUp == false && ShowTirePressureDown == false)
            {
                if (brakeLights != null)
                {

                    brakeLights.GetComponent<Renderer>().material.SetFloat("_Intensity", 1.0f);

                    if (Memory.bIsSteelBody(int.Parse(VehicleID.Substring(0, 2))) == true || Memory.bIsProMod(int.Parse(VehicleID.Substring(0, 2))) == true)
                    {
                        BrakeLights.SetActive(true);
                    }
                }
            }
            else if (brakeLights != null)
            {
                brakeLights.GetComponent<Renderer>().material.SetFloat("_Intensity", 0.0f);
                BrakeLights.SetActive(false);
            }
		
            // The reverse lights follow Gear alone, not the Reverse flag.
            if (Gear == -1 && revLights != null)
            {
                revLights.GetComponent<Renderer>().material.SetFloat("_Intensity", 1.0f);
            }
            else if (revLights != null)
            {
                revLights.GetComponent<Renderer>().material.SetFloat("_Intensity", 0.0f);
            }
		
		
            // ShiftLightOn is read further down when a manual upshift decides whether to pay
            // shifting money, and by then EngineRPM has been updated again in this frame.
            if (EngineRPM > ShiftRPM)
            {
                ShiftLightOn = true;
            }
            else
            {
				
                ShiftLightOn = false;
            }
		
            // The trans brake is forced off, and its delay cleared, unless the car is staged in
            // its own lane and in first gear. The lane whose Lane value matches is checked first,
            // so a staged left car in second still reaches the gear test and is released.
            if (Lane == "Left" && StageLeft.StageL == false)
            {
                TransBrake = false;
                TransBrakeDelay = 0;
            }
            else if (Lane == "Right" && StageRight.StageR == false)
            {
                TransBrake = false;
                TransBrakeDelay = 0;
            }
            else if (Gear != 1)
            {
                TransBrake = false;
                TransBrakeDelay = 0;
            }


            // Constraints change only inside a network room. On the lane window (z between -30 and
            // 600, x between -10 and 10), with steering assist on and at most two players, every
            // car is held to its lane by freezing X position and Y rotation. Outside that window,
            // the computer car stays frozen while other cars are freed. Outside a room, the
            // constraints are left as they are.
            if (PhotonNetwork.room != null)
            {
                if (transform.position.z < -30 || transform.position.z > 600 || transform.position.x > 10 || transform.position.x < -10 || Memory.SteeringAssist == 0 || (PhotonNetwork.room.MaxPlayers > 2))
                {
                    if (CompType != 1)
                    {
                        rigidBody.constraints = RigidbodyConstraints.None;
                    }
                    else
                    {
                        rigidBody.constraints = RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezeRotationY;

                    }
                }
                else
                {
                    rigidBody.constraints = RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezeRotationY;

                }
            }

            // Control locks, first pass. With AR enabled, AR setup on, and either the garage or a
            // race scene loaded, driver input and the dashboard are disabled, the brake is held
            // and LockedCar is set, which also stops recording. With AR setup off, input is
            // re-enabled. Outside the race scenes, the brake is held. The trans-brake delay below
            // is computed only when none of these branches matched.
            if (Memory.AREnabled == true && Memory.Replay == false && Memory.ARSetup == true && (Application.loadedLevelName == "_Garage" || Application.loadedLevelName == "_Track" || Application.loadedLevelName == "_Rockingham" || Application.loadedLevelName == "_City"))
            {
                driverInput.enabled = false;    //Disable Controlls For Baseline Setup & Burnout

                if (dashBoard != null)
                {
                    dashBoard.enabled = false;
                }

                Throttle = false;    //Disable Controlls For Baseline Setup 
                Brake = true;
                Reverse = false;

                Memory.LockedCar = true;
            }
            else if (Memory.AREnabled == true && Memory.Replay == false && Memory.ARSetup == false && Application.loadedLevelName == "_Garage")  //No AR
            {
                driverInput.enabled = true;

                if (dashBoard != null)
                {
                    dashBoard.enabled = true;
                }

                Memory.LockedCar = false;
            }
            else if (Memory.AREnabled == true && Memory.Replay == false && Memory.ARSetup == false && (Application.loadedLevelName == "_Track" || Application.loadedLevelName == "_Rockingham" || Application.loadedLevelName == "_City"))    //No AR
            {
                driverInput.enabled = true;

                if (dashBoard != null)
                {
                    dashBoard.enabled = true;
                }

                Memory.LockedCar = false;
            }
            else if (Application.loadedLevelName != "_City" && Application.loadedLevelName != "_Track" && Application.loadedLevelName != "_Rockingham")
            {
                Throttle = false;    //Disable Controlls For Baseline Setup 
                Brake = true;
                Reverse = false;
            }
            else if (TransBrake && ((TimingSystem.StageCountLeft > 0 && Lane == "Left") || (TimingSystem.StageCountRight > 0 && Lane == "Right")))		//Were Staged
            {

                if (DelayBox > 0)
                {
                    // In TandT mode no dial difference is added; every car uses DelayBox minus 0.1
                    // s.
                    if (Memory.GameSubScreen == "TandT")    //Dragon Effect Only Tandem Races
                    {
                        TransBrakeDelay = DelayBox - 0.1f;
                    }
                    else if (Lane == "Left" && Memory.DialLeft <= Memory.DialRight && DelayBox > 0 && TransBrakeDelay == 0 && Memory.GameSubScreen == "Battle" && Memory.BattleSetup.Substring(0, 1) == "0")
                    {
                        TransBrakeDelay = DelayBox + Memory.DialRight - Memory.DialLeft - 0.1f;
                    }
                    else if (Lane == "Right" && Memory.DialRight <= Memory.DialLeft && DelayBox > 0 && TransBrakeDelay == 0 && Memory.GameSubScreen == "Battle" && Memory.BattleSetup.Substring(0, 1) == "0")
                    {
                        TransBrakeDelay = DelayBox + Memory.DialLeft - Memory.DialRight - 0.1f;
                    }
                    else if (Memory.GameSubScreen == "StreetTournament" || Memory.GameSubScreen == "ProTournament" || Memory.GameSubScreen == "RadialTournament" || Memory.GameSubScreen == "OutlawTournament" || Memory.GameSubScreen == "QuickTournament" || Memory.GameSubScreen == "ProBracket"		//Dragon Effect On Singles Tournaments
                        || Memory.GameSubScreen == "HeadsUp" || Memory.GameSubScreen == "Index Qualifying" || Memory.GameSubScreen == "Index Race" || Memory.GameSubScreen == "x275 Qualifying" || Memory.GameSubScreen == "x275 Race" || Memory.GameSubScreen == "Nitrous X Qualifying" || Memory.GameSubScreen == "Nitrous X Race" || Memory.GameSubScreen == "Ultra Street Qualifying"
                            || Memory.GameSubScreen == "Ultra Street Race" || Memory.GameSubScreen == "No Time Qualifying" || Memory.GameSubScreen == "No Time Race" || Memory.GameSubScreen == "ODR Qualifying" || Memory.GameSubScreen == "ODR Race" || Memory.GameSubScreen == "OPM Qualifying" || Memory.GameSubScreen == "OPM Race"
                                || Memory.GameSubScreen == "IPM Qualifying" || Memory.GameSubScreen == "IPM Race" || Memory.GameSubScreen == "RvW Qualifying" || Memory.GameSubScreen == "RvW Race" || Memory.GameSubScreen == "ProHeadsUp" || Memory.GameSubScreen == "Index" || (Memory.GameSubScreen == "Battle" && Memory.BattleSetup.Substring(0, 1) != "0"))
                    {
                        TransBrakeDelay = DelayBox - 0.1f;
                    }
                    else if (Lane == "Left" && Memory.DialLeft <= Memory.DialRight && DelayBox > 0 && TransBrakeDelay == 0)
                    {
                        TransBrakeDelay = DelayBox + Memory.DialRight - Memory.DialLeft - 0.1f;	//Dragon Effect Left Lane
                    }
                    else if (Lane == "Left" && Memory.DialLeft <= Memory.DialRight && DelayBox > 0 && TimingSystem.lightIndexL == 2 && TimingSystem.lightIndexR != 2)
                    {
                        TransBrakeDelay = DelayBox - 0.1f;			//Left Lane Dash 3
                    }
                    else if (Lane == "Left" && Memory.DialLeft <= Memory.DialRight && DelayBox > 0 && TimingSystem.lightIndexL == 4)
                    {
                        TransBrakeDelay = 0;			//Left Lane Dash 3
                    }
                    else if (Lane == "Left" && Memory.DialLeft > Memory.DialRight)
                    {
                        TransBrakeDelay = DelayBox - 0.1f;			//Lane With Faster Reaction Time
                    }
                    else if (Lane == "Right" && Memory.DialRight <= Memory.DialLeft && DelayBox > 0 && TransBrakeDelay == 0)
                    {
                        TransBrakeDelay = DelayBox + Memory.DialLeft - Memory.DialRight - 0.1f;		//Dragon Effect Right Lane
                    }
                    else if (Lane == "Right" && Memory.DialRight <= Memory.DialLeft && DelayBox > 0 && TimingSystem.lightIndexR == 2 && TimingSystem.lightIndexL != 2)
                    {
                        TransBrakeDelay = DelayBox - 0.1f;			//Right Lane Dash 3
                    }
                    else if (Lane == "Right" && Memory.DialRight <= Memory.DialLeft && DelayBox > 0 && TimingSystem.lightIndexR == 4)
                    {
                        TransBrakeDelay = 0;			//Right Lane Dash 3
                    }
                    else if (Lane == "Right" && Memory.DialRight > Memory.DialLeft)
                    {
                        TransBrakeDelay = DelayBox - 0.1f;			//Lane With Faster Reaction Time
                    }
                }
            }
            else if (TransBrake && RigidBodyVelocity.magnitude < 1)		//Do Not Use Trans Brake if Not Staged	
            {

            }
            else if (TransBrakeDelay > 0)
            {
                TransBrakeDelay -= Time.deltaTime;
            }

            // Control locks, second pass. Outside the race scenes without AR, throttle off and
            // brake on are forced again after the delay block. With AR enabled, nothing is changed
            // here.
            if (Memory.AREnabled == true && Application.loadedLevelName == "_Garage")
            {

            }
            else if (Memory.AREnabled == true && (Application.loadedLevelName == "_Track" || Application.loadedLevelName == "_Rockingham" || Application.loadedLevelName == "_City"))
            {

            }
            else if (Application.loadedLevelName != "_City" && Application.loadedLevelName != "_Track" && Application.loadedLevelName != "_Rockingham")
            {
                Throttle = false;    //Disable Controlls For Baseline Setup 
                Brake = true;
                Reverse = false;
            }

            // For cars whose VehicleID character 95 is 1, 2 or 9, boost builds at BoostRamp per
            // second up to 30 while the car is slow and not purging. With BoostRamp 10, it goes
            // from 0 to 30 in 3 s. Any purge effects are scheduled for removal after 3 s.
            if (VehicleID.Substring(95, 1) == "1" || VehicleID.Substring(95, 1) == "2" || VehicleID.Substring(95, 1) == "9")
            {
                if (Purge == false && RigidBodyVelocity.magnitude < 5)
                {
                    if (Boost < 30)
                    {
                        Boost += (BoostRamp * 1) * Time.deltaTime;
                    }

                    if (Boost > 30)
                    {
                        Boost = 30;
                    }

                    Destroy(NitrousPurgeL, 3);
                    Destroy(NitrousPurgeR, 3);
                }
            }

            // Purging bleeds boost at five times BoostRamp per second while it is above 5. Each
            // purge effect is spawned only when its reference is null and is parented to the car
            // so it moves with it. Without an active purge, or for other VehicleID values, the
            // effects are scheduled for removal after 3 s.
            if (VehicleID.Substring(95, 1) == "1" || VehicleID.Substring(95, 1) == "2" || VehicleID.Substring(95, 1) == "9")
            {
                if (Purge == true && RigidBodyVelocity.magnitude < 5)
                {
                    if (Boost > 5)
                    {
                        Boost -= (BoostRamp * 5) * Time.deltaTime;
                    }

                    if (NitrousPurgeL == null)
                    {
                        NitrousPurgeL = Instantiate(Resources.Load("NitrousPurge"), NitrousLeftLocation.transform.position, NitrousLeftLocation.transform.rotation) as GameObject;
                        NitrousPurgeL.name = "NitrousPurgeL";
                        NitrousPurgeL.transform.parent = transform;
                    }

                    if (NitrousPurgeR == null)
                    {
                        NitrousPurgeR = Instantiate(Resources.Load("NitrousPurge"), NitrousRightLocation.transform.position, NitrousRightLocation.transform.rotation) as GameObject;
                        NitrousPurgeR.name = "NitrousPurgeR";
                        NitrousPurgeR.transform.parent = transform;
                    }
                }
                else
                {

                    Destroy(NitrousPurgeL, 3);
                    Destroy(NitrousPurgeR, 3);
                }
            }
            else
            {
                Destroy(NitrousPurgeL, 3);
                Destroy(NitrousPurgeR, 3);
            }

            // For character-95 values 3 to 8, throttle builds boost at six times BoostRamp per
            // second, capped at 30, and lifting bleeds it at a flat 30 per second. A full 30
            // therefore drains in about one second.
            if (Throttle == true)
            {
                if (VehicleID.Substring(95, 1) == "3" || VehicleID.Substring(95, 1) == "4" || VehicleID.Substring(95, 1) == "5" || VehicleID.Substring(95, 1) == "6" || VehicleID.Substring(95, 1) == "7" || VehicleID.Substring(95, 1) == "8")
                {
                    if (Boost < 30)
                    {
                        Boost += (BoostRamp * 6) * Time.deltaTime;
                    }

                    if (Boost > 30)
                    {
                        Boost = 30;
                    }
                }
            }
            else
            {
                if (VehicleID.Substring(95, 1) == "3" || VehicleID.Substring(95, 1) == "4" || VehicleID.Substring(95, 1) == "5" || VehicleID.Substring(95, 1) == "6" || VehicleID.Substring(95, 1) == "7" || VehicleID.Substring(95, 1) == "8")
                {
                    if (Boost > 0)
                    {
                        Boost -= (30) * Time.deltaTime;
                    }
                }
            }

            // Lifting the throttle always ends a traction loss before the RPM chain runs.
            if (Throttle == false && LostTraction == true)
            {
                LostTraction = false;
            }

            // Engine RPM chain: only the first matching branch runs. In order: idle near
            // standstill, coasting above 50, neutral revving, throttle plus brake in neutral or
            // reverse, staged rev control per lane, line lock, throttle plus brake spin, spooling,
            // throttle with traction loss, normal throttle, and off-throttle decay. Cooling
            // branches lower TireTemp at 10, 6, 3 or 2.5 per second depending on the compound in
            // VehicleID character 43. Spin branches heat it toward 200.
            if (Throttle == false && RigidBodyVelocity.magnitude < 2)
            {
                // RPM falls at 5000 per second down to 1200, then idles at 1000 plus an integer
                // from −150 to 149, since Random.Range with integer bounds excludes the maximum.
                if (EngineRPM > 1200)
                {
                    EngineRPM -= 5000 * Time.deltaTime;
                }
                else
                {
                    EngineRPM = 1000 + UnityEngine.Random.Range(-150, 150);
                }

                // Wheel RPM follows the engine down while it is above 1500. Below that it is
                // zeroed and traction is restored.
                if (EngineRPMTire > 1500)
                {
                    EngineRPMTire = (int)EngineRPM;
                }
                else
                {
                    EngineRPMTire = 0;
                    LostTraction = false;
                }

                

                    // Cooling example: a compound with VehicleID character 43 of 1 or 4 drops 10
                    // per second, so 110 falls to 80 in 3 s. A character outside 1 to 7 leaves
                    // TireTemp unchanged but still copies it to Memory.
                    if (TireTemp > 0f)
                    {
                        if (VehicleID.Substring(43, 1) == "1" || VehicleID.Substring(43, 1) == "4")		//Hot
                        {
                            TireTemp -= 10 * Time.deltaTime;    //Sticky
                        }
                        else if (VehicleID.Substring(43, 1) == "2" || VehicleID.Substring(43, 1) == "5")	//Medium
                        {
                            TireTemp -= 6 * Time.deltaTime;    //Sticky
                        }
                        else if (VehicleID.Substring(43, 1) == "3" || VehicleID.Substring(43, 1) == "6")	//Street
                        {
                            TireTemp -= 3 * Time.deltaTime;    //Sticky
                        }
                        else if (VehicleID.Substring(43, 1) == "7")	//Drag
                        {
                            TireTemp -= 2.5f * Time.deltaTime;    //Sticky
                        }

                        Memory.TireTemp = TireTemp;
                    }
                
               
            }
            else if (Throttle == false && RigidBodyVelocity.magnitude > 50)
            {

                if (EngineRPM > 1200)
                {
                    EngineRPM = (int)Mathf.Min(EngineRPM - (1500 * Time.deltaTime), EngineRPMTire);
                }
                else
                {
                    EngineRPM = 1000 + UnityEngine.Random.Range(-150, 150);
                }

                if (TireTemp > 0f)
                {
                    if (VehicleID.Substring(43, 1) == "1" || VehicleID.Substring(43, 1) == "4")		//Hot
                    {
                        TireTemp -= 10 * Time.deltaTime;    //Sticky
                    }
                    else if (VehicleID.Substring(43, 1) == "2" || VehicleID.Substring(43, 1) == "5")	//Medium
                    {
                        TireTemp -= 6 * Time.deltaTime;    //Sticky
                    }
                    else if (VehicleID.Substring(43, 1) == "3" || VehicleID.Substring(43, 1) == "6")	//Street
                    {
                        TireTemp -= 3 * Time.deltaTime;    //Sticky
                    }
                    else if (VehicleID.Substring(43, 1) == "7")	//Drag
                    {
                        TireTemp -= 2.5f * Time.deltaTime;    //Sticky
                    }

                    Memory.TireTemp = TireTemp;
                }
            }
            else if (Throttle == true && Brake == false && Gear == 0 && EngineRPM < LimitRPM)
            {
                EngineRPM += 10000 * Time.deltaTime;
                LostTraction = false;

                if (TireTemp > 0f)
                {
                    if (VehicleID.Substring(43, 1) == "1" || VehicleID.Substring(43, 1) == "4")		//Hot
                    {
                        TireTemp -= 10 * Time.deltaTime;    //Sticky
                    }
                    else if (VehicleID.Substring(43, 1) == "2" || VehicleID.Substring(43, 1) == "5")	//Medium
                    {
                        TireTemp -= 6 * Time.deltaTime;    //Sticky
                    }
                    else if (VehicleID.Substring(43, 1) == "3" || VehicleID.Substring(43, 1) == "6")	//Street
                    {
                        TireTemp -= 3 * Time.deltaTime;    //Sticky
                    }
                    else if (VehicleID.Substring(43, 1) == "7")	//Drag
                    {
                        TireTemp -= 2.5f * Time.deltaTime;    //Sticky
                    }

                    Memory.TireTemp = TireTemp;
                }

            }
            else if (Throttle == true && Brake == false && Gear == 0)
            {
                EngineRPM = LimitRPM + UnityEngine.Random.Range(-150, 150);
                LostTraction = false;

                if (TireTemp > 0f)
                {
                    if (VehicleID.Substring(43, 1) == "1" || VehicleID.Substring(43, 1) == "4")		//Hot
                    {
                        TireTemp -= 10 * Time.deltaTime;    //Sticky
                    }
                    else if (VehicleID.Substring(43, 1) == "2" || VehicleID.Substring(43, 1) == "5")	//Medium
                    {
                        TireTemp -= 6 * Time.deltaTime;    //Sticky
                    }
                    else if (VehicleID.Substring(43, 1) == "3" || VehicleID.Substring(43, 1) == "6")	//Street
                    {
                        TireTemp -= 3 * Time.deltaTime;    //Sticky
                    }
                    else if (VehicleID.Substring(43, 1) == "7")	//Drag
                    {
                        TireTemp -= 2.5f * Time.deltaTime;    //Sticky
                    }

                    Memory.TireTemp = TireTemp;
                }
            }
            else if (Throttle == true && Brake == true && Gear <= 0)
            {
                Gear = 1;
                EngineRPM += 10000 * Time.deltaTime;
                LostTraction = true;     //Tire Spinning		
			
                if (TireTemp > 0f)
                {
                    if (VehicleID.Substring(43, 1) == "1" || VehicleID.Substring(43, 1) == "4")		//Hot
                    {
                        TireTemp -= 10 * Time.deltaTime;    //Sticky
                    }
                    else if (VehicleID.Substring(43, 1) == "2" || VehicleID.Substring(43, 1) == "5")	//Medium
                    {
                        TireTemp -= 6 * Time.deltaTime;    //Sticky
                    }
                    else if (VehicleID.Substring(43, 1) == "3" || VehicleID.Substring(43, 1) == "6")	//Street
                    {
                        TireTemp -= 3 * Time.deltaTime;    //Sticky
                    }
                    else if (VehicleID.Substring(43, 1) == "7")	//Drag
                    {
                        TireTemp -= 2.5f * Time.deltaTime;    //Sticky
                    }

                    Memory.TireTemp = TireTemp;
                }

            }
            else if (Throttle == true && RigidBodyVelocity.magnitude < 4 && Lane == "Left" && (PreStageLeft.PreStageL == true || StageLeft.StageL == true) && (EngineRPM > StallRPM || EngineRPM > LaunchRPM))
            {
                EngineRPM -= (3000 * Time.deltaTime);	//For Left Lane
                LostTraction = false;
                if (TireTemp > 0f)
                {
                    if (VehicleID.Substring(43, 1) == "1" || VehicleID.Substring(43, 1) == "4")		//Hot
                    {
                        TireTemp -= 10 * Time.deltaTime;    //Sticky
                    }
                    else if (VehicleID.Substring(43, 1) == "2" || VehicleID.Substring(43, 1) == "5")	//Medium
                    {
                        TireTemp -= 6 * Time.deltaTime;    //Sticky
                    }
                    else if (VehicleID.Substring(43, 1) == "3" || VehicleID.Substring(43, 1) == "6")	//Street
                    {
                        TireTemp -= 3 * Time.deltaTime;    //Sticky
                    }
                    else if (VehicleID.Substring(43, 1) == "7")	//Drag
                    {
                        TireTemp -= 2.5f * Time.deltaTime;    //Sticky
                    }

                    Memory.TireTemp = TireTemp;
                }
            }
            else if (Throttle == true && RigidBodyVelocity.magnitude < 4 && Lane == "Left" && (PreStageLeft.PreStageL == true || StageLeft.StageL == true) && EngineRPM < StallRPM && EngineRPM < LaunchRPM)
            {
                EngineRPM += (int)Mathf.Abs(5000 * Time.deltaTime);	//For Left Lane
                LostTraction = false;
                if (TireTemp > 0f)
                {
                    if (VehicleID.Substring(43, 1) == "1" || VehicleID.Substring(43, 1) == "4")		//Hot
                    {
                        TireTemp -= 10 * Time.deltaTime;    //Sticky
                    }
                    else if (VehicleID.Substring(43, 1) == "2" || VehicleID.Substring(43, 1) == "5")	//Medium
                    {
                        TireTemp -= 6 * Time.deltaTime;    //Sticky
                    }
                    else if (VehicleID.Substring(43, 1) == "3" || VehicleID.Substring(43, 1) == "6")	//Street
                    {
                        TireTemp -= 3 * Time.deltaTime;    //Sticky
                    }
                    else if (VehicleID.Substring(43, 1) == "7")	//Drag
                    {
                        TireTemp -= 2.5f * Time.deltaTime;    //Sticky
                    }

                    Memory.TireTemp = TireTemp;
                }
            }
            else if (Throttle == true && RigidBodyVelocity.magnitude < 4 && Lane == "Left" && (PreStageLeft.PreStageL == true || StageLeft.StageL == true) && StallRPM < LaunchRPM)
            {
                EngineRPM = Mathf.Min(EngineRPM + (15000 * Time.deltaTime), StallRPM) + UnityEngine.Random.Range(-150, 150);	//For Left Lane
                LostTraction = false;
                if (TireTemp > 0f)
                {
                    if (VehicleID.Substring(43, 1) == "1" || VehicleID.Substring(43, 1) == "4")		//Hot
                    {
                        TireTemp -= 10 * Time.deltaTime;    //Sticky
                    }
                    else if (VehicleID.Substring(43, 1) == "2" || VehicleID.Substring(43, 1) == "5")	//Medium
                    {
                        TireTemp -= 6 * Time.deltaTime;    //Sticky
                    }
                    else if (VehicleID.Substring(43, 1) == "3" || VehicleID.Substring(43, 1) == "6")	//Street
                    {
                        TireTemp -= 3 * Time.deltaTime;    //Sticky
                    }
                    else if (VehicleID.Substring(43, 1) == "7")	//Drag
                    {
                        TireTemp -= 2.5f * Time.deltaTime;    //Sticky
                    }

                    Memory.TireTemp = TireTemp;
                }

            }
            else if (Throttle == true && RigidBodyVelocity.magnitude < 4 && Lane == "Left" && (PreStageLeft.PreStageL == true || StageLeft.StageL == true))
            {
                EngineRPM = Mathf.Min(EngineRPM + (15000 * Time.deltaTime), LaunchRPM) + UnityEngine.Random.Range(-150, 150);	//For Left Lane
                LostTraction = false;
                if (TireTemp > 0f)
                {
                    if (VehicleID.Substring(43, 1) == "1" || VehicleID.Substring(43, 1) == "4")		//Hot
                    {
                        TireTemp -= 10 * Time.deltaTime;    //Sticky
                    }
                    else if (VehicleID.Substring(43, 1) == "2" || VehicleID.Substring(43, 1) == "5")	//Medium
                    {
                        TireTemp -= 6 * Time.deltaTime;    //Sticky
                    }
                    else if (VehicleID.Substring(43, 1) == "3" || VehicleID.Substring(43, 1) == "6")	//Street
                    {
                        TireTemp -= 3 * Time.deltaTime;    //Sticky
                    }
                    else if (VehicleID.Substring(43, 1) == "7")	//Drag
                    {
                        TireTemp -= 2.5f * Time.deltaTime;    //Sticky
                    }

                    Memory.TireTemp = TireTemp;
                }

            }
            else if (Throttle == true && RigidBodyVelocity.magnitude < 4 && Lane == "Right" && (PreStageRight.PreStageR == true || StageRight.StageR == true) && (EngineRPM > StallRPM || EngineRPM > LaunchRPM))
            {
                EngineRPM -= (3000 * Time.deltaTime);	//For Right Lane
                LostTraction = false;
			
                if (TireTemp > 0f)
                {
                    if (VehicleID.Substring(43, 1) == "1" || VehicleID.Substring(43, 1) == "4")		//Hot
                    {
                        TireTemp -= 10 * Time.deltaTime;    //Sticky
                    }
                    else if (VehicleID.Substring(43, 1) == "2" || VehicleID.Substring(43, 1) == "5")	//Medium
                    {
                        TireTemp -= 6 * Time.deltaTime;    //Sticky
                    }
                    else if (VehicleID.Substring(43, 1) == "3" || VehicleID.Substring(43, 1) == "6")	//Street
                    {
                        TireTemp -= 3 * Time.deltaTime;    //Sticky
                    }
                    else if (VehicleID.Substring(43, 1) == "7")	//Drag
                    {
                        TireTemp -= 2.5f * Time.deltaTime;    //Sticky
                    }

                    Memory.TireTemp = TireTemp;
                }
            }
            else if (Throttle == true && RigidBodyVelocity.magnitude < 4 && Lane == "Right" && (PreStageRight.PreStageR == true || StageRight.StageR == true) && EngineRPM < StallRPM && EngineRPM < LaunchRPM)
            {
                EngineRPM += (int)Mathf.Abs(5000 * Time.deltaTime);	//For Right Lane
                LostTraction = false;
                if (TireTemp > 0f)
                {
                    if (VehicleID.Substring(43, 1) == "1" || VehicleID.Substring(43, 1) == "4")		//Hot
                    {
                        TireTemp -= 10 * Time.deltaTime;    //Sticky
                    }
                    else if (VehicleID.Substring(43, 1) == "2" || VehicleID.Substring(43, 1) == "5")	//Medium
                    {
                        TireTemp -= 6 * Time.deltaTime;    //Sticky
                    }
                    else if (VehicleID.Substring(43, 1) == "3" || VehicleID.Substring(43, 1) == "6")	//Street
                    {
                        TireTemp -= 3 * Time.deltaTime;    //Sticky
                    }
                    else if (VehicleID.Substring(43, 1) == "7")	//Drag
                    {
                        TireTemp -= 2.5f * Time.deltaTime;    //Sticky
                    }

                    Memory.TireTemp = TireTemp;
                }
            }
            else if (Throttle == true && RigidBodyVelocity.magnitude < 4 && Lane == "Right" && (PreStageRight.PreStageR == true || StageRight.StageR == true) && StallRPM < LaunchRPM)
            {
                EngineRPM = Mathf.Min(EngineRPM + (15000 * Time.deltaTime), StallRPM) + UnityEngine.Random.Range(-150, 150);	//For Right Lane
                LostTraction = false;
                if (TireTemp > 0f)
                {
                    if (VehicleID.Substring(43, 1) == "1" || VehicleID.Substring(43, 1) == "4")		//Hot
                    {
                        TireTemp -= 10 * Time.deltaTime;    //Sticky
                    }
                    else if (VehicleID.Substring(43, 1) == "2" || VehicleID.Substring(43, 1) == "5")	//Medium
                    {
                        TireTemp -= 6 * Time.deltaTime;    //Sticky
                    }
                    else if (VehicleID.Substring(43, 1) == "3" || VehicleID.Substring(43, 1) == "6")	//Street
                    {
                        TireTemp -= 3 * Time.deltaTime;    //Sticky
                    }
                    else if (VehicleID.Substring(43, 1) == "7")	//Drag
                    {
                        TireTemp -= 2.5f * Time.deltaTime;    //Sticky
                    }

                    Memory.TireTemp = TireTemp;
                }

            }
            else if (Throttle == true && RigidBodyVelocity.magnitude < 4 && Lane == "Right" && (PreStageRight.PreStageR == true || StageRight.StageR == true))
            {
                EngineRPM = Mathf.Min(EngineRPM + (15000 * Time.deltaTime), LaunchRPM) + UnityEngine.Random.Range(-150, 150);	//For Right Lane
                LostTraction = false;
                if (TireTemp > 0f)
                {
                    if (VehicleID.Substring(43, 1) == "1" || VehicleID.Substring(43, 1) == "4")		//Hot
                    {
                        TireTemp -= 10 * Time.deltaTime;    //Sticky
                    }
                    else if (VehicleID.Substring(43, 1) == "2" || VehicleID.Substring(43, 1) == "5")	//Medium
                    {
                        TireTemp -= 6 * Time.deltaTime;    //Sticky
                    }
                    else if (VehicleID.Substring(43, 1) == "3" || VehicleID.Substring(43, 1) == "6")	//Street
                    {
                        TireTemp -= 3 * Time.deltaTime;    //Sticky
                    }
                    else if (VehicleID.Substring(43, 1) == "7")	//Drag
                    {
                        TireTemp -= 2.5f * Time.deltaTime;    //Sticky
                    }

                    Memory.TireTemp = TireTemp;
                }

            }
            else if (Throttle == true && LineLock == true && EngineRPM < StallRPM)
            {
                LostTraction = true;	//Line Lock
                OnLimiter = false;
                EngineRPM += 10000 * Time.deltaTime;
                EngineRPMTire = (int)EngineRPM;

                if (TireTemp < 200)
                {
                    TireTemp += 15 * Time.deltaTime;    //Sticky
                    Memory.TireTemp = TireTemp;
                }
            }
            else if (Throttle == true && LineLock == true && EngineRPM < LimitRPM)
            {
                EngineRPM += (int)Mathf.Clamp(EngineRPM, 1500, 9000) * Time.deltaTime;

                if (TireTemp < 200)
                {
                    TireTemp += 15 * Time.deltaTime;    //Sticky
                    Memory.TireTemp = TireTemp;
                }
            }
            else if (Throttle == true && LineLock == true)
            {
                EngineRPM = LimitRPM + UnityEngine.Random.Range(-150, 150);

                if (TireTemp < 200)
                {
                    TireTemp += 15 * Time.deltaTime;    //Sticky
                    Memory.TireTemp = TireTemp;
                }
            }
            else if (Throttle == true && Brake == true && EngineRPMTire < StallRPM)
            {
                EngineRPM += 10000 * Time.deltaTime;
                EngineRPMTire = (int)EngineRPM;
                LostTraction = true;     //Tire Spinning		
                OnLimiter = false;
                if (TireTemp < 200)
                {
                    TireTemp += 30 * Time.deltaTime;    //Sticky
                    Memory.TireTemp = TireTemp;

                    if (Memory.bIsProMod(int.Parse(VehicleID.Substring(0, 2))) == true || Memory.bIsSteelBody(int.Parse(VehicleID.Substring(0, 2))) == true)
                    {
                        TireTemp += 15 * Time.deltaTime;    //Sticky
                        Memory.TireTemp = TireTemp;
                    }
                }
            }
            else if (Throttle == true && Brake == true && EngineRPMTire < LimitRPM)
            {
                EngineRPM += (int)Mathf.Clamp(EngineRPM, 1500, 9000) * Time.deltaTime;
                EngineRPMTire = (int)EngineRPM;
                LostTraction = true;     //Tire Spinning		
                OnLimiter = false;
                if (TireTemp < 200)
                {
                    TireTemp += 30 * Time.deltaTime;    //Sticky
                    Memory.TireTemp = TireTemp;

                    if (Memory.bIsSteelBody(int.Parse(VehicleID.Substring(0, 2))) == true || Memory.bIsProMod(int.Parse(VehicleID.Substring(0, 2))) == true)
                    {
                        TireTemp += 15 * Time.deltaTime;    //Sticky
                        Memory.TireTemp = TireTemp;
                    }
                }
            }
            else if (Throttle == true && Brake == true)
            {
                EngineRPM = LimitRPM + UnityEngine.Random.Range(-150, 150);
                EngineRPMTire = (int)EngineRPM;
                LostTraction = true;     //Tire Spinning		
                OnLimiter = false;
                if (TireTemp < 200)
                {
                    TireTemp += 30 * Time.deltaTime;    //Sticky
                    Memory.TireTemp = TireTemp;

                    if (Memory.bIsProMod(int.Parse(VehicleID.Substring(0, 2))) == true || Memory.bIsSteelBody(int.Parse(VehicleID.Substring(0, 2))) == true)
                    {
                        TireTemp += 15 * Time.deltaTime;    //Sticky
                        Memory.TireTemp = TireTemp;
                    }
                }
            }
            else if (LineLock == true && EngineRPM > 1500)
            {
                EngineRPM -= 3000 * Time.deltaTime;
                if (TireTemp > 0f)
                {
                    if (VehicleID.Substring(43, 1) == "1" || VehicleID.Substring(43, 1) == "4")		//Hot
                    {
                        TireTemp -= 10 * Time.deltaTime;    //Sticky
                    }
                    else if (VehicleID.Substring(43, 1) == "2" || VehicleID.Substring(43, 1) == "5")	//Medium
                    {
                        TireTemp -= 6 * Time.deltaTime;    //Sticky
                    }
                    else if (VehicleID.Substring(43, 1) == "3" || VehicleID.Substring(43, 1) == "6")	//Street
                    {
                        TireTemp -= 3 * Time.deltaTime;    //Sticky
                    }
                    else if (VehicleID.Substring(43, 1) == "7")	//Drag
                    {
                        TireTemp -= 2.5f * Time.deltaTime;    //Sticky
                    }
                    Memory.TireTemp = TireTemp;
                }

            }
            else if (Throttle == true && Brake == true && Spooling == true)
            {
                if (LaunchRPM < StallRPM)
                {
                    EngineRPM = Mathf.Min(EngineRPM + (15000 * Time.deltaTime), LaunchRPM) + UnityEngine.Random.Range(-150, 150);
                }
                else
                {
                    EngineRPM = Mathf.Min(EngineRPM + (15000 * Time.deltaTime), StallRPM) + UnityEngine.Random.Range(-150, 150);
                }
            }
            else if (Throttle == true && LostTraction == true)
            {
                EngineRPMTire = (int)Mathf.Abs(Mathf.Clamp(((RigidBodyVelocity.magnitude * 20) * GearRatio * 1.33f * RearGear), -10000, 11000));

                if (EngineRPM < LimitRPM)
                {
                    EngineRPM += (int)(Mathf.Abs(20000 * Time.deltaTime));
                }
                else if (EngineRPM > LimitRPM)
                {
                    EngineRPM = LimitRPM + UnityEngine.Random.Range(-300, 0);
                }


                if (TireTemp < 200)
                {
                    TireTemp += 30 * Time.deltaTime;    //Sticky
                    Memory.TireTemp = TireTemp;
                }

                OnLimiter = true;
            }
            else if (Throttle == true && EngineRPM < StallRPM)
            {
                EngineRPMTire = (int)Mathf.Abs(Mathf.Clamp(((RigidBodyVelocity.magnitude * 20) * GearRatio * 1.33f * RearGear), -10000, 11000));
                EngineRPM += (int)(Mathf.Abs(10000 * Time.deltaTime));
                OnLimiter = false;
            }
            else if (Throttle == true && EngineRPMTire < StallRPM)
            {
                EngineRPMTire = (int)Mathf.Abs(Mathf.Clamp(((RigidBodyVelocity.magnitude * 20) * GearRatio * 1.33f * RearGear), -10000, 11000));
                EngineRPM = Mathf.Min(EngineRPM + (5000 * Time.deltaTime), StallRPM) + UnityEngine.Random.Range(-150, 150);
                OnLimiter = false;
            }
            else if (Throttle == true && EngineRPMTire < LimitRPM)
            {
                EngineRPMTire = (int)Mathf.Abs(Mathf.Clamp(((RigidBodyVelocity.magnitude * 20) * GearRatio * 1.33f * RearGear), -10000, 11000));
                EngineRPM = Mathf.Min((EngineRPM + (5000 * Time.deltaTime)), EngineRPMTire);
                OnLimiter = false;
            }
            else if (Throttle == true)
            {
                EngineRPMTire = (int)Mathf.Abs(Mathf.Clamp(((RigidBodyVelocity.magnitude * 20) * GearRatio * 1.33f * RearGear), -10000, 11000));
                EngineRPM = Mathf.Min((EngineRPM + (5000 * Time.deltaTime)), EngineRPMTire);
                OnLimiter = true;
            }
            else if (EngineRPM > 1200)
            {
                EngineRPM -= 5000 * Time.deltaTime;

                if (TireTemp > 0f)
                {
                    if (VehicleID.Substring(43, 1) == "1" || VehicleID.Substring(43, 1) == "4")		//Hot
                    {
                        TireTemp -= 10 * Time.deltaTime;    //Sticky
                    }
                    else if (VehicleID.Substring(43, 1) == "2" || VehicleID.Substring(43, 1) == "5")	//Medium
                    {
                        TireTemp -= 6 * Time.deltaTime;    //Sticky
                    }
                    else if (VehicleID.Substring(43, 1) == "3" || VehicleID.Substring(43, 1) == "6")	//Street
                    {
                        TireTemp -= 3 * Time.deltaTime;    //Sticky
                    }
                    else if (VehicleID.Substring(43, 1) == "7")	//Drag
                    {
                        TireTemp -= 2.5f * Time.deltaTime;    //Sticky
                    }
                    Memory.TireTemp = TireTemp;
                }
            }
            else
            {
               EngineRPM = 1000 + UnityEngine.Random.Range(-150, 150);

                OnLimiter = false;

                if (TireTemp > 0f)
                {
                    if (VehicleID.Substring(43, 1) == "1" || VehicleID.Substring(43, 1) == "4")		//Hot
                    {
                        TireTemp -= 10 * Time.deltaTime;    //Sticky
                    }
                    else if (VehicleID.Substring(43, 1) == "2" || VehicleID.Substring(43, 1) == "5")	//Medium
                    {
                        TireTemp -= 6 * Time.deltaTime;    //Sticky
                    }
                    else if (VehicleID.Substring(43, 1) == "3" || VehicleID.Substring(43, 1) == "6")	//Street
                    {
                        TireTemp -= 3 * Time.deltaTime;    //Sticky
                    }
                    else if (VehicleID.Substring(43, 1) == "7")	//Drag
                    {
                        TireTemp -= 2.5f * Time.deltaTime;    //Sticky
                    }
                    Memory.TireTemp = TireTemp;
                }
            }

            // Over-revving past rpmnew at speed above 50 accumulates BlownEngineCount for a
            // human-driven car. The engine blows after about 2.5 s at Tune 1.12, 1.5 s at 1.16 and
            // 1 s at 1.2. Other Tune values never blow here, and the count is not reset when RPM
            // drops.
            if (EngineRPM > rpmnew && RigidBodyVelocity.magnitude > 50 && CompType != 1)
            {
                if (Tune == 1.12f)
                {
                    if (BlownEngine == false && BlownEngineCount < 2.5f)
                    {
                        BlownEngineCount += Time.deltaTime;
                    }
                    else
                    {
                        BlownEngine = true;
                    }
                }
                else if (Tune == 1.16f)
                {
                    if (BlownEngine == false && BlownEngineCount < 1.5f)
                    {
                        BlownEngineCount += Time.deltaTime;
                    }
                    else
                    {
                        BlownEngine = true;
                    }
                }
                else if (Tune == 1.2f)
                {
                    if (BlownEngine == false && BlownEngineCount < 1)
                    {
                        BlownEngineCount += Time.deltaTime;
                    }
                    else
                    {
                        BlownEngine = true;
                    }
                }
            }

            // This runs after the RPM chain, so a burning engine always reports 0 RPM for the rest
            // of this frame, including to the audio below.
            if (FireBall != null)
            {
                EngineRPM = 0;
            }

            // HasBlownEngine makes the fireball spawn at most once. It is turned 180° about Y at
            // the wheelie point and parented to the car. Its sound is set to full volume but
            // played only when MusicChoice is above 0.
            if (BlownEngine == true && FireBall == null && HasBlownEngine == false)
            {
                FireBall = Instantiate(Resources.Load("FireBall"), WheelieLocation.transform.position, WheelieLocation.transform.rotation * Quaternion.Euler(0, 180, 0)) as GameObject;
                FireBall.name = "FireBall";
                FireBall.transform.parent = transform;

                Explode_Sound.volume = 1.0f;

                if (Memory.MusicChoice > 0)
                {
                    Explode_Sound.Play();
                }

                HasBlownEngine = true;

            }

            // Once the car slows below 10, the fireball is removed and its sound muted. From then
            // on RPM is no longer forced to 0, and HasBlownEngine keeps a new fireball from
            // spawning.
            if (RigidBodyVelocity.magnitude < 10 && FireBall != null)
            {
                Destroy(FireBall);

                Explode_Sound.volume = 0;
            }

            // Two VehicleID digits at positions 48 and 49 are divided by ten, so "25" gives a
            // TirePressure of 2.5. The value is recomputed every frame.
            TirePressure = float.Parse(VehicleID.Substring(48, 2)) / 10;	//Set to multiplyer 1 - 3

            // Traction is lost when DynoHorsepower exceeds HorsepowerCapacity divided by
            // HorsepowerCapacityMod, using last frame's mod because it is set just below. With
            // excess power, throttle and speed above 20, LostTractionTimer counts down. Once it is
            // negative, and power is above 1000, traction is lost, but only once because
            // LostTractionOnce is never cleared here. Lifting throttle re-arms the timer with 0–3
            // s and restores traction.
            if (DynoHorsepower > (HorsepowerCapacity / HorsepowerCapacityMod) && LostTractionTimer < 0 && LostTraction == false && RigidBodyVelocity.magnitude > 20 && DynoHorsepower > 1000 && LostTractionOnce == false)
            {
                LostTraction = true;
                LostTractionOnce = true;
            }
            else if (DynoHorsepower > (HorsepowerCapacity / HorsepowerCapacityMod) && LostTractionTimer >= 0 && Throttle == true && RigidBodyVelocity.magnitude > 20)
            {
                LostTractionTimer -= Time.deltaTime;
            }
            else if (DynoHorsepower > (HorsepowerCapacity / HorsepowerCapacityMod) && Throttle == false)
            {
                LostTractionTimer = UnityEngine.Random.Range(0f, 3f);
                LostTraction = false;
            }

            // Tires outside the temperature window halve the traction limit. The window narrows as
            // pressure rises: a TirePressure of 2 gives 26 to 134. Inside the window, Battle and
            // TandT modes with third BattleSetup character "0" divide capacity by 1.5; all other
            // cases use 1.
            if (TireTemp < 20 + (TirePressure * 3) || TireTemp > 140 - (TirePressure * 3))
            {
                HorsepowerCapacityMod = 2f;
            }
            else if (Memory.GameSubScreen == "Battle" || Memory.GameSubScreen == "TandT")
            {
                if (Memory.BattleSetup.Substring(2, 1) == "0")
                {
                    HorsepowerCapacityMod = 1.50f;
                }
                else
                {
                    HorsepowerCapacityMod = 1f;
                }
            }
            else
            {
                HorsepowerCapacityMod = 1f;
            }

            // A first gear drop at or below 0, or a negative drop for gears two to four, blows the
            // engine when an upshift is requested in gear above 1 at speed above 5.
            if (Gear > 1 && ShiftUp == true && RigidBodyVelocity.magnitude > 5)
            {
                if (Gear12Drop <= 0 || Gear23Drop < 0 || Gear34Drop < 0 || Gear45Drop < 0)
                {
                    BlownEngine = true;
                }
            }


            // A gear drop above 1 gives a chance of failure equal to the excess. For example,
            // Gear23Drop 1.25 blows the engine on about a quarter of 2–3 shifts under throttle
            // without brake. The gear then rises, and the engine sound restarts if it was playing.
            // A shift with the light on and not on the limiter adds 50 to RoundMoneyShifting.
            if (ShiftUp == true && Gear < GearCount && LineLock == false)
            {
                if (BlownEngine == false && Gear == 1 && Gear12Drop > 1 && Throttle == true && Brake == false && RigidBodyVelocity.magnitude > 5 && CompType != 1)
                {
                    if (UnityEngine.Random.value <= Gear12Drop - 1)
                    {
                        BlownEngine = true;
                    }
                }
                else if (BlownEngine == false && Gear == 2 && Gear23Drop > 1 && Throttle == true && Brake == false && RigidBodyVelocity.magnitude > 5 && CompType != 1)
                {
                    if (UnityEngine.Random.value <= Gear23Drop - 1)
                    {
                        BlownEngine = true;
                    }
                }
                else if (BlownEngine == false && Gear == 3 && Gear34Drop > 1 && Throttle == true && Brake == false && RigidBodyVelocity.magnitude > 5 && CompType != 1)
                {
                    if (UnityEngine.Random.value <= Gear34Drop - 1)
                    {
                        BlownEngine = true;
                    }
                }
                else if (BlownEngine == false && Gear == 4 && Gear45Drop > 1 && Throttle == true && Brake == false && RigidBodyVelocity.magnitude > 5 && CompType != 1)
                {
                    if (UnityEngine.Random.value <= Gear45Drop - 1)
                    {
                        BlownEngine = true;
                    }
                }
                else if (BlownEngine == false && Gear == 5 && Gear56Drop > 1 && Throttle == true && Brake == false && RigidBodyVelocity.magnitude > 5 && CompType != 1)
                {
                    if (UnityEngine.Random.value <= Gear56Drop - 1)
                    {
                        BlownEngine = true;
                    }
                }

                Gear += 1;
                if (Engine_Sound.isPlaying == true && Memory.MusicChoice > 0)
                {
                    Engine_Sound.Play();
                }
                ShiftUp = false;

                if (ShiftLightOn == true && OnLimiter == false)
                {
                    TimingSystem.RoundMoneyShifting += 50;
                }
            }

            // Downshifting stops at -1, so requests from reverse are ignored.
            if (ShiftDown == true && Gear > -1 && LineLock == false)
            {
                Gear -= 1;

                if (Engine_Sound.isPlaying == true && Memory.MusicChoice > 0)
                {
                    Engine_Sound.Play();
                }

                ShiftDown = false;
            }
		
            // Line lock overrides any manual shift by forcing second gear for two-gear cars and
            // third for all others. Both shift requests are cleared every frame, so a request that
            // could not be honoured, for example at top gear, is dropped rather than queued.
            if (LineLock == true && GearCount == 2)     //2 Gear
            {
                Gear = 2;
            }
            else if (LineLock == true)  //3 Gear
            {
                Gear = 3;
            }
            ShiftUp = false;
            ShiftDown = false;
		
            // At speed 3 or more, or in reverse or line lock, the driver's shift direction is 1.
            // When stopped in a forward gear it is -1. When stopped in neutral it is left
            // unchanged.
            if (RigidBodyVelocity.magnitude >= 3)
            {
                driverInput.ShiftDirection = 1;
            }
            else if (Gear == -1 || LineLock == true)
            {
                driverInput.ShiftDirection = 1;
            }
            else if (Gear >= 1 && RigidBodyVelocity.magnitude < 3)
            {
                driverInput.ShiftDirection = -1;
            }
		
		
            // Chute drag applies only beyond half the race distance at speed above 25, and only
            // while the car moves forward. The force scales with velocity: 100 per unit for
            // VehicleID character 44 of "4" and 250 otherwise, so at 40 m/s the push is about 4000
            // versus 10000.
            if (ShowChute == true && DeployChute == true && RigidBodyVelocity.magnitude > 25)
            {
                if (transform.position.z > 0.5f * TimingSystem.RaceDistance)
                {
                    Chute.GetComponent<ChuteAnimation>().Deploy = true;

                    if (VehicleID.Substring(44, 1) == "4")		//1 Mill Chute For Cackle Car
                    {
                        if (Vector3.Dot(RigidBodyVelocity, rigidBody.transform.forward) > 0)
                        {
                            rigidBody.AddForce(-transform.InverseTransformDirection(RigidBodyVelocity) * 100);  //Actual Push, local space;
                        }
                    }
                    else
                    {
                        if (Vector3.Dot(RigidBodyVelocity, rigidBody.transform.forward) > 0)
                        {
                            rigidBody.AddForce(-transform.InverseTransformDirection(RigidBodyVelocity) * 250);  //Actual Push, local space;
                        }
                    }
                }
            }
            else if (ShowChute == true && DeployChute == true && RigidBodyVelocity.magnitude < 10)
            {
                Chute.GetComponent<ChuteAnimation>().Deploy = false;
                DeployChute = false;
            }
		
		
            // While the car is nearly stopped, the timer cycles every 0.5 s. In the last 0.05 s of
            // each cycle, a 1500 downward push one unit to the car's left rocks the body, except
            // on the TuneTune screen. The timer is not cleared when the car moves.
            if (RigidBodyVelocity.magnitude < 1)
            {
                EngineRockTimer += Time.deltaTime;
                if (EngineRockTimer > 0.5f)
                {
                    EngineRockTimer = 0.0f;

                }
                else if (EngineRockTimer > 0.45f && Memory.GameScreen != "TuneTune")
                {
                    rigidBody.AddForceAtPosition(-1500 * transform.up, transform.position - transform.right);  //Actual Push;
                }
            }
		
            // The line-lock control is shown for any VehicleID character 98 other than "0".
            if (VehicleID.Substring(98, 1) != "0")
            {
                ShowLineLock = true;
            }
            else
            {
                ShowLineLock = false;
            }
		
            // The trans-brake control needs character 98 other than "0" or "1", speed below 2, and
            // a staged beam. Either beam qualifies, regardless of this car's own lane.
            if (StageLeft.StageL == true && VehicleID.Substring(98, 1) != "0" && VehicleID.Substring(98, 1) != "1" && RigidBodyVelocity.magnitude < 2)
            {
                ShowTransBrake = true;
            }
            else if (StageRight.StageR == true && VehicleID.Substring(98, 1) != "0" && VehicleID.Substring(98, 1) != "1" && RigidBodyVelocity.magnitude < 2)
            {
                ShowTransBrake = true;
            }
            else
            {
                ShowTransBrake = false;
            }
		
            // The tire-pressure panel is offered only while the car sits more than 20 units behind
            // the origin.
            if (transform.position.z < -20)
            {
                ShowTirePressure = true;
            }
            else
            {
                ShowTirePressure = false;
            }


            // After the lane's light index passes 2, crossing z 26, z 213 and the race distance
            // set the lane's timing flags in TimingSystem. They are never cleared here, so each
            // stays set once reached.
            if (Lane == "Left" && TimingSystem.lightIndexL > 2)
            {
                if (transform.position.z > 26)
                {
                    TimingSystem.SixtyFootL = true;
                }

                if (transform.position.z > 213)
                {
                    TimingSystem.EightFinishL = true;
                }
            }


            if (Lane == "Left" && TimingSystem.lightIndexL > 2)
            {
                if (transform.position.z > TimingSystem.RaceDistance)
                {
                    TimingSystem.QtrFinishL = true;
                }
            }

            if (Lane == "Right" && TimingSystem.lightIndexR > 2)
            {
                if (transform.position.z > 26)
                {
                    TimingSystem.SixtyFootR = true;
                }

                if (transform.position.z > 213)
                {
                    TimingSystem.EightFinishR = true;
                }
            }

            if (Lane == "Right" && TimingSystem.lightIndexR > 2)
            {
                if (transform.position.z > TimingSystem.RaceDistance)
                {
                    TimingSystem.QtrFinishR = true;
                }
            }
		
		
		
		
            // Before finishing, a left-lane car whose x rises above -1 sets Memory.DQL. A
            // right-lane car whose x falls below 1 sets Memory.DQR. The band between -1 and 1
            // separates the lanes.
            if (Lane == "Left")
            {
                if (transform.position.z < TimingSystem.RaceDistance && TimingSystem.lightIndexL > 2)
                {
                    if (transform.position.x > -1)
                    {
                        Memory.DQL = true;
                    }
                }
            }
		
		
            if (Lane == "Right")
            {
                if (transform.position.z < TimingSystem.RaceDistance && TimingSystem.lightIndexR > 2)
                {
                    if (transform.position.x < 1)
                    {
                        Memory.DQR = true;
                    }
                }
            }
		
		
            // While traction is lost, a new pair of smoke objects is spawned at the rear tires
            // every frame and parented to the car, so their number scales with frame rate. Camera
            // view 3 suppresses them.
            if (LostTraction == true && Memory.CameraView != 3)
            {
                BurnoutSmokeL = Instantiate(Resources.Load("TireSmoke"), tirerearL.transform.position, Quaternion.Euler(new Vector3(0, 180, 0))) as GameObject;
                BurnoutSmokeL.name = "BurnoutSmokeL";
                BurnoutSmokeL.transform.parent = transform;
			
                BurnoutSmokeR = Instantiate(Resources.Load("TireSmoke"), tirerearR.transform.position, Quaternion.Euler(new Vector3(0, 180, 0))) as GameObject;
                BurnoutSmokeR.name = "BurnoutSmokeR";
                BurnoutSmokeR.transform.parent = transform;
            }
		
		
		
//Audio Control
            if ((Application.loadedLevelName != "_Track" && Application.loadedLevelName != "_Rockingham" && Application.loadedLevelName != "_City" && (Memory.GameScreen.Contains("Garage") == false)) || Memory.MusicChoice == 0)
            {

                Idle_Sound.Stop();
 
            }
            else if (hpnew < 1000 && VehicleID.Substring(95, 1) != "7" && VehicleID.Substring(95, 1) != "8")
            {

                if (Idle_Sound.isPlaying == false && Memory.MusicChoice > 0)
                {
                    Idle_Sound.Play();
                }
			
                float pitch = Mathf.Clamp(1f + (((EngineRPM - 2000) / 3000) * 0.5f), 1f, 10f);
                Idle_Sound.pitch = pitch;
                Idle_Sound.volume = Mathf.MoveTowards(Idle_Sound.volume, 1.0f, Time.deltaTime * 10);
			
                if (FireBall != null)
                {
                    Idle_Sound.Stop();
                }
	
			
            }
            else if (Throttle == true)
            {
                AudioFade -= Time.deltaTime;
                Idle_Sound.volume = AudioFade;

                // In a burnout, most types fade the boost loop toward full volume. Types 3, 4, 7
                // and 8 instead pitch the engine from RPM with a floor of 1, so pitch only rises
                // above 5000 RPM; 8000 gives 1.5.
                if (Throttle == true && Brake == true)	//Car Is Burnout
                {
                    //Revs
				
                    if (VehicleID.Substring(95, 1) != "3" && VehicleID.Substring(95, 1) != "4" && VehicleID.Substring(95, 1) != "7" && VehicleID.Substring(95, 1) != "8")
                    {
                        if (EngineBoost_Sound.isPlaying == false)
                        {
                            BoostVolume = 0;

                            if (Memory.MusicChoice > 0)
                            {

                                EngineBoost_Sound.Play();
                            }
                        }
                        BoostVolume = Mathf.Lerp(BoostVolume, 1.0f, Time.deltaTime * 1.0f);
                        EngineBoost_Sound.volume = BoostVolume;
                    }
                    else
                    {
                        float pitch = Mathf.Clamp(0.5f + (((EngineRPM - 2000) / 3000) * 0.5f), 1f, 10f);
                        Engine_Sound.pitch = pitch;
                    }

                    //Burnouts
                    if (Burnout_Sound.isPlaying == false && (VehicleID.Substring(95, 1) != "3" && VehicleID.Substring(95, 1) != "4" && VehicleID.Substring(95, 1) != "5" && VehicleID.Substring(95, 1) != "6" && VehicleID.Substring(95, 1) != "7" && VehicleID.Substring(95, 1) != "8"))
                    {
                        Engine_Sound.Stop();
                        if (Memory.MusicChoice > 0)
                        {
                            Burnout_Sound.Play();
                        }
                    }
                    else if (Engine_Sound.isPlaying == false && (VehicleID.Substring(95, 1) == "3" || VehicleID.Substring(95, 1) == "4" || VehicleID.Substring(95, 1) == "5" || VehicleID.Substring(95, 1) == "6" || VehicleID.Substring(95, 1) == "7" || VehicleID.Substring(95, 1) == "8"))
                    {
                        if (Memory.MusicChoice > 0)
                        {
                            Engine_Sound.Play();
                        }
                    }

                    Engine_Sound.volume = Mathf.MoveTowards(Engine_Sound.volume, 1.0f, Time.deltaTime * 10);

                }
                else if (Throttle == true && LostTraction == true)
                {
                    //Revs
                    if (VehicleID.Substring(95, 1) != "3" && VehicleID.Substring(95, 1) != "4" && VehicleID.Substring(95, 1) != "7" && VehicleID.Substring(95, 1) != "8")
                    {
                        if (EngineBoost_Sound.isPlaying == false)
                        {
                            BoostVolume = 0;

                            if (Memory.MusicChoice > 0)
                            {
                                EngineBoost_Sound.Play();
                            }
                        }
                        BoostVolume = Mathf.Lerp(BoostVolume, 1.0f, Time.deltaTime * 1.0f);
                        EngineBoost_Sound.volume = BoostVolume;
                    }
                    else
                    {
                        Engine_Sound.pitch = 1.5f;
                    }

                    //Burnouts
                    if (Burnout_Sound.isPlaying == false && (VehicleID.Substring(95, 1) != "3" && VehicleID.Substring(95, 1) != "4" && VehicleID.Substring(95, 1) != "5" && VehicleID.Substring(95, 1) != "6" && VehicleID.Substring(95, 1) != "7" && VehicleID.Substring(95, 1) != "8"))
                    {
                        if (Memory.MusicChoice > 0)
                        {
                            Burnout_Sound.Play();
                        }
                    }
                    else if (Engine_Sound.isPlaying == false && (VehicleID.Substring(95, 1) == "3" || VehicleID.Substring(95, 1) == "4" || VehicleID.Substring(95, 1) == "5" || VehicleID.Substring(95, 1) == "6" || VehicleID.Substring(95, 1) == "7" || VehicleID.Substring(95, 1) == "8"))
                    {
                        if (Memory.MusicChoice > 0)
                        {
                            Engine_Sound.Play();
                        }
                    }

                    Engine_Sound.volume = 1.0f;
                }
                else if (Brake == false && (LostTraction == false))	//Car Accelerates
                {
                    Burnout_Sound.Stop();

                    //Engine Audio + Boost

                    if (Engine_Sound.isPlaying == false && Memory.MusicChoice > 0)
                    {
                        Engine_Sound.Play();
                    }

                    if (EngineBoost_Sound.isPlaying == false && Memory.MusicChoice > 0)
                    {
                        EngineBoost_Sound.Play();
                    }
				
				
                    if (VehicleID.Substring(95, 1) != "3" && VehicleID.Substring(95, 1) != "4" && VehicleID.Substring(95, 1) != "7" && VehicleID.Substring(95, 1) != "8")
                    {
                        Engine_Sound.pitch = 1f * (0.6f + EngineRPM / 8000);
                        BoostVolume = Mathf.Lerp(BoostVolume, (Boost / 30f), (Time.deltaTime / 3f));
                    }
                    else
                    {
                        Engine_Sound.pitch = 1f * Mathf.Clamp(EngineRPM / 6000f, 0.7f, 3f);
                        BoostVolume = RigidBodyVelocity.magnitude / 1000;
                    }
				
                    EngineBoost_Sound.volume = BoostVolume;
				
				
                    // Engine volume: types 1, 2, 9 and others are full, types 5 and 6 use
                    // RPM/8000, and types 3, 4, 7 and 8 use RPM/5000 and also stop the idle loop.
                    if (VehicleID.Substring(95, 1) != "3" && VehicleID.Substring(95, 1) != "4" && VehicleID.Substring(95, 1) != "5" && VehicleID.Substring(95, 1) != "6" && VehicleID.Substring(95, 1) != "7" && VehicleID.Substring(95, 1) != "8")
                    {
                        Engine_Sound.volume = 1f;
                    }
                    else if (VehicleID.Substring(95, 1) != "3" && VehicleID.Substring(95, 1) != "4" && VehicleID.Substring(95, 1) != "7" && VehicleID.Substring(95, 1) != "8")
                    {
                        Engine_Sound.volume = EngineRPM / 8000;
                    }
                    else
                    {
                        Idle_Sound.Stop();

                        Engine_Sound.volume = EngineRPM / 5000;
                    }
                }

                // Any throttle frame silences the deceleration loop.
                Decelerate_Sound.Stop();

            }
            else
            {
                Engine_Sound.pitch = 1;

                BoostVolume = Mathf.Lerp(BoostVolume, 0f, (2f * Time.deltaTime));
                EngineBoost_Sound.volume = BoostVolume;


                if (BoostVolume < 0.1f)
                {
                    EngineBoost_Sound.Stop();
                }

                if (Decelerate_Sound.isPlaying == false && Memory.MusicChoice > 0)
                {
                    Decelerate_Sound.Play();
                }

                if (RigidBodyVelocity.z < 0)
                {
                    Decelerate_Sound.Stop();
                }

                Decelerate_Sound.volume = Mathf.Clamp((RigidBodyVelocity.magnitude - 25) / 50f, 0, 0.75f);


                Engine_Sound.Stop();
                Engine_Sound.volume = 0;


                Burnout_Sound.Stop();

                if (Idle_Sound.isPlaying == false && Memory.MusicChoice > 0)
                {
                    Idle_Sound.Play();
                }

                AudioFade = 1;
                Idle_Sound.volume = 1;

            }

            // A burning engine silences the idle loop last, overriding any idle Play call made
            // earlier in this frame.
            if (FireBall != null)
            {
                Idle_Sound.Stop();
            }
        }
    }

}

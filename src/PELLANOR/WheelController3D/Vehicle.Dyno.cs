/*
 * Works out a vehicle's tuned horsepower, torque and rev figures and its engine sound clips from
 * upgrade codes stored as single characters in VehicleID. It also removes the vehicle's part
 * objects when it is destroyed, and applies an anti-roll force between paired wheels. Dyno starts
 * from fixed base values and adds a per-category amount for each character at indices 84 to 92. It
 * then scales the totals by a forced-induction factor chosen by index 95, and uses index 95 and
 * the final horsepower to pick the clips. ApplyAntirollBar walks the list of _Wheels2 entries two
 * at a time and pushes on the rigid body at each wheel.
 */
namespace PELLANOR.WheelController3D {
    using System;
    using UnityEngine;

    public partial class Vehicle : Photon.MonoBehaviour {
        /// <summary>
        /// VehicleID must be at least 96 characters long, since Substring(95, 1) otherwise throws
        /// ArgumentOutOfRangeException. A character that matches no branch in a category, such as
        /// '0', adds nothing for it. Example: engine '2' with every other code '0' gives 470 hp,
        /// 560 torque and 5200 rpm.
        /// </summary>
        void Dyno()
        {
            // The base is reset on every call, so running Dyno again recomputes from scratch
            // rather than stacking upgrades.
            hpnew = 250;
            tqnew = 350;
            rpmnew = 5000;

            //ENGINE
            if (VehicleID.Substring(84, 1) == "1")
            {
                hpnew += 20;
                tqnew += 10;
                rpmnew += 100;
            }
            else if (VehicleID.Substring(84, 1) == "2")
            {
                hpnew += 220;
                tqnew += 210;
                rpmnew += 200;
            }
            else if (VehicleID.Substring(84, 1) == "3")
            {
                hpnew += 320;
                tqnew += 285;
                rpmnew += 300;
            }
            //FUEL INDUCTION
            if (VehicleID.Substring(85, 1) == "1")
            {
                hpnew += 20;
                tqnew += 10;
                rpmnew += 100;
            }
            else if (VehicleID.Substring(85, 1) == "2")
            {
                hpnew += 50;
                tqnew += 30;
                rpmnew += 300;
            }
            else if (VehicleID.Substring(85, 1) == "3")
            {
                hpnew += 150;
                tqnew += 80;
                rpmnew += 400;
            }

            //HEADERS
            if (VehicleID.Substring(86, 1) == "1")
            {
                hpnew += 20;
                tqnew += 10;
                rpmnew += 100;
            }
            else if (VehicleID.Substring(86, 1) == "2")
            {
                hpnew += 40;
                tqnew += 15;
                rpmnew += 200;
            }
            else if (VehicleID.Substring(86, 1) == "3")
            {
                hpnew += 60;
                tqnew += 35;
                rpmnew += 500;
            }

            //INTAKE
            if (VehicleID.Substring(87, 1) == "1")
            {
                hpnew += 30;
                tqnew += 10;
                rpmnew += 100;
            }
            else if (VehicleID.Substring(87, 1) == "2")
            {
                hpnew += 60;
                tqnew += 20;
                rpmnew += 100;
            }
            else if (VehicleID.Substring(87, 1) == "3")
            {
                // Intake level 3 trades 20 horsepower and 20 torque for 300 extra rpm; exhaust
                // level 3 below does the same for 400 rpm.
                hpnew -= 20;
                tqnew -= 20;
                rpmnew += 300;
            }

            //EXHAUST
            if (VehicleID.Substring(88, 1) == "1")
            {
                hpnew += 30;
                tqnew += 20;
                rpmnew += 100;
            }
            else if (VehicleID.Substring(88, 1) == "2")
            {
                hpnew += 80;
                tqnew += 30;
                rpmnew += 200;
            }
            else if (VehicleID.Substring(88, 1) == "3")
            {
                hpnew -= 20;
                tqnew -= 20;
                rpmnew += 400;
            }

            //REVSERVO
            if (VehicleID.Substring(89, 1) == "1")
            {
                hpnew += 50;
                tqnew += 20;
                rpmnew += 300;
            }
            else if (VehicleID.Substring(89, 1) == "2")
            {
                hpnew += 100;
                tqnew += 25;
                rpmnew += 400;
            }
            else if (VehicleID.Substring(89, 1) == "3")
            {
                hpnew += 170;
                tqnew += 40;
                rpmnew += 500;
            }

            //FRONTAXLE
            if (VehicleID.Substring(90, 1) == "1")
            {
                hpnew += 20;
                tqnew += 15;
                rpmnew += 100;
            }
            else if (VehicleID.Substring(90, 1) == "2")
            {
                hpnew += 50;
                tqnew += 35;
                rpmnew += 200;
            }
            else if (VehicleID.Substring(90, 1) == "3")
            {
                hpnew += 100;
                tqnew += 85;
                rpmnew += 400;
            }

            //REARAXLE
            if (VehicleID.Substring(91, 1) == "1")
            {
                hpnew += 50;
                tqnew += 30;
                rpmnew += 100;
            }
            else if (VehicleID.Substring(91, 1) == "2")
            {
                hpnew += 100;
                tqnew += 55;
                rpmnew += 300;
            }
            else if (VehicleID.Substring(91, 1) == "3")
            {
                hpnew += 200;
                tqnew += 205;
                rpmnew += 500;
            }
            else if (VehicleID.Substring(91, 1) == "4")
            {
                // Rear axle codes '4' and '5' add identical amounts.
                hpnew += 250;
                tqnew += 255;
                rpmnew += 700;
            }
            else if (VehicleID.Substring(91, 1) == "5")
            {
                hpnew += 250;
                tqnew += 255;
                rpmnew += 700;
            }
            else if (VehicleID.Substring(91, 1) == "6")
            {
                hpnew += 100;
                tqnew += 55;
                rpmnew += 200;
            }

            //GEARBOX
            if (VehicleID.Substring(92, 1) == "1")
            {
                hpnew += 30;
                tqnew += 15;
                rpmnew += 100;
            }
            else if (VehicleID.Substring(92, 1) == "2")
            {
                // Gearbox codes '2', '3' and '4' all add the same 80, 40 and 200.
                hpnew += 80;
                tqnew += 40;
                rpmnew += 200;
            }
            else if (VehicleID.Substring(92, 1) == "3")
            {
                hpnew += 80;
                tqnew += 40;
                rpmnew += 200;
            }
            else if (VehicleID.Substring(92, 1) == "4")
            {
                hpnew += 80;
                tqnew += 40;
                rpmnew += 200;
            }

            //FORCEDINDUCTION
            if (VehicleID.Substring(95, 1) == "1")
            {
                // Forced induction runs last and multiplies the accumulated totals, so its gain
                // grows with every earlier upgrade. Convert.ToInt32 rounds to the nearest integer,
                // with halves going to the even neighbor, and the times ten makes each result a
                // multiple of 10, so a factor of 0.155 is roughly a 1.55x gain. Example: 470 hp
                // gives 72.85, rounded to 73, stored as 730; 560 torque gives 93.52, rounded to
                // 94, stored as 940.
                hpnew = Convert.ToInt32(hpnew * 0.155f) * 10;
                tqnew = Convert.ToInt32(tqnew * 0.167f) * 10;
                rpmnew += 500;
            }
            else if (VehicleID.Substring(95, 1) == "2")
            {
                hpnew = Convert.ToInt32(hpnew * 0.194f) * 10;
                tqnew = Convert.ToInt32(tqnew * 0.185f) * 10;
                rpmnew += 500;
            }
            else if (VehicleID.Substring(95, 1) == "9")
            {
                hpnew = Convert.ToInt32(hpnew * 0.294f) * 10;
                tqnew = Convert.ToInt32(tqnew * 0.269f) * 10;
                rpmnew += 1000;
            }
            else if (VehicleID.Substring(95, 1) == "3")
            {
                hpnew = Convert.ToInt32(hpnew * 0.194f) * 10;
                tqnew = Convert.ToInt32(tqnew * 0.185f) * 10;
                rpmnew += 1000;
            }
            else if (VehicleID.Substring(95, 1) == "4")
            {
                hpnew = Convert.ToInt32(hpnew * 0.271f) * 10;
                tqnew = Convert.ToInt32(tqnew * 0.2315f) * 10;
                rpmnew += 1000;
            }
            else if (VehicleID.Substring(95, 1) == "5")
            {
                hpnew = Convert.ToInt32(hpnew * 0.21f) * 10;
                tqnew = Convert.ToInt32(tqnew * 0.215f) * 10;
                rpmnew += 1300;
            }
            else if (VehicleID.Substring(95, 1) == "6")
            {
                hpnew = Convert.ToInt32(hpnew * 0.294f) * 10;
                tqnew = Convert.ToInt32(tqnew * 0.269f) * 10;
                rpmnew += 1300;
            }
            else if (VehicleID.Substring(95, 1) == "7")
            {
                hpnew = Convert.ToInt32(hpnew * 0.155f) * 10;
                tqnew = Convert.ToInt32(tqnew * 0.167f) * 10;
                rpmnew += 500;
            }
            else if (VehicleID.Substring(95, 1) == "8")
            {
                hpnew = Convert.ToInt32(hpnew * 0.294f) * 10;
                tqnew = Convert.ToInt32(tqnew * 0.269f) * 10;
                rpmnew += 1000;
            }

            //SOUND SETTING
            if (VehicleID.Substring(95, 1) == "3" || VehicleID.Substring(95, 1) == "4" || VehicleID.Substring(95, 1) == "7" || VehicleID.Substring(95, 1) == "8")
            {
                Idle_Sound.clip = Resources.Load("Sound/Garage-Turbo1") as AudioClip;
            }
            else
            {
                // The idle clip for non-blower codes depends on final horsepower, so this must run
                // after the scaling above; for example 730 hp from code '1' keeps StockEngine,
                // while a total above 1000 selects Idle1.
                if (hpnew > 1000)
                {
                    Idle_Sound.clip = Resources.Load("Sound/Idle1") as AudioClip;
                }
                else
                {
                    Idle_Sound.clip = Resources.Load("Sound/StockEngine") as AudioClip;
                }
            }

            // Engine and boost clips group index 95 the same way: '3', '4', '7' and '8' take
            // blower clips, '5' and '6' turbo clips, and any other code the naturally aspirated
            // engine clip.
            if (VehicleID.Substring(95, 1) == "3" || VehicleID.Substring(95, 1) == "4" || VehicleID.Substring(95, 1) == "7" || VehicleID.Substring(95, 1) == "8")
            {
                Engine_Sound.clip = Resources.Load("Sound/EngineBlower") as AudioClip;
            }
            else if (VehicleID.Substring(95, 1) == "5" || VehicleID.Substring(95, 1) == "6")
            {
                Engine_Sound.clip = Resources.Load("Sound/EngineTurbo") as AudioClip;
            }
            else
            {
                Engine_Sound.clip = Resources.Load("Sound/EngineNA") as AudioClip;
            }

            if (VehicleID.Substring(95, 1) == "3" || VehicleID.Substring(95, 1) == "4" || VehicleID.Substring(95, 1) == "7" || VehicleID.Substring(95, 1) == "8")
            {
                // Resources.Load returns null when no asset exists at the path, and the as-cast
                // yields null for a non-AudioClip asset, so a missing clip leaves the source
                // without a clip instead of throwing.
                EngineBoost_Sound.clip = Resources.Load("Sound/Blower") as AudioClip;
            }
            else if (VehicleID.Substring(95, 1) == "5" || VehicleID.Substring(95, 1) == "6")
            {
                EngineBoost_Sound.clip = Resources.Load("Sound/Turbo") as AudioClip;
            }
            else
            {
                // Clearing the boost clip drops any clip left by an earlier call made with a
                // boosted code.
                EngineBoost_Sound.clip = null;
            }
        }

        /// <summary>
        /// Destroys the objects held in the wheel, tire, body part, driver and dashboard fields so
        /// they go along with the vehicle.
        /// </summary>
        void OnDestroy()
        {
            Destroy(wheelfrontL);
            Destroy(wheelfrontR);
            Destroy(wheelrearL);
            Destroy(wheelrearR);
            Destroy(tirerearL);
            Destroy(tirerearR);

            Destroy(Hood);
            Destroy(BoostMesh);
            Destroy(Scoop);
            Destroy(Wing);
            Destroy(Wheelie);
            Destroy(Engine);
            Destroy(Headers);
            Destroy(Cage);
            Destroy(Chute);
            Destroy(LicensePlate);
            Destroy(Driver);

            Destroy(Dashboard);
        }
        /// <summary>
        /// Applies anti-roll bar to the vehicle wheels.
        /// </summary>
        public void ApplyAntirollBar() {
            // Consecutive entries of wheels are treated as the two ends of one anti-roll bar, so
            // the list needs an even count with paired wheels adjacent; with an odd count, reading
            // wheels[i + 1] runs past the end.
            for (int i = 0; i < wheels.Count; i += 2) {
                WheelController wc0 = wheels[i].wc;
                WheelController wc1 = wheels[i + 1].wc;

                // Do not apply anti-roll bar if any of the springs are beyond their limits
                if (wc0.springOverExtended || wc0.springBottomedOut || wc1.springOverExtended || wc1.springBottomedOut) {
                    continue;
                }

                // The force is proportional to the travel difference and equal and opposite on the
                // two wheels. Example: travels 0.3 and 0.1 with antiRollBarForce 5000 give 1000,
                // pushing wc0's side along -up and wc1's side along up by 1000 each; equal travel
                // gives no force.
                float wc0SpringTravel = wc0.springTravel;
                float wc1SpringTravel = wc1.springTravel;

                // Calculate final force to be applied to the force
                float antiRollForce = (wc0SpringTravel - wc1SpringTravel) * antiRollBarForce;

                // Only apply force if wheel is grounded
                if (wc0.isGrounded) {
                    // An airborne wheel gets no push, so with one wheel off the ground only the
                    // grounded side receives its share.
                    rigidBody.AddForceAtPosition(wc0.wheel.up * -antiRollForce, wc0.wheel.worldPosition);
                }

                if (wc1.isGrounded) {
                    rigidBody.AddForceAtPosition(wc1.wheel.up * antiRollForce, wc1.wheel.worldPosition);
                }
            }
        }
    }

    /// <summary>
    /// One entry of the wheels list; Serializable lets Unity show and save it in the inspector, and
    /// ApplyAntirollBar reads only its wc.
    /// </summary>
    [Serializable]
    public class _Wheels2 {
        public WheelController wc;
        public bool steer;
        public bool power;
    }
}

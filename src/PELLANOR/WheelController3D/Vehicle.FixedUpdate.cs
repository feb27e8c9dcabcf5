/*
 * Runs once per physics step for one car in a drag racing scene. It first handles scene chores and
 * a start-line guard, then builds an effective horsepower figure. That figure starts from a base
 * value, is shaped by boost, exhaust, carburettor, blower and transmission rules read from single
 * digits of VehicleID, and is scaled into RearWheelPowerFactor by a chain of mutually exclusive
 * staging, burnout, driving and braking cases. A final pass over the wheel list turns that factor,
 * the brake state and steering input into per-wheel torque, friction and steer angle, then spawns
 * or ends tyre smoke. ThrottleTimer, DeadStopTimer, BackfireCounter and PowerRampTime carry state
 * between steps.
 */
using System;
using UnityEngine;

namespace PELLANOR.WheelController3D
{
	public partial class Vehicle : Photon.MonoBehaviour
	{

		/// <summary>
		/// Reads VehicleID by fixed character positions up to index 98, so the string must be at
		/// least 99 characters long or Substring throws ArgumentOutOfRangeException. The first two
		/// characters are parsed with Convert.ToInt32 in several places, which throws
		/// FormatException if they are not digits. The order of sections matters: horsepower is
		/// finished before the power cases use it, and RearWheelPowerFactor is final before the
		/// wheel loop reads it.
		/// </summary>
		private void FixedUpdate()
		{
			// In the garage the display fields are copied from Memory on every step, so edits made
			// in Memory show on the car at once and any value set directly on the car is
			// overwritten.
			if (Application.loadedLevelName == "_Garage")
            {
				UserName = Memory.UserName;
				Class = Memory.Class;
				SideWindowSticker = Memory.SideWindowSticker;
				RearSticker = Memory.RearSticker;
			}
			// The flag is cleared right after the rebuild, so one request leads to exactly one
			// BuildCar call in the next physics step.
			if (RebuildCar == true)
            {
				BuildCar();
				RebuildCar = false;
            }
			ExhaustFlames();
			// The loading prompt is cleared only once the car has nearly stopped (speed under
			// 0.05) and sits below y = 0.
			if (MainMenu.PopUpText == "Loading" && RigidBodyVelocity.magnitude < 0.05f)
            {
				if (transform.position.y < 0.0f)
				{
					MainMenu.PopUpText = string.Empty;
				}
			}
			// The empty branch makes the AR garage view skip the launch guard below entirely,
			// while the power and wheel code still runs.
			if (Memory.AREnabled == true && Application.loadedLevelName == "_Garage")
			{
				//no launch guard while the car is shown in AR
			}
			else if (Throttle == true && Brake == false && LostTraction == false && Gear > 0)
			{
				// The guard only applies when driving forward in gear with grip, past z = 0, while
				// the light index for the car's own lane is 0, in a room of at most two players.
				if (transform.position.z > 0.0f)
				{
					if ((Lane == "Left" && TimingSystem.lightIndexL == 0) || (Lane == "Right" && TimingSystem.lightIndexR == 0))
					{
						if (PhotonNetwork.room != null && PhotonNetwork.room.MaxPlayers <= 2)
						{
							// Outside the box of x between -10 and 10 and z up to 600, the car
							// keeps driving but is held to gear 1. Inside it, throttle is dropped,
							// brake is set and the method returns early, so no horsepower, wheel
							// torque or smoke code runs this step.
							if (transform.position.z < -30.0f || transform.position.z > 600.0f || transform.position.x > 10.0f || transform.position.x < -10.0f)
							{
								if (Gear > 1) { Gear = 1; }
								LostTraction = false;
							}
							else
							{
								Throttle = false;
								Brake = true;
								return;
							}
						}
					}
				}
			}
			//horsepower calculations
			if (hpnew < 1000)
			{
				// The tyre pressure bonus grows with base power. For example hpnew 900 with
				// TirePressure 2.5 gives Convert.ToInt32(25.0) = 25, times 2 = 50, so
				// DynoHorsepower is 950. At hpnew 1500 the same pressure adds 100, and from 2000
				// up it adds 150.
				DynoHorsepower = hpnew + Convert.ToInt32(TirePressure * 10.0f) * 2;
			}
			else if (hpnew < 2000)
			{
				DynoHorsepower = hpnew + Convert.ToInt32(TirePressure * 10.0f) * 4;
			}
			else
			{
				DynoHorsepower = hpnew + Convert.ToInt32(TirePressure * 10.0f) * 6;
			}
			// This replaces the value set above, so in gear 3 with digit 43 equal to "0" the tyre
			// pressure bonus is dropped and a flat 100 is added instead.
			if (Gear == 3 && VehicleID.Substring(43, 1) == "0")
			{
				DynoHorsepower = hpnew + 100;
			}
			// These two floors run after the adjustments. In gear 3 DynoHorsepower is at least
			// 900, and below speed 10 it is at least 1000 whatever the gear.
			if (Gear == 3)
			{
				if (DynoHorsepower < 900)
				{
					DynoHorsepower = 900;
				}
			}
			if (RigidBodyVelocity.magnitude < 10.0f)
            {
				if (DynoHorsepower < 1000)
				{
					DynoHorsepower = 1000;
				}
			}
			//adjust powergain for non-lineal boost gain vs actual boost depending on armor class level for boost usage
			EffectiveBoost = 1.0f;
			if (VehicleID.Substring(95, 1) == "1" || VehicleID.Substring(95, 1) == "2")
			{
				// Gain peaks at Boost 15 and falls off on both sides. Boost 10 gives 10 - 5 = 5,
				// Boost 15 gives 15, Boost 20 gives 15 - 5 = 10.
				EffectiveBoost = Mathf.Clamp(Boost, 1.0f, 15.0f) - Mathf.Abs(Boost - 15.0f);
			}
			else
			{
				EffectiveBoost = Boost;
			}
			//exhaust restriction for 1.55, 1.6, 1.75, 1.9, 2.0, 2.1, 2.2 motors
			if (VehicleID.Substring(95, 1) == "1" || VehicleID.Substring(95, 1) == "2" || VehicleID.Substring(95, 1) == "9")
			{
				//0 means unlimited exhaust
				//1 means 6X6 exhaust
				//2 means 6X6 flappers
				//3 means 5X5 exhaust
				//4 means 5X5 flappers
				//5 means 4X4 exhaust
				//6 means 4X4 flappers
				//7 means unlimited pro-mod exhaust
				//8 means 7X7 pro-mod exhaust
				//9 means unlimited pro-mod10 exhaust
				if (VehicleID.Substring(96, 1) == "2")
				{
					//6X6 open exhaust 20% reduction
					if (Throttle == true && RigidBodyVelocity.magnitude > 0.1f)
					{
						// ThrottleTimer rises while on throttle and moving, capped at 3. It resets
						// only when off throttle or stopped and slower than 10, so lifting at
						// higher speed keeps its value. At this rate of 3 per second it reaches
						// the cap after one second.
						ThrottleTimer = Mathf.Clamp((ThrottleTimer + Time.deltaTime * 3.0f), 0.0f, 3.0f);
					}
					else if (RigidBodyVelocity.magnitude < 10.0f)
					{
						ThrottleTimer = 0.0f;
					}

					// While the timer is below 3, boost is scaled by Clamp(timer, 0.75, 3) / 3.
					// That is 0.25 at launch, 0.5 at timer 1.5, and full boost once the cap is
					// reached. The other exhaust codes differ only in rise rate and floor.
					if (ThrottleTimer < 3.0f)
					{
						// update boost curve
						EffectiveBoost *= Mathf.Clamp(ThrottleTimer, 0.75f, 3.0f) / 3.0f;
					}
				}
				else if (VehicleID.Substring(96, 1) == "3")
				{
					//6X6 Flappers 15% reduction
					if (Throttle == true && RigidBodyVelocity.magnitude > 0.1f)
					{
						ThrottleTimer = Mathf.Clamp((ThrottleTimer + Time.deltaTime * 6.0f), 0.0f, 3.0f);
					}
					else if (RigidBodyVelocity.magnitude < 10.0f)
					{
						ThrottleTimer = 0.0f;
					}

					if (ThrottleTimer < 3.0f)
					{
						// update boost curve
						EffectiveBoost *= Mathf.Clamp(ThrottleTimer, 0.75f, 3.0f) / 3.0f;
					}
				}
				else if (VehicleID.Substring(96, 1) == "4")
				{
					//5X5 Open Exhaust 15% reduction
					if (Throttle == true && RigidBodyVelocity.magnitude > 0.1f)
					{
						ThrottleTimer = Mathf.Clamp((ThrottleTimer + Time.deltaTime * 2.0f), 0.0f, 3.0f);
					}
					else if (RigidBodyVelocity.magnitude < 10.0f)
					{
						ThrottleTimer = 0.0f;
					}

					// With a floor of 1.5, boost starts at half strength. At 2 per second the
					// timer reaches 3 after 1.5 seconds, when the reduction ends.
					if (ThrottleTimer < 3.0f)
					{
						// update boost curve
						EffectiveBoost *= Mathf.Clamp(ThrottleTimer, 1.5f, 3.0f) / 3.0f;
					}
				}
				else if (VehicleID.Substring(96, 1) == "5")
				{
					//5X5 Flappers 10% reduction
					if (Throttle == true && RigidBodyVelocity.magnitude > 0.1f)
					{
						ThrottleTimer = Mathf.Clamp((ThrottleTimer + Time.deltaTime * 3.0f), 0.0f, 3.0f);
					}
					else if (RigidBodyVelocity.magnitude < 10.0f)
					{
						ThrottleTimer = 0.0f;
					}

					if (ThrottleTimer < 3.0f)
					{
						// update boost curve
						EffectiveBoost *= Mathf.Clamp(ThrottleTimer, 1.5f, 3.0f) / 3.0f;
					}
				}
				else if (VehicleID.Substring(96, 1) == "6")
				{
					//4X4 open exhaust 8% reduction
					if (Throttle == true && RigidBodyVelocity.magnitude > 0.1f)
					{
						ThrottleTimer = Mathf.Clamp((ThrottleTimer + Time.deltaTime * 6.0f), 0.0f, 3.0f);
					}
					else if (RigidBodyVelocity.magnitude < 10.0f)
					{
						ThrottleTimer = 0.0f;
					}

					if (ThrottleTimer < 3.0f)
					{
						// update boost curve
						EffectiveBoost *= Mathf.Clamp(ThrottleTimer, 1.5f, 3.0f) / 3.0f;
					}
				}
				else if (VehicleID.Substring(96, 1) == "7")
				{
					//4X4 flappers 5% reduction
					if (Throttle == true && RigidBodyVelocity.magnitude > 0.1f)
					{
						ThrottleTimer = Mathf.Clamp((ThrottleTimer + Time.deltaTime * 2.0f), 0.0f, 3.0f);
					}
					else if (RigidBodyVelocity.magnitude < 10.0f)
					{
						ThrottleTimer = 0.0f;
					}

					// A floor of 2.25 means boost never drops below 75 percent in this case.
					if (ThrottleTimer < 3.0f)
					{
						// update boost curve
						EffectiveBoost *= Mathf.Clamp(ThrottleTimer, 2.25f, 3.0f) / 3.0f;
					}
				}
				else if (VehicleID.Substring(96, 1) == "8")
				{
					//7X7 open exhaust 5% reduction
					if (Throttle == true && RigidBodyVelocity.magnitude > 0.1f)
					{
						ThrottleTimer = Mathf.Clamp((ThrottleTimer + Time.deltaTime * 3.0f), 0.0f, 3.0f);
					}
					else if (RigidBodyVelocity.magnitude < 10.0f)
					{
						ThrottleTimer = 0.0f;
					}

					if (ThrottleTimer < 3.0f)
					{
						// update boost curve
						EffectiveBoost *= Mathf.Clamp(ThrottleTimer, 2.25f, 3.0f) / 3.0f;
					}
				}
				else if (VehicleID.Substring(96, 1) == "9")
				{
					//7X7 flappers 3% reduction
					if (Throttle == true && RigidBodyVelocity.magnitude > 0.1f)
					{
						ThrottleTimer = Mathf.Clamp((ThrottleTimer + Time.deltaTime * 6.0f), 0.0f, 3.0f);
					}
					else if (RigidBodyVelocity.magnitude < 10.0f)
					{
						ThrottleTimer = 0.0f;
					}

					if (ThrottleTimer < 3.0f)
					{
						// update boost curve
						EffectiveBoost *= Mathf.Clamp(ThrottleTimer, 2.25f, 3.0f) / 3.0f;
					}
				}
			}
			//calculate effect of dual carbs or quads on powergain
			if (VehicleID.Substring(95, 1) == "3" || VehicleID.Substring(95, 1) == "4" || VehicleID.Substring(95, 1) == "7" || VehicleID.Substring(95, 1) == "8")
			{
				// Both sizes default to 50, so a digit outside 0 to 8 (for example "9") acts like
				// "0".
				float DualCarbs = 50.0f;
				float DualCarbs2 = 50.0f;

				if (VehicleID.Substring(93, 1) == "0") { DualCarbs = 50.0f; }
				else if (VehicleID.Substring(93, 1) == "1") { DualCarbs = 51.0f; }
				else if (VehicleID.Substring(93, 1) == "2") { DualCarbs = 52.0f; }
				else if (VehicleID.Substring(93, 1) == "3") { DualCarbs = 53.0f; }
				else if (VehicleID.Substring(93, 1) == "4") { DualCarbs = 55.0f; }
				else if (VehicleID.Substring(93, 1) == "5") { DualCarbs = 57.0f; }
				else if (VehicleID.Substring(93, 1) == "6") { DualCarbs = 59.0f; }
				else if (VehicleID.Substring(93, 1) == "7") { DualCarbs = 61.0f; }
				else if (VehicleID.Substring(93, 1) == "8") { DualCarbs = 63.0f; }

				if (VehicleID.Substring(94, 1) == "0") { DualCarbs2 = 50.0f; }
				else if (VehicleID.Substring(94, 1) == "1") { DualCarbs2 = 51.0f; }
				else if (VehicleID.Substring(94, 1) == "2") { DualCarbs2 = 52.0f; }
				else if (VehicleID.Substring(94, 1) == "3") { DualCarbs2 = 53.0f; }
				else if (VehicleID.Substring(94, 1) == "4") { DualCarbs2 = 55.0f; }
				else if (VehicleID.Substring(94, 1) == "5") { DualCarbs2 = 57.0f; }
				else if (VehicleID.Substring(94, 1) == "6") { DualCarbs2 = 59.0f; }
				else if (VehicleID.Substring(94, 1) == "7") { DualCarbs2 = 61.0f; }
				else if (VehicleID.Substring(94, 1) == "8") { DualCarbs2 = 63.0f; }
				//calculate power gain per carburetor size difference
				float BoostGainAdjustment = (DualCarbs / DualCarbs2) - 1.0f;

				// Boost is scaled by 0.74 plus the relative size difference. Equal sizes give
				// 0.74. Digits "4" and "0" give 55 / 50 - 1 = 0.1, so the multiplier is 0.84.
				// Reversed, they give 50 / 55 - 1 ≈ -0.09, so about 0.65.
				EffectiveBoost *= 0.74f + (1.0f * BoostGainAdjustment);
			}
			//adjust boost curve for larger belt sizes
			if (VehicleID.Substring(95, 1) == "5" || VehicleID.Substring(95, 1) == "6")
			{
				// This reads digits 93 and 94 together as one two-character code. The single-digit
				// carburettor cases above read the same positions, but only for other values of
				// digit 95.
				if (VehicleID.Substring(93, 2) == "02")   //5" single
				{
					// Gear-based cuts multiply the boost already computed. In any gear not listed,
					// boost passes through unchanged.
					if (Gear == 1) { EffectiveBoost *= 0.25f; }
					else if (Gear == 2) { EffectiveBoost *= 0.5f; }
				}
				else if (VehicleID.Substring(93, 2) == "03")   //6.15" single
				{
					if (Gear == 1) { EffectiveBoost *= 0.25f; }
				}
				else if (VehicleID.Substring(93, 2) == "04") //6.75" single
				{
					if (Gear == 1) { EffectiveBoost *= 0.5f; }
					else if (Gear == 2) { EffectiveBoost *= 0.66f; }
					else if (Gear == 3) { EffectiveBoost *= 0.83f; }
				}
				else if (VehicleID.Substring(93, 2) == "05") //4" dual
				{
					if (Gear == 1) { EffectiveBoost *= 0.50f; }
					else if (Gear == 2) { EffectiveBoost *= 0.75f; }
				}
				else if (VehicleID.Substring(93, 2) == "06") //5" dual
				{
					if (Gear == 1) { EffectiveBoost *= 0.50f; }
				}
				else if (VehicleID.Substring(93, 2) == "07") //6.15" dual
				{
					if (Gear == 1) { EffectiveBoost *= 0.75f; }
					else if (Gear == 2) { EffectiveBoost *= 0.88f; }
					else if (Gear == 3) { EffectiveBoost *= 0.94f; }
				}
				else if (VehicleID.Substring(93, 2) == "08") //7" dual
				{
					if (Gear == 1) { EffectiveBoost *= 0.75f; }
					else if (Gear == 2) { EffectiveBoost *= 0.88f; }
				}
				else if (VehicleID.Substring(93, 2) == "09") //7.5" dual
				{
					if (Gear == 1) { EffectiveBoost *= 0.75f; }
				}
				else if (VehicleID.Substring(93, 2) == "10") //4.75" centrifigal bypass
				{
					if (Throttle == true && RigidBodyVelocity.magnitude > 0.1f)
					{
						ThrottleTimer = Mathf.Clamp(ThrottleTimer + Time.deltaTime * 1.0f, 0.0f, 3.0f);
					}
					else if (RigidBodyVelocity.magnitude < 10.0f)
					{
						ThrottleTimer = 0.0f;
					}

					// Unlike the gear cases, the centrifugal cases replace EffectiveBoost with
					// Boost times a time ramp. That discards the clamp and exhaust scaling above.
					// Here the timer caps at 3 and the ratio floors at 0.25, so boost goes from a
					// quarter to full over three seconds.
					EffectiveBoost = Boost * Mathf.Clamp((ThrottleTimer / 3.0f), 0.25f, 1.0f);
				}
				else if (VehicleID.Substring(93, 2) == "11") //5.25" centrifigal bypass
				{
					if (Throttle == true && RigidBodyVelocity.magnitude > 0.1f)
					{
						ThrottleTimer = Mathf.Clamp(ThrottleTimer + Time.deltaTime * 1.0f, 0.0f, 2.0f);
					}
					else if (RigidBodyVelocity.magnitude < 10.0f)
					{
						ThrottleTimer = 0.0f;
					}

					// A cap of 2 with divisor 2 gives a two-second ramp from the 0.25 floor. Code
					// "12" below does the same over one second.
					EffectiveBoost = Boost * Mathf.Clamp((ThrottleTimer / 2.0f), 0.25f, 1.0f);
				}
				else if (VehicleID.Substring(93, 2) == "12") //5.75" centrifigal bypass
				{
					if (Throttle == true && RigidBodyVelocity.magnitude > 0.1f)
					{
						ThrottleTimer = Mathf.Clamp(ThrottleTimer + Time.deltaTime * 1.0f, 0.0f, 1.0f);
					}
					else if (RigidBodyVelocity.magnitude < 10.0f)
					{
						ThrottleTimer = 0.0f;
					}

					EffectiveBoost = Boost * Mathf.Clamp((ThrottleTimer / 1.0f), 0.25f, 1.0f);
				}
				else if (VehicleID.Substring(93, 2) == "13") //4.75" centrifigal non-bypass
				{
					if (Throttle == true && RigidBodyVelocity.magnitude > 0.1f)
					{
						ThrottleTimer = Mathf.Clamp(ThrottleTimer + Time.deltaTime * 1.0f, 0.0f, 3.0f);
					}
					else if (RigidBodyVelocity.magnitude < 10.0f)
					{
						ThrottleTimer = 0.0f;
					}

					// Non-bypass codes use a higher floor of 0.5, and blow-off codes further down
					// use 0.75. So less boost is lost at launch, with the same 3, 2 or 1 second
					// ramps.
					EffectiveBoost = Boost * Mathf.Clamp((ThrottleTimer / 3.0f), 0.50f, 1.0f);
				}
				else if (VehicleID.Substring(93, 2) == "14") //5.25" centrifigal non-bypass
				{
					if (Throttle == true && RigidBodyVelocity.magnitude > 0.1f)
					{
						ThrottleTimer = Mathf.Clamp(ThrottleTimer + Time.deltaTime * 1.0f, 0.0f, 2.0f);
					}
					else if (RigidBodyVelocity.magnitude < 10.0f)
					{
						ThrottleTimer = 0.0f;
					}

					EffectiveBoost = Boost * Mathf.Clamp((ThrottleTimer / 2.0f), 0.50f, 1.0f);
				}
				else if (VehicleID.Substring(93, 2) == "15") //5.75" centrifigal non-bypass
				{
					if (Throttle == true && RigidBodyVelocity.magnitude > 0.1f)
					{
						ThrottleTimer = Mathf.Clamp(ThrottleTimer + Time.deltaTime * 1.0f, 0.0f, 1.0f);
					}
					else if (RigidBodyVelocity.magnitude < 10.0f)
					{
						ThrottleTimer = 0.0f;
					}

					EffectiveBoost = Boost * Mathf.Clamp((ThrottleTimer / 1.0f), 0.50f, 1.0f);
				}
				else if (VehicleID.Substring(93, 2) == "16") //4.75" centrifigal blow-off
				{
					if (Throttle == true && RigidBodyVelocity.magnitude > 0.1f)
					{
						ThrottleTimer = Mathf.Clamp(ThrottleTimer + Time.deltaTime * 1.0f, 0.0f, 3.0f);
					}
					else if (RigidBodyVelocity.magnitude < 10.0f)
					{
						ThrottleTimer = 0.0f;
					}

					EffectiveBoost = Boost * Mathf.Clamp((ThrottleTimer / 3.0f), 0.75f, 1.0f);
				}
				else if (VehicleID.Substring(93, 2) == "17") //5.25" centrifigal blow-off
				{
					if (Throttle == true && RigidBodyVelocity.magnitude > 0.1f)
					{
						ThrottleTimer = Mathf.Clamp(ThrottleTimer + Time.deltaTime * 1.0f, 0.0f, 2.0f);
					}
					else if (RigidBodyVelocity.magnitude < 10.0f)
					{
						ThrottleTimer = 0.0f;
					}

					EffectiveBoost = Boost * Mathf.Clamp((ThrottleTimer / 2.0f), 0.75f, 1.0f);
				}
				else if (VehicleID.Substring(93, 2) == "18") //5.75" centrifigal blow-off
				{
					if (Throttle == true && RigidBodyVelocity.magnitude > 0.1f)
					{
						ThrottleTimer = Mathf.Clamp(ThrottleTimer + Time.deltaTime * 1.0f, 0.0f, 1.0f);
					}
					else if (RigidBodyVelocity.magnitude < 10.0f)
					{
						ThrottleTimer = 0.0f;
					}

					EffectiveBoost = Boost * Mathf.Clamp((ThrottleTimer / 1.0f), 0.75f, 1.0f);
				}
				else if (VehicleID.Substring(93, 2) == "19") //4.75" roots style centrifigal 1% reduction per gear
				{
					if (Gear == 1)
					{
						// Boost follows engine speed. It equals Boost at 10000 RPM and scales
						// linearly below that, held between the gear's floor and Boost itself. For
						// example Boost 20 at 5000 RPM gives 10, but the gear-1 floor of 0.25 × 20
						// = 5 is lower, so 10 is used.
						EffectiveBoost = Mathf.Clamp((1.0f * Boost * (EngineRPM / 10000.0f)), 0.25f * Boost, Boost);
					}
					else if (Gear == 2)
					{
						EffectiveBoost = Mathf.Clamp((1.0f * Boost * (EngineRPM / 10000.0f)), 0.5f * Boost, Boost);
					}
					else if (Gear == 3)
					{
						EffectiveBoost = Mathf.Clamp((1.0f * Boost * (EngineRPM / 10000.0f)), 0.75f * Boost, Boost);
					}
				}
				else if (VehicleID.Substring(93, 2) == "20") //5.25" roots style centrifigal 1% reduction per gear
				{
					if (Gear == 1)
					{
						EffectiveBoost = Mathf.Clamp((1.0f * Boost * (EngineRPM / 10000.0f)), 0.25f * Boost, Boost);
					}
					else if (Gear == 2)
					{
						// In gears not listed for a code, EffectiveBoost keeps the value from the
						// clamp at the top of this section, not the RPM curve.
						EffectiveBoost = Mathf.Clamp((1.0f * Boost * (EngineRPM / 10000.0f)), 0.625f * Boost, Boost);
					}
				}
				else if (VehicleID.Substring(93, 2) == "21") //5.75" centrifigal bypass
				{
					if (Gear == 1)
					{
						EffectiveBoost = Mathf.Clamp((1.0f * Boost * (EngineRPM / 10000.0f)), 0.25f * Boost, Boost);
					}
				}
				else if (VehicleID.Substring(93, 2) == "22") //4.75" centrifigal non-bypass 1% reduction per gear
				{
					if (Gear == 1)
					{
						EffectiveBoost = Mathf.Clamp((1.0f * Boost * (EngineRPM / 10000.0f)), 0.5f * Boost, Boost);
					}
					else if (Gear == 2)
					{
						EffectiveBoost = Mathf.Clamp((1.0f * Boost * (EngineRPM / 10000.0f)), 0.68f * Boost, Boost);
					}
					else if (Gear == 3)
					{
						EffectiveBoost = Mathf.Clamp((1.0f * Boost * (EngineRPM / 10000.0f)), 0.86f * Boost, Boost);
					}
				}
				else if (VehicleID.Substring(93, 2) == "23") //5.25" centrifigal non-bypass 1% reduction per gear
				{
					if (Gear == 1)
					{
						EffectiveBoost = Mathf.Clamp((1.0f * Boost * (EngineRPM / 10000.0f)), 0.5f * Boost, Boost);
					}
					else if (Gear == 2)
					{
						EffectiveBoost = Mathf.Clamp((1.0f * Boost * (EngineRPM / 10000.0f)), 0.8f * Boost, Boost);
					}
				}
				else if (VehicleID.Substring(93, 2) == "24") //5.75" centrifigal non-bypass 
				{
					if (Gear == 1)
					{
						EffectiveBoost = Mathf.Clamp((1.0f * Boost * (EngineRPM / 10000.0f)), 0.5f * Boost, Boost);
					}
				}
				else if (VehicleID.Substring(93, 2) == "25") //4.75" roots non-bypass 1% reduction per gear
				{
					if (Gear == 1)
					{
						EffectiveBoost = Mathf.Clamp((1.0f * Boost * (EngineRPM / 10000.0f)), 0.75f * Boost, Boost);
					}
					else if (Gear == 2)
					{
						EffectiveBoost = Mathf.Clamp((1.0f * Boost * (EngineRPM / 10000.0f)), 0.83f * Boost, Boost);
					}
					else if (Gear == 3)
					{
						EffectiveBoost = Mathf.Clamp((1.0f * Boost * (EngineRPM / 10000.0f)), 0.9f * Boost, Boost);
					}
				}
				else if (VehicleID.Substring(93, 2) == "26") //5.25" roots non-bypass 1% reduction per gear
				{
					if (Gear == 1)
					{
						EffectiveBoost = Mathf.Clamp((1.0f * Boost * (EngineRPM / 10000.0f)), 0.5f * Boost, Boost);
					}
					else if (Gear == 2)
					{
						EffectiveBoost = Mathf.Clamp((1.0f * Boost * (EngineRPM / 10000.0f)), 0.88f * Boost, Boost);
					}
				}
				else if (VehicleID.Substring(93, 2) == "27") //5.75" roots non-bypass 
				{
					if (Gear == 1)
					{
						EffectiveBoost = Mathf.Clamp((1.0f * Boost * (EngineRPM / 10000.0f)), 0.75f * Boost, Boost);
					}
				}
			}
			//calculate power gain per boost level
			float BoostAdjustedHorsepower = DynoHorsepower;
			if (VehicleID.Substring(95, 1) == "1")
			{
				// Power is interpolated from a boost-off value up to full DynoHorsepower as boost
				// reaches 15. The other codes reach full power at 30. Mathf.Lerp clamps its weight
				// to 0..1, so extra boost adds nothing. Example: 2000 hp at boost 7.5 gives
				// Lerp(1290, 2000, 0.5) ≈ 1645.
				BoostAdjustedHorsepower = Mathf.Lerp(DynoHorsepower / 1.55f, DynoHorsepower, (EffectiveBoost / 15.0f));
			}
			else if (VehicleID.Substring(95, 1) == "2")
			{
				BoostAdjustedHorsepower = Mathf.Lerp(DynoHorsepower / 1.94f, DynoHorsepower, (EffectiveBoost / 15.0f));
			}
			else if (VehicleID.Substring(95, 1) == "3")
			{
				BoostAdjustedHorsepower = Mathf.Lerp(DynoHorsepower / 1.94f, DynoHorsepower, (EffectiveBoost / 30.0f));
			}
			else if (VehicleID.Substring(95, 1) == "4")
			{
				BoostAdjustedHorsepower = Mathf.Lerp(DynoHorsepower / 2.71f, DynoHorsepower, (EffectiveBoost / 30.0f));
			}
			else if (VehicleID.Substring(95, 1) == "5")
			{
				BoostAdjustedHorsepower = Mathf.Lerp(DynoHorsepower / 2.10f, DynoHorsepower, (EffectiveBoost / 30.0f));
			}
			else if (VehicleID.Substring(95, 1) == "6")
			{
				BoostAdjustedHorsepower = Mathf.Lerp(DynoHorsepower / 2.94f, DynoHorsepower, (EffectiveBoost / 30.0f));
			}
			else if (VehicleID.Substring(95, 1) == "7")
			{
				BoostAdjustedHorsepower = Mathf.Lerp(DynoHorsepower / 1.94f, DynoHorsepower, (EffectiveBoost / 30.0f));
			}
			else if (VehicleID.Substring(95, 1) == "8")
			{
				BoostAdjustedHorsepower = Mathf.Lerp(DynoHorsepower / 2.71f, DynoHorsepower, (EffectiveBoost / 30.0f));
			}
			else if (VehicleID.Substring(95, 1) == "9")
			{
				BoostAdjustedHorsepower = Mathf.Lerp(DynoHorsepower / 2.94f, DynoHorsepower, (EffectiveBoost / 30.0f));
			}
			//old formula was based on 1500-2500 range
			BoostAdjustedHorsepower = Mathf.Lerp(1000.0f, 2500.0f, (BoostAdjustedHorsepower / 3500.0f));
			//gear efficiency reductions for 6/6A trans
			if (VehicleID.Substring(98, 1) == "4")
			{
				// Power is cut by a fixed percentage per gear. Gears above 5 get no cut.
				if (Gear == 1) { BoostAdjustedHorsepower *= 0.8f; } //-20%
				else if (Gear == 2) { BoostAdjustedHorsepower *= 0.84f; } //-16%
				else if (Gear == 3) { BoostAdjustedHorsepower *= 0.88f; } // -12%
				else if (Gear == 4) { BoostAdjustedHorsepower *= 0.92f; } // -8%
				else if (Gear == 5) { BoostAdjustedHorsepower *= 0.96f; } //4%
			}
			//gear efficiency reductions for Turbo 400 trans
			else if (VehicleID.Substring(98, 1) == "5")
			{
				if (Gear == 1) { BoostAdjustedHorsepower *= 0.8f; } // -20%
				else if (Gear == 2) { BoostAdjustedHorsepower *= 0.88f; } // -12%
			}
			//gear efficiency reductions for TL1 trans
			else if (VehicleID.Substring(98, 1) == "6")
			{
				// These codes use the shared ThrottleTimer as a power ramp from a floor up to full
				// power. The same timer may already have advanced in an exhaust or blower case
				// above this step, in which case it rises faster.
				if (Throttle == true && RigidBodyVelocity.magnitude > 0.1f)
				{
					ThrottleTimer = Mathf.Clamp(ThrottleTimer + Time.deltaTime * 1.0f, 0.0f, 3.0f);
				}
				else if (RigidBodyVelocity.magnitude < 10.0f)
				{
					ThrottleTimer = 0.0f;
				}
				BoostAdjustedHorsepower *= Mathf.Clamp((ThrottleTimer / 3.0f), 0.5f, 1.0f);
			}
			//gear efficiency reductions for TL2 trans 
			else if (VehicleID.Substring(98, 1) == "7")
			{
				if (Throttle == true && RigidBodyVelocity.magnitude > 0.1f)
				{
					ThrottleTimer = Mathf.Clamp(ThrottleTimer + Time.deltaTime * 1.0f, 0.0f, 3.0f);
				}
				else if (RigidBodyVelocity.magnitude < 10.0f)
				{
					ThrottleTimer = 0.0f;
				}
				BoostAdjustedHorsepower *= Mathf.Clamp((ThrottleTimer / 3.0f), 0.75f, 1.0f);
			}
			//gear efficiency reductions for TH400
			else if (VehicleID.Substring(98, 1) == "8")
			{
				if (Throttle == true && RigidBodyVelocity.magnitude > 0.1f)
				{
					ThrottleTimer = Mathf.Clamp(ThrottleTimer + Time.deltaTime * 1.0f, 0.0f, 5.0f);
				}
				else if (RigidBodyVelocity.magnitude < 10.0f)
				{
					ThrottleTimer = 0.0f;
				}
				// The timer may climb to 5 here, but the ratio is divided by 3 and clamped at 1,
				// so power is full from timer 3 on. Values above 3 only delay the drop back to the
				// floor after a reset.
				BoostAdjustedHorsepower *= Mathf.Clamp((ThrottleTimer / 3.0f), 0.5f, 1.0f);
			}
			//gear efficiency reductions for powerglide
			else if (VehicleID.Substring(98, 1) == "9")
			{
				if (Throttle == true && RigidBodyVelocity.magnitude > 0.1f)
				{
					ThrottleTimer = Mathf.Clamp(ThrottleTimer + Time.deltaTime * 2.0f, 0.0f, 3.0f);
				}
				else if (RigidBodyVelocity.magnitude < 10.0f)
				{
					ThrottleTimer = 0.0f;
				}
				BoostAdjustedHorsepower *= Mathf.Clamp((ThrottleTimer / 3.0f), 0.75f, 1.0f);
			}
			// The power factor is zeroed each step, so a case below that sets nothing leaves the
			// rear wheels unpowered.
			RearWheelPowerFactor = 0.0f;
			//wrinkle torque balance
			foreach (WheelController wc in wcs)
			{
				// Rear wheel grip is restored from the tyre digit each step, undoing the low
				// friction any earlier lock or burnout set. An unlisted digit leaves whatever
				// friction the wheel had.
				if (wc.name == "RearLeft" || wc.name == "RearRight")
				{
					if (VehicleID.Substring(43, 1) == "0")
					{
						wc.sideFriction.slipCoefficient = 1.0f;
						wc.sideFriction.forceCoefficient = 1.0f;
						wc.forwardFriction.slipCoefficient = 1.55f;
						wc.forwardFriction.forceCoefficient = 1.55f;
					}
					else if (VehicleID.Substring(43, 1) == "1" || VehicleID.Substring(43, 1) == "4")
					{
						wc.sideFriction.slipCoefficient = 1.0f;
						wc.sideFriction.forceCoefficient = 1.0f;
						wc.forwardFriction.slipCoefficient = 1.6f;
						wc.forwardFriction.forceCoefficient = 1.6f;
					}
					else if (VehicleID.Substring(43, 1) == "2" || VehicleID.Substring(43, 1) == "5")
					{
						wc.sideFriction.slipCoefficient = 1.0f;
						wc.sideFriction.forceCoefficient = 1.0f;
						wc.forwardFriction.slipCoefficient = 1.75f;
						wc.forwardFriction.forceCoefficient = 1.75f;
					}
					else if (VehicleID.Substring(43, 1) == "6")
					{
						wc.sideFriction.slipCoefficient = 1.0f;
						wc.sideFriction.forceCoefficient = 1.0f;
						wc.forwardFriction.slipCoefficient = 1.9f;
						wc.forwardFriction.forceCoefficient = 1.9f;
					}
					else if (VehicleID.Substring(43, 1) == "3" || VehicleID.Substring(43, 1) == "7")
					{
						wc.sideFriction.slipCoefficient = 1.0f;
						wc.sideFriction.forceCoefficient = 1.0f;
						wc.forwardFriction.slipCoefficient = 2.0f;
						wc.forwardFriction.forceCoefficient = 2.0f;
					}
					else if (VehicleID.Substring(43, 1) == "8")
					{
						wc.sideFriction.slipCoefficient = 1.0f;
						wc.sideFriction.forceCoefficient = 1.0f;
						wc.forwardFriction.slipCoefficient = 2.1f;
						wc.forwardFriction.forceCoefficient = 2.1f;
					}
					else if (VehicleID.Substring(43, 1) == "9")
					{
						wc.sideFriction.slipCoefficient = 1.0f;
						wc.sideFriction.forceCoefficient = 1.0f;
						wc.forwardFriction.slipCoefficient = 2.2f;
						wc.forwardFriction.forceCoefficient = 2.2f;
					}
				}
			}
			//lock wheels if we're sticky on street tires and sitting still with brakes locked before deadstop timer begins
			//this buys some time for the dash to load up when loading the car before we start the race        
			//clear all states leading up to deadstop option
			LineLock = false;
			DoingBurnout = false;
			DeadStop = false;
			bool WheelPowerSet = false;
			// With throttle and brake pressed and the car almost stopped at prestage but not yet
			// staged, the brake code on digit 44 decides the power. Codes 3, 4 and 5 get none, the
			// rest get a factor of 2.
			if (Throttle == true && Brake == true && RigidBodyVelocity.magnitude < 2.0f)
			{
				if ((Lane == "Left" && !StageLeft.StageL && PreStageLeft.PreStageL) || (Lane == "Right" && !StageRight.StageR && PreStageRight.PreStageR))
				{
					DeadStopTimer = 0.0f;
					LostTraction = false;
					if (RigidBodyVelocity.magnitude < 2.0f)
					{
						if (VehicleID.Substring(44, 1) == "3" || VehicleID.Substring(44, 1) == "4" || VehicleID.Substring(44, 1) == "5")
						{
							RearWheelPowerFactor = 0.0f;
						}
						else
						{
							RearWheelPowerFactor = 2.0f;
						}
					}
					else
					{
						RearWheelPowerFactor = 2.0f;
					}
					// BackfireCounter only builds up while holding at the line. After 1.5 seconds,
					// a backfire sound plays when the engine and tune digits match and MusicChoice
					// is above 0. The counter then restarts at a random 1 to 1.4, so the next one
					// follows 0.1 to 0.5 seconds later. If the digits do not match, the counter
					// just keeps growing.
					BackfireCounter += Time.deltaTime;
					if (BackfireCounter > 1.5f)
					{
						if (VehicleID.Substring(95, 1) == "5" || VehicleID.Substring(95, 1) == "6")
						{
							//start random timer backfire sound if blown and tuned
							if (VehicleID.Substring(92, 1) == "3" || VehicleID.Substring(92, 1) == "4")
							{
								//Results Backfire
								Backfire_Sound.volume = 1.0f;
								Backfire_Sound.Stop();
								if (Memory.MusicChoice > 0)
								{
									Backfire_Sound.Play();
								}
								BackfireCounter = UnityEngine.Random.Range(1f, 1.4f);
							}
						}
					}
					WheelPowerSet = true;
				}
			}
			// && binds tighter than ||, so this is true in either lane's case: throttle without
			// brake, prestaged and not yet staged.
			if (Throttle == true && Brake == false && Lane == "Left" && PreStageLeft.PreStageL == true && !StageLeft.StageL
			|| Throttle == true && Brake == false && Lane == "Right" && PreStageRight.PreStageR == true && !StageRight.StageR)
			{
				if (VehicleID.Substring(44, 1) == "3" || VehicleID.Substring(44, 1) == "4" || VehicleID.Substring(44, 1) == "5")
				{
					// Only cars with brake codes 3, 4 or 5, which get zero power in the
					// throttle-and-brake case above, can creep here at factor 1 below speed 3.
					if (Gear > 0 && RigidBodyVelocity.magnitude < 3.0f)
					{
						DeadStopTimer = 0.0f;
						LostTraction = false;
						RearWheelPowerFactor = 1.0f;
						BackfireCounter += Time.deltaTime;
						if (BackfireCounter > 1.5f)
						{
							if (VehicleID.Substring(95, 1) == "5" || VehicleID.Substring(95, 1) == "6")
							{
								//start random timer backfire sound if blown and tuned
								if (VehicleID.Substring(92, 1) == "3" || VehicleID.Substring(92, 1) == "4")
								{
									//Results Backfire
									Backfire_Sound.volume = 1.0f;
									Backfire_Sound.Stop();
									if (Memory.MusicChoice > 0)
									{
										Backfire_Sound.Play();
									}
									BackfireCounter = UnityEngine.Random.Range(1f, 1.4f);
								}
							}
						}
						WheelPowerSet = true;
					}
				}
			}
			// Staged with throttle and brake under speed 8 is the dead stop hold. DeadStopTimer
			// builds up here, and the wheel loop later uses it to hold the wheels harder for the
			// first 0.5 seconds.
			if (WheelPowerSet == false && Throttle == true && Brake == true && RigidBodyVelocity.magnitude < 8.0f)
			{
				if ((Lane == "Left" && StageLeft.StageL == true) || (Lane == "Right" && StageRight.StageR == true))
				{
					LostTraction = false;
					DeadStop = true;
					DeadStopTimer += Time.deltaTime;
					BackfireCounter += Time.deltaTime;
					if (BackfireCounter > 1.5f)
					{
						if (VehicleID.Substring(95, 1) == "5" || VehicleID.Substring(95, 1) == "6")
						{
							//start random timer backfire sound if blown and tuned
							if (VehicleID.Substring(92, 1) == "3" || VehicleID.Substring(92, 1) == "4")
							{
								//Results Backfire
								Backfire_Sound.volume = 1.0f;
								Backfire_Sound.Stop();
								if (Memory.MusicChoice > 0)
								{
									Backfire_Sound.Play();
								}
								BackfireCounter = UnityEngine.Random.Range(1f, 1.4f);
							}
						}
					}
					WheelPowerSet = true;
				}
			}
			// From here the cases form one if/else chain. Only the first that matches runs.
			// WheelPowerSet keeps the staging cases above from being overridden.
			if (WheelPowerSet == false && Throttle == true && Brake == true && RigidBodyVelocity.magnitude < 2.0f)
			{
				DeadStopTimer = 0.0f;
				if (PreStageLeft.PreStageL == true && Lane == "Left"
				|| PreStageRight.PreStageR == true && Lane == "Right"
				|| StageLeft.StageL == true && Lane == "Left"
				|| StageRight.StageR == true && Lane == "Right")
				{
					//Nothing goes here
				}
				else
				{
					if (ShowLineLock == true)
					{
						if (VehicleID.Substring(98, 1) != "0")
						{
							// Line lock is only raised away from the staging beams, for cars whose
							// transmission digit is not "0" and whose first two characters mark a
							// ProMod or Steelbody body.
							if (Memory.bIsProMod(Convert.ToInt32(VehicleID.Substring(0, 2))) || Memory.bIsSteelBody(Convert.ToInt32(VehicleID.Substring(0, 2))))
							{
								//ProMod and Steelbody purposely roll forward and apply big brake drag to simulate wheelie on launch
								LineLock = true;
							}
						}
					}
				}
				// Power 1 is applied only when the car is neither prestaged nor staged in its own
				// lane. Otherwise the factor stays at 0.
				if (!((PreStageLeft.PreStageL == true || StageLeft.StageL == true) && Lane == "Left")
				&& !((PreStageRight.PreStageR == true || StageRight.StageR == true) && Lane == "Right"))
				{
					RearWheelPowerFactor = 1.0f;
				}
				foreach (WheelController wc in wcs)
				{
					//cars with manual trans are lit off from return road
					if (PreStageLeft.PreStageL == true && Lane == "Left"
					|| PreStageRight.PreStageR == true && Lane == "Right")
					{
						//We're at prestage, so keep wheels powered and unlocked
					}
					else if ((StageLeft.StageL == true && Lane == "Left")
					|| (StageRight.StageR == true && Lane == "Right"))
					{
						//We're at stage, so keep wheels powered and unlocked
					}
					else
					{
						if (wc.name == "RearLeft" || wc.name == "RearRight")
						{
							if (VehicleID.Substring(98, 1) != "0")
							{
								if (Memory.bIsProMod(Convert.ToInt32(VehicleID.Substring(0, 2))) || Memory.bIsSteelBody(Convert.ToInt32(VehicleID.Substring(0, 2))))
								{
									//ProMod and Steelbody purposely roll forward and apply big brake drag to simulate wheelie on launch
									wc.sideFriction.slipCoefficient = 0.2f;
									wc.sideFriction.forceCoefficient = 0.2f;
									// Zero forward friction on the rear wheels lets them spin
									// freely while the brake drag holds the car.
									wc.forwardFriction.slipCoefficient = 0.0f;
									wc.forwardFriction.forceCoefficient = 0.0f;
								}
							}
						}
					}
				}
			}
			else if (WheelPowerSet == false && LostTraction == true && Throttle == true)//lock wheels if tires are spinning, unlock when at speed or off trottle
			{
				// During a burnout the rear wheels lose forward grip, and each gets a push of 4400
				// along its forward direction. The car moves without drive traction, and
				// DoingBurnout keeps the normal brake from applying in the wheel loop.
				DeadStopTimer = 0.0f;
				DoingBurnout = true;
				RearWheelPowerFactor = 0.5f;
				foreach (WheelController wc in wcs)
				{
					if (wc.name == "RearLeft" || wc.name == "RearRight")
					{
						wc.sideFriction.slipCoefficient = 0.2f;
						wc.sideFriction.forceCoefficient = 0.2f;
						wc.forwardFriction.slipCoefficient = 0.0f;
						wc.forwardFriction.forceCoefficient = 0.0f;
						rigidBody.AddForceAtPosition(wc.wheel.forward * 4400.0f, wc.wheel.worldPosition);
					}
				}
			}
			else if (WheelPowerSet == false && Throttle == true && RigidBodyVelocity.magnitude < 1360.0f && Gear > 0 && OnLimiter == false && !FireBall && EngineRPM < LimitRPM)
			{
				DeadStopTimer = 0.0f;
				// A failed inspection fixes power at 500 before the body multipliers below. A
				// dragster then gets 500 × 1.6 = 800.
				if (InspectionFail) { BoostAdjustedHorsepower = 500.0f; }
				// An active or delayed trans brake forces Brake on, which the wheel loop uses for
				// brake torque while motor torque still comes from this case.
				if (TransBrake == true || TransBrakeDelay > 0.0f) { Brake = true; }
				foreach (WheelController wc in wcs)
				{
					if (wc.name == "RearLeft" || wc.name == "RearRight")
					{
						if (LostTraction == true)
						{
							// With traction lost, the rear wheels drop to a forward friction of
							// 1.0 instead of the tyre value, so they keep spinning until
							// LostTraction is cleared.
							wc.sideFriction.slipCoefficient = 0.2f;
							wc.sideFriction.forceCoefficient = 0.2f;
							wc.forwardFriction.slipCoefficient = 1.0f;
							wc.forwardFriction.forceCoefficient = 1.0f;
						}
						else
						{
							if (VehicleID.Substring(43, 1) == "0")					//Vehicle Set Prep level is Original
							{
								wc.sideFriction.slipCoefficient = 1.0f;
								wc.sideFriction.forceCoefficient = 1.0f;
								wc.forwardFriction.slipCoefficient = 1.55f;
								wc.forwardFriction.forceCoefficient = 1.55f;
							}
							else if (VehicleID.Substring(43, 1) == "1" || VehicleID.Substring(43, 1) == "4")    //Vehicle set to street rubber
							{
								wc.sideFriction.slipCoefficient = 1.0f;
								wc.sideFriction.forceCoefficient = 1.0f;
								wc.forwardFriction.slipCoefficient = 1.6f;
								wc.forwardFriction.forceCoefficient = 1.6f;
							}
							else if (VehicleID.Substring(43, 1) == "2" || VehicleID.Substring(43, 1) == "5")    //Vehicle set to performance slicks
							{
								wc.sideFriction.slipCoefficient = 1.0f;
								wc.sideFriction.forceCoefficient = 1.0f;
								wc.forwardFriction.slipCoefficient = 1.75f;
								wc.forwardFriction.forceCoefficient = 1.75f;
							}
							else if (VehicleID.Substring(43, 1) == "6")    //Vehicle prepped for True Stock race
							{
								wc.sideFriction.slipCoefficient = 1.0f;
								wc.sideFriction.forceCoefficient = 1.0f;
								wc.forwardFriction.slipCoefficient = 1.9f;
								wc.forwardFriction.forceCoefficient = 1.9f;
							}
							else if (VehicleID.Substring(43, 1) == "3" || VehicleID.Substring(43, 1) == "7")    //Vehicle set to drag slicks
							{
								wc.sideFriction.slipCoefficient = 1.0f;
								wc.sideFriction.forceCoefficient = 1.0f;
								wc.forwardFriction.slipCoefficient = 2.0f;
								wc.forwardFriction.forceCoefficient = 2.0f;
							}
							else if (VehicleID.Substring(43, 1) == "8")    //Vehicle set to cheater slicks
							{
								wc.sideFriction.slipCoefficient = 1.0f;
								wc.sideFriction.forceCoefficient = 1.0f;
								wc.forwardFriction.slipCoefficient = 2.1f;
								wc.forwardFriction.forceCoefficient = 2.1f;
							}
							else if (VehicleID.Substring(43, 1) == "9")    //Vehicle set to cheater slicks
							{
								wc.sideFriction.slipCoefficient = 1.0f;
								wc.sideFriction.forceCoefficient = 1.0f;
								wc.forwardFriction.slipCoefficient = 2.2f;
								wc.forwardFriction.forceCoefficient = 2.2f;
							}
						}
					}
					else if (wc.name == "FrontLeft" || wc.name == "FrontRight")
					{
						// An airborne front wheel is pushed down, harder after first gear, which
						// limits how far a wheelie can lift the nose.
						if (wc.isGrounded == false)
						{
							if (Gear == 1)
							{
								rigidBody.AddForceAtPosition(wc.wheel.up * -1500.0f, wc.wheel.worldPosition);
							}
							else
							{
								rigidBody.AddForceAtPosition(wc.wheel.up * -2500.0f, wc.wheel.worldPosition);
							}
						}

					}
				}
				// Throttle is dropped past the finish only above speed 50. This step's power is
				// already chosen, so the cut takes effect from the next step.
				if (transform.position.z > TimingSystem.RaceDistance && RigidBodyVelocity.magnitude > 50.0f) { Throttle = false; } // cut motor after the finish line
				// Between z = 214 and the finish the body multipliers are slightly higher: 1.65
				// against 1.6, and 1.45 against 1.4. Other bodies get 1.05 only in that stretch.
				if (transform.position.z > 214.0f && transform.position.z < TimingSystem.RaceDistance) // before the finish line
				{
					if (Memory.bIsDragster(Convert.ToInt32(VehicleID.Substring(0, 2)))== true)
					{
						BoostAdjustedHorsepower *= 1.65f;
					}
					else if (Memory.bIsProMod(Convert.ToInt32(VehicleID.Substring(0, 2))) || Memory.bIsRoadster(Convert.ToInt32(VehicleID.Substring(0, 2))) || Memory.bIsFDragster(Convert.ToInt32(VehicleID.Substring(0, 2))) || Memory.bIsAltered(Convert.ToInt32(VehicleID.Substring(0, 2))))
					{
						BoostAdjustedHorsepower *= 1.45f;
					}
					else
					{
						BoostAdjustedHorsepower *= 1.05f;
					}
				}
				else
				{
                    if (Memory.bIsDragster(Convert.ToInt32(VehicleID.Substring(0, 2)))==true)
					{
						BoostAdjustedHorsepower *= 1.6f;
					}
					else if (Memory.bIsProMod(Convert.ToInt32(VehicleID.Substring(0, 2))) || Memory.bIsRoadster(Convert.ToInt32(VehicleID.Substring(0, 2))) || Memory.bIsFDragster(Convert.ToInt32(VehicleID.Substring(0, 2))) || Memory.bIsAltered(Convert.ToInt32(VehicleID.Substring(0, 2))))
					{
						BoostAdjustedHorsepower *= 1.4f;
					}
				}
				//CLAMPING THE VALUE OF RearWheelPowerFactor IS *VERY* IMPORTANT TO PHYSICS ENGINE
				//CLAMPING CAN ALSO BE DONE BY CHANGING THE DIVISOR OF THE RPM FROM ABOVE, WHICH HAS THE SIDE EFFECT OF ALSO CHANGING THE SPEEDY PART OF THE POWER CURVE
				float ClampedFloatForWheels = (GearRatio * RearGear) * BoostAdjustedHorsepower *
				 Mathf.Clamp(EngineRPM / 8700.0f, 0.5f, 1.1f) /
				 Mathf.Clamp(RigidBodyVelocity.magnitude / 50.0f, 1.0f, 2.28f);
				// Power scales with gearing, horsepower and RPM, and falls with speed between 50
				// and 114. Example: GearRatio × RearGear = 8, 2000 hp, 8700 RPM, speed 30 gives 8
				// × 2000 × 1 / 1 = 16000, so the factor is 16000 / 6000 ≈ 2.67. This holds only
				// inside the two lane strips, x between 2 and 7 or between -7 and -2, with z
				// between -30 and 600.
				if (transform.position.x > 2.0f && transform.position.x < 7.0f && transform.position.z > -30.0f && transform.position.z < 600.0f
				 || transform.position.x > -7.0f && transform.position.x < -2.0f && transform.position.z > -30.0f && transform.position.z < 600.0f)
				{
					RearWheelPowerFactor = ClampedFloatForWheels / 6000.0f;
				}
				else
				{
					RearWheelPowerFactor = 1.0f;
					// Off the lane strips, power is fixed at 1, and any gear above first loses
					// traction. That sends the next steps into the burnout case.
					if (Gear > 1) { LostTraction = true; }
				}
				// The floor of 0.75 applies before the stall penalty. A StallRPM of 9000
				// multiplies it by (9000 - 8000) / 10000 = 0.1, leaving 0.075. At 8000 or below
				// there is no penalty.
				if (RearWheelPowerFactor < 0.75f) { RearWheelPowerFactor = 0.75f; }
				if (StallRPM > 8000)
				{
					float stallPenalty = (StallRPM - 8000) / 10000.0f;
					RearWheelPowerFactor *= stallPenalty;
				}
			}
			else if (WheelPowerSet == false)
			{
				// Off throttle, stopped in gear before z = 450 with no brake or reverse: the car
				// idles at 0.2, or 0 when staged with the trans brake. Staged without the trans
				// brake keeps the 0 set at the top of this section.
				if (RigidBodyVelocity.magnitude < 2.0f && Gear > 0) //check off throttle and still stopped on prestage bulb
				{
					if (transform.position.z < 450.0f)
					{
						if (Brake == false)
						{
							if (Reverse == false)
							{
								DeadStopTimer = 0.0f;
								LostTraction = false;
								OnLimiter = false;
								if (StageLeft.StageL == true && Lane == "Left")
								{
									if (TransBrake == true)
									{
										RearWheelPowerFactor = 0.0f;
									}
								}
								else if (StageRight.StageR == true && Lane == "Right")
								{
									if (TransBrake == true)
									{
										RearWheelPowerFactor = 0.0f;
									}
								}
								else
								{
									RearWheelPowerFactor = 0.2f;
								}
								WheelPowerSet = true; //stopped feathering motor to cold
							}
						}
					}
				}
				if (WheelPowerSet == false && (Throttle == true || Reverse == true))
				{
					if (RigidBodyVelocity.magnitude < 20.0f)
					{
						if (Gear < 0 || Reverse == true)
						{
							DeadStopTimer = 0.0f;
							// Reverse gives full negative drive below speed 20. Above that this
							// case is skipped and the braking cases below take over.
							RearWheelPowerFactor = -1.0f; //reversing gear
							WheelPowerSet = true;
						}
					}
				}
				if (WheelPowerSet == false)
				{
					if (RigidBodyVelocity.magnitude < 2.0f && Gear < 0 && Brake == false)
					{
						DeadStopTimer = 0.0f;
						RearWheelPowerFactor = -0.2f;
					}
					else if (Gear == 0 && Brake == false)
					{
						DeadStopTimer = 0.0f;
					}
					else if (Brake == true || Reverse == true)
					{
						DeadStopTimer = 0.0f;
						if (transform.position.z > 0.0f)
						{
							if (transform.position.z < 100.0f)
							{
								// Braking is strongest near the start, below z = 100, and at low
								// speed. Otherwise the brake code on digit 44 picks the force, and
								// codes above 4 fall through to 20000. The wheel loop divides by
								// 20000, so 2500 means an eighth of maxBrakeTorque.
								BrakeForce = 10000;
							}
							else if (RigidBodyVelocity.magnitude < 20.0f) { BrakeForce = 20000; }
							else if (VehicleID.Substring(44, 1) == "0") { BrakeForce = 2500; }
							else if (VehicleID.Substring(44, 1) == "1") { BrakeForce = 2500; }
							else if (VehicleID.Substring(44, 1) == "2") { BrakeForce = 4000; }
							else if (VehicleID.Substring(44, 1) == "3") { BrakeForce = 8000; }
							else if (VehicleID.Substring(44, 1) == "4") { BrakeForce = 17500; }
							else { BrakeForce = 20000; }
						}
						else if (RigidBodyVelocity.magnitude < 20.0f) { BrakeForce = 20000; }
						else if (VehicleID.Substring(44, 1) == "0") { BrakeForce = 2500; }
						else if (VehicleID.Substring(44, 1) == "1") { BrakeForce = 2500; }
						else if (VehicleID.Substring(44, 1) == "2") { BrakeForce = 4000; }
						else if (VehicleID.Substring(44, 1) == "3") { BrakeForce = 8000; }
						else if (VehicleID.Substring(44, 1) == "4") { BrakeForce = 17500; }
						else { BrakeForce = 20000; }
					}
					else if (OnLimiter == true)
					{
						DeadStopTimer = 0.0f;
					}
					else
					{
						DeadStopTimer = 0.0f;
					}
				}
			}

			xAxis = Input.GetAxis("Horizontal");
			// Forward speed in the car's own frame. Its sign tells whether the car is rolling
			// backward.
			velocity = transform.InverseTransformDirection(RigidBodyVelocity).z;
			foreach (_WheelsX wheel in wheels)
			{
				//Setting brakes
				if (TransBrake == true || TransBrakeDelay > 0.0f)
				{
					if ((PreStageLeft.PreStageL == true || StageLeft.StageL == true) && Lane == "Left")
					{
						// Brake torque doubles when the trans brake is used in the car's own
						// prestage or stage beam. Elsewhere it is maxBrakeTorque.
						wheel.wc.brakeTorque = 2.0f * maxBrakeTorque;
					}
					else if ((PreStageRight.PreStageR == true || StageRight.StageR == true) && Lane == "Right")
					{
						wheel.wc.brakeTorque = 2.0f * maxBrakeTorque;
					}
					else
					{
						wheel.wc.brakeTorque = maxBrakeTorque;
					}
				}
				else if (Brake == true && DoingBurnout == false)
				{
					if ((PreStageLeft.PreStageL == true || StageLeft.StageL == true) && Lane == "Left")
					{
						wheel.wc.brakeTorque = 2.0f * maxBrakeTorque;
					}
					else if ((PreStageRight.PreStageR == true || StageRight.StageR == true) && Lane == "Right")
					{
						wheel.wc.brakeTorque = 2.0f * maxBrakeTorque;
					}
					else
					{
						// Away from the beams, the normal brake uses BrakeForce / 20000 of
						// maxBrakeTorque. 2500 gives 0.125 and 20000 gives full torque.
						wheel.wc.brakeTorque = maxBrakeTorque * BrakeForce / 20000.0f;
					}
				}
				else if (Application.loadedLevelName == "_Garage" && Memory.AREnabled == false)
				{
					wheel.wc.brakeTorque = maxBrakeTorque * BrakeForce / 20000.0f;
				}
				else
				{
					wheel.wc.brakeTorque = 0.0f;
				}
				// Mathf.Sign returns -1 for negative and 1 otherwise, so this fires only while
				// rolling backward with forward drive. It applies full brake torque to every
				// wheel, rear included.
				if (Mathf.Sign(velocity) < 0.1f && RearWheelPowerFactor > 0.1f)
				{
					wheel.wc.brakeTorque = maxBrakeTorque;
				}

				if (wheel.wc.name == "RearLeft" || wheel.wc.name == "RearRight")
				{
					//Setting brakes
					if (TransBrake == true || TransBrakeDelay > 0.0f)
					{
						// With the trans brake on, the rear wheels get full brake torque and no
						// new motor torque this step.
						wheel.wc.brakeTorque = maxBrakeTorque;
					}
					else if (wheel.power == true)
					{
						if (CompType == 1)
						{
							wheel.wc.motorTorque = 7.0f * maxMotorTorque * RearWheelPowerFactor;
						}
						else
						{
							if (transform.position.z > 430.0f)
							{
								PowerRampTime = 0.0f;
								// Past z = 430 rear torque drops to 5 times maxMotorTorque.
								// CompType 1 uses 7 throughout.
								wheel.wc.motorTorque = 5.0f * maxMotorTorque * RearWheelPowerFactor;
							}
							else if (transform.position.z > 215.0f)
							{
								if (transform.position.z < 430.0f)
								{
									PowerRampTime += Time.deltaTime;
									// Between z = 215 and 430, torque ramps from 6 to 8 times
									// maxMotorTorque as PowerRampTime counts seconds. It reaches 8
									// after one second, and the ramp restarts once the car leaves
									// that stretch.
									wheel.wc.motorTorque = Mathf.Lerp(6.0f, 8.0f, PowerRampTime) * maxMotorTorque * RearWheelPowerFactor;
								}
								else
								{
									PowerRampTime = 0.0f;
									wheel.wc.motorTorque = 6.0f * maxMotorTorque * RearWheelPowerFactor;
								}
							}
							else
							{
								PowerRampTime = 0.0f;
								wheel.wc.motorTorque = 6.0f * maxMotorTorque * RearWheelPowerFactor;
							}
						}
					}
				}

				if (wheel.steer == true && driverInput.enabled)
				{
					if (Application.platform == RuntimePlatform.IPhonePlayer
					|| Application.platform == RuntimePlatform.Android)
					{
						// Steering narrows with speed, going from maxSteeringAngle2 at rest to
						// minSteeringAngle at speed 20 and above. Mobile builds use steerInput and
						// others use the Horizontal axis.
						wheel.wc.steerAngle = Mathf.Lerp(maxSteeringAngle2, minSteeringAngle, Mathf.Abs(velocity) * 0.05f) * steerInput;
					}
					else
					{
						wheel.wc.steerAngle = Mathf.Lerp(maxSteeringAngle2, minSteeringAngle, Mathf.Abs(velocity) * 0.05f) * xAxis;
					}
				}
				// In the garage without AR, input and dashboard are disabled and the car is forced
				// to brake. Torque and friction are reset after the power code ran, so this
				// overrides anything set above for the same step.
				if (Application.loadedLevelName == "_Garage" && Memory.AREnabled == false)
				{
					driverInput.enabled = false;
					dashBoard.enabled = false;
					Throttle = false;
					Brake = true;
					Reverse = false;
					wheel.wc.sideFriction.slipCoefficient = 1.0f;
					wheel.wc.sideFriction.forceCoefficient = 1.0f;
					wheel.wc.forwardFriction.slipCoefficient = 2.2f;
					wheel.wc.forwardFriction.forceCoefficient = 2.2f;
					wheel.wc.brakeTorque = 1000;
					wheel.wc.motorTorque = 0.0f;
				}
				else if (DeadStop == true && DeadStopTimer < 0.5f)
				{
					wheel.wc.sideFriction.slipCoefficient = 1.0f;
					wheel.wc.sideFriction.forceCoefficient = 1.0f;
					wheel.wc.forwardFriction.slipCoefficient = 2.2f;
					wheel.wc.forwardFriction.forceCoefficient = 2.2f;
					wheel.wc.brakeTorque = 2000;
					wheel.wc.motorTorque = 0.0f;
				}
				else if (DeadStop == true)
				{
					wheel.wc.sideFriction.slipCoefficient = 1.0f;
					wheel.wc.sideFriction.forceCoefficient = 1.0f;
					wheel.wc.forwardFriction.slipCoefficient = 2.2f;
					wheel.wc.forwardFriction.forceCoefficient = 2.2f;
					wheel.wc.brakeTorque = 1000;
					wheel.wc.motorTorque = 0.0f;
				}
			}
			// This runs after all wheel torques and frictions are set, so it sees this step's
			// final wheel state.
			ApplyAntirollBar();
			//smoking burnouts on both rear wheels
			if (PhotonNetwork.room != null && transform.InverseTransformDirection(RigidBodyVelocity).x > 3 && (Memory.SteeringAssist != 1 || PhotonNetwork.room.MaxPlayers > 2))
			{
				//drifting or burnout
				BurnoutSmokeL = Instantiate(Resources.Load("TireSmoke"), tirerearL.transform.position, Quaternion.Euler(0.0f, 180.0f, 0.0f)) as GameObject;
				BurnoutSmokeL.name = "BurnoutSmokeL";
				BurnoutSmokeL.transform.parent = transform;
				BurnoutSmokeR = Instantiate(Resources.Load("TireSmoke"), tirerearR.transform.position, Quaternion.Euler(0.0f, 180.0f, 0.0f)) as GameObject;
				BurnoutSmokeR.name = "BurnoutSmokeR";
				BurnoutSmokeR.transform.parent = transform;
			}
			// The first two entries of m_WheelEffects are used for the rear tyres, so the array
			// needs at least two. Steelbody cars get the smaller smoke and others the big one.
			// Regaining traction ends both skid trails.
			if (LostTraction == true)
			{
				//burnout after startline
				if (transform.position.z > 400.0f)
				{
					BurnoutSmokeL = Instantiate(Resources.Load("TireSmoke"), tirerearL.transform.position, Quaternion.Euler(0.0f, 180.0f, 0.0f)) as GameObject;
					BurnoutSmokeL.name = "BurnoutSmokeL";
					BurnoutSmokeL.transform.parent = transform;
					BurnoutSmokeR = Instantiate(Resources.Load("TireSmoke"), tirerearR.transform.position, Quaternion.Euler(0.0f, 180.0f, 0.0f)) as GameObject;
					BurnoutSmokeR.name = "BurnoutSmokeR";
					BurnoutSmokeR.transform.parent = transform;
				}
				//sticky tire burnout
				if (Memory.bIsSteelBody(Convert.ToInt32(VehicleID.Substring(0, 2))))
				{
					m_WheelEffects[0].EmitTyreSmoke();
					m_WheelEffects[1].EmitTyreSmoke();
				}
				else
				{
					m_WheelEffects[0].EmitTyreSmokeBig();
					m_WheelEffects[1].EmitTyreSmokeBig();
				}
			}
			else
			{
				m_WheelEffects[0].EndSkidTrail();
				m_WheelEffects[1].EndSkidTrail();
			}
		}
	}
}

/*
 * Rebuilds a vehicle's hood, scoop, engine and boost parts from character codes in VehicleID, then
 * removes stripes where needed and repaints. InstallHoodOld first destroys the current parts. It
 * reads a scoop code either from the paint screen's selected part or from VehicleID. It then walks
 * one if/else chain, keyed on the two-character prefix, a few custom paint checks and Memory
 * body-type tests, to choose prefab names. Every prefab is loaded from a Resources folder named
 * after the prefix and instantiated at the vehicle's pose, and most are renamed and parented under
 * the vehicle. After the chain, a separate body-type test adds a BoostMesh, stripe objects may be
 * destroyed, and PaintCar.Paint runs last.
 */
using System;
using UnityEngine;

namespace PELLANOR.WheelController3D
{
	public partial class Vehicle : Photon.MonoBehaviour
	{
		#region TunedParts

		/// <summary>
		/// Takes no arguments and reads all of its input from state: VehicleID, PaintID,
		/// Memory.GameScreen and Memory.PartIndex. VehicleID is read at indexes 0–1, 46, 91 and 95,
		/// so it must be at least 96 characters long. PaintID is read at 12–13 and 40–41, so it
		/// needs at least 42 characters. Shorter strings make Substring throw
		/// ArgumentOutOfRangeException. Where index 91 or the scoop code goes through int.Parse, it
		/// must be a decimal digit string, or FormatException is thrown.
		/// </summary>
		public void InstallHoodOld()
		{
			// Destroy only takes effect at the end of the frame, so until then the old Hood,
			// BoostMesh, Scoop and Engine still exist. The Hood and BoostMesh fields keep pointing
			// at them until a branch below reassigns them, while Scoop and Engine are cleared.
			Destroy(Hood);
			Destroy(BoostMesh);
			Destroy(Scoop);
			Destroy(Engine);
			// Clearing these two fields matters because later code tests them with Unity's bool
			// conversion. A reference to an object queued for Destroy still converts to true until
			// the frame ends. Without these lines, the !Engine && !Scoop guards and the Engine
			// blocks would see the old parts.
			Scoop = null;
			Engine = null;
			// ScoopName holds the scoop code as text. Single-character string comparisons pick
			// exact prefabs, while int.Parse(ScoopName) >= 2 separates scoop codes from codes 0
			// and 1. Both branches below overwrite the starting value.
			string ScoopName = "0";
			// On the "PaintHood" screen the code comes from Memory.PartIndex. On any other screen
			// it is the single character at index 46 of VehicleID.
			if (Memory.GameScreen == "PaintHood")
			{
				// The "0" custom format writes the integer with no decimals and no padding, so the
				// result can have several digits or a minus sign. For example, 12 becomes "12": it
				// passes every >= 2 test but matches none of the single-digit comparisons below.
				// It then lands in a branch's final fallback, or in none. An index of -1 gives
				// "-1", which counts as below 2.
				ScoopName = Memory.PartIndex.ToString("0");
			}
			else
				ScoopName = VehicleID.Substring(46, 1);

			// The tests below form one if/else-if chain, so only the first match runs. The order
			// is: prefixes 69 to 73, the dragzine paint test, prefixes 74 to 76, the sullivan and
			// farmtruck tests, 68 with azn, 77, the Memory body-type tests, and a final else. A
			// vehicle that matches both a prefix test and a later paint test takes only the
			// earlier branch. Prefabs load as prefix plus name, so a "69" vehicle loads "69/Hood".
			if (VehicleID.Substring(0, 2) == "69")
			{
				// For prefix 69, index 95 is checked before anything else. Only "6" leads to this
				// case.
				if (VehicleID.Substring(95, 1) == "6")
				{
					// ScoopTwinTurbo is used whatever the scoop code is. No engine is created
					// here, so Engine stays null from the top and its guard further down does
					// nothing.
					Hood = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/ScoopTwinTurbo"), transform.position, transform.rotation) as GameObject;

				}
				else if (VehicleID.Substring(95, 1) == "3" || VehicleID.Substring(95, 1) == "4")
				{
					// With index 95 at "3" or "4", the scoop code only chooses the hood type. A
					// code of 2 or more gives the open scoop hood with a cowl engine, and 0 or 1
					// gives the open hood with the uncowled engine. Index 95 picks the Roots or
					// Screw prefab in both cases.
					if (int.Parse(ScoopName) >= 2)
					{
						Hood = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Scoop2Open"), transform.position, transform.rotation) as GameObject;
						if (VehicleID.Substring(95, 1) == "3")
						{
							// Engines are created with the vehicle rotation turned 180 degrees
							// about the Y axis, while hoods use the vehicle rotation unchanged.
							// Once parented under this transform, the engine has a local rotation
							// of exactly that 180 degree yaw.
							Engine = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/Engine07RootsCowlGarage"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
						}
						else if (VehicleID.Substring(95, 1) == "4")
						{
							Engine = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/Engine07ScrewCowlGarage"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
						}
					}
					else
					{
						// Codes 0 and 1 give the open hood with no scoop, and the engine prefab
						// drops the Cowl part of its name.
						Hood = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/HoodOpen"), transform.position, transform.rotation) as GameObject;

						if (VehicleID.Substring(95, 1) == "3")
						{
							Engine = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/Engine07RootsGarage"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
						}
						else if (VehicleID.Substring(95, 1) == "4")
						{
							Engine = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/Engine07ScrewGarage"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
						}
					}
				}
				else
				{
					// This case covers index 95 values other than 3, 4 and 6. Codes below 2 give
					// either an open hood with a garage engine or the closed Hood with no engine,
					// depending on index 91.
					if (int.Parse(ScoopName) < 2)
					{
						// Because && binds tighter than ||, this reads as: index 91 is 3, 4 or 5,
						// or index 91 is 6 while index 95 is not 0. For example, 91 = "6" with 95
						// = "0" fails and gets the closed Hood. With 95 = "1" instead, it passes
						// and loads Engine08Garage.
						if (VehicleID.Substring(91, 1) == "3" || VehicleID.Substring(91, 1) == "4" || VehicleID.Substring(91, 1) == "5" || VehicleID.Substring(95, 1) != "0" && VehicleID.Substring(91, 1) == "6")
						{
							Hood = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/HoodOpen"), transform.position, transform.rotation) as GameObject;
							// Index 91 values 3, 4 and 5 map to Engine04Garage, Engine05Garage and
							// Engine06Garage in that order. A 6 that passed the outer test goes to
							// Engine08Garage.
							if (VehicleID.Substring(91, 1) == "3")
							{
								Engine = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/Engine04Garage"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
							}
							else if (VehicleID.Substring(91, 1) == "4")
							{
								Engine = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/Engine05Garage"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
							}
							else if (VehicleID.Substring(91, 1) == "5")
							{
								Engine = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/Engine06Garage"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
							}
							else if (VehicleID.Substring(95, 1) != "0" && VehicleID.Substring(91, 1) == "6")
							{
								Engine = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/Engine08Garage"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
							}
							else if (VehicleID.Substring(91, 1) == "6")
							{
								Engine = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/Engine02Garage"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
							}
						}
						else
						{
							// Reached for index 91 values 0, 1 and 2, for 6 when index 95 is 0,
							// and for 7 to 9. Only a hood is created, so Engine stays null and its
							// guard skips.
							Hood = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Hood"), transform.position, transform.rotation) as GameObject;
						}
					}
					else
					{
						// Codes of 2 or more are matched as text. Among them, only "3" also
						// installs an engine, chosen from index 91.
						if (ScoopName == "2")
						{
							Hood = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Scoop2"), transform.position, transform.rotation) as GameObject;
						}
						else if (ScoopName == "3")
						{
							Hood = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Scoop3"), transform.position, transform.rotation) as GameObject;
							// This is the index 91 table for the Scoop3 case. "0" and "1" give
							// Engine01Garage, "2" gives Engine03Garage, and 3 to 5 give
							// Engine04Garage to Engine06Garage. "6" gives Engine08Garage when
							// index 95 is not 0, and Engine02Garage otherwise.
							if (VehicleID.Substring(91, 1) == "0" || VehicleID.Substring(91, 1) == "1")
							{
								Engine = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/Engine01Garage"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
							}
							else if (VehicleID.Substring(91, 1) == "2")
							{
								Engine = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/Engine03Garage"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
							}
							else if (VehicleID.Substring(91, 1) == "3")
							{
								Engine = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/Engine04Garage"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
							}
							else if (VehicleID.Substring(91, 1) == "4")
							{
								Engine = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/Engine05Garage"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
							}
							else if (VehicleID.Substring(91, 1) == "5")
							{
								Engine = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/Engine06Garage"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
							}
							else if (VehicleID.Substring(95, 1) != "0" && VehicleID.Substring(91, 1) == "6")
							{
								Engine = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/Engine08Garage"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
							}
							else
							{
								// Reached when index 91 is "6" with index 95 at "0", or when index
								// 91 holds any value from 7 to 9.
								Engine = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/Engine02Garage"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
							}
						}
						else if (ScoopName == "4" || ScoopName == "5" || ScoopName == "6")
						{
							// For prefix 69, codes 4 to 6 all load Scoop6, while the other
							// branches load Scoop4 for code 4.
							Hood = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Scoop6"), transform.position, transform.rotation) as GameObject;
						}
						else if (ScoopName == "7" || ScoopName == "8" || ScoopName == "9")
						{
							// Codes 7 to 9 give the ScoopNitrous hood only when index 91 is "3"
							// and index 95 is not "0". Otherwise they load Scoop2.
							if (VehicleID.Substring(91, 1) == "3" && VehicleID.Substring(95, 1) != "0")
							{
								Hood = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/ScoopNitrous"), transform.position, transform.rotation) as GameObject;
							}
							else
							{
								Hood = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Scoop2"), transform.position, transform.rotation) as GameObject;
							}
						}
						else
						{
							// Any code of 2 or more not listed above ends here. For example, "12"
							// from the paint screen gets the plain Hood.
							Hood = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Hood"), transform.position, transform.rotation) as GameObject;
						}
					}
				}

				// Unity's bool conversion is false for a null reference. Renaming replaces the
				// "(Clone)" suffix that Instantiate adds. Setting Transform.parent keeps the world
				// pose, and the part was created at the vehicle's own position and rotation, so it
				// sits at zero local position.
				if (Hood)
				{
					Hood.name = "Hood";
					Hood.transform.parent = this.transform;
				}

				if (Engine)
				{
					Engine.name = "Engine";
					Engine.transform.parent = this.transform;
				}

			}

			else if (VehicleID.Substring(0, 2) == "70")
			{
				// Prefix 70 handles index 95 "3" and "4" the same way as 69. Codes of 2 or more
				// give the open scoop hood with a cowl engine, and 0 or 1 give the open hood with
				// the plain engine.
				if (VehicleID.Substring(95, 1) == "3" || VehicleID.Substring(95, 1) == "4")
				{
					if (int.Parse(ScoopName) >= 2)
					{
						Hood = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Scoop2Open"), transform.position, transform.rotation) as GameObject;
						if (VehicleID.Substring(95, 1) == "3")
						{
							Engine = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/Engine07RootsCowlGarage"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
						}
						else if (VehicleID.Substring(95, 1) == "4")
						{
							Engine = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/Engine07ScrewCowlGarage"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
						}
					}
					else
					{
						Hood = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/HoodOpen"), transform.position, transform.rotation) as GameObject;

						if (VehicleID.Substring(95, 1) == "3")
						{
							Engine = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/Engine07RootsGarage"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
						}
						else if (VehicleID.Substring(95, 1) == "4")
						{
							Engine = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/Engine07ScrewGarage"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
						}
					}
				}
				else
				{
					// For prefix 70, codes of 2 or more pick a hood only and never an engine. The
					// closing else catches every code not matched earlier.
					if (int.Parse(ScoopName) >= 2)
					{
						if (ScoopName == "2")
						{
							Hood = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Scoop2"), transform.position, transform.rotation) as GameObject;
						}
						else if (ScoopName == "3" && (VehicleID.Substring(95, 1) == "1" || VehicleID.Substring(95, 1) == "2" || VehicleID.Substring(95, 1) == "9") || ScoopName == "3" && VehicleID.Substring(91, 1) == "3")
						{
							Hood = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Scoop3"), transform.position, transform.rotation) as GameObject;
						}
						else if (ScoopName == "4" || ScoopName == "5" || ScoopName == "6")
						{
							// Codes 4 to 6 share Scoop4 and codes 7 to 9 share Scoop5. The final
							// else also takes multi-digit codes from the paint screen.
							Hood = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Scoop4"), transform.position, transform.rotation) as GameObject;
						}
						else if (ScoopName == "7" || ScoopName == "8" || ScoopName == "9")
						{
							Hood = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Scoop5"), transform.position, transform.rotation) as GameObject;
						}
						else
						{
							Hood = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Scoop2"), transform.position, transform.rotation) as GameObject;
						}
					}
					else if (int.Parse(VehicleID.Substring(91, 1)) >= 3)
					{
						// Reached with a code below 2 when index 91, parsed as an integer, is 3 or
						// more. Index 91 values 0 to 2 skip to the closed Hood with no engine.
						Hood = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/HoodOpen"), transform.position, transform.rotation) as GameObject;

						// Index 95 takes priority here. The values 1, 2, 9 and 5 to 8 all give
						// Engine08Garage whatever index 91 holds. Index 95 cannot be 3 or 4 on
						// this path, so index 91 decides only when index 95 is "0". Then 3, 4 and
						// 5 give Engine04Garage to Engine06Garage, and 6 to 9 give Engine02Garage.
						if (VehicleID.Substring(95, 1) == "1" || VehicleID.Substring(95, 1) == "2" || VehicleID.Substring(95, 1) == "9" || VehicleID.Substring(95, 1) == "5" || VehicleID.Substring(95, 1) == "6" || VehicleID.Substring(95, 1) == "7" || VehicleID.Substring(95, 1) == "8")
						{
							Engine = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/Engine08Garage"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
						}
						else if (VehicleID.Substring(91, 1) == "3")
						{
							Engine = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/Engine04Garage"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
						}
						else if (VehicleID.Substring(91, 1) == "4")
						{
							Engine = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/Engine05Garage"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
						}
						else if (VehicleID.Substring(91, 1) == "5")
						{
							Engine = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/Engine06Garage"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
						}
						else
						{
							Engine = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/Engine02Garage"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
						}
					}
					else
					{
						// A code below 2 with index 91 from 0 to 2 gives the closed Hood alone.
						Hood = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Hood"), transform.position, transform.rotation) as GameObject;

					}
				}
				if (Hood)
				{
					Hood.name = "Hood";
					Hood.transform.parent = this.transform;
				}

				if (Engine)
				{
					Engine.name = "Engine";
					Engine.transform.parent = this.transform;
				}
			}

			else if (VehicleID.Substring(0, 2) == "71")
			{
				// Prefix 71 handles index 95 "3" and "4" exactly as 69 and 70 do.
				if (VehicleID.Substring(95, 1) == "3" || VehicleID.Substring(95, 1) == "4")
				{
					if (int.Parse(ScoopName) >= 2)
					{
						Hood = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Scoop2Open"), transform.position, transform.rotation) as GameObject;

						if (VehicleID.Substring(95, 1) == "3")
						{
							Engine = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/Engine07RootsCowlGarage"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
						}
						else if (VehicleID.Substring(95, 1) == "4")
						{
							Engine = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/Engine07ScrewCowlGarage"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
						}
					}
					else
					{
						Hood = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/HoodOpen"), transform.position, transform.rotation) as GameObject;

						if (VehicleID.Substring(95, 1) == "3")
						{
							Engine = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/Engine07RootsGarage"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
						}
						else if (VehicleID.Substring(95, 1) == "4")
						{
							Engine = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/Engine07ScrewGarage"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
						}
					}
				}
				else
				{
					// For prefixes 71 to 76 and 77, only scoop values 2, 3, 4 and 7 load a hood
					// here. Values 5, 6, 8 and 9 leave Hood unset for this call, and the
					// Hood guard below then skips it.
					if (int.Parse(ScoopName) >= 2)
					{
						if (ScoopName == "2")
						{
							// Code "2" becomes Scoop2Nitrous when index 95 is 1, 2 or 9. This
							// branch is the only one that loads that prefab.
							if (VehicleID.Substring(95, 1) == "1" || VehicleID.Substring(95, 1) == "2" || VehicleID.Substring(95, 1) == "9")
							{
								Hood = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Scoop2Nitrous"), transform.position, transform.rotation) as GameObject;
							}
							else
							{
								Hood = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Scoop2"), transform.position, transform.rotation) as GameObject;
							}
						}
						else if (ScoopName == "3")
						{
							Hood = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Scoop3"), transform.position, transform.rotation) as GameObject;
						}
						else if (ScoopName == "4")
						{
							Hood = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Scoop4"), transform.position, transform.rotation) as GameObject;
						}
						else if (ScoopName == "7")
						{
							Hood = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Scoop5"), transform.position, transform.rotation) as GameObject;
						}
					}
					else if (int.Parse(VehicleID.Substring(91, 1)) >= 3)
					{
						Hood = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/HoodOpen"), transform.position, transform.rotation) as GameObject;

						// Unlike prefix 70, only index 95 values 5 to 8 force Engine08Garage here.
						// Values 1, 2 and 9 fall through to the index 91 choice, so 95 = "1" with
						// 91 = "4" gives Engine05Garage.
						if (VehicleID.Substring(95, 1) == "5" || VehicleID.Substring(95, 1) == "6" || VehicleID.Substring(95, 1) == "7" || VehicleID.Substring(95, 1) == "8")
						{
							Engine = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/Engine08Garage"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
						}
						else if (VehicleID.Substring(91, 1) == "3")
						{
							Engine = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/Engine04Garage"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
						}
						else if (VehicleID.Substring(91, 1) == "4")
						{
							Engine = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/Engine05Garage"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
						}
						else if (VehicleID.Substring(91, 1) == "5")
						{
							Engine = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/Engine06Garage"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
						}
						else
						{
							Engine = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/Engine02Garage"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
						}
					}
					else
					{
						// A code below 2 with index 91 from 0 to 2 gives the closed Hood and
						// leaves Engine null.
						Hood = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Hood"), transform.position, transform.rotation) as GameObject;

					}
				}

				if (Hood)
				{
					Hood.name = "Hood";
					Hood.transform.parent = this.transform;
				}

				if (Engine)
				{
					Engine.name = "Engine";
					Engine.transform.parent = this.transform;
				}
			}

			else if (VehicleID.Substring(0, 2) == "72" || VehicleID.Substring(0, 2) == "73")
			{
				// Prefixes 72 and 73 share this branch. It follows 71, except that code "2" always
				// gives plain Scoop2 regardless of index 95.
				if (VehicleID.Substring(95, 1) == "3" || VehicleID.Substring(95, 1) == "4")
				{
					if (int.Parse(ScoopName) >= 2)
					{
						Hood = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Scoop2Open"), transform.position, transform.rotation) as GameObject;

						if (VehicleID.Substring(95, 1) == "3")
						{
							Engine = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/Engine07RootsCowlGarage"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
						}
						else if (VehicleID.Substring(95, 1) == "4")
						{
							Engine = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/Engine07ScrewCowlGarage"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
						}
					}
					else
					{
						Hood = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/HoodOpen"), transform.position, transform.rotation) as GameObject;

						if (VehicleID.Substring(95, 1) == "3")
						{
							Engine = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/Engine07RootsGarage"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
						}
						else if (VehicleID.Substring(95, 1) == "4")
						{
							Engine = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/Engine07ScrewGarage"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
						}
					}
				}
				else
				{
					if (int.Parse(ScoopName) >= 2)
					{
						if (ScoopName == "2")
						{
							Hood = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Scoop2"), transform.position, transform.rotation) as GameObject;
						}
						else if (ScoopName == "3")
						{
							Hood = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Scoop3"), transform.position, transform.rotation) as GameObject;
						}
						else if (ScoopName == "4")
						{
							Hood = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Scoop4"), transform.position, transform.rotation) as GameObject;
						}
						else if (ScoopName == "7")
						{
							Hood = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Scoop5"), transform.position, transform.rotation) as GameObject;
						}
					}
					else if (int.Parse(VehicleID.Substring(91, 1)) >= 3)
					{
						Hood = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/HoodOpen"), transform.position, transform.rotation) as GameObject;

						// This uses the same index 95 rule as 71. Values 5 to 8 give
						// Engine08Garage, and 0, 1, 2 or 9 leave the choice to index 91.
						if (VehicleID.Substring(95, 1) == "5" || VehicleID.Substring(95, 1) == "6" || VehicleID.Substring(95, 1) == "7" || VehicleID.Substring(95, 1) == "8")
						{
							Engine = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/Engine08Garage"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
						}
						else if (VehicleID.Substring(91, 1) == "3")
						{
							Engine = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/Engine04Garage"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
						}
						else if (VehicleID.Substring(91, 1) == "4")
						{
							Engine = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/Engine05Garage"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
						}
						else if (VehicleID.Substring(91, 1) == "5")
						{
							Engine = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/Engine06Garage"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
						}
						else
						{
							Engine = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/Engine02Garage"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
						}
					}
					else
					{
						Hood = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Hood"), transform.position, transform.rotation) as GameObject;

					}
				}

				if (Hood)
				{
					Hood.name = "Hood";
					Hood.transform.parent = this.transform;
				}

				if (Engine)
				{
					Engine.name = "Engine";
					Engine.transform.parent = this.transform;
				}
			}
			else if (Memory.HasCustomPaint(VehicleID, PaintID) == Memory.RealRacer.dragzine)
			{
				// Reached only for prefixes other than 69 to 73, because those tests come first in
				// the chain. The layout follows 72/73, but every hood prefab name carries a
				// Dragzine suffix, while the engines use the same garage prefabs as the other
				// branches.
				if (VehicleID.Substring(95, 1) == "3" || VehicleID.Substring(95, 1) == "4")
				{
					if (int.Parse(ScoopName) >= 2)
					{
						Hood = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Scoop2OpenDragzine"), transform.position, transform.rotation) as GameObject;

						if (VehicleID.Substring(95, 1) == "3")
						{
							Engine = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/Engine07RootsCowlGarage"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
						}
						else if (VehicleID.Substring(95, 1) == "4")
						{
							Engine = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/Engine07ScrewCowlGarage"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
						}
					}
					else
					{
						Hood = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/HoodOpenDragzine"), transform.position, transform.rotation) as GameObject;

						if (VehicleID.Substring(95, 1) == "3")
						{
							Engine = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/Engine07RootsGarage"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
						}
						else if (VehicleID.Substring(95, 1) == "4")
						{
							Engine = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/Engine07ScrewGarage"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
						}
					}
				}
				else
				{
					// Codes 2, 3, 4 and 7 load Scoop2Dragzine, Scoop3Dragzine, Scoop4Dragzine and
					// Scoop5Dragzine.
					if (int.Parse(ScoopName) >= 2)
					{
						if (ScoopName == "2")
						{
							Hood = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Scoop2Dragzine"), transform.position, transform.rotation) as GameObject;
						}
						else if (ScoopName == "3")
						{
							Hood = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Scoop3Dragzine"), transform.position, transform.rotation) as GameObject;
						}
						else if (ScoopName == "4")
						{
							Hood = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Scoop4Dragzine"), transform.position, transform.rotation) as GameObject;
						}
						else if (ScoopName == "7")
						{
							Hood = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Scoop5Dragzine"), transform.position, transform.rotation) as GameObject;
						}
					}
					else if (int.Parse(VehicleID.Substring(91, 1)) >= 3)
					{
						// A code below 2 with index 91 of 3 or more opens the Dragzine hood. The
						// engine table is the one used by 71 to 76, with index 95 values 5 to 8
						// checked first.
						Hood = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/HoodOpenDragzine"), transform.position, transform.rotation) as GameObject;

						if (VehicleID.Substring(95, 1) == "5" || VehicleID.Substring(95, 1) == "6" || VehicleID.Substring(95, 1) == "7" || VehicleID.Substring(95, 1) == "8")
						{
							Engine = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/Engine08Garage"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
						}
						else if (VehicleID.Substring(91, 1) == "3")
						{
							Engine = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/Engine04Garage"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
						}
						else if (VehicleID.Substring(91, 1) == "4")
						{
							Engine = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/Engine05Garage"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
						}
						else if (VehicleID.Substring(91, 1) == "5")
						{
							Engine = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/Engine06Garage"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
						}
						else
						{
							Engine = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/Engine02Garage"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
						}
					}
					else
					{
						// The closed hood fallback here is HoodDragzine rather than Hood, and no
						// engine is created.
						Hood = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/HoodDragzine"), transform.position, transform.rotation) as GameObject;

					}
				}

				if (Hood)
				{
					Hood.name = "Hood";
					Hood.transform.parent = this.transform;
				}

				if (Engine)
				{
					Engine.name = "Engine";
					Engine.transform.parent = this.transform;
				}
			}
			else if (VehicleID.Substring(0, 2) == "74")
			{
				// Prefix 74 is tested after the dragzine check. A 74 vehicle whose custom paint
				// test returns dragzine takes the Dragzine branch instead of this one. Otherwise
				// the rules match 72/73.
				if (VehicleID.Substring(95, 1) == "3" || VehicleID.Substring(95, 1) == "4")
				{
					if (int.Parse(ScoopName) >= 2)
					{
						Hood = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Scoop2Open"), transform.position, transform.rotation) as GameObject;

						if (VehicleID.Substring(95, 1) == "3")
						{
							Engine = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/Engine07RootsCowlGarage"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
						}
						else if (VehicleID.Substring(95, 1) == "4")
						{
							Engine = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/Engine07ScrewCowlGarage"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
						}
					}
					else
					{
						Hood = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/HoodOpen"), transform.position, transform.rotation) as GameObject;

						if (VehicleID.Substring(95, 1) == "3")
						{
							Engine = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/Engine07RootsGarage"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
						}
						else if (VehicleID.Substring(95, 1) == "4")
						{
							Engine = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/Engine07ScrewGarage"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
						}
					}
				}
				else
				{
					if (int.Parse(ScoopName) >= 2)
					{
						if (ScoopName == "2")
						{
							Hood = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Scoop2"), transform.position, transform.rotation) as GameObject;
						}
						else if (ScoopName == "3")
						{
							Hood = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Scoop3"), transform.position, transform.rotation) as GameObject;
						}
						else if (ScoopName == "4")
						{
							Hood = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Scoop4"), transform.position, transform.rotation) as GameObject;
						}
						else if (ScoopName == "7")
						{
							Hood = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Scoop5"), transform.position, transform.rotation) as GameObject;
						}
					}
					else if (int.Parse(VehicleID.Substring(91, 1)) >= 3)
					{
						Hood = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/HoodOpen"), transform.position, transform.rotation) as GameObject;

						// Index 95 is never 3 or 4 here, so 5 to 8 give Engine08Garage and index
						// 91 decides for 0, 1, 2 and 9. For example, 95 = "9" with 91 = "5" gives
						// Engine06Garage.
						if (VehicleID.Substring(95, 1) == "5" || VehicleID.Substring(95, 1) == "6" || VehicleID.Substring(95, 1) == "7" || VehicleID.Substring(95, 1) == "8")
						{
							Engine = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/Engine08Garage"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
						}
						else if (VehicleID.Substring(91, 1) == "3")
						{
							Engine = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/Engine04Garage"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
						}
						else if (VehicleID.Substring(91, 1) == "4")
						{
							Engine = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/Engine05Garage"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
						}
						else if (VehicleID.Substring(91, 1) == "5")
						{
							Engine = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/Engine06Garage"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
						}
						else
						{
							Engine = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/Engine02Garage"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
						}
					}
					else
					{
						Hood = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Hood"), transform.position, transform.rotation) as GameObject;
					}
				}

				if (Hood)
				{
					Hood.name = "Hood";
					Hood.transform.parent = this.transform;
				}

				if (Engine)
				{
					Engine.name = "Engine";
					Engine.transform.parent = this.transform;
				}
			}
			else if (VehicleID.Substring(0, 2) == "75" || VehicleID.Substring(0, 2) == "76")
			{
				// Prefixes 75 and 76, like 74, are reached only when the dragzine test failed.
				// They follow the same hood and engine rules as 74.
				if (VehicleID.Substring(95, 1) == "3" || VehicleID.Substring(95, 1) == "4")
				{
					if (int.Parse(ScoopName) >= 2)
					{
						Hood = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Scoop2Open"), transform.position, transform.rotation) as GameObject;

						if (VehicleID.Substring(95, 1) == "3")
						{
							Engine = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/Engine07RootsCowlGarage"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
						}
						else if (VehicleID.Substring(95, 1) == "4")
						{
							Engine = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/Engine07ScrewCowlGarage"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
						}
					}
					else
					{
						Hood = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/HoodOpen"), transform.position, transform.rotation) as GameObject;

						if (VehicleID.Substring(95, 1) == "3")
						{
							Engine = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/Engine07RootsGarage"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
						}
						else if (VehicleID.Substring(95, 1) == "4")
						{
							Engine = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/Engine07ScrewGarage"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
						}
					}
				}
				else
				{
					if (int.Parse(ScoopName) >= 2)
					{
						if (ScoopName == "2")
						{
							Hood = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Scoop2"), transform.position, transform.rotation) as GameObject;
						}
						else if (ScoopName == "3")
						{
							Hood = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Scoop3"), transform.position, transform.rotation) as GameObject;
						}
						else if (ScoopName == "4")
						{
							Hood = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Scoop4"), transform.position, transform.rotation) as GameObject;
						}
						else if (ScoopName == "7")
						{
							Hood = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Scoop5"), transform.position, transform.rotation) as GameObject;
						}
					}
					else if (int.Parse(VehicleID.Substring(91, 1)) >= 3)
					{
						Hood = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/HoodOpen"), transform.position, transform.rotation) as GameObject;

						if (VehicleID.Substring(95, 1) == "5" || VehicleID.Substring(95, 1) == "6" || VehicleID.Substring(95, 1) == "7" || VehicleID.Substring(95, 1) == "8")
						{
							Engine = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/Engine08Garage"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
						}
						else if (VehicleID.Substring(91, 1) == "3")
						{
							Engine = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/Engine04Garage"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
						}
						else if (VehicleID.Substring(91, 1) == "4")
						{
							Engine = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/Engine05Garage"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
						}
						else if (VehicleID.Substring(91, 1) == "5")
						{
							Engine = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/Engine06Garage"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
						}
						else
						{
							// Index 91 values 6 to 9 end here when index 95 is outside 5 to 8. For
							// example, 95 = "0" with 91 = "7" gives Engine02Garage.
							Engine = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/Engine02Garage"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
						}
					}
					else
					{
						Hood = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Hood"), transform.position, transform.rotation) as GameObject;

					}
				}

				if (Hood)
				{
					Hood.name = "Hood";
					Hood.transform.parent = this.transform;
				}

				if (Engine)
				{
					Engine.name = "Engine";
					Engine.transform.parent = this.transform;
				}
			}
			else if (Memory.HasCustomPaint(VehicleID, PaintID) == Memory.RealRacer.sullivan)
			{
				// The sullivan branch uses CSPM hood prefabs. It names and parents each part right
				// after creating it, and there are no shared guards at the end. Index 95 "3" and
				// "4" both give the same Roots engine prefab, with no cowl variant and no
				// dependence on the scoop code.
				if (VehicleID.Substring(95, 1) == "3" || VehicleID.Substring(95, 1) == "4")
				{
					Hood = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/HoodOpenCSPM"), transform.position, transform.rotation) as GameObject;
					Hood.name = "Hood";
					Hood.transform.parent = this.transform;

					Engine = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Engine07RootsGarageCS"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
					Engine.name = "Engine";
					Engine.transform.parent = this.transform;
				}
				else
				{
					if (int.Parse(ScoopName) >= 2)
					{
						// With a code of 2 or more, the scoop is a separate Scoop object on top of
						// the closed HoodCSPM. Like the engines, it is turned 180 degrees about Y.
						// Codes 4 to 6 share Scoop4 and codes 7 to 9 share Scoop5.
						Hood = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/HoodCSPM"), transform.position, transform.rotation) as GameObject;
						Hood.name = "Hood";
						Hood.transform.parent = this.transform;
						if (ScoopName == "2")
						{
							Scoop = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Scoop2"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
						}
						else if (ScoopName == "3")
						{
							Scoop = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Scoop3"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
						}
						else if (ScoopName == "4" || ScoopName == "5" || ScoopName == "6")
						{
							Scoop = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Scoop4"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
						}
						else if (ScoopName == "7" || ScoopName == "8" || ScoopName == "9")
						{
							Scoop = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Scoop5"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
						}
						Scoop.name = "Scoop";
						Scoop.transform.parent = this.transform;
					}
					else if (int.Parse(VehicleID.Substring(91, 1)) >= 3)
					{
						// A code below 2 with index 91 of 3 or more opens the CSPM hood. The
						// engine follows the 71 to 76 table, with index 95 values 5 to 8 first.
						Hood = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/HoodOpenCSPM"), transform.position, transform.rotation) as GameObject;
						Hood.name = "Hood";
						Hood.transform.parent = this.transform;
						// Engine and Scoop are cleared after the Destroy calls at the top, so this
						// test sees only parts created in this call.
						if (!Engine && !Scoop)
						{
							if (VehicleID.Substring(95, 1) == "5" || VehicleID.Substring(95, 1) == "6" || VehicleID.Substring(95, 1) == "7" || VehicleID.Substring(95, 1) == "8")
							{
								Engine = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/Engine08Garage"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
							}
							else if (VehicleID.Substring(91, 1) == "3")
							{
								Engine = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/Engine04Garage"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
							}
							else if (VehicleID.Substring(91, 1) == "4")
							{
								Engine = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/Engine05Garage"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
							}
							else if (VehicleID.Substring(91, 1) == "5")
							{
								Engine = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/Engine06Garage"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
							}
							else
							{
								Engine = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/Engine02Garage"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
							}
							Engine.name = "Engine";
							Engine.transform.parent = this.transform;
						}
					}
					else
					{
						// A code below 2 with index 91 from 0 to 2 gives only the closed CSPM
						// hood, with no scoop or engine.
						Hood = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/HoodCSPM"), transform.position, transform.rotation) as GameObject;
						Hood.name = "Hood";
						Hood.transform.parent = this.transform;

					}
				}
			}
			else if (Memory.HasCustomPaint(VehicleID, PaintID) == Memory.RealRacer.farmtruck)
			{
				// For index 95 "3" and "4", this branch tests the exact text "2" rather than
				// int.Parse >= 2. Any other code, including "3" and up, gets the open hood with
				// the plain Roots or Screw engine.
				if (VehicleID.Substring(95, 1) == "3" || VehicleID.Substring(95, 1) == "4")
				{
					if (ScoopName == "2")
					{
						Hood = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/HoodFarmTruck"), transform.position, transform.rotation) as GameObject;
						Hood.name = "Hood";
						Hood.transform.parent = this.transform;
						// The open scoop is a separate Scoop object placed over the closed
						// HoodFarmTruck, turned 180 degrees about Y.
						Scoop = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Scoop2Open"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
						Scoop.name = "Scoop";
						Scoop.transform.parent = this.transform;
						if (VehicleID.Substring(95, 1) == "3")
						{
							Engine = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/Engine07RootsCowlGarage"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
						}
						else if (VehicleID.Substring(95, 1) == "4")
						{
							Engine = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/Engine07ScrewCowlGarage"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
						}
						Engine.name = "Engine";
						Engine.transform.parent = this.transform;
					}
					else
					{
						Hood = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/HoodOpenFarmTruck"), transform.position, transform.rotation) as GameObject;
						Hood.name = "Hood";
						Hood.transform.parent = this.transform;

						if (VehicleID.Substring(95, 1) == "3")
						{
							Engine = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/Engine07RootsGarage"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
						}
						else if (VehicleID.Substring(95, 1) == "4")
						{
							Engine = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/Engine07ScrewGarage"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
						}
						Engine.name = "Engine";
						Engine.transform.parent = this.transform;
					}
				}
				else
				{
					if (int.Parse(ScoopName) >= 2)
					{
						// With index 95 not 3 or 4, codes of 2 or more give the closed farmtruck
						// hood plus a separate scoop. The scoop uses the same code table as the
						// sullivan branch, and no engine is created.
						Hood = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/HoodFarmTruck"), transform.position, transform.rotation) as GameObject;
						Hood.name = "Hood";
						Hood.transform.parent = this.transform;
						if (ScoopName == "2")
						{
							Scoop = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Scoop2"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
						}
						else if (ScoopName == "3")
						{
							Scoop = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Scoop3"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
						}
						else if (ScoopName == "4" || ScoopName == "5" || ScoopName == "6")
						{
							Scoop = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Scoop4"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
						}
						else if (ScoopName == "7" || ScoopName == "8" || ScoopName == "9")
						{
							Scoop = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Scoop5"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
						}
						Scoop.name = "Scoop";
						Scoop.transform.parent = this.transform;
					}
					else if (VehicleID.Substring(91, 1) == "4" || VehicleID.Substring(91, 1) == "5")
					{
						// For codes below 2, only index 91 values 4 and 5 open the hood here. In
						// the prefix branches any value from 3 up does, but here index 91 "3" gets
						// the closed HoodFarmTruck.
						Hood = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/HoodOpenFarmTruck"), transform.position, transform.rotation) as GameObject;
						Hood.name = "Hood";
						Hood.transform.parent = this.transform;
						// Engine and Scoop are both null at this point, because this branch
						// assigns only Hood before the test. The inner block therefore runs: "4"
						// gives Engine05Garage and "5" gives Engine06Garage.
						if (!Engine && !Scoop)
						{
							if (VehicleID.Substring(91, 1) == "4")
							{
								Engine = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/Engine05Garage"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
							}
							else
							{
								Engine = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/Engine06Garage"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
							}
							Engine.name = "Engine";
							Engine.transform.parent = this.transform;
						}
					}
					else
					{
						// A code below 2 with index 91 at 0 to 3 or 6 and up gives only the closed
						// farmtruck hood.
						Hood = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/HoodFarmTruck"), transform.position, transform.rotation) as GameObject;
						Hood.name = "Hood";
						Hood.transform.parent = this.transform;

					}
				}
			}
			else if (VehicleID.Substring(0, 2) == "68" && Memory.HasCustomPaint(null, null) == Memory.RealRacer.azn)
			{
				// This branch creates only a hood, and no engine.
				Hood = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Hood2"), transform.position, transform.rotation) as GameObject;
				Hood.name = "Hood";
				Hood.transform.parent = this.transform;
			}
			else if (VehicleID.Substring(0, 2) == "77")
			{
				// Prefix 77 with code exactly "0" uses Scoop3 as its hood and a Full engine
				// prefab, created with the vehicle rotation unchanged. Index 95 is checked before
				// index 91, so 95 = "6" gives EngineFullTwins whatever index 91 holds. If neither
				// index matches a listed value, for example 95 = "0" with 91 = "9", no engine is
				// created.
				if (ScoopName == "0")
				{
					Hood = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Scoop3"), transform.position, transform.rotation) as GameObject;

					if (VehicleID.Substring(95, 1) == "3")
					{
						Engine = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/EngineFullRoots"), transform.position, transform.rotation) as GameObject;
					}
					else if (VehicleID.Substring(95, 1) == "4")
					{
						Engine = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/EngineFullScrew"), transform.position, transform.rotation) as GameObject;
					}
					else if (VehicleID.Substring(95, 1) == "5")
					{
						Engine = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/EngineFullSingle"), transform.position, transform.rotation) as GameObject;
					}
					else if (VehicleID.Substring(95, 1) == "6")
					{
						Engine = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/EngineFullTwins"), transform.position, transform.rotation) as GameObject;
					}
					else if (VehicleID.Substring(95, 1) == "7" || VehicleID.Substring(95, 1) == "8")
					{
						Engine = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/EngineFullCent"), transform.position, transform.rotation) as GameObject;
					}
					else if (VehicleID.Substring(91, 1) == "0" || VehicleID.Substring(91, 1) == "1")
					{
						Engine = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/Engine01Full"), transform.position, transform.rotation) as GameObject;
					}
					else if (VehicleID.Substring(91, 1) == "2")
					{
						Engine = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/Engine03Full"), transform.position, transform.rotation) as GameObject;
					}
					else if (VehicleID.Substring(91, 1) == "3")
					{
						Engine = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/Engine04Full"), transform.position, transform.rotation) as GameObject;
					}
					else if (VehicleID.Substring(91, 1) == "4")
					{
						Engine = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/Engine05Full"), transform.position, transform.rotation) as GameObject;
					}
					else if (VehicleID.Substring(91, 1) == "5")
					{
						Engine = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/Engine06Full"), transform.position, transform.rotation) as GameObject;
					}
					else if (VehicleID.Substring(91, 1) == "6")
					{
						Engine = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/Engine02Full"), transform.position, transform.rotation) as GameObject;
					}
				}
				else if (VehicleID.Substring(95, 1) == "3" || VehicleID.Substring(95, 1) == "4")
				{
					// Any code other than "0" comes here or to the tests below, and they follow
					// the 74 to 76 rules. The exception is scoop code "3", which loads
					// ScoopSnorkle instead of Scoop3.
					if (int.Parse(ScoopName) >= 2)
					{
						Hood = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Scoop2Open"), transform.position, transform.rotation) as GameObject;

						if (VehicleID.Substring(95, 1) == "3")
						{
							Engine = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/Engine07RootsCowlGarage"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
						}
						else if (VehicleID.Substring(95, 1) == "4")
						{
							Engine = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/Engine07ScrewCowlGarage"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
						}
					}
					else
					{
						Hood = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/HoodOpen"), transform.position, transform.rotation) as GameObject;

						if (VehicleID.Substring(95, 1) == "3")
						{
							Engine = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/Engine07RootsGarage"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
						}
						else if (VehicleID.Substring(95, 1) == "4")
						{
							Engine = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/Engine07ScrewGarage"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
						}
					}
				}
				else
				{
					if (int.Parse(ScoopName) >= 2)
					{
						if (ScoopName == "2")
						{
							Hood = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Scoop2"), transform.position, transform.rotation) as GameObject;

						}
						else if (ScoopName == "3")
						{
							Hood = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/ScoopSnorkle"), transform.position, transform.rotation) as GameObject;
						}
						else if (ScoopName == "4")
						{
							Hood = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Scoop4"), transform.position, transform.rotation) as GameObject;
						}
						else if (ScoopName == "7")
						{
							Hood = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Scoop5"), transform.position, transform.rotation) as GameObject;
						}
					}
					else if (int.Parse(VehicleID.Substring(91, 1)) >= 3)
					{
						// A code of "1", or a negative paint-screen index, with index 91 of 3 or
						// more opens the hood. The engine then follows the 74 to 76 table.
						Hood = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/HoodOpen"), transform.position, transform.rotation) as GameObject;

						if (VehicleID.Substring(95, 1) == "5" || VehicleID.Substring(95, 1) == "6" || VehicleID.Substring(95, 1) == "7" || VehicleID.Substring(95, 1) == "8")
						{
							Engine = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/Engine08Garage"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
						}
						else if (VehicleID.Substring(91, 1) == "3")
						{
							Engine = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/Engine04Garage"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
						}
						else if (VehicleID.Substring(91, 1) == "4")
						{
							Engine = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/Engine05Garage"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
						}
						else if (VehicleID.Substring(91, 1) == "5")
						{
							Engine = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/Engine06Garage"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
						}
						else
						{
							Engine = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/Engine02Garage"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
						}
					}
					else
					{
						Hood = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Hood"), transform.position, transform.rotation) as GameObject;

					}
				}
				Hood.name = "Hood";
				Hood.transform.parent = this.transform;
				if (Engine)
				{
					Engine.name = "Engine";
					Engine.transform.parent = this.transform;
				}
			}
			else if (Memory.bIsSteelBody(int.Parse(VehicleID.Substring(0, 2))) || Memory.bIsProMod(int.Parse(VehicleID.Substring(0, 2))) || Memory.bIsRoadster(int.Parse(VehicleID.Substring(0, 2))))
			{
				// This block is the first test of the if/else chain that follows. When it runs,
				// the rest of the chain is skipped and does not assign Hood, Scoop or Engine again.
				// Reassigning a field does not destroy the object it pointed to before.
				if (VehicleID.Substring(95, 1) == "3" || VehicleID.Substring(95, 1) == "4")
				{
					if (ScoopName == "2")
					{
						Hood = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Hood"), transform.position, transform.rotation) as GameObject;
						Hood.name = "Hood";
						Hood.transform.parent = this.transform;
						Scoop = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Scoop2Open"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
						Scoop.name = "Scoop";
						Scoop.transform.parent = this.transform;
						if (VehicleID.Substring(95, 1) == "3")
						{
							Engine = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/Engine07RootsCowlGarage"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
						}
						else if (VehicleID.Substring(95, 1) == "4")
						{
							Engine = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/Engine07ScrewCowlGarage"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
						}
						Engine.name = "Engine";
						Engine.transform.parent = this.transform;
					}
					else
					{
						// For body-type vehicles with index 95 "3" or "4", any code other than
						// exactly "2" opens the hood with the plain Roots or Screw engine.
						Hood = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/HoodOpen"), transform.position, transform.rotation) as GameObject;
						Hood.name = "Hood";
						Hood.transform.parent = this.transform;

						if (VehicleID.Substring(95, 1) == "3")
						{
							Engine = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/Engine07RootsGarage"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
						}
						else if (VehicleID.Substring(95, 1) == "4")
						{
							Engine = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/Engine07ScrewGarage"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
						}
						Engine.name = "Engine";
						Engine.transform.parent = this.transform;
					}
				}

				else if (ScoopName == "2" && (VehicleID.Substring(91, 1) == "4" || VehicleID.Substring(91, 1) == "5"))
				{
					// This case is tested before the general scoop-code test below. So code "2"
					// with index 91 at 4 or 5 gets the open scoop and an engine instead of the
					// closed Scoop2. For example, code "2" with 91 = "4" loads Scoop2Open and
					// Engine05Garage, while 91 = "3" loads Scoop2 and no engine.
					Hood = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Hood"), transform.position, transform.rotation) as GameObject;
					Hood.name = "Hood";
					Hood.transform.parent = this.transform;
					Scoop = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Scoop2Open"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
					Scoop.name = "Scoop";
					Scoop.transform.parent = this.transform;
					if (VehicleID.Substring(91, 1) == "4")
					{
						Engine = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/Engine05Garage"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
					}
					else if (VehicleID.Substring(91, 1) == "5")
					{
						Engine = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/Engine06Garage"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
					}
					Engine.name = "Engine";
					Engine.transform.parent = this.transform;
				}
				else if (int.Parse(ScoopName) >= 2)
				{
					// Codes of 2 or more that reach here get the closed Hood plus a separate Scoop
					// object, with no engine. Codes 4 to 6 share Scoop4 and codes 7 to 9 share
					// Scoop5.
					Hood = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Hood"), transform.position, transform.rotation) as GameObject;
					Hood.name = "Hood";
					Hood.transform.parent = this.transform;
					if (ScoopName == "2")
					{
						Scoop = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Scoop2"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
					}
					else if (ScoopName == "3")
					{
						Scoop = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Scoop3"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
					}
					else if (ScoopName == "4" || ScoopName == "5" || ScoopName == "6")
					{
						Scoop = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Scoop4"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
					}
					else if (ScoopName == "7" || ScoopName == "8" || ScoopName == "9")
					{
						Scoop = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Scoop5"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
					}
					Scoop.name = "Scoop";
					Scoop.transform.parent = this.transform;
				}
				else if (int.Parse(VehicleID.Substring(91, 1)) >= 3)
				{
					// A code below 2 with index 91 of 3 or more opens the hood. Engine and Scoop
					// are still null here, so the engine is always chosen, with index 95 values 5
					// to 8 taking Engine08Garage first.
					Hood = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/HoodOpen"), transform.position, transform.rotation) as GameObject;
					Hood.name = "Hood";
					Hood.transform.parent = this.transform;
					if (!Engine && !Scoop)
					{
						if (VehicleID.Substring(95, 1) == "5" || VehicleID.Substring(95, 1) == "6" || VehicleID.Substring(95, 1) == "7" || VehicleID.Substring(95, 1) == "8")
						{
							Engine = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/Engine08Garage"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
						}
						else if (VehicleID.Substring(91, 1) == "3")
						{
							Engine = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/Engine04Garage"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
						}
						else if (VehicleID.Substring(91, 1) == "4")
						{
							Engine = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/Engine05Garage"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
						}
						else if (VehicleID.Substring(91, 1) == "5")
						{
							Engine = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/Engine06Garage"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
						}
						else
						{
							Engine = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/Engine02Garage"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
						}
						Engine.name = "Engine";
						Engine.transform.parent = this.transform;
					}
				}
				else
				{
					// A code below 2 with index 91 from 0 to 2 ends with the closed Hood alone.
					Hood = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Hood"), transform.position, transform.rotation) as GameObject;
					Hood.name = "Hood";
					Hood.transform.parent = this.transform;

				}
			}
			else
			{
				// A vehicle that no earlier test accepts gets only an engine, from the prefab
				// names without the Garage suffix, and no new hood. Index 95 values 3 to 8 decide
				// first, then index 91 from 0 to 6. Anything else, such as 95 = "0" with 91 = "9",
				// falls back to Engine01.
				if (VehicleID.Substring(95, 1) == "3")
				{
					Engine = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/Engine07Roots"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
				}
				else if (VehicleID.Substring(95, 1) == "4")
				{
					Engine = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/Engine07Screw"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
				}
				else if (VehicleID.Substring(95, 1) == "5")
				{
					Engine = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/EngineSingle"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
				}
				else if (VehicleID.Substring(95, 1) == "6")
				{
					Engine = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/EngineTwins"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
				}
				else if (VehicleID.Substring(95, 1) == "7" || VehicleID.Substring(95, 1) == "8")
				{
					Engine = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/EngineCent"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
				}
				else if (VehicleID.Substring(91, 1) == "0" || VehicleID.Substring(91, 1) == "1")
				{
					Engine = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/Engine01"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
				}
				else if (VehicleID.Substring(91, 1) == "2")
				{
					Engine = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/Engine03"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
				}
				else if (VehicleID.Substring(91, 1) == "3")
				{
					Engine = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/Engine04"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
				}
				else if (VehicleID.Substring(91, 1) == "4")
				{
					Engine = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/Engine05"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
				}
				else if (VehicleID.Substring(91, 1) == "5")
				{
					Engine = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/Engine06"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
				}
				else if (VehicleID.Substring(91, 1) == "6")
				{
					Engine = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/Engine02"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
				}
				else
				{
					Engine = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/Engine01"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
				}

				Engine.name = "Engine";
				Engine.transform.parent = this.transform;

			}

			// This test runs after the chain whatever branch was taken. So every prefix that the
			// three Memory checks accept gets a BoostMesh, not only the ones that reached the
			// body-type branch. The empty block keeps prefix 77 with code "0" from getting one.
			if (Memory.bIsSteelBody(int.Parse(VehicleID.Substring(0, 2))) || Memory.bIsProMod(int.Parse(VehicleID.Substring(0, 2))) || Memory.bIsRoadster(int.Parse(VehicleID.Substring(0, 2))))
			{
				if (VehicleID.Substring(0, 2) == "77" && ScoopName == "0")
				{

				}
				else
				{
					// Index 95 "7" gives SmallBoost and "8" gives BigBoost, both turned 180
					// degrees about Y like the engines. Every other value gets NoBoost with the
					// vehicle rotation unchanged.
					if (VehicleID.Substring(95, 1) == "7")
					{
						BoostMesh = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/SmallBoost"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
					}
					else if (VehicleID.Substring(95, 1) == "8")
					{
						BoostMesh = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/BigBoost"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
					}
					else
					{
						BoostMesh = Instantiate(Resources.Load("" + VehicleID.Substring(0, 2) + "/NoBoost"), transform.position, transform.rotation) as GameObject;
					}

					BoostMesh.name = "BoostMesh";
					BoostMesh.transform.parent = this.transform;
				}
			}

			// Each of the two-character codes at PaintID indexes 12–13 and 40–41 is checked with
			// bHasRS against the vehicle prefix. Stripes are removed only when both checks fail;
			// if either passes, stripe objects are left alone.
			if (!Memory.bHasRS(VehicleID.Substring(0, 2), PaintID.Substring(12, 2)) && !Memory.bHasRS(VehicleID.Substring(0, 2), PaintID.Substring(40, 2)))
			{
				// FindGameObjectsWithTag searches the whole scene and returns only active objects.
				// So this destroys every active object tagged Stripes, not just those under this
				// vehicle, and the destruction is deferred to the end of the frame.
				GameObject[] gos = GameObject.FindGameObjectsWithTag("Stripes");
				foreach (GameObject go in gos)
					Destroy(go);
			}


			// Paint runs last, after the new parts have been created and parented under this
			// transform. The parts destroyed at the top still exist until the frame ends, so they
			// are also present during this call.
			GetComponent<PaintCar>().Paint();
		}


		#endregion
	}
}

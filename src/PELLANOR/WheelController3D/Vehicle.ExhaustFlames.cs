/*
 * Swaps the vehicle's exhaust flame effects between "on" and "off" prefabs as the throttle
 * changes, spawning them at fixed anchor points and parenting them to the vehicle. ExhaustFlames
 * reads single characters of the VehicleID string, plus body-type checks on Memory keyed by its
 * first two characters, to choose four or two anchors per side and a plain or blue prefab. The
 * state it shares is the eight FireL/FireR object fields and ExhaustFlameState, which remembers
 * the last mode built so flames are rebuilt only when the throttle flips. In the "_Garage" scene
 * the flames are removed instead of spawned.
 */
using System;
using UnityEngine;

namespace PELLANOR.WheelController3D
{
	public partial class Vehicle : Photon.MonoBehaviour
	{
		/// <summary>
		/// Does real work only when Throttle disagrees with ExhaustFlameState, so repeated calls
		/// with an unchanged throttle cost just the string and scene checks.
		/// </summary>
		void ExhaustFlames()
		{		
			// Application.loadedLevelName is the name of the active scene; in "_Garage" all eight
			// flame fields are destroyed and the method returns before any spawning, so no flames
			// appear there whatever Throttle is, and ExhaustFlameState is left as it was.
			if(Application.loadedLevelName == "_Garage") 
			{
				Destroy(FireL1);
				Destroy(FireL2);
				Destroy(FireL3);
				Destroy(FireL4);
				Destroy(FireR1);
				Destroy(FireR2);	
				Destroy(FireR3);	
				Destroy(FireR4);	
				return;
			}
			
			// When FireBall is true the whole method does nothing: existing flame objects are
			// neither destroyed nor replaced and ExhaustFlameState keeps its value.
			if(FireBall == false)
			{
				// The first two characters of VehicleID are parsed as an integer, e.g. "07..."
				// gives 7, and passed to the three Memory body checks; || stops at the first one
				// that returns true. int.Parse throws FormatException if those characters are not
				// a number, and Substring throws ArgumentOutOfRangeException if the string is too
				// short: index 92 needs at least 93 characters and index 95 needs at least 96.
				if(Memory.bIsSteelBody(int.Parse(VehicleID.Substring(0,2))) == true || Memory.bIsProMod(int.Parse(VehicleID.Substring(0,2))) == true || Memory.bIsRoadster(int.Parse(VehicleID.Substring(0,2))) == true)
				{
					// 4 EXHAUSTS
					if(VehicleID.Substring(92,1) == "2")
					{				
						// Reached when character 92 is "2"; if it is anything other than "2", "3"
						// or "4" this body-type branch does nothing. The != 1 check makes this a
						// one-shot transition: with Throttle true and any state other than 1, all
						// eight objects are rebuilt and the state becomes 1, and later calls with
						// Throttle still true change nothing.
						if(Throttle == true && ExhaustFlameState != 1)
						{
							// Old objects are destroyed before their fields are overwritten;
							// without this the previous flames would stay in the scene with no
							// field referring to them.
							Destroy(FireL1);
							Destroy(FireL2);
							Destroy(FireL3);
							Destroy(FireL4);
							Destroy(FireR1);
							Destroy(FireR2);	
							Destroy(FireR3);	
							Destroy(FireR4);
							
							// Exhaust ON
							FireL1 = Instantiate(Resources.Load("ExhaustFlameOn"),FireL1Location.transform.position,FireL1Location.transform.rotation) as GameObject;	
							// Each flame is spawned at the world position and rotation of its own
							// anchor object, loading the prefab once per flame. The "as
							// GameObject" cast gives null if the loaded asset is not a GameObject,
							// and the name assignment below would then throw.
							FireL2 = Instantiate(Resources.Load("ExhaustFlameOn"),FireL2Location.transform.position,FireL2Location.transform.rotation) as GameObject;
							FireL3 = Instantiate(Resources.Load("ExhaustFlameOn"),FireL3Location.transform.position,FireL3Location.transform.rotation) as GameObject;
							FireL4 = Instantiate(Resources.Load("ExhaustFlameOn"),FireL4Location.transform.position,FireL4Location.transform.rotation) as GameObject;
							FireR1 = Instantiate(Resources.Load("ExhaustFlameOn"),FireR1Location.transform.position,FireR1Location.transform.rotation) as GameObject;
							FireR2 = Instantiate(Resources.Load("ExhaustFlameOn"),FireR2Location.transform.position,FireR2Location.transform.rotation) as GameObject;	
							FireR3 = Instantiate(Resources.Load("ExhaustFlameOn"),FireR3Location.transform.position,FireR3Location.transform.rotation) as GameObject;
							FireR4 = Instantiate(Resources.Load("ExhaustFlameOn"),FireR4Location.transform.position,FireR4Location.transform.rotation) as GameObject;
							
							// Renaming replaces the "(Clone)" suffix Unity adds to instantiated
							// copies, so the objects keep fixed names under the vehicle. Setting
							// transform.parent keeps the world position they were spawned at, and
							// from then on each flame moves with the vehicle.
							FireL1.name = "FireL1";
							FireL1.transform.parent = this.transform;
							FireL2.name = "FireL2";
							FireL2.transform.parent = this.transform;	
							FireL3.name = "FireL3";
							FireL3.transform.parent = this.transform;												
							FireL4.name = "FireL4";
							FireL4.transform.parent = this.transform;
							FireR1.name = "FireR1";
							FireR1.transform.parent = this.transform;
							FireR2.name = "FireR2";
							FireR2.transform.parent = this.transform;	
							FireR3.name = "FireR3";
							FireR3.transform.parent = this.transform;												
							FireR4.name = "FireR4";
							FireR4.transform.parent = this.transform;
							
							// FIRE = 1 , NO FIRE =2										
							ExhaustFlameState = 1;					
						}
					
						// Exhaust OFF
						else if(Throttle == false && ExhaustFlameState != 2)
						{					
							// Same pattern as the on branch but with the "ExhaustFlameOff" prefab;
							// it runs once when Throttle turns false, and state 2 then blocks
							// further rebuilds until the throttle comes back on.
							Destroy(FireL1);
							Destroy(FireL2);
							Destroy(FireL3);
							Destroy(FireL4);
							Destroy(FireR1);
							Destroy(FireR2);	
							Destroy(FireR3);	
							Destroy(FireR4);
							
							// Exhaust OFF
							FireL1 = Instantiate(Resources.Load("ExhaustFlameOff"),FireL1Location.transform.position,FireL1Location.transform.rotation) as GameObject;	
							FireL2 = Instantiate(Resources.Load("ExhaustFlameOff"),FireL2Location.transform.position,FireL2Location.transform.rotation) as GameObject;
							FireL3 = Instantiate(Resources.Load("ExhaustFlameOff"),FireL3Location.transform.position,FireL3Location.transform.rotation) as GameObject;
							FireL4 = Instantiate(Resources.Load("ExhaustFlameOff"),FireL4Location.transform.position,FireL4Location.transform.rotation) as GameObject;
							FireR1 = Instantiate(Resources.Load("ExhaustFlameOff"),FireR1Location.transform.position,FireR1Location.transform.rotation) as GameObject;
							FireR2 = Instantiate(Resources.Load("ExhaustFlameOff"),FireR2Location.transform.position,FireR2Location.transform.rotation) as GameObject;	
							FireR3 = Instantiate(Resources.Load("ExhaustFlameOff"),FireR3Location.transform.position,FireR3Location.transform.rotation) as GameObject;
							FireR4 = Instantiate(Resources.Load("ExhaustFlameOff"),FireR4Location.transform.position,FireR4Location.transform.rotation) as GameObject;
							
							FireL1.name = "FireL1";
							FireL1.transform.parent = this.transform;
							FireL2.name = "FireL2";
							FireL2.transform.parent = this.transform;	
							FireL3.name = "FireL3";
							FireL3.transform.parent = this.transform;												
							FireL4.name = "FireL4";
							FireL4.transform.parent = this.transform;
							FireR1.name = "FireR1";
							FireR1.transform.parent = this.transform;
							FireR2.name = "FireR2";
							FireR2.transform.parent = this.transform;	
							FireR3.name = "FireR3";
							FireR3.transform.parent = this.transform;												
							FireR4.name = "FireR4";
							FireR4.transform.parent = this.transform;
										
							ExhaustFlameState = 2;
						}					
					}
				
					// 2 EXHAUSTS
					else if(VehicleID.Substring(92,1) == "3" || VehicleID.Substring(92,1) == "4") 
					{
						// Character 92 being "3" or "4" selects the two-anchor layout: only
						// FireL1, FireL2, FireR1 and FireR2 are touched, and FireL3, FireL4,
						// FireR3 and FireR4 are neither destroyed nor created here.
						if(Throttle == true && ExhaustFlameState != 1)
						{
							Destroy(FireL1);
							Destroy(FireL2);
							Destroy(FireR1);
							Destroy(FireR2);	
													
							// Exhaust ON
							if(VehicleID.Substring(95,1) == "1" || VehicleID.Substring(95,1) == "2" || VehicleID.Substring(95,1) == "9")
							{
								// Character 95 being "1", "2" or "9" picks the blue prefab,
								// anything else the plain one. FireL2 spawns at FireL1Location and
								// FireR2 at FireR1Location, so each side shows two flames stacked
								// at the same point.
								FireL1 = Instantiate(Resources.Load("ExhaustFlameBlueOn"),FireL1Location.transform.position,FireL1Location.transform.rotation) as GameObject;	
								FireL2 = Instantiate(Resources.Load("ExhaustFlameBlueOn"),FireL1Location.transform.position,FireL1Location.transform.rotation) as GameObject;						
								FireR1 = Instantiate(Resources.Load("ExhaustFlameBlueOn"),FireR1Location.transform.position,FireR1Location.transform.rotation) as GameObject;
								FireR2 = Instantiate(Resources.Load("ExhaustFlameBlueOn"),FireR1Location.transform.position,FireR1Location.transform.rotation) as GameObject;	
							}
							
							else
							{
								
								FireL1 = Instantiate(Resources.Load("ExhaustFlameOn"),FireL1Location.transform.position,FireL1Location.transform.rotation) as GameObject;	
								FireL2 = Instantiate(Resources.Load("ExhaustFlameOn"),FireL1Location.transform.position,FireL1Location.transform.rotation) as GameObject;						
								FireR1 = Instantiate(Resources.Load("ExhaustFlameOn"),FireR1Location.transform.position,FireR1Location.transform.rotation) as GameObject;
								FireR2 = Instantiate(Resources.Load("ExhaustFlameOn"),FireR1Location.transform.position,FireR1Location.transform.rotation) as GameObject;	
							}
							
							FireL1.name = "FireL1";
							FireL1.transform.parent = this.transform;
							FireL2.name = "FireL2";
							FireL2.transform.parent = this.transform;	
							FireR1.name = "FireR1";
							FireR1.transform.parent = this.transform;
							FireR2.name = "FireR2";
							FireR2.transform.parent = this.transform;	
							
							// FIRE = 1 , NO FIRE =2										
							ExhaustFlameState = 1;					
						}
					
						// Exhaust OFF
						else if(Throttle == false && ExhaustFlameState != 2)
						{					
							// Off mode in this layout builds only FireL1 and FireR1; after the
							// destroys above, FireL2 and FireR2 still refer to destroyed objects
							// and are recreated only when the throttle turns on again.
							Destroy(FireL1);
							Destroy(FireL2);
							Destroy(FireR1);
							Destroy(FireR2);
							
							// Exhaust OFF
							if(VehicleID.Substring(95,1) == "1" || VehicleID.Substring(95,1) == "2" || VehicleID.Substring(95,1) == "9")
							{
								// Same blue-or-plain choice by character 95 as in the on branch,
								// with the "Off" variants of the prefabs and one flame per side.
								FireL1 = Instantiate(Resources.Load("ExhaustFlameBlueOff"),FireL1Location.transform.position,FireL1Location.transform.rotation) as GameObject;						
								FireR1 = Instantiate(Resources.Load("ExhaustFlameBlueOff"),FireR1Location.transform.position,FireR1Location.transform.rotation) as GameObject;
							}
							
							else
							{
								FireL1 = Instantiate(Resources.Load("ExhaustFlameOff"),FireL1Location.transform.position,FireL1Location.transform.rotation) as GameObject;						
								FireR1 = Instantiate(Resources.Load("ExhaustFlameOff"),FireR1Location.transform.position,FireR1Location.transform.rotation) as GameObject;
							}
							

							FireL1.name = "FireL1";
							FireL1.transform.parent = this.transform;
							FireR1.name = "FireR1";
							FireR1.transform.parent = this.transform;										
							ExhaustFlameState = 2;
						}						
					}
				}
			
				else if(VehicleID.Substring(95,1) == "5" || VehicleID.Substring(95,1) == "6")
				{
					// Reached for vehicles that pass none of the three body checks and whose
					// character 95 is "5" or "6"; it uses the two-anchor layout, with two stacked
					// flames per side when on and one per side when off.
					if(Throttle == true && ExhaustFlameState != 1)
					{
						Destroy(FireL1);
						Destroy(FireL2);
						Destroy(FireR1);
						Destroy(FireR2);	
						
						if(VehicleID.Substring(95,1) == "1" || VehicleID.Substring(95,1) == "2" || VehicleID.Substring(95,1) == "9")
						{
							FireL1 = Instantiate(Resources.Load("ExhaustFlameBlueOn"),FireL1Location.transform.position,FireL1Location.transform.rotation) as GameObject;	
							FireL2 = Instantiate(Resources.Load("ExhaustFlameBlueOn"),FireL1Location.transform.position,FireL1Location.transform.rotation) as GameObject;						
							FireR1 = Instantiate(Resources.Load("ExhaustFlameBlueOn"),FireR1Location.transform.position,FireR1Location.transform.rotation) as GameObject;
							FireR2 = Instantiate(Resources.Load("ExhaustFlameBlueOn"),FireR1Location.transform.position,FireR1Location.transform.rotation) as GameObject;
						}
						
						else
						{
							
							FireL1 = Instantiate(Resources.Load("ExhaustFlameOn"),FireL1Location.transform.position,FireL1Location.transform.rotation) as GameObject;	
							FireL2 = Instantiate(Resources.Load("ExhaustFlameOn"),FireL1Location.transform.position,FireL1Location.transform.rotation) as GameObject;						
							FireR1 = Instantiate(Resources.Load("ExhaustFlameOn"),FireR1Location.transform.position,FireR1Location.transform.rotation) as GameObject;
							FireR2 = Instantiate(Resources.Load("ExhaustFlameOn"),FireR1Location.transform.position,FireR1Location.transform.rotation) as GameObject;	
						}
						
						FireL1.name = "FireL1";
						FireL1.transform.parent = this.transform;
						FireL2.name = "FireL2";
						FireL2.transform.parent = this.transform;	
						FireR1.name = "FireR1";
						FireR1.transform.parent = this.transform;
						FireR2.name = "FireR2";
						FireR2.transform.parent = this.transform;	

						// State 1 is set only after all four objects are created and parented; if
						// a spawn or cast throws earlier, the state keeps its old value and the
						// next call attempts the whole rebuild again.
						ExhaustFlameState = 1;					
					}
				
					else if(Throttle == false && ExhaustFlameState != 2)
					{					
						// As in the on branch, the four two-anchor fields are destroyed first,
						// even though only FireL1 and FireR1 are rebuilt below.
						Destroy(FireL1);
						Destroy(FireL2);
						Destroy(FireR1);
						Destroy(FireR2);
						
						if(VehicleID.Substring(95,1) == "1" || VehicleID.Substring(95,1) == "2" || VehicleID.Substring(95,1) == "9")
						{
							FireL1 = Instantiate(Resources.Load("ExhaustFlameBlueOff"),FireL1Location.transform.position,FireL1Location.transform.rotation) as GameObject;						
							FireR1 = Instantiate(Resources.Load("ExhaustFlameBlueOff"),FireR1Location.transform.position,FireR1Location.transform.rotation) as GameObject;
						}
						
						else
						{
							FireL1 = Instantiate(Resources.Load("ExhaustFlameOff"),FireL1Location.transform.position,FireL1Location.transform.rotation) as GameObject;						
							FireR1 = Instantiate(Resources.Load("ExhaustFlameOff"),FireR1Location.transform.position,FireR1Location.transform.rotation) as GameObject;
						}

						// Naming and parenting cover just the two objects created in off mode;
						// touching FireL2 or FireR2 here would act on destroyed objects.
						FireL1.name = "FireL1";
						FireL1.transform.parent = this.transform;
						FireR1.name = "FireR1";
						FireR1.transform.parent = this.transform;										
						ExhaustFlameState = 2;
					}					
				}
			
				else
				{
					// Every remaining vehicle, one that passes none of the three body checks and
					// whose character 95 is not "5" or "6", gets the full four-anchor layout per
					// side with the plain prefab and never the blue one.
					if(Throttle == true && ExhaustFlameState != 1)
					{
						Destroy(FireL1);
						Destroy(FireL2);
						Destroy(FireL3);
						Destroy(FireL4);
						Destroy(FireR1);
						Destroy(FireR2);	
						Destroy(FireR3);	
						Destroy(FireR4);
						
						// Exhaust ON
						FireL1 = Instantiate(Resources.Load("ExhaustFlameOn"),FireL1Location.transform.position,FireL1Location.transform.rotation) as GameObject;	
						FireL2 = Instantiate(Resources.Load("ExhaustFlameOn"),FireL2Location.transform.position,FireL2Location.transform.rotation) as GameObject;
						FireL3 = Instantiate(Resources.Load("ExhaustFlameOn"),FireL3Location.transform.position,FireL3Location.transform.rotation) as GameObject;
						FireL4 = Instantiate(Resources.Load("ExhaustFlameOn"),FireL4Location.transform.position,FireL4Location.transform.rotation) as GameObject;
						FireR1 = Instantiate(Resources.Load("ExhaustFlameOn"),FireR1Location.transform.position,FireR1Location.transform.rotation) as GameObject;
						FireR2 = Instantiate(Resources.Load("ExhaustFlameOn"),FireR2Location.transform.position,FireR2Location.transform.rotation) as GameObject;	
						FireR3 = Instantiate(Resources.Load("ExhaustFlameOn"),FireR3Location.transform.position,FireR3Location.transform.rotation) as GameObject;
						FireR4 = Instantiate(Resources.Load("ExhaustFlameOn"),FireR4Location.transform.position,FireR4Location.transform.rotation) as GameObject;
						
						FireL1.name = "FireL1";
						FireL1.transform.parent = this.transform;
						FireL2.name = "FireL2";
						FireL2.transform.parent = this.transform;	
						FireL3.name = "FireL3";
						FireL3.transform.parent = this.transform;												
						FireL4.name = "FireL4";
						FireL4.transform.parent = this.transform;
						FireR1.name = "FireR1";
						FireR1.transform.parent = this.transform;
						FireR2.name = "FireR2";
						FireR2.transform.parent = this.transform;	
						FireR3.name = "FireR3";
						FireR3.transform.parent = this.transform;												
						FireR4.name = "FireR4";
						FireR4.transform.parent = this.transform;
						
						// FIRE = 1 , NO FIRE =2										
						ExhaustFlameState = 1;					
					}
				
					// Exhaust OFF
					else if(Throttle == false && ExhaustFlameState != 2)
					{					
						// Unlike the two-anchor layout, off mode here still fills all eight
						// fields, one "ExhaustFlameOff" flame per anchor, so on and off always
						// have the same number of objects.
						Destroy(FireL1);
						Destroy(FireL2);
						Destroy(FireL3);
						Destroy(FireL4);
						Destroy(FireR1);
						Destroy(FireR2);	
						Destroy(FireR3);	
						Destroy(FireR4);
						
						// Exhaust OFF
						FireL1 = Instantiate(Resources.Load("ExhaustFlameOff"),FireL1Location.transform.position,FireL1Location.transform.rotation) as GameObject;	
						FireL2 = Instantiate(Resources.Load("ExhaustFlameOff"),FireL2Location.transform.position,FireL2Location.transform.rotation) as GameObject;
						FireL3 = Instantiate(Resources.Load("ExhaustFlameOff"),FireL3Location.transform.position,FireL3Location.transform.rotation) as GameObject;
						FireL4 = Instantiate(Resources.Load("ExhaustFlameOff"),FireL4Location.transform.position,FireL4Location.transform.rotation) as GameObject;
						FireR1 = Instantiate(Resources.Load("ExhaustFlameOff"),FireR1Location.transform.position,FireR1Location.transform.rotation) as GameObject;
						FireR2 = Instantiate(Resources.Load("ExhaustFlameOff"),FireR2Location.transform.position,FireR2Location.transform.rotation) as GameObject;	
						FireR3 = Instantiate(Resources.Load("ExhaustFlameOff"),FireR3Location.transform.position,FireR3Location.transform.rotation) as GameObject;
						FireR4 = Instantiate(Resources.Load("ExhaustFlameOff"),FireR4Location.transform.position,FireR4Location.transform.rotation) as GameObject;
						
						FireL1.name = "FireL1";
						FireL1.transform.parent = this.transform;
						FireL2.name = "FireL2";
						FireL2.transform.parent = this.transform;	
						FireL3.name = "FireL3";
						FireL3.transform.parent = this.transform;												
						FireL4.name = "FireL4";
						FireL4.transform.parent = this.transform;
						FireR1.name = "FireR1";
						FireR1.transform.parent = this.transform;
						FireR2.name = "FireR2";
						FireR2.transform.parent = this.transform;	
						FireR3.name = "FireR3";
						FireR3.transform.parent = this.transform;												
						FireR4.name = "FireR4";
						FireR4.transform.parent = this.transform;
									
						// With the state at 2, a following call with Throttle false skips both
						// branches; a call with Throttle true goes back through the on branch and
						// replaces these eight objects.
						ExhaustFlameState = 2;
					}					
				}
		    }
		}
	}
}

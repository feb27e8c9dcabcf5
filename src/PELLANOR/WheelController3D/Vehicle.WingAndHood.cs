/*
 * Builds a car's wing and its hood-area parts (hood, engine, boost mesh) from prefabs under
 * Resources. Each prefab path comes from single characters of the VehicleID string, or from
 * Memory.PartIndex while a paint screen is open. Both methods follow the same steps: destroy the
 * current part objects, work out the prefab names, instantiate them at this transform's position,
 * name and parent them to this transform, then call PaintCar.Paint on the same GameObject. Every
 * path starts with the first two characters of VehicleID, which InstallHood also parses as an
 * integer model number for the Memory body-type checks. InstallHood reads VehicleID up to index 95
 * and PaintID up to index 41, so shorter strings make Substring throw ArgumentOutOfRangeException.
 */
using Photon;
using System;
using UnityEngine;

namespace PELLANOR.WheelController3D
{
    public partial class Vehicle : Photon.MonoBehaviour
    {
        /// <summary>
        /// Replaces the wing with the one selected by a single index character. "0" means no wing,
        /// and then Paint is not called.
        /// </summary>
        public void InstallWing()
        {
            // The old wing is removed before the index is checked, so an index of "0" leaves the
            // car with no wing at all.
            Destroy(Wing);
            string partindex = "0";
            // On the wing paint screen the index being previewed wins over the stored one.
            // ToString("0") writes the number with no decimal places, so 5 gives "5" and 12 gives
            // "12". A multi-digit result matches none of the single-digit tests below and falls
            // through to Wing3.
            if (Memory.GameScreen == "PaintWing")
            {
                partindex = Memory.PartIndex.ToString("0");
            }
            else
            {
                // Outside that screen, character 38 of VehicleID holds the stored wing choice.
                partindex = VehicleID.Substring(38, 1);
            }
            if (partindex != "0")
            {
                // HasCustomPaint is compared against two RealRacer values. The first match loads
                // the WingCSPM prefab, which, unlike the numbered wings, is not turned 180
                // degrees. When the result equals the second value tested, no wing is
                // instantiated, and Wing is not reassigned.
                if (Memory.HasCustomPaint(VehicleID, PaintID) == Memory.RealRacer.sullivan)
                {
                    Wing = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/WingCSPM"), transform.position, transform.rotation) as GameObject;
                    Wing.name = "Wing";
                    Wing.transform.parent = transform;
                }
                else if (Memory.HasCustomPaint(VehicleID, PaintID) != Memory.RealRacer.farmtruck)
                {
                    // Indexes map three to a prefab: "1"–"3" give Wing1, "4"–"6" give Wing2, and
                    // anything else gives Wing3. For example, model "69" with index "5" loads
                    // "69/Wing2".
                    if (partindex == "1" || partindex == "2" || partindex == "3")
                    {
                        // The numbered wing prefabs are spun 180 degrees about the Y axis relative
                        // to the car.
                        Wing = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Wing1"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
                    }
                    else if (partindex == "4" || partindex == "5" || partindex == "6")
                    {
                        Wing = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Wing2"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
                    }
                    else
                    {
                        Wing = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Wing3"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
                    }
                    // The instantiated copy is renamed "Wing" so its name is the same whichever
                    // prefab was used.
                    Wing.name = "Wing";
                    Wing.transform.parent = transform;
                }
                // Repaints only once the new wing, if any, is a child of this transform.
                GetComponent<PaintCar>().Paint();
            }
        }

        /// <summary>
        /// Rebuilds the hood, engine and boost mesh. Which ones appear depends on body type, the
        /// hood index and VehicleID characters 91 and 95. For steel body, ProMod and Roadster
        /// models, the engine prefab is picked first because that choice decides whether the hood
        /// loads in its "Open" or "Close" form.
        /// </summary>
        public void InstallHood()
        {
            // All four hood-area objects are destroyed up front. Scoop is destroyed but not
            // created again in this method.
            Destroy(Hood);
            Destroy(BoostMesh);
            Destroy(Scoop);
            Destroy(Engine);
            string partindex = "0";
            // showengine ends up as "", "Open" or "Close". It is used as a suffix in the hood
            // prefab name and as a flag for whether an engine was chosen.
            string showengine = string.Empty;
            // On the hood paint screen the previewed index is used instead of the stored one, with
            // the same integer formatting as in InstallWing.
            if (Memory.GameScreen == "PaintHood")
            {
                partindex = Memory.PartIndex.ToString("0");
            }
            else
            {
                // Outside that screen, character 46 of VehicleID holds the stored hood choice.
                partindex = VehicleID.Substring(46, 1);
            }
            // The first two characters are parsed as the model number for the three body-type
            // tests. A non-numeric prefix makes Int32.Parse throw FormatException.
            if (Memory.bIsSteelBody(Int32.Parse(VehicleID.Substring(0, 2))) || Memory.bIsProMod(Int32.Parse(VehicleID.Substring(0, 2))) || Memory.bIsRoadster(Int32.Parse(VehicleID.Substring(0, 2))))
            {
                string showreal = string.Empty;
                // A non-zero HasCustomPaint result adds the "Real" suffix to every hood prefab
                // name below, for example "69/Hood1Real" instead of "69/Hood1".
                if (Memory.HasCustomPaint(VehicleID, PaintID) != 0)
                {
                    showreal = "Real";
                }
				// Model "77" with hood "0" uses the "...Full" engine prefabs, instantiated without
				// the 180-degree turn. The boost-mesh step further down skips this same case.
				if ((partindex == "0") && (VehicleID.Substring(0, 2) == "77"))
				{
					// Character 95 selects the engine type, with the codes marked in the comments
					// here. Character 91 is checked when character 95 gives no match.
					if (VehicleID.Substring(95, 1) == "3") //Root
					{
						if (partindex == "0" || partindex == "1") {
							Engine = Instantiate (Resources.Load (VehicleID.Substring (0, 2) + "/Engine07RootsGarageFull"), transform.position, transform.rotation) as GameObject;
						} else if (partindex == "2") {
                            Engine = Instantiate (Resources.Load (VehicleID.Substring (0, 2) + "/Engine07RootsCowlGarageFull"), transform.position, transform.rotation) as GameObject;
						}
					}
					else if (VehicleID.Substring(95, 1) == "4") //Screw
					{
						if (partindex == "0" || partindex == "1") {
							Engine = Instantiate (Resources.Load (VehicleID.Substring (0, 2) + "/Engine07ScrewGarageFull"), transform.position, transform.rotation) as GameObject;
						} else if (partindex == "2") {
                            Engine = Instantiate (Resources.Load (VehicleID.Substring (0, 2) + "/Engine07ScrewCowlGarageFull"), transform.position, transform.rotation) as GameObject;
						}
					}
                    else
                    {
                        // Character 95 of "1", "2" or "9" together with character 91 of "3" gives
                        // the flat Lexan engine and an open hood. The hood then loads as
                        // "77/Hood0Open" or "77/Hood0OpenReal".
                        if ((VehicleID.Substring(95, 1) == "1" || VehicleID.Substring(95, 1) == "2" || VehicleID.Substring(95, 1) == "9") && VehicleID.Substring(91, 1) == "3")
                        {
                            showengine = "Open";
                            Engine = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/LexanFlatFull"), transform.position, transform.rotation) as GameObject;
                        }
                        else if (VehicleID.Substring(95, 1) == "5") //Single
                        {
                            Engine = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/EngineFullSingle"), transform.position, transform.rotation) as GameObject;
                        }
                        else if (VehicleID.Substring(95, 1) == "6") //Twins
                        {
                            Engine = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/EngineFullTwins"), transform.position, transform.rotation) as GameObject;
                        }
                        else if (VehicleID.Substring(95, 1) == "7" || VehicleID.Substring(95, 1) == "8") //Centuar
                        {
                            Engine = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/EngineFullCent"), transform.position, transform.rotation) as GameObject;
                        }
                        else if (VehicleID.Substring(91, 1) == "3")
                        {
                            // These engines leave showengine empty, so the hood still loads as
                            // plain "77/Hood0" plus the Real suffix.
                            Engine = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Engine04GarageFull"), transform.position, transform.rotation) as GameObject;
                        }
                        else if (VehicleID.Substring(91, 1) == "4")
                        {
                            Engine = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Engine05GarageFull"), transform.position, transform.rotation) as GameObject;
                        }
                        else if (VehicleID.Substring(91, 1) == "5")
                        {
                            Engine = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Engine06GarageFull"), transform.position, transform.rotation) as GameObject;
                        }
                        else if (partindex == "0" && VehicleID.Substring(95, 1) == "0" && VehicleID.Substring(91, 1) == "6") {
                            // Character 91 of "6" opens the hood. Character 95 of "0" picks
                            // Engine02GarageFull, and any other value picks Engine08GarageFull.
                            showengine = "Open";
                            Engine = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Engine02GarageFull"), transform.position, transform.rotation) as GameObject;
                        }
                        else if (partindex == "0" && VehicleID.Substring(95, 1) != "0" && VehicleID.Substring(91, 1) == "6") {
                            showengine = "Open";
                            Engine = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Engine08GarageFull"), transform.position, transform.rotation) as GameObject;
                        }
                        else if (VehicleID.Substring(95, 1) == "3") //Root
                        {
                            Engine = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/EngineFullRoots"), transform.position, transform.rotation) as GameObject;
                        }
                        else if (VehicleID.Substring(95, 1) == "4") //Screw
                        {
                            Engine = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/EngineFullScrew"), transform.position, transform.rotation) as GameObject;
                        }
                        else if (VehicleID.Substring(95, 1) == "5") //Single
                        {
                            Engine = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/EngineFullSingle"), transform.position, transform.rotation) as GameObject;
                        }
                        else if (VehicleID.Substring(95, 1) == "6") //Twins
                        {
                            Engine = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/EngineFullTwins"), transform.position, transform.rotation) as GameObject;
                        }
                        else if (VehicleID.Substring(95, 1) == "7" || VehicleID.Substring(95, 1) == "8") //Centuar
                        {
                            Engine = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/EngineFullCent"), transform.position, transform.rotation) as GameObject;
                        }
                        else if (VehicleID.Substring(91, 1) == "1")
                        {
                            // Character 91 maps to engine prefabs with shifted numbers: "1" to
                            // Engine01, "2" to Engine03, "3"–"5" to Engine04–06 and "6" to
                            // Engine02. The same mapping appears in the other engine chains.
                            Engine = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Engine01GarageFull"), transform.position, transform.rotation) as GameObject;
                        }
                        else if (VehicleID.Substring(91, 1) == "2")
                        {
                            Engine = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Engine03GarageFull"), transform.position, transform.rotation) as GameObject;
                        }
                        else if (VehicleID.Substring(91, 1) == "3")
                        {
                            Engine = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Engine04GarageFull"), transform.position, transform.rotation) as GameObject;
                        }
                        else if (VehicleID.Substring(91, 1) == "4")
                        {
                            Engine = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Engine05GarageFull"), transform.position, transform.rotation) as GameObject;
                        }
                        else if (VehicleID.Substring(91, 1) == "5")
                        {
                            Engine = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Engine06GarageFull"), transform.position, transform.rotation) as GameObject;
                        }
                        else if (VehicleID.Substring(91, 1) == "6")
                        {
                            Engine = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Engine02GarageFull"), transform.position, transform.rotation) as GameObject;
                        }
                    }
                }
                else
                {
                    // This covers every steel, ProMod or Roadster case except model 77 with hood
                    // 0. Int32.Parse requires partindex to be all digits and throws otherwise.
                    // Hoods 0–2 with character 95 of "3" or "4" always open. Hood "2" uses the
                    // Cowl engine variants. For example, model "69", hood "2" and character 95 "4"
                    // load "69/Engine07ScrewCowlGarage" and then "69/Hood2Open".
                    if (Int32.Parse(partindex) <= 2 && (VehicleID.Substring(95, 1) == "3" || VehicleID.Substring(95, 1) == "4"))
                    {
                        showengine = "Open";
                        if (VehicleID.Substring(95, 1) == "3") //Root
                        {
                            if (partindex == "0" || partindex == "1") {
                                Engine = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Engine07RootsGarage"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
                            } else if (partindex == "2") {
                                Engine = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Engine07RootsCowlGarage"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
                            }
                        }
                        else if (VehicleID.Substring(95, 1) == "4") //Screw
                        {
                            if (partindex == "0" || partindex == "1") {
                                Engine = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Engine07ScrewGarage"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
                            } else if (partindex == "2") {
                                Engine = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Engine07ScrewCowlGarage"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
                            }
                        }
                    }
                    else if ((VehicleID.Substring(95, 1) == "1" || VehicleID.Substring(95, 1) == "2" || VehicleID.Substring(95, 1) == "9") && (partindex == "0" || partindex == "1") && VehicleID.Substring(91, 1) == "3")
                    {
                        showengine = "Open";
                        // Euler(0, 0, 0) is the identity rotation, so the Lexan engines keep the
                        // car's orientation while the other garage engines are turned 180 degrees.
                        Engine = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/LexanFlat"), transform.position, transform.rotation * Quaternion.Euler(0f, 0f, 0f)) as GameObject;
                    }
                    else if ((VehicleID.Substring(95, 1) == "1" || VehicleID.Substring(95, 1) == "2" || VehicleID.Substring(95, 1) == "9") && partindex == "2" && VehicleID.Substring(91, 1) == "3")
                    {
                        showengine = "Open";
                        // The same Lexan condition with hood "2" swaps in the cowl-shaped Lexan
                        // prefab.
                        Engine = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/LexanCowl"), transform.position, transform.rotation * Quaternion.Euler(0f, 0f, 0f)) as GameObject;
                    }
                    else if (VehicleID.Substring(0, 2) == "69" && partindex == "3")
                    {
                        // For model "69", hood "3" always opens the engine bay. The engine is
                        // picked from character 95 first, then character 91, with Engine08Garage
                        // as the fallback. Hood 3's prefab name carries no showengine suffix, so
                        // the result is "69/Hood3" or "69/Hood3Real".
                        showengine = "Open";
                        if (VehicleID.Substring(95, 1) == "3") //Root
                        {
                            if (partindex == "0" || partindex == "1" || partindex == "3") {
                                Engine = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Engine07RootsGarage"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
                            } else if (partindex == "2") {
                                Engine = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Engine07RootsCowlGarage"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
                            }
                        }
                        else if (VehicleID.Substring(95, 1) == "4") //Screw
                        {
                            if (partindex == "0" || partindex == "1" || partindex == "3") {
                                Engine = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Engine07ScrewGarage"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
                            } else if (partindex == "2") {
                                Engine = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Engine07ScrewCowlGarage"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
                            }
                        }
                        else if (VehicleID.Substring(95, 1) == "5" || VehicleID.Substring(95, 1) == "6" || VehicleID.Substring(95, 1) == "7" || VehicleID.Substring(95, 1) == "8")
                        {
                            // All four character-95 codes from "5" to "8" share the Engine08Garage
                            // prefab on this path.
                            Engine = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Engine08Garage"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
                        }
                        else if (VehicleID.Substring(91, 1) == "3")
                        {
                            // Character 91 of "3" shows the Lexan engine when character 95 is "1",
                            // "2" or "9", and Engine04Garage otherwise.
                            if ((VehicleID.Substring(95, 1) == "1" || VehicleID.Substring(95, 1) == "2" || VehicleID.Substring(95, 1) == "9"))
                            {
                                Engine = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/LexanFlat"), transform.position, transform.rotation * Quaternion.Euler(0f, 0f, 0f)) as GameObject;
                            }
                            else
                            {
                                Engine = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Engine04Garage"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
                            }
                        }
                        else if (VehicleID.Substring(91, 1) == "4")
                        {
                            Engine = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Engine05Garage"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
                        }
                        else if (VehicleID.Substring(91, 1) == "5")
                        {
                            Engine = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Engine06Garage"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
                        }
                        else
                        {
                            Engine = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Engine08Garage"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
                        }
                    }
                    else
                    {
                        // The remaining cases open the hood only for hood index 0 or 1. Character
                        // 95 "0" with character 91 "3", "4" or "5" selects Engine04, 05 or
                        // 06Garage.
                        if (VehicleID.Substring(95, 1) == "0" && Int32.Parse(partindex) <= 1 && (VehicleID.Substring(91, 1) == "3" || VehicleID.Substring(91, 1) == "4" || VehicleID.Substring(91, 1) == "5")) {
                            showengine = "Open";
                            if (VehicleID.Substring(91, 1) == "3") {
                                Engine = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Engine04Garage"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
                            } else if (VehicleID.Substring(91, 1) == "4") {
                                Engine = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Engine05Garage"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
                            } else if (VehicleID.Substring(91, 1) == "5") {
                                Engine = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Engine06Garage"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
                            }
                        } else if (Int32.Parse(partindex) <= 1 && VehicleID.Substring(95, 1) == "0" && VehicleID.Substring(91, 1) == "6") {
                            // Character 91 "6" picks Engine02Garage when character 95 is "0", and
                            // Engine08Garage otherwise.
                            showengine = "Open";
                            Engine = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Engine02Garage"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
                        } else if (Int32.Parse(partindex) <= 1 && VehicleID.Substring(95, 1) != "0" && VehicleID.Substring(91, 1) == "6") {
                            showengine = "Open";
                            Engine = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Engine08Garage"), transform.position, transform.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
                        }
                        else
                        {
                            // "Close" means no engine object is created, and the hood name below
                            // is built straight from partindex.
                            showengine = "Close";
                        }
                    }
                }
                // The hood path is the model prefix, "Hood", the index, then optional suffixes.
                // For example, "Close" with index "4" and a custom paint loads "69/Hood4Real". An
                // open engine with index "1" and no custom paint loads "69/Hood1Open".
                if (showengine == "Close")
                {
                    Hood = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Hood" + partindex + showreal), transform.position, transform.rotation) as GameObject;
                }
                else if (partindex == "0")
                {
                    Hood = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Hood0" + showengine + showreal), transform.position, transform.rotation) as GameObject;
                }
                else if (partindex == "1")
                {
                    Hood = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Hood1" + showengine + showreal), transform.position, transform.rotation) as GameObject;
                }
                else if (partindex == "2")
                {
                    Hood = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Hood2" + showengine + showreal), transform.position, transform.rotation) as GameObject;
                }
                else if (partindex == "3")
                {
                    // Hood indexes 3–9 never take the showengine suffix.
                    Hood = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Hood3" + showreal), transform.position, transform.rotation) as GameObject;
                }
                else if (partindex == "4")
                {
                    Hood = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Hood4" + showreal), transform.position, transform.rotation) as GameObject;
                }
                else if (partindex == "5")
                {
                    Hood = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Hood5" + showreal), transform.position, transform.rotation) as GameObject;
                }
                else if (partindex == "6")
                {
                    Hood = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Hood6" + showreal), transform.position, transform.rotation) as GameObject;
                }
                else if (partindex == "7")
                {
                    Hood = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Hood7" + showreal), transform.position, transform.rotation) as GameObject;
                }
                else if (partindex == "8")
                {
                    Hood = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Hood8" + showreal), transform.position, transform.rotation) as GameObject;
                }
                else if (partindex == "9")
                {
                    Hood = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/Hood9" + showreal), transform.position, transform.rotation) as GameObject;
                }

            } else {
                // Models outside the three body types get no hood object, only an engine, always
                // turned 180 degrees. Character 95 is checked first, then character 91. Any
                // unlisted code, including character 91 "0", falls back to Engine01.
                if (VehicleID.Substring(95, 1) == "3") {
                    Engine = Instantiate (Resources.Load (VehicleID.Substring (0, 2) + "/Engine07Roots"), transform.position, transform.rotation * Quaternion.Euler (0f, 180f, 0f)) as GameObject;
                } else if (VehicleID.Substring(95, 1) == "4") {
                    Engine = Instantiate (Resources.Load (VehicleID.Substring (0, 2) + "/Engine07Screw"), transform.position, transform.rotation * Quaternion.Euler (0f, 180f, 0f)) as GameObject;
                } else if (VehicleID.Substring(95, 1) == "5") {
                    Engine = Instantiate (Resources.Load (VehicleID.Substring (0, 2) + "/EngineSingle"), transform.position, transform.rotation * Quaternion.Euler (0f, 180f, 0f)) as GameObject;
                } else if (VehicleID.Substring(95, 1) == "6") {
                    Engine = Instantiate (Resources.Load (VehicleID.Substring (0, 2) + "/EngineTwins"), transform.position, transform.rotation * Quaternion.Euler (0f, 180f, 0f)) as GameObject;
                } else if (VehicleID.Substring(95, 1) == "7" || VehicleID.Substring(95, 1) == "8") {
                    Engine = Instantiate (Resources.Load (VehicleID.Substring (0, 2) + "/EngineCent"), transform.position, transform.rotation * Quaternion.Euler (0f, 180f, 0f)) as GameObject;
                } else if (VehicleID.Substring(91, 1) == "0" || VehicleID.Substring(91, 1) == "1") {
                    Engine = Instantiate (Resources.Load (VehicleID.Substring (0, 2) + "/Engine01"), transform.position, transform.rotation * Quaternion.Euler (0f, 180f, 0f)) as GameObject;
                } else if (VehicleID.Substring(91, 1) == "2") {
                    Engine = Instantiate (Resources.Load (VehicleID.Substring (0, 2) + "/Engine03"), transform.position, transform.rotation * Quaternion.Euler (0f, 180f, 0f)) as GameObject;
                } else if (VehicleID.Substring(91, 1) == "3") {
                    Engine = Instantiate (Resources.Load (VehicleID.Substring (0, 2) + "/Engine04"), transform.position, transform.rotation * Quaternion.Euler (0f, 180f, 0f)) as GameObject;
                } else if (VehicleID.Substring(91, 1) == "4") {
                    Engine = Instantiate (Resources.Load (VehicleID.Substring (0, 2) + "/Engine05"), transform.position, transform.rotation * Quaternion.Euler (0f, 180f, 0f)) as GameObject;
                } else if (VehicleID.Substring(91, 1) == "5") {
                    Engine = Instantiate (Resources.Load (VehicleID.Substring (0, 2) + "/Engine06"), transform.position, transform.rotation * Quaternion.Euler (0f, 180f, 0f)) as GameObject;
                } else if (VehicleID.Substring(91, 1) == "6") {
                    Engine = Instantiate (Resources.Load (VehicleID.Substring (0, 2) + "/Engine02"), transform.position, transform.rotation * Quaternion.Euler (0f, 180f, 0f)) as GameObject;
                } else {
                    Engine = Instantiate (Resources.Load (VehicleID.Substring (0, 2) + "/Engine01"), transform.position, transform.rotation * Quaternion.Euler (0f, 180f, 0f)) as GameObject;
                }

                // This branch names and parents its engine right away. The check below does the
                // same for engines created in the hood branch.
                Engine.name = "Engine";
                Engine.transform.parent = transform;
            }
            // The double negation applies UnityEngine.Object's bool conversion, so this step is
            // skipped when Hood has no object behind it.
            if (!!Hood) {
                Hood.name = "Hood";
                Hood.transform.parent = transform;
            }
            // Engines instantiated in the hood branch are renamed and attached to the car here.
            if (!!Engine) {
                Engine.name = "Engine";
                Engine.transform.parent = transform;
            }
            // Only the three body types get a boost mesh, and it is rebuilt every time because it
            // was destroyed at the start.
            if (Memory.bIsSteelBody (Int32.Parse (VehicleID.Substring (0, 2))) || Memory.bIsProMod (Int32.Parse (VehicleID.Substring (0, 2))) || Memory.bIsRoadster (Int32.Parse (VehicleID.Substring (0, 2)))) {
                // Model 77 with hood "0" gets no separate boost mesh, matching the "...Full"
                // engine prefabs chosen for that case above.
                if (VehicleID.Substring (0, 2) != "77" || partindex != "0") {
                    // Character 95 "7" loads SmallBoost and "8" loads BigBoost, both turned 180
                    // degrees. Every other code loads an unrotated NoBoost prefab.
                    if (VehicleID.Substring (95, 1) == "7") {
                        BoostMesh = Instantiate (Resources.Load (VehicleID.Substring (0, 2) + "/SmallBoost"), transform.position, transform.rotation * Quaternion.Euler (0f, 180f, 0f)) as GameObject;
                    } else if (VehicleID.Substring (95, 1) == "8") {
                        BoostMesh = Instantiate (Resources.Load (VehicleID.Substring (0, 2) + "/BigBoost"), transform.position, transform.rotation * Quaternion.Euler (0f, 180f, 0f)) as GameObject;
                    } else {
                        BoostMesh = Instantiate (Resources.Load (VehicleID.Substring (0, 2) + "/NoBoost"), transform.position, transform.rotation) as GameObject;
                    }
                    BoostMesh.name = "BoostMesh";
                    BoostMesh.transform.parent = transform;
                }
            }
            // Two-character codes at PaintID indexes 12 and 40 are each checked with bHasRS for
            // this model. Stripe objects are removed only when neither code passes. If either one
            // passes, existing stripes stay.
            if (!Memory.bHasRS(VehicleID.Substring (0, 2), PaintID.Substring (12, 2)) && !Memory.bHasRS(VehicleID.Substring (0, 2), PaintID.Substring (40, 2))) {
                // FindGameObjectsWithTag searches the whole scene, not just this car, so only
                // objects tagged "Stripes" under this car are destroyed. Destroy takes effect at
                // the end of the frame.
                GameObject[] stripes = GameObject.FindGameObjectsWithTag("Stripes");
                for (int i = 0; i < stripes.Length; i++)
                {
                    if (stripes[i].transform.IsChildOf(transform))
                    {
                        Destroy(stripes[i]);
                    }
                }
            }
            // Repaints after every hood-area part has been created and parented, including when
            // the stripes were removed.
            GetComponent<PaintCar>().Paint();
        }
    }
}

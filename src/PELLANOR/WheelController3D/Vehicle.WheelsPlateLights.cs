using System;
using UnityEngine;
using TMPro;

namespace PELLANOR.WheelController3D
{
	public partial class Vehicle : Photon.MonoBehaviour
	{
		/// <summary>
		/// Replaces the four wheels and the two rear tires from the wheel and tire digits of
		/// VehicleID, then repaints so the wheel colour digits (12-16) are applied. The old parts
		/// are destroyed first.
		/// </summary>
		public void InstallWheels()
		{
			Destroy(wheelfrontL);
			Destroy(wheelfrontR);
			Destroy(wheelrearL);
			Destroy(wheelrearR);
			Destroy(tirerearL);
			Destroy(tirerearR);
			// On the tires screen the code still being browsed in the menu is shown instead of the
			// car's saved one, as PaintCar does for the wheel colours.
			string wheelid = VehicleID;
			if (Memory.GameScreen == "ChassisTires")
			{
				wheelid = ChassisMenu.VehicleID;
			}
			// Characters 10-11 hold the front wheel style and 41-42 the rear one. Styles 7 to 9
			// and above 22 do not exist and fall back to 0, the stock wheel, as on the tires
			// screen.
			int frontindex = Convert.ToInt32(wheelid.Substring(10, 2));
			int rearindex = Convert.ToInt32(wheelid.Substring(41, 2));
			if (frontindex > 22 || (frontindex >= 7 && frontindex <= 9))
			{
				frontindex = 0;
			}
			if (rearindex > 22 || (rearindex >= 7 && rearindex <= 9))
			{
				rearindex = 0;
			}
			// Each part is parented to its visual wheel so it turns and steers with it. The right
			// side models are the left ones turned 180 degrees about Y.
			wheelfrontL = Instantiate(Resources.Load("Wheels/FrontWheel" + frontindex), VisualFrontLeft.position, VisualFrontLeft.rotation) as GameObject;
			wheelfrontL.name = "WheelFrontL";
			wheelfrontL.transform.parent = VisualFrontLeft;
			wheelfrontR = Instantiate(Resources.Load("Wheels/FrontWheel" + frontindex), VisualFrontRight.position, VisualFrontRight.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
			wheelfrontR.name = "WheelFrontR";
			wheelfrontR.transform.parent = VisualFrontRight;
			wheelrearL = Instantiate(Resources.Load("Wheels/RearWheel" + rearindex), VisualRearLeft.position, VisualRearLeft.rotation) as GameObject;
			wheelrearL.name = "WheelRearL";
			wheelrearL.transform.parent = VisualRearLeft;
			wheelrearR = Instantiate(Resources.Load("Wheels/RearWheel" + rearindex), VisualRearRight.position, VisualRearRight.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
			wheelrearR.name = "WheelRearR";
			wheelrearR.transform.parent = VisualRearRight;
			// Character 43 is the rear tire: 0 street, 1-3 drag radials, 4-9 slicks. The burnout
			// smoke is spawned at these two tires.
			tirerearL = Instantiate(Resources.Load("Tires/RearTire" + wheelid.Substring(43, 1)), VisualRearLeft.position, VisualRearLeft.rotation) as GameObject;
			tirerearL.name = "TireRearL";
			tirerearL.transform.parent = VisualRearLeft;
			tirerearR = Instantiate(Resources.Load("Tires/RearTire" + wheelid.Substring(43, 1)), VisualRearRight.position, VisualRearRight.rotation * Quaternion.Euler(0f, 180f, 0f)) as GameObject;
			tirerearR.name = "TireRearR";
			tirerearR.transform.parent = VisualRearRight;
			// Character 17 is the front tire, 28 inches for 0 down to 23 inches for 5 and above.
			// The front tire is part of the front wheel model, so it is scaled to that height.
			float frontscale = (28f - Mathf.Clamp(Convert.ToInt32(wheelid.Substring(17, 1)), 0, 5)) / 28f;
			wheelfrontL.transform.localScale = new Vector3(frontscale, frontscale, frontscale);
			wheelfrontR.transform.localScale = new Vector3(frontscale, frontscale, frontscale);
			// Paint runs only after the new wheels are parented under the car, so they get the
			// wheel colours.
			GetComponent<PaintCar>().Paint();
		}

		/// <summary>
		/// Replaces the licence plate of this body and writes PlateID on it. In the garage the
		/// plate typed on the paint screen is taken from Memory first.
		/// </summary>
		public void InstallPlate()
		{
			Destroy(LicensePlate);
			if (Application.loadedLevelName == "_Garage")
			{
				PlateID = Memory.PlateID;
			}
			// The first two characters of VehicleID name the Resources folder for this body, as
			// for the other body parts, because the plate sits in a different place on each body.
			LicensePlate = Instantiate(Resources.Load(VehicleID.Substring(0, 2) + "/LicensePlate"), transform.position, transform.rotation * Quaternion.Euler(0, 180, 0)) as GameObject;
			LicensePlate.name = "LicensePlate";
			LicensePlate.transform.parent = transform;
			// A plate model without its own text gets one, so the plate always shows PlateID.
			LicensePlateTMPro = LicensePlate.GetComponentInChildren<TextMeshPro>();
			if (!LicensePlateTMPro)
			{
				LicensePlateTMPro = LicensePlate.AddComponent<TextMeshPro>();
			}
			LicensePlateTMPro.SetText(PlateID);
		}

		/// <summary>
		/// Sets the headlights from character 34 of VehicleID: 0 off, 1 factory, 2 HID, 3 red,
		/// 4 orange, 5 yellow, 6 green, 7 blue, 8 purple, 9 magenta. In the garage the digit is
		/// read from Memory, where the paint screen writes it.
		/// </summary>
		public void InstallHeadLights()
		{
			string lights = "0";
			if (Application.loadedLevelName == "_Garage")
			{
				lights = Memory.VehicleID.Substring(34, 1);
			}
			else
			{
				lights = VehicleID.Substring(34, 1);
			}
			if (hLights != null)
			{
				Color lightcolor = new Color(1f, 0.95f, 0.8f);
				if (lights == "2")
				{
					lightcolor = new Color(0.8f, 0.9f, 1f);
				}
				else if (lights == "3")
				{
					lightcolor = new Color(1f, 0f, 0f);
				}
				else if (lights == "4")
				{
					lightcolor = new Color(1f, 0.5f, 0f);
				}
				else if (lights == "5")
				{
					lightcolor = new Color(1f, 1f, 0f);
				}
				else if (lights == "6")
				{
					lightcolor = new Color(0f, 1f, 0f);
				}
				else if (lights == "7")
				{
					lightcolor = new Color(0f, 0f, 1f);
				}
				else if (lights == "8")
				{
					lightcolor = new Color(0.5f, 0f, 1f);
				}
				else if (lights == "9")
				{
					lightcolor = new Color(1f, 0f, 1f);
				}
				// "Off" keeps the colour and only drops the intensity, like the brake and reverse
				// lights.
				hLights.material.SetColor("_Color", lightcolor);
				hLights.material.SetFloat("_Intensity", lights == "0" ? 0.0f : 1.0f);
			}
		}
	}
}

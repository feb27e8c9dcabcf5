/*
 * Each frame, while a vehicle is selected, this derives a ten-character dyno key from
 * Memory.VehicleID, reruns Dyno only when that key changes, and writes hpnew to Memory.Horsepower
 * once per new vehicle shown on an Engine screen.
 */
using UnityEngine;

public partial class EngineMenu : MonoBehaviour 
{			
	GUISkin	gSkin;
	public Texture2D bgImage, hpImage, tqImage, rpmImage;
	int tqnew = 350, rpmnew = 5000, hpold = 500, tqold = 380, GoldPrice = 5, CashPrice = 5000;
	string PartName = string.Empty, PartDescription = string.Empty, PartTechnical = string.Empty, DynoID = string.Empty, DynoIDOld = string.Empty, VehicleIDOld = string.Empty, GameScreenOld = string.Empty;
	
	void Start ()
	{
		if (Memory.CarIndex != 99 && Memory.VehicleID.Substring(0, 2) != "00")
		{
			// This needs VehicleID to be at least 96 characters long.
			DynoID = Memory.VehicleID.Substring(84, 9) + Memory.VehicleID.Substring(95, 1);
		}
	}
	
	void Update ()
	{
		if (Memory.CarIndex == 99 || Memory.VehicleID.Substring(0, 2) == "00")
		{
			return;
		}

		if (DynoID != DynoIDOld)
		{
			Dyno ();
			DynoIDOld = DynoID;
		}

		if (VehicleIDOld != Memory.VehicleID && Memory.GameScreen.Contains ("Engine"))
		{
			Memory.Horsepower = hpnew;
			VehicleIDOld = Memory.VehicleID;
		}

		// The key is only rebuilt when the screen changes, so Dyno runs one frame later.
		if (Memory.GameScreen != GameScreenOld && Memory.CarIndex != 99 && Memory.VehicleID.Substring(0, 2) != "00")
		{
			DynoID = Memory.VehicleID.Substring(84, 9) + Memory.VehicleID.Substring(95, 1);
			GameScreenOld = Memory.GameScreen;
		}
	}
}

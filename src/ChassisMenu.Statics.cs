/*
 * Static fields keep the selected vehicle, part and wheel indices, shared by every ChassisMenu.
 */
using UnityEngine;

public partial class ChassisMenu : MonoBehaviour
{
	public static string VehicleID = "00";

	public static string VehicleIDOld = "00";

	public static int PartIndex = 1;

	public static int FrontWheelIndex = 1;

	public static int RearWheelIndex = 1;
}

/*
 * Runs a chassis menu by editing the shared vehicle code string Memory.VehicleID. Start copies it
 * into VehicleID, Update keeps VehicleIDOld in step and cycles a flash timer, and DropTrigger
 * writes each dropped part into the string. The string holds fixed-width digit fields, so each
 * drop rebuilds it from an unchanged prefix, a zero-padded number and an unchanged suffix. The
 * digit at index 51 decides which slots accept a part.
 */
using UnityEngine;

public partial class ChassisMenu : MonoBehaviour {
	
	//We'll store the GUISkin variable here
	private GUISkin gSkin;
	
	private int GoldPrice = 5;
	private int CashPrice = 5000;
	public static int TireIndex = 0;
	public static int TireIndexFront = 0;
	public static int TireIndexRear = 0;
	private string PartName = string.Empty;
 	private string PartDescription = string.Empty;	
	private string PartTechnical = string.Empty;
	private int PartNumber = 1;
	private int ChuteType = 1;
	
	/// <summary>
	/// Update subtracts frame time and resets this to 3 once it falls below zero, so it repeats
	/// every three seconds.
	/// </summary>
	float fFlash = 3.0f;
	
	private int PartsPage = 1;
	private int TirePage = 1;
	
	void Start()
	{
		VehicleID = Memory.VehicleID;
	}
	
	void Update()
	{
		if(VehicleID != VehicleIDOld)
		{
			VehicleIDOld = VehicleID;
		}
		
		fFlash = fFlash - Time.deltaTime;
		if (fFlash < 0.0f) fFlash = 3.0f;		
	}
	
	void DropTrigger(DragDropSystem dragdrop)
	{
		int iPart = 0;
		
		// PartIndex 2 or 4 selects the two-digit gun fields, where the dropped value is divided by
		// 100. Any other index uses the three-digit body fields, where it is multiplied by 100.
		if(Memory.PartIndex == 2 || Memory.PartIndex == 4)
		{
			// For example, a droppedItemValue of 1200 gives 12, which is written as "12".
			iPart = System.Convert.ToInt32( dragdrop.droppedItemValue / 100.0f);
			//***Guns
			if(dragdrop.destinationSlot == 0 && System.Convert.ToInt32(Memory.VehicleID.Substring(51,1)) > 1)
			{	
				// Slot 0 fills characters 76-77, and slot 1 fills characters 74-75. In both, any
				// value above 80 is written as "80".
				if(iPart <= 80)
					Memory.VehicleID = Memory.VehicleID.Substring(0, 76) + iPart.ToString("00") + Memory.VehicleID.Substring(78, Memory.VehicleID.Length - 78);
				else
					Memory.VehicleID = Memory.VehicleID.Substring(0, 76) + "80" + Memory.VehicleID.Substring(78, Memory.VehicleID.Length - 78);
			}
			else if(dragdrop.destinationSlot == 1 && System.Convert.ToInt32(Memory.VehicleID.Substring(51,1)) > 1)
			{	
				if(iPart <= 80)			
					Memory.VehicleID = Memory.VehicleID.Substring(0, 74) + iPart.ToString("00") + Memory.VehicleID.Substring(76, Memory.VehicleID.Length - 76);
				else
					Memory.VehicleID = Memory.VehicleID.Substring(0, 74) + "80" + Memory.VehicleID.Substring(76, Memory.VehicleID.Length - 76);
			}
			else if(dragdrop.destinationSlot == 2 && System.Convert.ToInt32(Memory.VehicleID.Substring(51,1)) > 1)
			{	
				// Slots 2 and 3 fill characters 80-81 and 78-79 with no cap.
				Memory.VehicleID = Memory.VehicleID.Substring(0, 80) + iPart.ToString("00") + Memory.VehicleID.Substring(82, Memory.VehicleID.Length - 82);
			}
			else if(dragdrop.destinationSlot == 3 && System.Convert.ToInt32(Memory.VehicleID.Substring(51,1)) > 1)
			{	
				Memory.VehicleID = Memory.VehicleID.Substring(0, 78) + iPart.ToString("00") + Memory.VehicleID.Substring(80, Memory.VehicleID.Length - 80);
			}
		}
		else		
		{
			iPart = System.Convert.ToInt32( dragdrop.droppedItemValue * 100.0f);
			//***Bodies
			if(dragdrop.destinationSlot == 0)
			{	
				// Body slot 0 fills characters 53-55. A value of 0.07 becomes 7, which is written
				// as "007".
				Memory.VehicleID = Memory.VehicleID.Substring(0, 53) + iPart.ToString("000") + Memory.VehicleID.Substring(56, Memory.VehicleID.Length - 56);
			}
			else if(dragdrop.destinationSlot == 1)
			{	
				Memory.VehicleID = Memory.VehicleID.Substring(0, 56) + iPart.ToString("000") + Memory.VehicleID.Substring(59, Memory.VehicleID.Length - 59);
			}
			else if(dragdrop.destinationSlot == 2 &&  Memory.VehicleID.Substring(52,1) == "3")
			{	
				// Slot 2 fills characters 59-61 when character 52 is "3" or the digit at 51
				// exceeds 5.
				Memory.VehicleID = Memory.VehicleID.Substring(0, 59) + iPart.ToString("000") + Memory.VehicleID.Substring(62, Memory.VehicleID.Length - 62);
			}
			else if(dragdrop.destinationSlot == 2 && System.Convert.ToInt32(Memory.VehicleID.Substring(51,1)) > 5)
			{	
				Memory.VehicleID = Memory.VehicleID.Substring(0, 59) + iPart.ToString("000") + Memory.VehicleID.Substring(62, Memory.VehicleID.Length - 62);
			}
			else if(dragdrop.destinationSlot == 3 && System.Convert.ToInt32(Memory.VehicleID.Substring(51,1)) > 6)
			{	
				// Slots 3, 4 and 5 need the digit at 51 to exceed 6, 7 and 8 respectively. A drop
				// whose check fails leaves the string unchanged.
				Memory.VehicleID = Memory.VehicleID.Substring(0, 62) + iPart.ToString("000") + Memory.VehicleID.Substring(65, Memory.VehicleID.Length - 65);	
			}
			else if(dragdrop.destinationSlot == 4 && System.Convert.ToInt32(Memory.VehicleID.Substring(51,1)) > 7)
			{	
				Memory.VehicleID = Memory.VehicleID.Substring(0, 65) + iPart.ToString("000") + Memory.VehicleID.Substring(68, Memory.VehicleID.Length - 68);	
			}
			else if(dragdrop.destinationSlot == 5 && System.Convert.ToInt32(Memory.VehicleID.Substring(51,1)) > 8)
			{	
				Memory.VehicleID = Memory.VehicleID.Substring(0, 68) + iPart.ToString("000") + Memory.VehicleID.Substring(71, Memory.VehicleID.Length - 71);		
			}			
		}
	}
}

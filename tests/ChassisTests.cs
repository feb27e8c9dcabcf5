// The chassis shop: a transmission bought with cash, its gear modules dropped by the host's drop command, and saved on the way out.
using Host;
using UnityEngine;
using Xunit;

public class ChassisTests : JobTest
{
	[Fact]
	public void TransmissionBoughtTakesDroppedGearModules()
	{
		Commands commands = Shop.Open(output, 20000);
		Run(commands, "click Chassis", "frames 2", "click Transmission", "frames 2", "click Purchase", "frames 2");
		Assert.Equal("1", Memory.VehicleID.Substring(51, 1));
		Assert.Equal(18500, Memory.ModCash);
		DragDropSystem slots = UnityEngine.Object.FindObjectOfType<DragDropSystem>();
		// A three-speed has no fourth gear slot.
		Run(commands, "drop 0 2.97", "drop 3 1.5");
		Assert.Equal("297", Memory.VehicleID.Substring(53, 3));
		Assert.Equal("100", Memory.VehicleID.Substring(62, 3));
		Run(commands, "click Back", "frames 2");
		Assert.False(slots.gameObject.activeSelf);
		Assert.Contains(Memory.VehicleID, PlayerPrefs.GetString("Garage"));
	}
}

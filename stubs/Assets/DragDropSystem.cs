// Stand-in for the drag-and-drop asset DragDropSystem: holds the slot and value of the last drop and, as the asset does on a drop, sends DropTrigger up to the menu that holds the slots.
using UnityEngine;

public class DragDropSystem : MonoBehaviour
{
	public int destinationSlot;

	public float droppedItemValue;

	/// <summary>A module of that value dropped on that slot (the player's drag gesture, which nothing here draws).</summary>
	public void Drop(int slot, float value)
	{
		destinationSlot = slot;
		droppedItemValue = value;
		gameObject.SendMessageUpwards("DropTrigger", this);
	}
}

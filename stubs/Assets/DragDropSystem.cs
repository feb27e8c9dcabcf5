// Stand-in for the drag-and-drop asset DragDropSystem: holds the slot and value of the last drop.
using UnityEngine;

public class DragDropSystem : MonoBehaviour
{
	public int destinationSlot;

	public float droppedItemValue;
}

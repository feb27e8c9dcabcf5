// Stand-in for the uGUI colour picker asset ColorPickerUnityUI: holds the picked colour.
using UnityEngine;

public class ColorPickerUnityUI : MonoBehaviour
{
	public Color value = Color.white;
}

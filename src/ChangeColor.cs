using UnityEngine;

public class ChangeColor : MonoBehaviour {
	public ColorPickerUnityUI ColorPickerToUse;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Runs every frame, so the paint follows the picker live.
		PaintCar.ColorRed =  ColorPickerToUse.value.r;
		PaintCar.ColorGreen =  ColorPickerToUse.value.g;
		PaintCar.ColorBlue = ColorPickerToUse.value.b;
        Debug.Log(ColorPickerToUse.value);
	}
}

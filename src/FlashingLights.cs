using UnityEngine;

/// <summary>
/// Blinks the flare on a 2 second cycle: off for the first second, on for the second.
/// </summary>
public class FlashingLights : MonoBehaviour {
	
	public LensFlare flare;
	
	float FlashTimer;

	// Use this for initialization
	void Start () {	}
	
	// Update is called once per frame
	void Update () {
		FlashTimer = FlashTimer + Time.deltaTime;
		
		if(FlashTimer <= 1){
			flare.brightness = 0;
		}
		else if(FlashTimer > 2){
			// The reset frame sets no brightness, so the flare stays on until the next frame turns
			// it off.
			FlashTimer = 0;
		}
		else if(FlashTimer > 1){
			flare.brightness = 1;
		}
	}
}

/*
 * Flickers a light like a welding arc, using two countdown timers that are re-randomized whenever
 * the off timer runs out.
 */
using UnityEngine;

public class WeldingLights : MonoBehaviour {
    public Light WeldingLight;
    float FlashOff;
    float FlashOn;
    float FlashBrightness;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {	
		FlashBrightness = Random.Range(2f, 4f);		
		
		if (FlashOff <= 0)
		{
			FlashOff = Random.Range(0.75f, 2.5f);	
			FlashOn = Random.Range(2f, 5.5f);
		}
		FlashOff -= Time.deltaTime;
		FlashOn -= Time.deltaTime;
		
		if ((FlashOff <= 0.5f))
		{
			WeldingLight.intensity = 0;
		}
		
		// This check runs after the off check, so when both hold the light ends the frame lit, at
		// a brightness redrawn every frame.
		if ((FlashOn <= 1))
		{
			WeldingLight.intensity = FlashBrightness;
		}

	}
}

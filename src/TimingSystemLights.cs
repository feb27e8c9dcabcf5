/*
 * Sets up and blinks a group of street and flashing lights. Start switches off every Light and
 * zeroes every flare. Update advances the shared Memory.CityTimer through a 2 s loop. It keeps the
 * yellow 1A/1B and red 1C/1D flares dark in the first second and bright in the second. The red
 * 1A/1B and green flares and all Light components are left as Start set them.
 */
using UnityEngine;

public class TimingSystemLights : MonoBehaviour {

	public LensFlare RedFlare1A;
	public LensFlare YellowFlare1A;
	public LensFlare GreenFlare1A;

	public Light RedLight1A;
	public Light YellowLight1A;
	public Light GreenLight1A;

	public LensFlare RedFlare1B;
	public LensFlare YellowFlare1B;
	public LensFlare GreenFlare1B;

	public Light RedLight1B;
	public Light YellowLight1B;
	public Light GreenLight1B;
	public Light RedLight1C;
	public Light RedLight1D;

	public LensFlare RedFlare1C;
	public LensFlare RedFlare1D;

	/// <summary>
	/// Every Light and flare field must be assigned in the scene, or Start throws on the first
	/// missing one.
	/// </summary>
	void Start (){

		RedLight1A.enabled = false;
		RedFlare1A.brightness = 0;

		RedLight1B.enabled = false;
		RedFlare1B.brightness = 0;


		YellowLight1A.enabled = false;
		YellowFlare1A.brightness = 0;

		YellowLight1B.enabled = false;
		YellowFlare1B.brightness = 0;


		GreenLight1A.enabled = false;
		GreenFlare1A.brightness = 0;

		GreenLight1B.enabled = false;
		GreenFlare1B.brightness = 0;

		RedLight1C.enabled = false;
		RedFlare1C.brightness = 0;

		RedLight1D.enabled = false;
		RedFlare1D.brightness = 0;

	}

	void Update (){

		// The street lamps' clock: a 2 s cycle, as the flashing lights run.
		Memory.CityTimer += Time.deltaTime;
		// A time past 2 s wraps straight to 0, dropping any overshoot; e.g. 2.013 becomes 0, not
		// 0.013.
		if (Memory.CityTimer > 2f) {
			Memory.CityTimer = 0f;
		}

		if (Memory.CityTimer <= 1f) {

			YellowFlare1A.brightness = 0;
			YellowFlare1B.brightness = 0;

			RedFlare1C.brightness = 0;
			RedFlare1D.brightness = 0;

		} else if (Memory.CityTimer > 1f) {

			// Brightness 1 is set every frame of the second half, not only on the change.
			YellowFlare1A.brightness = 1;
			YellowFlare1B.brightness = 1;

			RedFlare1C.brightness = 1;
			RedFlare1D.brightness = 1;

		}

	}
}

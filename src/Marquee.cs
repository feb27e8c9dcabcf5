/*
 * Runs a repeating 6.5-second light pattern on nine lens flares, driven by a timer advanced by
 * frame time. The flares are all dark for half a second, then flares 1 to 5 light one at a time in
 * a chase, then all nine flash on and off in half-second steps before the timer wraps.
 */
using UnityEngine;

public class Marquee : MonoBehaviour
{
    public LensFlare flare1;
    public LensFlare flare2;
    public LensFlare flare3;
    public LensFlare flare4;
    public LensFlare flare5;
    public LensFlare flare6;
    public LensFlare flare7;
    public LensFlare flare8;
    public LensFlare flare9;

    /// <summary>
    /// Seconds into the current cycle; reset to zero once it passes 6.5.
    /// </summary>
    float FlashTimer = 0;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

        FlashTimer += Time.deltaTime;

        // Branches test thresholds from highest to lowest so each half-second slot matches exactly
        // one branch. For example, at 4.2 seconds the tests for 6.5, 6, 5.5, 5 and 4.5 fail and
        // the 4 branch lights all flares.
        if (FlashTimer <= 0.5f)
        {
            flare1.brightness = 0f;
            flare2.brightness = 0f;
            flare3.brightness = 0f;
            flare4.brightness = 0f;
            flare5.brightness = 0f;
            flare6.brightness = 0f;
            flare7.brightness = 0f;
            flare8.brightness = 0f;
            flare9.brightness = 0f;
        }
        else if (FlashTimer > 6.5f)
        {
            FlashTimer = 0f;
        }
        else if (FlashTimer > 6)
        {
            // Flares 6 to 9 are dimmer (0.35) than flares 1 to 5 (0.5) and change only in these
            // all-on and all-off slots.
            flare1.brightness = 0.5f;
            flare2.brightness = 0.5f;
            flare3.brightness = 0.5f;
            flare4.brightness = 0.5f;
            flare5.brightness = 0.5f;
            flare6.brightness = 0.35f;
            flare7.brightness = 0.35f;
            flare8.brightness = 0.35f;
            flare9.brightness = 0.35f;
        }
        else if (FlashTimer > 5.5f)
        {
            flare1.brightness = 0f;
            flare2.brightness = 0f;
            flare3.brightness = 0f;
            flare4.brightness = 0f;
            flare5.brightness = 0f;
            flare6.brightness = 0f;
            flare7.brightness = 0f;
            flare8.brightness = 0f;
            flare9.brightness = 0f;
        }
        else if (FlashTimer > 5f)
        {
            flare1.brightness = 0.5f;
            flare2.brightness = 0.5f;
            flare3.brightness = 0.5f;
            flare4.brightness = 0.5f;
            flare5.brightness = 0.5f;
            flare6.brightness = 0.35f;
            flare7.brightness = 0.35f;
            flare8.brightness = 0.35f;
            flare9.brightness = 0.35f;
        }
        else if (FlashTimer > 4.5f)
        {
            flare1.brightness = 0f;
            flare2.brightness = 0f;
            flare3.brightness = 0f;
            flare4.brightness = 0f;
            flare5.brightness = 0f;
            flare6.brightness = 0f;
            flare7.brightness = 0f;
            flare8.brightness = 0f;
            flare9.brightness = 0f;
        }
        else if (FlashTimer > 4f)
        {
            flare1.brightness = 0.5f;
            flare2.brightness = 0.5f;
            flare3.brightness = 0.5f;
            flare4.brightness = 0.5f;
            flare5.brightness = 0.5f;
            flare6.brightness = 0.35f;
            flare7.brightness = 0.35f;
            flare8.brightness = 0.35f;
            flare9.brightness = 0.35f;
        }
        else if (FlashTimer > 3.5f)
        {
            flare1.brightness = 0f;
            flare2.brightness = 0f;
            flare3.brightness = 0f;
            flare4.brightness = 0f;
            flare5.brightness = 0f;
            flare6.brightness = 0f;
            flare7.brightness = 0f;
            flare8.brightness = 0f;
            flare9.brightness = 0f;
        }
        else if (FlashTimer > 3f)
        {
            flare1.brightness = 0.5f;
            flare2.brightness = 0.5f;
            flare3.brightness = 0.5f;
            flare4.brightness = 0.5f;
            flare5.brightness = 0.5f;
            flare6.brightness = 0.35f;
            flare7.brightness = 0.35f;
            flare8.brightness = 0.35f;
            flare9.brightness = 0.35f;
        }
        else if (FlashTimer > 2.5f)
        {
			// Chase step: each slot turns off the previous flare and lights the next, so only one
			// of flares 1 to 5 is lit at a time, while flares 6 to 9 stay dark from the first
			// slot.
			flare4.brightness = 0f;
            flare5.brightness = 0.5f;
        }
        else if (FlashTimer > 2f)
        {
            flare3.brightness = 0f;
            flare4.brightness = 0.5f;
        }
        else if (FlashTimer > 1.5f)
        {
            flare2.brightness = 0f;
            flare3.brightness = 0.5f;
        }
        else if (FlashTimer > 1f)
        {
            flare1.brightness = 0f;
            flare2.brightness = 0.5f;
        }
        else if (FlashTimer > 0.5f)
        {
            // Starts the chase; flare1 stays lit until the 1-second slot turns it off.
            flare1.brightness = 0.5f;
        }
    }
}

/*
 * Cycles three lens flares on a 20-second loop after turning off all three lights at start. Red
 * shows up to 5 s, nothing changes from 5 to 8 s, green shows from 8 to 17 s and yellow from 17 to
 * 20 s.
 */
using UnityEngine;
public class RedLight1 : MonoBehaviour
{
    public LensFlare RedFlareA;

    public LensFlare YellowFlareA;

    public LensFlare GreenFlareA;

    public Light RedLightA;

    public Light YellowLightA;

    public Light GreenLightA;

    private float FlashTimer;

    private void Start()
    {
        RedLightA.enabled = false;
        YellowLightA.enabled = false;
        GreenLightA.enabled = false;
    }

    private void Update()
    {
        FlashTimer += Time.deltaTime;
        if (FlashTimer <= 5f)
        {
            RedFlareA.brightness = 1f;
            YellowFlareA.brightness = 0f;
            GreenFlareA.brightness = 0f;
        }
        else if (FlashTimer > 20f)
        {
            FlashTimer = 0f;
        }
        else if (FlashTimer > 17f)
        {
            RedFlareA.brightness = 0f;
            YellowFlareA.brightness = 1f;
            GreenFlareA.brightness = 0f;
        }
        else if (FlashTimer > 8f)
        {
            RedFlareA.brightness = 0f;
            YellowFlareA.brightness = 0f;
            GreenFlareA.brightness = 1f;
        }
    }
}

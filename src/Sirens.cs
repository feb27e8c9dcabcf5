/*
 * Flashes police lights in quarter-second phases on a roughly one-second loop. Both reds light
 * first, then Blue1 and Blue4, then Blue2 and Blue3, and then all lights go dark.
 */
using UnityEngine;
public class Sirens : MonoBehaviour
{
    public Light Red1;

    public Light Red2;

    public Light Blue1;

    public Light Blue2;

    public Light Blue3;

    public Light Blue4;

    private float FlashTimer;

    private void Start()
    {
    }

    private void Update()
    {
        FlashTimer += Time.deltaTime;
        if (FlashTimer <= 0.25f)
        {
            Red1.enabled = true;
            Red2.enabled = true;
            Blue1.enabled = false;
            Blue2.enabled = false;
            Blue3.enabled = false;
            Blue4.enabled = false;
        }
        else if (FlashTimer <= 0.5f)
        {
            Red1.enabled = false;
            Red2.enabled = false;
            Blue1.enabled = true;
            Blue2.enabled = false;
            Blue3.enabled = false;
            Blue4.enabled = true;
        }
        else if (FlashTimer <= 0.75f)
        {
            Red1.enabled = false;
            Red2.enabled = false;
            Blue1.enabled = false;
            Blue2.enabled = true;
            Blue3.enabled = true;
            Blue4.enabled = false;
        }
        else if (FlashTimer > 1f)
        {
            FlashTimer = 0f;
        }
        else if (FlashTimer > 0.75f)
        {
            Red1.enabled = false;
            Red2.enabled = false;
            Blue1.enabled = false;
            Blue2.enabled = false;
            Blue3.enabled = false;
            Blue4.enabled = false;
        }
    }
}

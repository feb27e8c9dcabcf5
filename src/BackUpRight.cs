/*
 * Keeps the static BackUpR flag true while a "Stage"-tagged collider overlaps this trigger and
 * false once it exits; every instance shares that one flag.
 */
using UnityEngine;
public class BackUpRight : MonoBehaviour
{
    public static bool BackUpR = false;

    private void OnTriggerStay(Collider other)
    {
        if (other.gameObject.tag == "Stage")
        {
            BackUpR = true;
        }
    }

    private void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "Stage")
        {
            BackUpR = false;
        }
    }
}

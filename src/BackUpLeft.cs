/*
 * Sets the static BackUpL flag while a collider tagged "Stage" stays inside this trigger and
 * clears it when that collider exits.
 */
using UnityEngine;
public class BackUpLeft : MonoBehaviour
{
    public static bool BackUpL = false;

    private void OnTriggerStay(Collider other)
    {
        if (other.gameObject.tag == "Stage")
        {
            BackUpL = true;
        }
    }

    private void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "Stage")
        {
            BackUpL = false;
        }
    }
}

/*
 * Turns WaterBoxCollider on while a collider tagged "Stage" stays in this trigger, and off when it
 * leaves.
 */
using UnityEngine;

public class LockTrack : MonoBehaviour
{
    public GameObject WaterBoxCollider;

    void OnTriggerStay(Collider other)
    {
        if (other.gameObject.tag == "Stage")
        {
            WaterBoxCollider.SetActive(true);
        }
    }

    void OnTriggerExit(Collider other)
    {
        if(other.gameObject.tag == "Stage")
        {
            WaterBoxCollider.SetActive(false);
        }
    }

}

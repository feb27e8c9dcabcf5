/*
 * Sets TimingSystem.ResetGameStats whenever a collider tagged "Stage" leaves this trigger.
 */
using UnityEngine;

public class ResetTiming : MonoBehaviour
{
    void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "Stage")
        {
            TimingSystem.ResetGameStats = true;
        }
    }
}

using UnityEngine;
using PELLANOR.WheelController3D;

public class StageRight : MonoBehaviour
{
    public static bool StageR = false;

    GameObject Player;
    GameObject Stage;

    Vehicle vehicle;

    /// <summary>
    /// Raises StageR when the local player's car enters the right stage beam.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
        if (PhotonNetwork.room == null)
        {
            return;
        }

        // Rooms with more than two players are ignored, so this flag only applies to one-on-one
        // races.
        if (PhotonNetwork.room.MaxPlayers > 2)
        {
            return;
        }

        // If object is not a stage then skip out
        if (other.name != "Stage")
        {
            return;
        }

        // Assumes the Stage collider is nested two levels under the car object; a shallower
        // hierarchy throws here.
        Player = other.transform.parent.gameObject.transform.parent.gameObject;
        Stage = other.transform.gameObject;

        vehicle = Player.GetComponentInParent<Vehicle>();
        if (vehicle.isMine == false) { return; }

        if (Stage.tag == "Stage")
        {
            // Replay, computer and tournament modes track this lane whatever Memory.Lane says.
            if (Memory.Lane == "Right" || Memory.Replay || Memory.GameSubScreen == "Computer" || Memory.GameSubScreen.Contains("Tournament"))
            {
                StageR = true;
            }
        }
    }

    private void OnTriggerExit(Collider other)
    {
        if (PhotonNetwork.room == null)
        {
            return;
        }

        if (PhotonNetwork.room.MaxPlayers > 2)
        {
            return;
        }

        // If object is not a stage then skip out
        if (other.name != "Stage")
        {
            return;
        }

        // Cached references from enter are reused on exit. They are rebuilt if no enter was seen on
        // this trigger, or if they belong to a different car than the one leaving.
        if (Player == null || Stage == null || Stage != other.gameObject)
        {
            Player = other.transform.parent.gameObject.transform.parent.gameObject;
            Stage = other.transform.gameObject;

            vehicle = Player.GetComponentInParent<Vehicle>();
        }

        // Only the owning client's car may clear the flag, so a remote car leaving cannot unset
        // it.
        if (vehicle.isMine == false) { return; }

        if (Stage.tag == "Stage")
        {
            if (Memory.Lane == "Right" || Memory.Replay || Memory.GameSubScreen == "Computer" || Memory.GameSubScreen.Contains("Tournament"))
            {
                StageR = false;
            }
        }
    }
}

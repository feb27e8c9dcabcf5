/*
 * Watches the left lane's stage trigger, acting only in a Photon room that allows at most two
 * players. Only colliders named "Stage" count. The car is taken as the collider's grandparent, and
 * its Vehicle is found from there upward. When the local player's own CompType 0 car enters, the
 * tree is marked on and the lane recorded. Any other tagged car is recorded as the competitor with
 * its dial. On exit, only the local car clears the tree and the left beam flags.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;
using PELLANOR.WheelController3D;

public class TreeOnLeft : MonoBehaviour {

	/// <summary>
	/// Static flag shared with other scripts; true from the local car's entry until its exit.
	/// </summary>
	public static bool TreeOnL = false;

	GameObject Player;
	GameObject Stage;

	Vehicle vehicle;

	void OnTriggerEnter (Collider other){	

		if (PhotonNetwork.room == null)
		{
			return;
		}
		if (PhotonNetwork.room.MaxPlayers > 2)
		{
			return;
		}

		if (other.name != "Stage") {
			return;
		}
		// Assumes the Stage collider sits exactly two levels below the car object; a shallower
		// hierarchy makes parent null and throws.
		Player = other.transform.parent.gameObject.transform.parent.gameObject;

		Stage = other.transform.gameObject;
		vehicle = Player.GetComponentInParent<Vehicle> ();

		// Both branches need the "Stage" tag, so a collider named Stage without that tag changes
		// nothing. Any tagged car that is not local or not CompType 0 lands in the competitor
		// branch.
		if (Stage.tag == "Stage" && vehicle.isMine && (vehicle.CompType == 0)) {
			TreeOnL = true;
			Memory.DialLeft = vehicle.DialIn;
			Memory.Lane = "Left";
			vehicle.Lane = "Left";
		} else if (Stage.tag == "Stage") {
			Memory.DialLeft = vehicle.DialIn;
			vehicle.Lane = "Left";
			Memory.CompetitorName = vehicle.UserName;
		}

	}



	void OnTriggerExit (Collider other){	

		if (PhotonNetwork.room == null)
		{
			return;
		}
		if (PhotonNetwork.room.MaxPlayers > 2)
		{
			return;
		}

		if (other.name != "Stage") {
			return;
		}

		// The cached refs from Enter are reused. They are rebuilt if the objects were
		// destroyed, Enter never ran, or they belong to a different car than the one leaving.
		if (Player == null || Stage == null || Stage != other.gameObject) {
			Player = other.transform.parent.gameObject.transform.parent.gameObject;
			Stage = other.transform.gameObject;
			vehicle = Player.GetComponentInParent<Vehicle> ();
		}

		// When the opponent leaves, nothing changes, so DialLeft and CompetitorName keep the
		// values set on entry.
		if (Stage.tag == "Stage" && vehicle.isMine && (vehicle.CompType == 0)) {
			TreeOnL = false;
			PreStageLeft.PreStageL = false;
			StageLeft.StageL = false;
		}


	}

}

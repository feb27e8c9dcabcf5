/*
 * Mirrors the left-lane trigger for the right lane, in Photon rooms capped at two players. A
 * collider named "Stage" entering is traced to its car through the grandparent and
 * GetComponentInParent. The player's own CompType 0 car sets TreeOnR, DialRight and both lane
 * fields. A different tagged car only supplies the right dial, its lane and the competitor name.
 * Leaving resets the right tree and beam flags, and only for the local car.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;
using PELLANOR.WheelController3D;

public class TreeOnRight : MonoBehaviour {

	GameObject Player;
	GameObject Stage;

	/// <summary>
	/// Static flag read by other scripts; set on the local car's entry and cleared on its exit.
	/// </summary>
	public static bool TreeOnR = false;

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
		// Requires the collider's parent and grandparent to exist; the grandparent is where the
		// Vehicle search starts.
		Player = other.transform.parent.gameObject.transform.parent.gameObject;

		Stage = other.transform.gameObject;
		vehicle = Player.GetComponentInParent<Vehicle> ();

		// An opponent or a local car of another CompType takes the second branch and becomes the
		// competitor.
		if (Stage.tag == "Stage" && vehicle.isMine && (vehicle.CompType == 0)) {
			TreeOnR = true;
			Memory.DialRight = vehicle.DialIn;
			Memory.Lane = "Right";
			vehicle.Lane = "Right";
		} else if (Stage.tag == "Stage") {
			Memory.DialRight = vehicle.DialIn;
			vehicle.Lane = "Right";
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

		// Cached Player and Stage from Enter are kept. They are rebuilt when missing or when
		// they belong to a different car than the one leaving.
		if (Player == null || Stage == null || Stage != other.gameObject) {
			Player = other.transform.parent.gameObject.transform.parent.gameObject;
			Stage = other.transform.gameObject;
			vehicle = Player.GetComponentInParent<Vehicle> ();
		}

		// Only the local CompType 0 car clears the flags; the right dial and competitor name stay
		// as entry left them.
		if (Stage.tag == "Stage" && vehicle.isMine && (vehicle.CompType == 0)) {
			TreeOnR = false;
			PreStageRight.PreStageR = false;
			StageRight.StageR = false;
		}
	}

}

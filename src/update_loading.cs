/*
 * Decides each frame whether the loading canvas, two levels above this text object, is shown.
 * Start caches the canvas, publishes it through Memory, and finds the panel, text and progress bar
 * by name. Update hides the canvas for the sim edition, when neither logged in nor signed up, or
 * once the initial load finished with save version 1 and no ban. For a logged-in user who is
 * banned or whose data is neither loading nor converted, it shows a full-screen progress bar or
 * ban message. Otherwise it hides the canvas and marks the user logged in unless the service is
 * unavailable.
 */
using PlayFab;
using PlayFab.ClientModels;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System;

public class update_loading : MonoBehaviour {

	GameObject canvas;
	GameObject progress_bar;
	GameObject panel;
	GameObject txt_loading;
	bool loadingStart;
	bool bancheck;
	/// <summary>
	/// Static, so it is shared by every instance; it is only cleared here, when the canvas is
	/// shown.
	/// </summary>
	static bool loadOnce = false;

	void Start ()
	{
        // The canvas is shared through Memory so other scripts can reach the same loading screen.
        canvas = this.gameObject.transform.parent.gameObject.transform.parent.gameObject;
        Memory.PlayFabLoadScreen = canvas;
		// GameObject.Find searches active objects by name and returns null when none match.
		panel = GameObject.Find ("Panel");
		txt_loading = GameObject.Find ("txt_loading");
		progress_bar = GameObject.Find ("progress_bar");
	}

	void Update()
	{
		if (Memory.sim_edition) {
			canvas.SetActive (false);
			return;
		}
		if(Memory.LoggedIn == 0 && Memory.SignedUp ==0){
			canvas.SetActive (false);
			return;
		}
		if (Memory.LoggedIn == 1 || Memory.SignedUp == 1) {
			if (GoldMenu.initialLoad && GoldMenu.conversion_successful && GoldMenu.saveVersion == 1 && !Memory.isBanned) {
				canvas.SetActive (false);
				return;
			}
		}

        if ((Memory.isBanned || (!GoldMenu.loadingData && !GoldMenu.conversion_successful && GoldMenu.saveVersion != 1)) && (Memory.LoggedIn == 1))
        {
			Memory.FullScreen = true;
			loadOnce = false;
			canvas.SetActive (true);
			progress_bar.SetActive (true);
			// The bar's right edge is -50 + LastVID / 64 * 100, e.g. LastVID 32 gives 0 and 64
			// gives 50, with the top fixed at 90.
			progress_bar.GetComponent<RectTransform> ().offsetMax = new Vector2 (-50 + (float)((GoldMenu.LastVID / 64.0) * 100), 90);
			gameObject.GetComponent<Text> ().text = GoldMenu.loadingText;
			// A ban overrides the loading text and hides the bar every frame while it lasts.
			if (Memory.isBanned) {
				progress_bar.SetActive (false);
				gameObject.GetComponent<Text> ().text = "This account has been banned permanently(CHEATING INFRACTION). \nYou may restart the game and create a new account.";
				if (!bancheck) {
					bancheck = true;
				}
			}
		} else{
			// This also runs when only SignedUp is 1, setting LoggedIn to 1 so later frames take
			// the logged-in checks.
			if (!Memory.PlayfabServiceNotAvail) {
				canvas.SetActive (false);
				Memory.FullScreen = false;
				Memory.LoggedIn = 1;
			} else {
				canvas.SetActive (false);
				return;
			}
		}
	}
}

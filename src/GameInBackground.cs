/*
 * Keeps a scene-persistent object that holds the Photon connection and re-syncs the saved garage
 * around app pauses. Focus and pause callbacks write isPaused, and Update turns each change into
 * one action: a save when pausing, or a PlayFab reload through OnResumedFromPause when resuming. A
 * disconnect switches Photon to offline mode and starts a two-second countdown. That countdown
 * runs only in Garage scenes, and then reconnects either with default settings or to a stored
 * region. The resume reload removes null vehicles and out-of-range counts from the garage, then
 * writes it into Memory and reloads the selected car.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PlayFab;
using PlayFab.ClientModels;
using PlayFab.Json;
using UnityEngine;
using UnityEngine.SceneManagement;
public class GameInBackground : Photon.PunBehaviour
{
    /// <summary>
    /// Seconds left before a reconnect attempt; 0 means none is pending. OnDisconnectedFromPhoton
    /// sets it to 2.
    /// </summary>
    private float fConnect;

    /// <summary>
    /// Written by both OnApplicationFocus and OnApplicationPause, so whichever callback fired last
    /// decides the value.
    /// </summary>
    private bool isPaused;

    /// <summary>
    /// Latch that records whether the pause save has run, so the save and the resume reload each
    /// run once per transition.
    /// </summary>
    private bool bSave;

    public bool bInsDraw;

    public int faketouch;

    private GUIStyle style;

    private void Awake()
    {
        // Keeps this object and its Photon callbacks alive across scene loads.
        UnityEngine.Object.DontDestroyOnLoad(this);
        if (!PhotonNetwork.connected)
        {
            PhotonNetwork.ConnectUsingSettings(Memory.GameVersion.ToString("F"));
        }
    }

    private void Update()
    {
        // The actions are edge-triggered: the first paused frame saves and sets bSave, and later
        // paused frames do nothing until focus returns.
        if (isPaused && !bSave)
        {
            Debug.Log("Game Paused");
            bSave = true;
            GoldMenu.SaveData(false);
        }
        else if (!isPaused && bSave)
        {
            Debug.Log("Game Resumed");
            OnResumedFromPause();
            bSave = false;
        }
        // The countdown only advances in scenes whose name contains "Garage"; elsewhere fConnect
        // keeps its value, so the reconnect waits until the player is back in a garage scene.
        if (fConnect != 0f && SceneManager.GetActiveScene().name.Contains("Garage"))
        {
            fConnect -= Time.deltaTime;
            if (fConnect <= 0f)
            {
                // "OFF" means no region was chosen; any other value must parse as an integer that
                // is cast to CloudRegionCode, or int.Parse throws.
                if (Memory.PhotonRegionCode == "OFF")
                {
                    Debug.Log("Attempting to reconnect to photon");
                    fConnect = 0f;
                    PhotonNetwork.ConnectUsingSettings(Memory.GameVersion.ToString("F"));
                }
                else
                {
                    Debug.Log("Attempting to reconnect to photon with new region: " + Memory.PhotonRegionCode);
                    fConnect = 0f;
                    if (PhotonNetwork.offlineMode)
                    {
                        Debug.LogWarning("disabled the offline mode. No longer offline.");
                    }
                    // Undoes the offline mode set by the disconnect handler and restarts message
                    // dispatch before the region connect.
                    PhotonNetwork.offlineMode = false;
                    PhotonNetwork.isMessageQueueRunning = true;
                    PhotonNetwork.networkingPeer.IsInitialConnect = true;
                    PhotonNetwork.ConnectToRegion((CloudRegionCode)int.Parse(Memory.PhotonRegionCode), Memory.GameVersion.ToString("F"));
                }
            }
        }
    }

    public override void OnDisconnectedFromPhoton()
    {
        Debug.Log("Disconnected from photon");
        // Offline mode lets Photon calls keep running locally while the countdown waits; 2 seconds
        // of garage time pass before the retry.
        PhotonNetwork.offlineMode = true;
        fConnect = 2f;
    }

    public override void OnConnectionFail(DisconnectCause cause)
    {
        Debug.Log("OnConnectionFail: " + cause.ToString());
        PhotonNetwork.Disconnect();
        if (cause == DisconnectCause.AuthenticationTicketExpired)
        {
            Debug.Log("Resetting Auth Ticket");
            // Clears the expired token so the next connect does not send it again.
            PhotonNetwork.AuthValues.Token = null;
        }
    }

    public override void OnFailedToConnectToPhoton(DisconnectCause cause)
    {
        Debug.Log("OnFailedToConnectToPhoton: " + cause.ToString());
        PhotonNetwork.Disconnect();
    }

    private void OnApplicationFocus(bool hasFocus)
    {
        isPaused = !hasFocus;
    }

    private void OnApplicationPause(bool pauseStatus)
    {
        isPaused = pauseStatus;
    }

    private void OnResumedFromPause()
    {
        // Only runs for a logged-in user (LoggedIn == 1), and only outside the listed store, paint
        // and garage screens. The Substring check requires VehicleID to be at least two characters
        // long.
        if (Memory.LoggedIn != 1)
        {
            return;
        }
        if (Memory.GameScreen == "GarageAllCars" || Memory.GameScreen.Contains("NewCar") || Memory.GameScreen == "Cash" || Memory.GameScreen == "Gold" || Memory.GameScreen == "ChassisTires")
        {
            return;
        }
        if (Memory.GameScreen == "PaintSprayBody" || Memory.GameScreen == "PaintGraphics" || Memory.GameScreen == "ChassisTrans" || Memory.GameScreen == "GarageMyCars" || Memory.CarIndex == 199 || Memory.VehicleID.Substring(0, 2) == "00")
        {
            return;
        }
        // Fetches only the garage save and the flag that records an earlier parse failure.
        List<string> keys = new List<string>();
        keys.Add("Garage");
        keys.Add("hadNullError");
        GetUserDataRequest request = new GetUserDataRequest();
        request.Keys = keys;
        PlayFabClientAPI.GetUserData(request, (GetUserDataResult result) =>
        {
            Debug.Log("GET_GARAGE");
            if (result.Data.Count <= 0)
            {
                return;
            }
            foreach (KeyValuePair<string, UserDataRecord> entry in result.Data)
            {
                // If a previous parse failure was flagged, resets the flag to "false"; a failed
                // write marks the PlayFab service unavailable.
                if (entry.Key == "hadNullError" && entry.Value.Value == "true")
                {
                    Dictionary<string, string> flagData = new Dictionary<string, string>();
                    flagData.Add("hadNullError", "false");
                    UpdateUserDataRequest flagRequest = new UpdateUserDataRequest();
                    flagRequest.Data = flagData;
                    PlayFabClientAPI.UpdateUserData(flagRequest, (UpdateUserDataResult res) => { }, (PlayFabError err) =>
                    {
                        Memory.PlayfabServiceNotAvail = true;
                    }, null, null);
                }
                // Only keys containing "Garage" go past this point, so the hadNullError entry
                // stops here.
                if (!entry.Key.Contains("Garage"))
                {
                    continue;
                }
                GoldMenu.VGarage garage = null;
                try
                {
                    garage = PlayFabSimpleJson.DeserializeObject<GoldMenu.VGarage>(entry.Value.Value, null);
                }
                catch
                {
                    Debug.Log("NULL_E1");
                    Dictionary<string, string> errorData = new Dictionary<string, string>();
                    errorData.Add("saveVersion", "0");
                    errorData.Add("hadNullError", "true");
                    UpdateUserDataRequest errorRequest = new UpdateUserDataRequest();
                    errorRequest.Data = errorData;
                    PlayFabClientAPI.UpdateUserData(errorRequest, (UpdateUserDataResult res) =>
                    {
                        Application.Quit();
                    }, (PlayFabError err) =>
                    {
                        Memory.PlayfabServiceNotAvail = true;
                    }, null, null);
                }
                if (garage == null)
                {
                    continue;
                }
                // Count is stored as a string and is clamped to the array length, e.g. Count "5"
                // with 3 vehicles becomes 3 and "3".
                int count = Convert.ToInt32(garage.Count);
                int nullCount = 0;
                if (count > garage.Vehicles.Length)
                {
                    count = garage.Vehicles.Length;
                    garage.Count = garage.Vehicles.Length.ToString();
                }
                // Only the first count slots are checked for nulls.
                for (int i = 0; i < count; i++)
                {
                    if (garage.Vehicles[i] == null)
                    {
                        nullCount++;
                    }
                }
                // The garage is always rebuilt into a fixed 200-slot array.
                GoldMenu.VData[] vehicles = new GoldMenu.VData[200];
                // With no nulls, the first Count vehicles are copied into the fresh 200-slot
                // array.
                if (nullCount == 0)
                {
                    Debug.Log("NOTNULL");
                    vehicles = garage.Vehicles;
                    garage.Vehicles = new GoldMenu.VData[200];
                    if (vehicles.Length >= Convert.ToInt32(garage.Count))
                    {
                        Array.ConstrainedCopy(vehicles, 0, garage.Vehicles, 0, Convert.ToInt32(garage.Count));
                    }
                    else
                    {
                        Array.ConstrainedCopy(vehicles, 0, garage.Vehicles, 0, vehicles.Length);
                    }
                }
                else
                {
                    Debug.Log(string.Format("Had: {0} null vehicles", nullCount));
                    Dictionary<string, string> nullData = new Dictionary<string, string>();
                    nullData.Add("hadNullVehicles", string.Format("Had: {0} null vehicles", nullCount));
                    UpdateUserDataRequest nullRequest = new UpdateUserDataRequest();
                    nullRequest.Data = nullData;
                    PlayFabClientAPI.UpdateUserData(nullRequest, (UpdateUserDataResult res) => { }, (PlayFabError err) =>
                    {
                        Memory.PlayfabServiceNotAvail = true;
                    }, null, null);
                    vehicles = garage.Vehicles.Where((GoldMenu.VData vehicle) => vehicle != null).ToArray();
                    garage.Vehicles = new GoldMenu.VData[200];
                    Array.ConstrainedCopy(vehicles, 0, garage.Vehicles, 0, vehicles.Length);
                    garage.Count = vehicles.Length.ToString();
                }
                // A selected index past the last vehicle falls back to 0, e.g. SelectedVehicle "4"
                // with Count "2" becomes "0".
                if (Convert.ToInt32(garage.SelectedVehicle) > Convert.ToInt32(garage.Count) - 1)
                {
                    garage.SelectedVehicle = "0";
                }
                Memory.Garage = garage;
                // The local save runs before the login name is filled in from PlayerPrefs below.
                GoldMenu.SaveLocal();
                string loginName = PlayerPrefs.GetString("LoginName");
                if (string.IsNullOrEmpty(Memory.Garage.loginname) || Memory.Garage.loginname == "Guest")
                {
                    Memory.Garage.loginname = loginName;
                }
                Memory.CarIndex = Convert.ToInt32(Memory.Garage.SelectedVehicle);
                Memory.PartIndex = 1;
                Memory.VehicleCount = Convert.ToInt32(Memory.Garage.Count);
                // Horsepower, vehicle ID and the car reload are only applied when the selected
                // slot holds a vehicle; Garage.DestroyTheCar is raised along with the reload.
                if (Memory.CarIndex >= 0 && Memory.Garage.Vehicles[Memory.CarIndex] != null)
                {
                    if (!string.IsNullOrEmpty(Memory.Garage.Vehicles[Memory.CarIndex].Horsepower))
                    {
                        Memory.Horsepower = Convert.ToInt32(Memory.Garage.Vehicles[Memory.CarIndex].Horsepower);
                    }
                    Memory.VehicleID = Memory.Garage.Vehicles[Memory.CarIndex].VehicleID;
                    Memory.VehicleIDOld = Memory.VehicleID;
                    GoldMenu.Loadvehicle();
                    Garage.DestroyTheCar = true;
                }
                Memory.LoggedIn = 1;
            }
        }, (PlayFabError err) =>
        {
            Debug.Log("Error loading garage");
        }, null, null);
    }

    private void Start()
    {
        // Builds a 25-point red text style with a 1x1 texture as its background.
        style = new GUIStyle();
        Texture2D background = new Texture2D(1, 1);
        background.SetPixel(1, 1, Color.black);
        background.Apply();
        style.fontSize = 25;
        style.normal.textColor = Color.red;
        style.normal.background = background;
    }

    private void OnGUI()
    {
        if (!bInsDraw)
        {
            return;
        }
    }
}

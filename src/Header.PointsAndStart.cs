/*
 * Pushes per-mode point totals from Memory to PlayFab player statistics, pulls title-wide settings
 * on a timer, and drives startup for the Header component. Start schedules ReadTheList and
 * ReadTitleData every ten seconds. It then does one of three things: seeds a fixed sim-edition
 * profile, starts a PlayFab login with stored credentials, or loads the local save. Memory is the
 * shared state: LoggedIn == 1 gates every PlayFab call, and GameScreen, SignedUp and the vehicle
 * fields are read and written here. The init flag, set at the end of Start, makes a later Start
 * skip the login and load path while still scheduling the timers.
 */
using PlayFab;
using PlayFab.ClientModels;
using PlayFab.Public;
using PlayFab.Json;
using UnityEngine;
using System;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.Purchasing;


public partial class Header : MonoBehaviour {
    /// <summary>
    /// Read-only static access to updateDialog, so other classes can reach the update dialog
    /// without holding a Header reference.
    /// </summary>
    public static GameObject UpdateDialog
    {
        get { return updateDialog; }
    }

    /// <summary>
    /// Sends Memory.x275Points as the "x275Points" statistic, and is skipped entirely when not
    /// logged in, so nothing is kept to send later. The call is asynchronous and both callbacks
    /// only log. Each Save...Stats method below follows the same pattern with its own statistic
    /// name and Memory field.
    /// </summary>
    private void Savex275PointsStats()
    {
        if (Memory.LoggedIn == 1)
        {
            PlayFabClientAPI
                .UpdatePlayerStatistics(new UpdatePlayerStatisticsRequest()
                {
                    Statistics = new List<StatisticUpdate>()
            {
                new StatisticUpdate()
                    {
                        StatisticName = "x275Points",
                        Value = Memory.x275Points
                    }
            }
                },
                    result => { Debug.Log("x275 Points set"); },
                    error => { Debug.LogError(error.ErrorMessage); }
                );
        }
    }

    private void SaveNXPointsStats()
    {
        if (Memory.LoggedIn == 1)
        {
            PlayFabClientAPI.UpdatePlayerStatistics(new UpdatePlayerStatisticsRequest()
            {
                Statistics = new List<StatisticUpdate>()
                {
                    new StatisticUpdate()
                    {
                        StatisticName = "NitrousXPoints",
                        Value = Memory.NXPoints
                    }
                }
            },
            result => { Debug.Log("Nitrous X Points set"); },
            error => { Debug.LogError(error.ErrorMessage); }
            );
        }
    }

    private void SaveUSPointsStats()
    {
        if (Memory.LoggedIn == 1)
        {
            PlayFabClientAPI.UpdatePlayerStatistics(new UpdatePlayerStatisticsRequest()
            {
                Statistics = new List<StatisticUpdate>()
                {
                    new StatisticUpdate()
                    {
                        StatisticName = "USPoints",
                        Value = Memory.USPoints
                    }
                }
            },
            result => { Debug.Log("Ultra Street Points set"); },
            error => { Debug.LogError(error.ErrorMessage); }
            );
        }
    }

    private void SaveNTPointsStats()
    {
        if (Memory.LoggedIn == 1)
        {
            PlayFabClientAPI.UpdatePlayerStatistics(new UpdatePlayerStatisticsRequest()
            {
                Statistics = new List<StatisticUpdate>()
                {
                    new StatisticUpdate()
                    {
                        StatisticName = "NTPoints",
                        Value = Memory.NTPoints
                    }
                }
            },
            result => { Debug.Log("No Time Points set"); },
            error => { Debug.LogError(error.ErrorMessage); }
            );
        }
    }

    private void SaveODRPointsStats()
    {
        if (Memory.LoggedIn == 1)
        {
            PlayFabClientAPI.UpdatePlayerStatistics(new UpdatePlayerStatisticsRequest()
            {
                Statistics = new List<StatisticUpdate>()
                {
                    new StatisticUpdate()
                    {
                        StatisticName = "ODRPoints",
                        Value = Memory.ODRPoints
                    }
                }
            },
            result => { Debug.Log("ODR Points set"); },
            error => { Debug.LogError(error.ErrorMessage); }
            );
        }
    }

    private void SaveOPMPointsStats()
    {
        if (Memory.LoggedIn == 1)
        {
            PlayFabClientAPI.UpdatePlayerStatistics(new UpdatePlayerStatisticsRequest()
            {
                Statistics = new List<StatisticUpdate>()
                {
                    new StatisticUpdate()
                    {
                        StatisticName = "OPMPoints",
                        Value = Memory.OPMPoints
                    }
                }
            },
            result => { Debug.Log("OPM Points set"); },
            error => { Debug.LogError(error.ErrorMessage); }
            );
        }
    }

    private void SaveIPMPointsStats()
    {
        if (Memory.LoggedIn == 1)
        {
            PlayFabClientAPI.UpdatePlayerStatistics(new UpdatePlayerStatisticsRequest()
            {
                Statistics = new List<StatisticUpdate>()
                {
                    new StatisticUpdate()
                    {
                        StatisticName = "IPMPoints",
                        Value = Memory.IPMPoints
                    }
                }
            },
            result => { Debug.Log("IPM Points set"); },
            error => { Debug.LogError(error.ErrorMessage); }
            );
        }
    }

    private void SaveRvWPointsStats()
    {
        if (Memory.LoggedIn == 1)
        {
            PlayFabClientAPI.UpdatePlayerStatistics(new UpdatePlayerStatisticsRequest()
            {
                Statistics = new List<StatisticUpdate>()
                {
                    new StatisticUpdate()
                    {
                        StatisticName = "RvWPoints",
                        Value = Memory.RvWPoints
                    }
                }
            },
            result => { Debug.Log("RvW Points set"); },
            error => { Debug.LogError(error.ErrorMessage); }
            );
        }
    }


    /// <summary>
    /// Accepts a user-data save result and does nothing with it.
    /// </summary>
    void PlayerDataSaved(UpdateUserDataResult result)
    {
    }

    /// <summary>
    /// Fetches all title data and copies the tournament stage into Memory.RaceStatus and two
    /// restrictor plate values into Memory. It runs only when logged in and PlayfabServiceNotAvail
    /// is false. The error callback is empty, so a failed fetch leaves the earlier values in place.
    /// </summary>
    void ReadTitleData()
    {
        if (Memory.LoggedIn == 1)
        {
            if (!Memory.PlayfabServiceNotAvail)
            {
                PlayFabClientAPI.GetTitleData(
              new GetTitleDataRequest(), result => {
                  if (result.Data != null)
                  {
                      Memory.RaceStatus = result.Data["TournamentStage11"];

                      if (Application.platform == RuntimePlatform.IPhonePlayer)
                      {
                          // Title data holds each plate as an integer string in thousandths. For
                          // example, "1250" becomes 1250 / 1000f = 1.25f. Dividing by the float
                          // 1000f keeps the fraction, where integer division by 1000 would give 1.
                          Memory.RestrictionEight = System.Convert.ToInt32(result.Data["iOSRestrictorPlate1/8"]) / 1000f;
                          Memory.RestrictionQtr = System.Convert.ToInt32(result.Data["iOSRestrictorPlate1/4"]) / 1000f;
                      }
                      else if (Application.platform == RuntimePlatform.Android)
                      {
                          Memory.RestrictionEight = System.Convert.ToInt32(result.Data["AndroidRestrictorPlate1/8"]) / 1000f;
                          Memory.RestrictionQtr = System.Convert.ToInt32(result.Data["AndroidRestrictorPlate1/4"]) / 1000f;
                      }
                      else
                      {
                          // Platforms other than iPhone and Android, such as the editor, fall back
                          // to the iOS keys.
                          Memory.RestrictionEight = System.Convert.ToInt32(result.Data["iOSRestrictorPlate1/8"]) / 1000f;
                          Memory.RestrictionQtr = System.Convert.ToInt32(result.Data["iOSRestrictorPlate1/4"]) / 1000f;
                      }
                  }
              }, error =>
              {
              }
          );
            }
        }
    }

    /// <summary>
    /// A session that is already logged in refreshes news and both leaderboards on wake, before
    /// Start's timers fire.
    /// </summary>
    void Awake()
    {
        if (Memory.LoggedIn == 1)
        {
            ReadTitleNews();
            ReadLeaderBoard();
            ReadLeaderMyBoard();
        }
    }

    /// <summary>
    /// Timer target for Start. It refreshes only while GameScreen is "Main", so other screens make
    /// no calls every ten seconds.
    /// </summary>
    void ReadTheList()
    {
        if (Memory.GameScreen == "Main")
        {
            ReadTitleNews();
            ReadLeaderBoard();
            ReadLeaderMyBoard();
        }
    }

    void Start()
    {
        // InvokeRepeating finds methods by name string, so renaming ReadTheList or ReadTitleData
        // stops these refreshes without a compile error. The first call is at 0 seconds, then
        // every 10 seconds. Both are scheduled before the init check, so every Start registers
        // them.
        InvokeRepeating("ReadTheList", 0.0f, 10.0f);
        InvokeRepeating("ReadTitleData", 0.0f, 10.0f);

        // Later runs return here, after the timers are registered but before any login or load.
        if (init)
        {
            return;
        }

        // The sim edition bypasses both PlayFab login and the local save. It marks the player
        // signed up and logged in, sets fixed cash values and builds a single default vehicle.
        if (Memory.sim_edition)
        {
            UnityEngine.Debug.Log("LOAD_SIM_EDITION");
            Memory.SignedUp = 1;
            Memory.LoggedIn = 1;
            Memory.GoldCash = 0;
            Memory.ModCash = 9999999;
            GoldMenu.LoadOnce = true;
            Memory.NewUser = false;
            GoldMenu.conversion_successful = true;
            GoldMenu.CreateData();

            // A fresh VData supplies the default vehicle fields. PaintID and VehicleID come from
            // fixed strings instead, and their Old copies are set equal so the car starts
            // unchanged.
            GoldMenu.VData loaded = new GoldMenu.VData();

            Memory.Crate = loaded.Crate;
            Memory.Horsepower = System.Convert.ToInt32(loaded.Horsepower);
            Memory.PaintID = "0125012501255210001000100010000011001000001000100010001000001100100052100010001000100000110010000010001000100010000011001000521000100010001000001100100000100010001000100000110010001";
            Memory.PaintIDOld = Memory.PaintID;
            Memory.PowerAdder = loaded.PowerAdder;
            Memory.PremiumWheels = loaded.PremiumWheels;
            Memory.VehicleDescription = loaded.VehicleDescription;
            Memory.VehicleID = "0120020000000280221000100000075050000000000400300000325215210010010010000015155050000000000000000000";
            Memory.VehicleIDOld = Memory.VehicleID;
            Memory.VehiclePartsInventory = loaded.VehiclePartsInventory;

            // The garage is then reduced to one slot: vehicle 0 is the default, it is selected,
            // the count becomes 1, and the garage car screen is opened.
            Memory.VehicleCount = System.Convert.ToInt32(Memory.Garage.Count);
            Memory.Garage.SelectedVehicle = "0";
            Memory.CarIndex = 0;

            Memory.Garage.Vehicles[0] = loaded;
            Memory.Garage.Count = "1";
            Memory.VehicleCount = 1;
            Memory.GameScreen = "GarageMyCar";

            // Slot 0 is applied through GoldMenu, and Garage.DestroyTheCar is set, the same flag
            // the local-load branch sets after loading.
            GoldMenu.UpdateVehicle(0);
            GoldMenu.Loadvehicle();
            Garage.DestroyTheCar = true;

            Memory.FullScreen = true;
            // This returns before init is set, so a later Start would run this branch again.
            return;
        }

        // Loads the update dialog prefab from Resources by name; the result is null if no such
        // resource exists.
        UpdateDialogPrefab = Resources.Load<GameObject>("UpdateGameDialog");

        // Restores saved credentials from PlayerPrefs, each defaulting to the empty string when
        // the key is absent.
        Code = Memory.InstallationID;
        LoginName = PlayerPrefs.GetString("LoginName", string.Empty);
        emailField = PlayerPrefs.GetString("emailField", string.Empty);
        passwordField = PlayerPrefs.GetString("passwordField", string.Empty);
        confirmPasswordField = PlayerPrefs.GetString("confirmPasswordField", string.Empty);

        // The title id is set here, before any PlayFabClientAPI login call below.
        PlayFab.PlayFabSettings.TitleId = "YOUR_TITLE_ID";
        Memory.SignedUp = PlayerPrefs.GetInt("SignedUp", 0);
        emailField = PlayerPrefs.GetString("emailField", string.Empty);
        passwordField = PlayerPrefs.GetString("passwordField", string.Empty);
        confirmPasswordField = PlayerPrefs.GetString("confirmPasswordField", string.Empty);

        // For a signed-up, logged-out player with a saved password but no LoginName, the name
        // falls back to the "UserName" key.
        if (LoginName == string.Empty && Memory.SignedUp == 1 && Memory.LoggedIn == 0 && passwordField != string.Empty)
        {
            LoginName = PlayerPrefs.GetString("UserName", string.Empty);
        }

        // Login runs only with SignedUp == 1, LoggedIn == 0, and a non-empty name and password.
        // Any other combination loads the local save instead.
        if (Memory.SignedUp == 1 && Memory.LoggedIn == 0 && LoginName != string.Empty && passwordField != string.Empty)
        {
            returnedError = false;
            // BuildKeyLists runs before titledatakeys and userdatakeys are read into the
            // combined-info request. That request asks the login response to include account info,
            // title data, user data, inventory and virtual currency.
            BuildKeyLists();
            var InfoRequestParameters = new GetPlayerCombinedInfoRequestParams
            {
                GetUserAccountInfo = true,
                GetTitleData = true,
                GetUserData = true,
                GetUserInventory = true,
                GetUserVirtualCurrency = true,
                TitleDataKeys = titledatakeys,
                UserDataKeys = userdatakeys
            };
            UnityEngine.Debug.Log("PLAYFAB_LOGIN_REQUEST");
            if (LoginName.Contains("@"))
            {
                var request = new LoginWithEmailAddressRequest
                {
                    Email = LoginName,
                    Password = passwordField,
                    InfoRequestParameters = InfoRequestParameters,
                    TitleId = PlayFabSettings.TitleId
                };
                PlayFabClientAPI.LoginWithEmailAddress(request, OnLoginResult, OnPlayFabError);
            }
            else
            {
                var request = new LoginWithPlayFabRequest
                {
                    Username = LoginName,
                    Password = passwordField,
                    InfoRequestParameters = InfoRequestParameters,
                    TitleId = PlayFabSettings.TitleId
                };
                PlayFabClientAPI.LoginWithPlayFab(request, OnLoginResult, OnPlayFabError);
            }
            // NewUser is cleared as soon as the request is sent, not when the login succeeds.
            Memory.NewUser = false;
        }
        else
        {
            // Local path: LoadLocal restores the saved state, then the flags mark conversion done
            // and the load complete. saveTimer is set five seconds of real time past now.
            GoldMenu.LoadLocal();

            UnityEngine.Debug.Log("LOADED_LOCAL");
            GoldMenu.conversion_successful = true;
            GoldMenu.LoadOnce = true;
            GoldMenu.saveTimer = Time.realtimeSinceStartup + 5.0f;

            Garage.DestroyTheCar = true;
            Memory.NewUser = false;
            // The PlayFab loading screen is hidden because no network load is pending. A player
            // with no vehicles lands on the all-cars garage screen.
            Memory.PlayFabLoadScreen.SetActive(false);
            if (Memory.VehicleCount <= 0)
            {
                Memory.GameScreen = "GarageAllCars";
            }
        }

        // Only a session already logged in at this point sets the currency timer. A login still in
        // flight leaves it unset here.
        if (Memory.LoggedIn == 1)
        {
            CurrencyUpdateTime = Time.realtimeSinceStartup + CurrencyUpdateFrequency;
        }

        // Marks setup done, so a later Start only re-registers the timers.
        init = true;
    }
}

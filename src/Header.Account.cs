/*
 * Runs the player's account flow against the PlayFab backend and copies the returned account state
 * into the static Memory and GoldMenu stores. OnGUI draws an immediate-mode form that sends
 * register, login or recovery requests. OnRegisterResult and OnLoginResult apply a successful
 * reply, and OnPlayFabError handles most failures, falling back to local save data for some error
 * codes. A login asks for the title and user data keys that BuildKeyLists fills once, and
 * OnLoginResult reads those keys to choose between data conversion and a normal load. Timed
 * messages are queued as Popup objects in a static list, Dyno derives horsepower from digits of
 * the vehicle ID, and GetScaledFontSize scales fonts to screen height.
 */
using UnityEngine;
using PlayFab;
using PlayFab.ClientModels;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System;
using AdvancedInputFieldPlugin;

public partial class Header : MonoBehaviour
{
	public static int ClassIndex = 1;
	public static string TempUserName = string.Empty;
	public static Dictionary<string, uint> TheListHighScores = new Dictionary<string, uint>();
	public static Dictionary<string, uint> TheListMyScores = new Dictionary<string, uint>();
	/// <summary>
	/// A timed on-screen message. Both constructors add the new instance to the static popups list,
	/// so constructing one is enough to queue it, and callers such as OnPlayFabError do not need to
	/// keep the reference.
	/// </summary>
	private class Popup
	{
		/// <summary>
		/// An absolute deadline in realtimeSinceStartup seconds. The initializer runs when the
		/// object is built, so the default popup lasts 5 seconds. The four-argument constructor
		/// overwrites it with its own ttl.
		/// </summary>
		public float TTL = Time.realtimeSinceStartup + 5f;//time to live
		public string MSG = "#POPUP_MESSAGE";//message to show
		public Vector2 Pos = new Vector2( );
		public Vector2 Size = new Vector2( );

		public Popup()
		{
			// The parameterless form centres the popup's position on the screen and gives it a
			// fixed 140 by 28 size.
			Pos.x = Screen.width * 0.5f;
			Pos.y = Screen.height * 0.5f;
			Size.x = 140f;
			Size.y = 28f;

			init();
		}

		public Popup(Vector2 pos, Vector2 size, string msg, float ttl)
		{
			TTL = Time.realtimeSinceStartup + ttl;
			MSG = msg;
			Pos = pos;
			Size = size;

			init();
		}

		private void init()
		{
			// Registration happens here for both constructors, so every Popup ends up in the
			// shared list exactly once.
			popups.Add(this);
		}
	}

	/// <summary>
	/// This list is static, so every Header instance shares one popup queue.
	/// </summary>
	private static List<Popup> popups = new List<Popup>();
	private static bool init = false;
	private static GameObject updateDialog = null;

	/// <summary>
	/// OnLoginResult sets this flag when the server version is newer than the game. Nothing in this
	/// code sets it back to false.
	/// </summary>
	private static bool invalidOnlineGameVersion = false;
	public static bool InvalidOnlineGameVersion { get { return invalidOnlineGameVersion; } }

	/// <summary>
	/// BuildKeyLists fills both lists, and the login request in OnGUI sends them as
	/// InfoRequestParameters.
	/// </summary>
	private static List<string> titledatakeys = new List<string>();
	private static List<string> userdatakeys = new List<string>();

	/// <summary>
	/// This exposes onlineVersion, which OnLoginResult parses from the first three characters of
	/// the OnlineVersion title data.
	/// </summary>
	public static float OnlineVersion { get { return onlineVersion; } }
	/// <summary>
	/// This is the reference screen height at which GetScaledFontSize leaves a font size unchanged.
	/// </summary>
	public static float uiBaseScreenHeight = 500.0f;
	/// <summary>
	/// These are opening rich-text colour tags for Unity GUI text. Any string that uses one needs a
	/// matching &lt;/color&gt; after the coloured part.
	/// </summary>
	public static string sColorGold = "<color=#FFC72AFF>";
	public static string sColorGreen = "<color=#29C72AFF>";


   
    /// <summary>
    /// Starts from 250 and adds a fixed amount for each part slot, reading one character of the
    /// vehicle ID at positions 84 to 92. It then scales the total by the factor chosen by the
    /// character at position 95. A slot character that matches no branch adds nothing. Every
    /// Substring call needs VehicleID to be at least 96 characters long, or it throws
    /// ArgumentOutOfRangeException. For example, with no parts and a '1' at position 95, 250 *
    /// 0.155 = 38.75 rounds to 39, and the result is 390.
    /// </summary>
    void Dyno()
    {
        // Set base horsepower
        Memory.Horsepower = 250;

        // Cat Back Exhaust
        if (Memory.VehicleID.Substring(84, 1) == "1") { Memory.Horsepower += 20; }
        else if (Memory.VehicleID.Substring(84, 1) == "2") { Memory.Horsepower += 220; }
        else if (Memory.VehicleID.Substring(84, 1) == "3") { Memory.Horsepower += 320; }

        // Turbo System 
        if (Memory.VehicleID.Substring(85, 1) == "1") { Memory.Horsepower += 20; }
        else if (Memory.VehicleID.Substring(85, 1) == "2") { Memory.Horsepower += 50; }
        else if (Memory.VehicleID.Substring(85, 1) == "3") { Memory.Horsepower += 150; }

        // Cold Air Intake
        if (Memory.VehicleID.Substring(86, 1) == "1") { Memory.Horsepower += 20; }
        else if (Memory.VehicleID.Substring(86, 1) == "2") { Memory.Horsepower += 40; }
        else if (Memory.VehicleID.Substring(86, 1) == "3") { Memory.Horsepower += 60; }

        // Exhaust Manifold
        if (Memory.VehicleID.Substring(87, 1) == "1") { Memory.Horsepower += 30; }
        else if (Memory.VehicleID.Substring(87, 1) == "2") { Memory.Horsepower += 60; }
        else if (Memory.VehicleID.Substring(87, 1) == "3") { Memory.Horsepower -= 20; }

        // Fuel Controller
        if (Memory.VehicleID.Substring(88, 1) == "1") { Memory.Horsepower += 30; }
        else if (Memory.VehicleID.Substring(88, 1) == "2") { Memory.Horsepower += 80; }
        else if (Memory.VehicleID.Substring(88, 1) == "3") { Memory.Horsepower -= 20; }

        // Spark Plugs
        if (Memory.VehicleID.Substring(89, 1) == "1") { Memory.Horsepower += 50; }
        else if (Memory.VehicleID.Substring(89, 1) == "2") { Memory.Horsepower += 100; }
        else if (Memory.VehicleID.Substring(89, 1) == "3") { Memory.Horsepower += 170; }

        // Air Filter
        if (Memory.VehicleID.Substring(90, 1) == "1") { Memory.Horsepower += 20; }
        else if (Memory.VehicleID.Substring(90, 1) == "2") { Memory.Horsepower += 50; }
        else if (Memory.VehicleID.Substring(90, 1) == "3") { Memory.Horsepower += 100; }

        // Valve Cams
        if (Memory.VehicleID.Substring(91, 1) == "1") { Memory.Horsepower += 50; }
        else if (Memory.VehicleID.Substring(91, 1) == "2") { Memory.Horsepower += 100; }
        else if (Memory.VehicleID.Substring(91, 1) == "3") { Memory.Horsepower += 200; }
        else if (Memory.VehicleID.Substring(91, 1) == "4") { Memory.Horsepower += 250; }
        else if (Memory.VehicleID.Substring(91, 1) == "5") { Memory.Horsepower += 250; }
        else if (Memory.VehicleID.Substring(91, 1) == "6") { Memory.Horsepower += 100; }

        // Reserve Cover
        if (Memory.VehicleID.Substring(92, 1) == "1") { Memory.Horsepower += 30; }
        else if (Memory.VehicleID.Substring(92, 1) == "2") { Memory.Horsepower += 80; }
        else if (Memory.VehicleID.Substring(92, 1) == "3") { Memory.Horsepower += 80; }
        else if (Memory.VehicleID.Substring(92, 1) == "4") { Memory.Horsepower += 80; }

        // Gear Ratio Multiplier
        if (Memory.VehicleID.Substring(95, 1) == "1") { Memory.Horsepower = Convert.ToInt32(Memory.Horsepower * 0.155f) * 10; } // Audi S2
        else if (Memory.VehicleID.Substring(95, 1) == "2")
        {
            // Convert.ToInt32 rounds to the nearest whole number before the multiplication by ten,
            // so every scaled result is a multiple of 10. If position 95 holds a character outside
            // 1 to 9, the unscaled sum stays.
            Memory.Horsepower = Convert.ToInt32(Memory.Horsepower * 0.194f) * 10; // Cammaro
        }
        else if (Memory.VehicleID.Substring(95, 1) == "9")
        {
            // Position 95 is checked for '9' before '3' to '8'. Because each branch tests a
            // different character, this order does not change the result.
            Memory.Horsepower = Convert.ToInt32(Memory.Horsepower * 0.294f) * 10; // Callway
        }
        else if (Memory.VehicleID.Substring(95, 1) == "3") { Memory.Horsepower = Convert.ToInt32(Memory.Horsepower * 0.194f) * 10; } // BRT21
        else if (Memory.VehicleID.Substring(95, 1) == "4") { Memory.Horsepower = Convert.ToInt32(Memory.Horsepower * 0.271f) * 10; } // Caterham
        else if (Memory.VehicleID.Substring(95, 1) == "5") { Memory.Horsepower = Convert.ToInt32(Memory.Horsepower * 0.21f) * 10; } // Astra VXR
        else if (Memory.VehicleID.Substring(95, 1) == "6") { Memory.Horsepower = Convert.ToInt32(Memory.Horsepower * 0.294f) * 10; } // Nissan Gtr
        else if (Memory.VehicleID.Substring(95, 1) == "7") { Memory.Horsepower = Convert.ToInt32(Memory.Horsepower * 0.155f) * 10; } // BMW
        else if (Memory.VehicleID.Substring(95, 1) == "8") { Memory.Horsepower = Convert.ToInt32(Memory.Horsepower * 0.194f) * 10; } // Porsche GT3
    }

    /// <summary>
    /// Stores its result in isEmail for the Register and Forgot Password buttons, matching
    /// emailField against the pattern field.
    /// </summary>
    void validateEmail()
    {
        isEmail = Regex.IsMatch(emailField, pattern);
    }

    void validatePassword()
    {
        // Only checks that the two password fields are equal and that an email was typed. Two
        // empty password fields therefore count as matching.
        isPassword = (passwordField == confirmPasswordField && emailField.Length > 0);
    }

    // The account form, drawn on Main and on the car list a player without a car lands on while
    // the player is not logged in: Register (the default), Login or ForgotPassword. Each button
    // sends its own form, or switches to it from the others.
    void OnGUI()
    {
        // This call runs before the early return, so queued popups are still handled on every GUI
        // event, even while the form is hidden.
        PopupLoop();
        if (Memory.LoggedIn == 1 || Memory.FullScreen || (Memory.GameScreen != "Main" && Memory.GameScreen != "GarageAllCars"))
        {
            return;
        }
        // This is true only in Register mode. The Register button checks it so that the first
        // click from another mode only switches the form.
        bool registering = Register && !Login && !ForgotPassword;
        // The form spans the middle 30% of the screen width. On a 1000 by 500 screen: x = 350, y =
        // 125, w = 300, and each row is h = 35 high.
        float x = Screen.width * 0.35f, y = Screen.height * 0.25f, w = Screen.width * 0.3f, h = Screen.height * 0.07f;
        GUI.Label(new Rect(x, y, w, h), errorLabel, "BodyText" + Memory.ScreenWidth);
        if (!Login)
        {
            // `y += h` runs inside the Rect, so each shown row moves the layout down one row. The
            // label takes a half-width column to the left of the field. Hidden rows add no gap.
            GUI.Label(new Rect(x - w / 2, y += h, w / 2, h), "Email", "BodyText" + Memory.ScreenWidth);
            emailField = GUI.TextField(new Rect(x, y, w, h), emailField);
        }
        if (!ForgotPassword)
        {
            // In Login mode this field accepts either form. The Login button later treats any text
            // containing '@' as an email address.
            GUI.Label(new Rect(x - w / 2, y += h, w / 2, h), Login ? "Email or User Name" : "User Name", "BodyText" + Memory.ScreenWidth);
            LoginName = GUI.TextField(new Rect(x, y, w, h), LoginName);
            GUI.Label(new Rect(x - w / 2, y += h, w / 2, h), "Password", "BodyText" + Memory.ScreenWidth);
            passwordField = GUI.PasswordField(new Rect(x, y, w, h), passwordField, '*');
        }
        if (registering)
        {
            GUI.Label(new Rect(x - w / 2, y += h, w / 2, h), "Confirm Password", "BodyText" + Memory.ScreenWidth);
            confirmPasswordField = GUI.PasswordField(new Rect(x, y, w, h), confirmPasswordField, '*');
        }
        // This leaves half a row of space before the three buttons, which split the form width
        // into equal thirds.
        y += h * 1.5f;
        if (GUI.Button(new Rect(x, y, w / 3, h), "Register", "BodyButton" + Memory.ScreenWidth))
        {
            // Both checks run on every click, but their results only matter when the form is
            // already in Register mode. The email error takes priority over the password error.
            validateEmail();
            validatePassword();
            if (registering && !isEmail)
            {
                errorLabel = invalidEmail;
            }
            else if (registering && !isPassword)
            {
                errorLabel = invalidPassword;
            }
            else if (registering)
            {
                PlayFabClientAPI.RegisterPlayFabUser(new RegisterPlayFabUserRequest { Email = emailField, Username = LoginName, Password = passwordField, TitleId = PlayFabSettings.TitleId }, OnRegisterResult, OnPlayFabError);
            }
            // The mode is set after the checks, so the same click that sends a request also keeps
            // the form in Register mode.
            Register = true;
            Login = ForgotPassword = false;
        }
        if (GUI.Button(new Rect(x + w / 3, y, w / 3, h), "Login", "BodyButton" + Memory.ScreenWidth))
        {
            // The request goes out only on a second press. The first press from Register or Forgot
            // Password mode just changes the layout.
            if (Login)
            {
                // BuildKeyLists appends without clearing, so this empty check keeps the key lists
                // from filling twice.
                if (userdatakeys.Count == 0)
                {
                    BuildKeyLists();
                }
                // This asks for account info, title data, user data, inventory and currency to
                // come back with the login reply. OnLoginResult reads them from InfoResultPayload.
                var info = new GetPlayerCombinedInfoRequestParams { GetUserAccountInfo = true, GetTitleData = true, GetUserData = true, GetUserInventory = true, GetUserVirtualCurrency = true, TitleDataKeys = titledatakeys, UserDataKeys = userdatakeys };
                if (LoginName.Contains("@"))
                {
                    PlayFabClientAPI.LoginWithEmailAddress(new LoginWithEmailAddressRequest { Email = LoginName, Password = passwordField, InfoRequestParameters = info, TitleId = PlayFabSettings.TitleId }, OnLoginResult, OnPlayFabError);
                }
                else
                {
                    PlayFabClientAPI.LoginWithPlayFab(new LoginWithPlayFabRequest { Username = LoginName, Password = passwordField, InfoRequestParameters = info, TitleId = PlayFabSettings.TitleId }, OnLoginResult, OnPlayFabError);
                }
            }
            Login = true;
            Register = ForgotPassword = false;
        }
        // A recovery email is sent only when the form is already in Forgot Password mode and
        // emailField passes the pattern check. Otherwise the click only switches mode.
        if (GUI.Button(new Rect(x + 2 * w / 3, y, w / 3, h), "Forgot Password", "BodyButton" + Memory.ScreenWidth))
        {
            validateEmail();
            if (ForgotPassword && !isEmail)
            {
                errorLabel = invalidEmail;
            }
            else if (ForgotPassword)
            {
                PlayFabClientAPI.SendAccountRecoveryEmail(new SendAccountRecoveryEmailRequest { Email = emailField, TitleId = PlayFabSettings.TitleId }, OnRecoveryResult, OnPlayFabError);
            }
            ForgotPassword = true;
            Register = Login = false;
        }
    }


    

    public void OnRegisterResult(RegisterPlayFabUserResult result)
    {
        // Called when registration succeeds. It marks the player as signed up and logged in,
        // writes a starting save, and sends three follow-up requests: display name, Android ID and
        // starting currency.
        Memory.bLoadPurchase = true;
        

        // These values are saved to PlayerPrefs, so they persist after the game closes.
        PlayerPrefs.SetInt("SignedUp", 1);
        PlayerPrefs.SetString("LoginName", this.LoginName);
        PlayerPrefs.SetString("UserName", this.LoginName);
        PlayerPrefs.SetString("emailField", this.emailField);
        PlayerPrefs.SetString("passwordField", this.passwordField);
        PlayerPrefs.SetString("confirmPasswordField", this.confirmPasswordField);
        PlayerPrefs.Save();

        // If the current local garage has any value, positive or negative, it is swapped for an
        // empty VGarage, so the new account starts without it.
        double AccountValue = GoldMenu.AccountValue(Memory.Garage);
        
        if (Math.Abs(AccountValue) > 0)
        {
            Memory.Garage = new GoldMenu.VGarage();
        }

        Memory.SignedUp = 1;
        Memory.LoggedIn = 1;
        Memory.LoginName = LoginName;

        // This assignment comes after the possible swap, so the login name lands on whichever
        // garage is now current.
        Memory.Garage.loginname = this.LoginName;
        Memory.sDisplayName = this.LoginName;
        Memory.sEmail = emailField;
        Memory.sPassword = passwordField;


        Memory.GameScreen = "GarageAllCars";
        Memory.VehicleCount = 0;
        Memory.GoldCash = 0;
        Memory.GoldCashOld = 0;

        // This sets a floor for starting cash. A ModCash of 2500 becomes 10000, and 15000 stays as
        // it is.
        if (Memory.ModCash < 10000)
        {
            Memory.ModCash = 10000;
            Memory.ModCashOld = Memory.ModCash;
        }
        Memory.NewUser = false;
        GoldMenu.saveVersion = 1;
        GoldMenu.verifiedPlayer = 0;
        GoldMenu.conversion_successful = true;
        GoldMenu.saveTimer = Time.realtimeSinceStartup + 5;
        errorLabel = string.Empty;
        PlayFabId = result.PlayFabId;
        Memory.PlayFab_UID = result.PlayFabId;

        // This saves the new account state before the asynchronous requests below return.
        GoldMenu.SaveNewData();

        // This sends the server's username as the display name. NameUpdated strips the reply's
        // non-ASCII characters and shows it on the form.
        PlayFab.PlayFabClientAPI.UpdateUserTitleDisplayName(new UpdateUserTitleDisplayNameRequest { DisplayName = result.Username }, NameUpdated, OnPlayFabError);

        GoldMenu.isAndroid = (Application.platform == RuntimePlatform.Android);

        if (GoldMenu.isAndroid)
        {
            // Get Android ID and save it to User Data. This ID is permanent.
            AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
            AndroidJavaObject contentResolver = currentActivity.Call<AndroidJavaObject>("getContentResolver");
            AndroidJavaClass Secure = new AndroidJavaClass("android.provider.Settings$Secure");
            // The Android ID is read through Settings.Secure and written to user publisher data
            // under the key Android_ID.
            string Android_ID = Secure.CallStatic<string>("getString", contentResolver, "android_id");
            Dictionary<string, string> UserData = new Dictionary<string, string>();
            UserData.Add("Android_ID", Android_ID);
            UpdateUserDataRequest ru = new UpdateUserDataRequest();
            ru.Data = UserData;

            PlayFab.PlayFabClientAPI.UpdateUserPublisherData(ru,

            (UpdateUserDataResult ressss) =>
            {
            },
            (PlayFabError errrrrrr) =>
            {
                // On failure this marks the service as unavailable and reloads local save data.
                // The success callback does nothing.
                Memory.PlayfabServiceNotAvail = true;
                GoldMenu.LoadLocal();
            });
        }

        // This adds the local ModCash to the server currency "CA". The reply's Balance then
        // replaces ModCash, so if the account already held 500, a 10000 grant leaves ModCash at
        // 10500.
        AddUserVirtualCurrencyRequest money = new AddUserVirtualCurrencyRequest()
        {
            Amount = Memory.ModCash,
            VirtualCurrency = "CA"
        };

        PlayFab.PlayFabClientAPI.AddUserVirtualCurrency(money,
        res =>
        {
            Memory.ModCash = res.Balance;
            Memory.ModCashOld = Memory.ModCash;
        },
        err =>
        {
            Memory.PlayfabServiceNotAvail = true;
            GoldMenu.LoadLocal();
        });

        ReadTitleNews();
        ReadLeaderBoard();
        ReadLeaderMyBoard();
    }

    public static void BuildKeyLists()
    {
        titledatakeys.Add("PhotonRegionCode");
        titledatakeys.Add("OnlineVersion");
        titledatakeys.Add("RealRacerTunes");
        userdatakeys.Add("Garage");
        userdatakeys.Add("hadNullError");
        userdatakeys.Add("saveVersion");
        userdatakeys.Add("verifiedPlayer");
        userdatakeys.Add("isBanned");
        userdatakeys.Add("AutomaticShifting");
    }

    public void OnLoginResult(LoginResult result)
    {
        // Each TitleData lookup below uses the indexer, so a missing key throws
        // KeyNotFoundException. OnlineVersion must also be at least three characters long for
        // Substring(0, 3).
        if(result.InfoResultPayload.TitleData != null)
        {
            bool versionRead = float.TryParse(result.InfoResultPayload.TitleData["OnlineVersion"].Substring(0, 3), out onlineVersion);

            if (result.InfoResultPayload.TitleData["OnlineVersion"].Length == 13) // The 3 characters xx.x plus the 10 character date code = 13.
            {
                Memory.DownloadAssetBundleVersions = result.InfoResultPayload.TitleData["OnlineVersion"].Substring(3, 10);
            }

            // The update dialog opens only if the first three characters parse. For example, "1.5"
            // against a GameVersion of 1.4 sets the flag and creates the dialog.
            if (versionRead == true &&  Memory.GameVersion < OnlineVersion)
            {
                invalidOnlineGameVersion = true;
                updateDialog = Instantiate(UpdateDialogPrefab);
            }

            GooglePaymentManager.Purchaser.GetRealRacerTunes(result.InfoResultPayload.TitleData["RealRacerTunes"]);

            Memory.PhotonRegionCode = result.InfoResultPayload.TitleData["PhotonRegionCode"].ToUpper();
        }

        Memory.bLoadPurchase = true;
        Memory.PlayfabServiceNotAvail = false;
        GoldMenu.conversion_successful = false;

        Debug.Log("PLAYFAB_LOGIN_RESULT");

        Memory.NewUser = false;
        Memory.PlayFab_UID = result.PlayFabId;

        PlayerPrefs.SetInt("SignedUp", 1);
        PlayerPrefs.SetString("LoginName", this.LoginName);
        PlayerPrefs.SetString("passwordField", this.passwordField);
        PlayerPrefs.SetString("UserName", Memory.UserName);
        PlayerPrefs.Save();

        Memory.LoginName = this.LoginName;
        Memory.sPassword = this.passwordField;
        // The regex removes every run of characters outside the printable ASCII range from space
        // to tilde, so "Ace★Racer" becomes "AceRacer".
        if(!string.IsNullOrEmpty(result.InfoResultPayload.AccountInfo.TitleInfo.DisplayName))
        {
          Memory.UserName = Regex.Replace(result.InfoResultPayload.AccountInfo.TitleInfo.DisplayName, @"[^ -~]+", "");
          Memory.sDisplayName = Memory.UserName;
        }
        emailField = result.InfoResultPayload.AccountInfo.PrivateInfo.Email;
        Memory.sEmail = result.InfoResultPayload.AccountInfo.PrivateInfo.Email;
        errorLabel = string.Empty;
        PlayFabId = result.PlayFabId;
        
        
        // With no user data, currencies and flags are zeroed and ConvertPlayerdata runs. The
        // method then returns without setting LoggedIn or reading news and leaderboards.
        if(result.InfoResultPayload.UserData.Count <= 0)
        {
            Memory.GoldCash = 0;
            Memory.ModCash = 0;
            GoldMenu.saveVersion = 0;
            GoldMenu.verifiedPlayer = 0;
            GoldMenu.ConvertPlayerdata();
            return;
        }
        else
        {
            // Keys are applied as the dictionary enumerates them. An isBanned value of "1" returns
            // from the whole method, so any keys that come after it, and the load below, are
            // skipped.
            foreach(var eachData in result.InfoResultPayload.UserData)
            {
                if(eachData.Key=="hadNullError")
                {
                    // Only the exact string "true" sets the flag. Any other value leaves
                    // hadNullError as it was.
                    if(eachData.Value.Value == "true")
                    {
						GoldMenu.hadNullError = true;
                    }
                }
                else if(eachData.Key == "AutomaticShifting")
                {
                   if (!string.IsNullOrEmpty(eachData.Value.Value) && eachData.Value.Value == "1") { Memory.AutoShift = true; }
                }
                else if (eachData.Key == "saveVersion")
                {

                    string Datastring = eachData.Value.Value;
                    if (Datastring == null || Datastring == string.Empty) { Datastring = "0"; }
                    // An empty, "0" or unrecognised value gives saveVersion 0, and only "1" marks
                    // conversion as done. If this key is absent, GoldMenu.saveVersion keeps the
                    // value it had before this call.
                    switch (Datastring)
                    {
                        case "0":
                        default:
                            GoldMenu.saveVersion = 0;
                            break;

                        case "1":
                            GoldMenu.saveVersion = 1;
                            GoldMenu.conversion_successful = true;
                            break;
                    }
                }
                else if(eachData.Key == "verifiedPlayer")
                {
                    if (!string.IsNullOrEmpty(eachData.Value.Value) && eachData.Value.Value == "1")
                    {
                        GoldMenu.verifiedPlayer = 1;
                        Memory.verifiedPlayer = 1;
                    }
                }
                else if (eachData.Key == "isBanned")
                {
                    string BanStatus = eachData.Value.Value;
                    if (BanStatus == null || BanStatus == string.Empty) { BanStatus = "0"; }
                    switch (BanStatus)
                    {
                        case "0":
                        default:
                            break;

                        case "1":
                            Memory.isBanned = true;
                            GoldMenu.conversion_successful = false;
                            Memory.PlayFabLoadScreen.SetActive(true);
                            return;
                    }
                }
                else
                {
                    // Keys with no branch of their own, including Garage, are only logged. The
                    // full payload still reaches LoadAccountData2 below.
                    Debug.Log("ON_LOGIN_RESULT_Key: " + eachData.Key);
                }
            }

            // Save version 0 zeroes both currencies, runs the conversion and returns to the Main
            // screen. Otherwise LoadAccountData2 reads the account straight from the payload.
            if(GoldMenu.saveVersion == 0)   //run conversion
            {
                Debug.Log("SAVE_VERSION_0");
                Memory.LoggedIn = 1;
                Memory.GoldCash = 0;
                Memory.ModCash = 0;

                GoldMenu.conversion_successful = false;
                GoldMenu.ConvertPlayerdata();

                Memory.GameScreen = "Main";
                Memory.GameSubScreen = string.Empty;
            }
            else //all we need from here
            {
                Memory.LoggedIn = 1;
                GoldMenu.saveTimer = Time.realtimeSinceStartup + 5;
                GoldMenu.LoadAccountData2(result.InfoResultPayload);
            }

            ReadTitleNews();
            ReadLeaderBoard();
        }
    }

    public void OnLoginFailure(PlayFabError error)
    {
        // Only logs. It changes no account state.
        Debug.Log("Device Login Failure");
    }

    public void OnRecoveryResult(SendAccountRecoveryEmailResult result)
    {
        // Only logs. The form and errorLabel are left unchanged.
        Debug.Log("Email Sent");
    }

    public void NameUpdated(UpdateUserTitleDisplayNameResult result)
    {
        // This uses the same filter as OnLoginResult, keeping only printable ASCII, and reports
        // the result through the form's error label.
        Memory.UserName = Regex.Replace(result.DisplayName, @"[^ -~]+", "");
        errorLabel = "Display Name Updated To " + Memory.UserName;
    }

    private void OnPlayFabError(PlayFabError error)
    {

        // Every error reaches this method. For the codes below, the branch taken decides whether
        // only the form's label changes or local save data is loaded.
        returnedError = true;

        Debug.Log("PLAYFAB_ERROR: " + error.Error);
        if ((error.Error == PlayFabErrorCode.InvalidParams && error.ErrorDetails.ContainsKey("Password")) ||
            error.Error == PlayFabErrorCode.InvalidUsernameOrPassword)
        {
            errorLabel = invalidPassword;
            // The popup is placed at 22% of the width and 58% of the height. On a 1000 by 500
            // screen that is (220, 290), and it stays for 9 seconds.
            Vector2 posX = new Vector2(Screen.width * 0.22f, Screen.height - Screen.height * 0.42f);
            Vector2 sizeX = new Vector2(320f, 50f);
            var popup1 = new Popup(posX, sizeX, "Invalid Password!", 9f);
			// Memory.LoadLocalOnce limits this local fallback to one run until something else
			// clears the flag. The username and service branches share the same guard.
			if(Memory.LoadLocalOnce == false)
			{
				Debug.Log("Invalid Password: LoadLocal");
				Memory.LoadLocalOnce = true;
				GoldMenu.LoadLocal();
				GoldMenu.conversion_successful = true;
				GoldMenu.LoadOnce = true;
				GoldMenu.saveTimer = Time.realtimeSinceStartup + 5;
				GoldMenu.Loadvehicle();
				Garage.DestroyTheCar = true;
				Memory.NewUser = false;
			}
        }
        else if ((error.Error == PlayFabErrorCode.InvalidParams && error.ErrorDetails.ContainsKey("Username")) ||
            error.Error == PlayFabErrorCode.AccountNotFound)
        {
            errorLabel = invalidUsername;
            Vector2 posX = new Vector2(Screen.width * 0.22f, Screen.height - Screen.height * 0.49f);
            Vector2 sizeX = new Vector2(315f, 50f);
            var popup1 = new Popup(posX, sizeX, "Invalid Username!", 9f);
			if(Memory.LoadLocalOnce == false)
			{
				Debug.Log("Invalid Username: LoadLocal");
				Memory.LoadLocalOnce = true;
				GoldMenu.LoadLocal();
				GoldMenu.conversion_successful = true;
				GoldMenu.LoadOnce = true;
				GoldMenu.saveTimer = Time.realtimeSinceStartup + 5;
				GoldMenu.Loadvehicle();
				Garage.DestroyTheCar = true;
				Memory.NewUser = false;
			}
        }
        else if (error.Error == PlayFabErrorCode.EmailAddressNotAvailable)
        {
            errorLabel = emailNotAvailable;
        }
        else if (error.Error == PlayFabErrorCode.UsernameNotAvailable)
        {
            errorLabel = usernameNotAvailable;
        }
        else if(error.Error == PlayFabErrorCode.ServiceUnavailable )
        {
            // The first ServiceUnavailable saves the current data and sets the flag. A later one,
            // while the flag is still set, loads local data instead. The failure callbacks in
            // OnRegisterResult also set this flag, so after one of them the first
            // ServiceUnavailable goes straight to the local load.
            if(Memory.PlayfabServiceNotAvail==false)
            {
                Memory.PlayfabServiceNotAvail = true;
                GoldMenu.SaveData(false);
            }
            else if(Memory.PlayfabServiceNotAvail && Memory.LoadLocalOnce==false)
            {
                Debug.Log("LoadLocal");
                Memory.LoadLocalOnce = true;
                GoldMenu.LoadLocal();
                GoldMenu.conversion_successful = true;
                GoldMenu.LoadOnce = true;
                GoldMenu.saveTimer = Time.realtimeSinceStartup + 5;
                GoldMenu.Loadvehicle();
                Garage.DestroyTheCar = true;
                Memory.NewUser = false;
                Memory.PlayFabLoadScreen.SetActive(false);
            }

        }
        else if (error.Error == PlayFabErrorCode.NullTokenError)
        {
            // A null token puts the player back to guest with no gold and logs them out. Because
            // LoggedIn is now 0, OnGUI shows the form again, and it opens in Login mode.
            Memory.sDisplayName = "Guest";
			GoldMenu.PurchaseProcessor = null;
            Memory.LoggedIn = 0;
            Memory.ResetGold();
            Login = true;
			Memory.PartIndex = 1;
            Garage.DestroyTheCar = true;
        }
    }

    public static int GetScaledFontSize(int baseFontSize)
    {
		// The scale is the screen height divided by the 500-pixel base. A base size of 14 gives 28
		// at 1000 pixels high, and 20 at 720 pixels high (14 * 1.44 = 20.16, rounded).
		float uiScale = Screen.height / Header.uiBaseScreenHeight;
        int size = Mathf.RoundToInt(baseFontSize * uiScale);
        return size;
    }
}

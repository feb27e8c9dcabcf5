using System;
using System.Collections.Generic;
using System.Linq;
using PlayFab;
using PlayFab.ClientModels;
using PlayFab.Json;
using UnityEngine;

/// <summary>
/// The garage save and the account data: the local save in PlayerPrefs, the PlayFab user data
/// "Garage" of a logged-in player, and the copy between a garage car and Memory's current car.
/// </summary>
public partial class GoldMenu : MonoBehaviour
{
    [Serializable]
    public class VData
    {
        public string Class = "0";
        public string Crate = "0000000000";
        public string Horsepower = "250";
        public string PowerAdder = "000000000";
        public string PremiumWheels = "0000000000000";
        public string VehiclePartsInventory = "0000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000";
        public string VehicleID = "0000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000";
        public string VehicleDescription = string.Empty;
        public string PaintID = "0220022402240010001000100010000011001000520875087808751000001100100000100010001000100000110010005208750878087510000011001000001000100010001000001100100052087508780875100000110010000";
        // Null means not stored: Loadvehicle then keeps Memory's current text.
        public string PlateID;
        public string SideWindowSticker;
        public string RearSticker;
    }

    // The garage slot of the car raced in each class; -1 means none.
    [Serializable]
    public class VBackup
    {
        public int UltraStreet = -1;
        public int NitrousX = -1;
        public int X275 = -1;
        public int Odr = -1;
        public int NoTime = -1;
        public int Opm = -1;
        public int Ipm = -1;
        public int Rvw = -1;
    }

    [Serializable]
    public class VGarage
    {
        public string Count = "0";
        public string SelectedVehicle = "0";
        public string loginname = "Guest";
        public VData[] Vehicles = new VData[200];
        public VBackup backupCarID = new VBackup();
    }

    public static bool loadingData;
    public static bool conversion_successful;
    public static bool LoadOnce;
    public static bool initialLoad;
    public static bool hadNullError;
    public static bool bNewCar;
    public static bool isAndroid = Application.platform == RuntimePlatform.Android;
    public static bool isIOS = Application.platform == RuntimePlatform.IPhonePlayer;
    public static int saveVersion;
    public static int verifiedPlayer;
    public static float saveTimer;
    public static double LastVID;
    public static string loadingText = string.Empty;
    public static object PurchaseProcessor;
    private static bool cashPending;

    private void Update()
    {
        // A car given outside the garage menus (a real racer) is saved once here.
        if (bNewCar)
        {
            bNewCar = false;
            SaveData(true);
        }
    }

    /// <summary>
    /// Saves locally, then uploads a loaded, current-version save of a logged-in player. bNow false
    /// is the autosave: its upload waits until saveTimer.
    /// </summary>
    public static void SaveData(bool bNow)
    {
        if (!LoadOnce || Memory.Garage == null)
        {
            return;
        }
        SaveLocal();
        if (Memory.LoggedIn != 1 || Memory.PlayfabServiceNotAvail || saveVersion != 1 || !conversion_successful)
        {
            return;
        }
        if (!bNow && Time.realtimeSinceStartup < saveTimer)
        {
            return;
        }
        saveTimer = Time.realtimeSinceStartup + 5f;
        Dictionary<string, string> data = new Dictionary<string, string>();
        data.Add("Garage", PlayFabSimpleJson.SerializeObject(Memory.Garage));
        data.Add("saveVersion", "1");
        UploadUserData(data);
        SaveCash();
    }

    public static void SaveLocal()
    {
        PlayerPrefs.SetString("Garage", PlayFabSimpleJson.SerializeObject(Memory.Garage));
        PlayerPrefs.SetInt("ModCash", Memory.ModCash);
        PlayerPrefs.SetInt("CarIndex", Memory.CarIndex);
        PlayerPrefs.Save();
    }

    public static void LoadLocal()
    {
        VGarage garage = ReadLocal();
        if (garage == null)
        {
            garage = new VGarage();
        }
        FixGarage(garage);
        Memory.Garage = garage;
        Memory.ModCash = PlayerPrefs.GetInt("ModCash", Memory.ModCash);
        SelectCar(PlayerPrefs.GetInt("CarIndex", Convert.ToInt32(garage.SelectedVehicle)));
        LoadOnce = true;
    }

    /// <summary>
    /// The first save of a newly registered account: the garage and every user data key that a
    /// login reads back.
    /// </summary>
    public static void SaveNewData()
    {
        LoadOnce = true;
        initialLoad = true;
        SaveLocal();
        Dictionary<string, string> data = new Dictionary<string, string>();
        data.Add("Garage", PlayFabSimpleJson.SerializeObject(Memory.Garage));
        data.Add("saveVersion", "1");
        data.Add("hadNullError", "false");
        data.Add("verifiedPlayer", verifiedPlayer.ToString());
        data.Add("isBanned", "0");
        data.Add("AutomaticShifting", Memory.AutoShift ? "1" : "0");
        UploadUserData(data);
    }

    public static void CreateData()
    {
        Memory.Garage = new VGarage();
        Memory.VehicleCount = 0;
        Memory.CarIndex = 0;
        LoadOnce = true;
    }

    /// <summary>
    /// Brings an account without a current save to version 1: the garage is this device's save
    /// when it belongs to the same login (else a new one), the cash is the account's, and the
    /// result is uploaded. The menus wait while the account is read; then the loading screen shows
    /// LastVID (out of 64) and t until the upload is done.
    /// </summary>
    public static void ConvertPlayerdata()
    {
        loadingData = true;
        conversion_successful = false;
        LastVID = 0;
        loadingText = "Reading Account...";
        VGarage garage = ReadLocal();
        if (garage == null || garage.loginname != Memory.LoginName)
        {
            garage = new VGarage();
        }
        FixGarage(garage);
        garage.loginname = Memory.LoginName;
        Memory.Garage = garage;
        SelectCar(Convert.ToInt32(garage.SelectedVehicle));
        LoadOnce = true;
        PlayFabClientAPI.GetUserInventory(new GetUserInventoryRequest(), (GetUserInventoryResult result) =>
        {
            int cash;
            if (result.VirtualCurrency != null && result.VirtualCurrency.TryGetValue("CA", out cash))
            {
                Memory.ModCash = cash;
                Memory.ModCashOld = cash;
            }
            loadingData = false;
            LastVID = 32;
            loadingText = "Saving Garage...";
            UpdateUserDataRequest request = new UpdateUserDataRequest();
            request.Data = new Dictionary<string, string>();
            request.Data.Add("Garage", PlayFabSimpleJson.SerializeObject(Memory.Garage));
            request.Data.Add("saveVersion", "1");
            request.Data.Add("hadNullError", "false");
            request.Data.Add("verifiedPlayer", verifiedPlayer.ToString());
            PlayFabClientAPI.UpdateUserData(request, (UpdateUserDataResult res) =>
            {
                LastVID = 64;
                loadingText = string.Empty;
                hadNullError = false;
                saveVersion = 1;
                conversion_successful = true;
                initialLoad = true;
                saveTimer = Time.realtimeSinceStartup + 5f;
                SaveLocal();
            }, (PlayFabError err) =>
            {
                ConversionFailed();
            });
        }, (PlayFabError error) =>
        {
            ConversionFailed();
        });
    }

    /// <summary>
    /// Loads the login payload's user data "Garage" (and the cash) into Memory.
    /// </summary>
    public static void LoadAccountData2(GetPlayerCombinedInfoResultPayload payload)
    {
        VGarage garage = null;
        UserDataRecord record;
        if (payload.UserData != null && payload.UserData.TryGetValue("Garage", out record) && !string.IsNullOrEmpty(record.Value))
        {
            try
            {
                garage = PlayFabSimpleJson.DeserializeObject<VGarage>(record.Value, null);
            }
            catch
            {
                garage = null;
            }
        }
        // A version 1 account whose garage is missing or unreadable is rebuilt like an old one.
        if (garage == null)
        {
            hadNullError = true;
            saveVersion = 0;
            ConvertPlayerdata();
            return;
        }
        loadingData = true;
        int nullCount = FixGarage(garage);
        if (nullCount > 0)
        {
            Dictionary<string, string> data = new Dictionary<string, string>();
            data.Add("hadNullVehicles", string.Format("Had: {0} null vehicles", nullCount));
            UploadUserData(data);
        }
        if (string.IsNullOrEmpty(garage.loginname) || garage.loginname == "Guest")
        {
            garage.loginname = PlayerPrefs.GetString("LoginName");
        }
        Memory.Garage = garage;
        int cash;
        if (payload.UserVirtualCurrency != null && payload.UserVirtualCurrency.TryGetValue("CA", out cash))
        {
            Memory.ModCash = cash;
            Memory.ModCashOld = cash;
        }
        Memory.PartIndex = 1;
        SelectCar(Convert.ToInt32(garage.SelectedVehicle));
        Memory.DestroyTheCar = true;
        SaveLocal();
        LoadOnce = true;
        initialLoad = true;
        conversion_successful = true;
        loadingData = false;
    }

    public static void Loadvehicle()
    {
        if (Memory.Garage == null || Memory.CarIndex < 0 || Memory.CarIndex >= 199 || Memory.Garage.Vehicles[Memory.CarIndex] == null)
        {
            return;
        }
        VData v = Memory.Garage.Vehicles[Memory.CarIndex];
        int number;
        Memory.VehicleID = v.VehicleID;
        Memory.VehicleIDOld = v.VehicleID;
        Memory.PaintID = v.PaintID;
        Memory.PaintIDOld = v.PaintID;
        Memory.Crate = v.Crate;
        Memory.PowerAdder = v.PowerAdder;
        Memory.PremiumWheels = v.PremiumWheels;
        Memory.VehiclePartsInventory = v.VehiclePartsInventory;
        Memory.VehicleDescription = v.VehicleDescription;
        if (int.TryParse(v.Horsepower, out number))
        {
            Memory.Horsepower = number;
        }
        if (int.TryParse(v.Class, out number))
        {
            Memory.Class = number;
        }
        if (v.PlateID != null)
        {
            Memory.PlateID = v.PlateID;
        }
        if (v.SideWindowSticker != null)
        {
            Memory.SideWindowSticker = v.SideWindowSticker;
        }
        if (v.RearSticker != null)
        {
            Memory.RearSticker = v.RearSticker;
        }
        // The class series race the backup car picked for their class (Dashboard reads its id by
        // class slot, 2 to 9), or this car where none is picked.
        VBackup b = Memory.Garage.backupCarID;
        Memory.VehicleIDBackupCar2 = BackupVehicleID(b.UltraStreet);
        Memory.VehicleIDBackupCar3 = BackupVehicleID(b.NitrousX);
        Memory.VehicleIDBackupCar4 = BackupVehicleID(b.X275);
        Memory.VehicleIDBackupCar5 = BackupVehicleID(b.Odr);
        Memory.VehicleIDBackupCar6 = BackupVehicleID(b.NoTime);
        Memory.VehicleIDBackupCar7 = BackupVehicleID(b.Opm);
        Memory.VehicleIDBackupCar8 = BackupVehicleID(b.Ipm);
        Memory.VehicleIDBackupCar9 = BackupVehicleID(b.Rvw);
    }

    static string BackupVehicleID(int carIndex)
    {
        return carIndex >= 0 && carIndex < 199 && Memory.Garage.Vehicles[carIndex] != null ? Memory.Garage.Vehicles[carIndex].VehicleID : Memory.VehicleID;
    }

    public static void UpdateVehicle(int carIndex)
    {
        // Slot 199 holds no real car.
        if (Memory.Garage == null || carIndex < 0 || carIndex >= 199)
        {
            return;
        }
        VData v = Memory.Garage.Vehicles[carIndex];
        if (v == null)
        {
            v = new VData();
            Memory.Garage.Vehicles[carIndex] = v;
        }
        v.VehicleID = Memory.VehicleID;
        v.PaintID = Memory.PaintID;
        v.Crate = Memory.Crate;
        v.PowerAdder = Memory.PowerAdder;
        v.PremiumWheels = Memory.PremiumWheels;
        v.VehiclePartsInventory = Memory.VehiclePartsInventory;
        v.VehicleDescription = Memory.VehicleDescription;
        v.Horsepower = Memory.Horsepower.ToString();
        v.Class = Memory.Class.ToString();
        v.PlateID = Memory.PlateID;
        v.SideWindowSticker = Memory.SideWindowSticker;
        v.RearSticker = Memory.RearSticker;
        SaveData(true);
    }

    /// <summary>
    /// The garage's worth: the horsepower of its cars added up (0 for an empty garage).
    /// </summary>
    public static double AccountValue(VGarage garage)
    {
        double value = 0;
        if (garage == null || garage.Vehicles == null)
        {
            return value;
        }
        int count;
        int number;
        int.TryParse(garage.Count, out count);
        for (int i = 0; i < count && i < garage.Vehicles.Length; i++)
        {
            if (garage.Vehicles[i] != null && int.TryParse(garage.Vehicles[i].Horsepower, out number))
            {
                value += number;
            }
        }
        return value;
    }

    private static VGarage ReadLocal()
    {
        string json = PlayerPrefs.GetString("Garage", string.Empty);
        if (json == string.Empty)
        {
            return null;
        }
        try
        {
            return PlayFabSimpleJson.DeserializeObject<VGarage>(json, null);
        }
        catch
        {
            return null;
        }
    }

    // As GameInBackground does with a loaded garage: Count is clamped, nulls dropped, the
    // capacity kept at 200 and a selection past the last car reset. Returns the nulls found.
    private static int FixGarage(VGarage garage)
    {
        if (garage.Vehicles == null)
        {
            garage.Vehicles = new VData[200];
        }
        if (garage.backupCarID == null)
        {
            garage.backupCarID = new VBackup();
        }
        int count;
        if (!int.TryParse(garage.Count, out count) || count < 0)
        {
            count = 0;
        }
        if (count > garage.Vehicles.Length)
        {
            count = garage.Vehicles.Length;
        }
        int nullCount = 0;
        for (int i = 0; i < count; i++)
        {
            if (garage.Vehicles[i] == null)
            {
                nullCount++;
            }
        }
        VData[] vehicles = nullCount == 0 ? garage.Vehicles.Take(count).ToArray() : garage.Vehicles.Where((VData vehicle) => vehicle != null).ToArray();
        if (vehicles.Length > 200)
        {
            vehicles = vehicles.Take(200).ToArray();
        }
        garage.Vehicles = new VData[200];
        Array.ConstrainedCopy(vehicles, 0, garage.Vehicles, 0, vehicles.Length);
        garage.Count = vehicles.Length.ToString();
        int selected;
        if (!int.TryParse(garage.SelectedVehicle, out selected) || selected > vehicles.Length - 1 || selected < 0)
        {
            garage.SelectedVehicle = "0";
        }
        return nullCount;
    }

    private static void SelectCar(int carIndex)
    {
        Memory.VehicleCount = Convert.ToInt32(Memory.Garage.Count);
        Memory.CarIndex = carIndex >= 0 && carIndex < Memory.VehicleCount ? carIndex : 0;
        Loadvehicle();
    }

    // The save stays local and at its old version, so the next login converts again.
    private static void ConversionFailed()
    {
        Memory.PlayfabServiceNotAvail = true;
        SaveLocal();
        initialLoad = true;
        conversion_successful = true;
        loadingData = false;
    }

    // ModCashOld is the cash balance the backend holds ("CA"); the cash earned or spent since
    // goes to the backend once the last change has been answered.
    private static void SaveCash()
    {
        int change = Memory.ModCash - Memory.ModCashOld;
        if (cashPending || change == 0)
        {
            return;
        }
        cashPending = true;
        Action<ModifyUserVirtualCurrencyResult> done = (ModifyUserVirtualCurrencyResult result) =>
        {
            cashPending = false;
            Memory.ModCashOld = result.Balance;
        };
        Action<PlayFabError> failed = (PlayFabError error) =>
        {
            cashPending = false;
            Memory.PlayfabServiceNotAvail = true;
        };
        if (change > 0)
        {
            PlayFabClientAPI.AddUserVirtualCurrency(new AddUserVirtualCurrencyRequest { VirtualCurrency = "CA", Amount = change }, done, failed);
        }
        else
        {
            PlayFabClientAPI.SubtractUserVirtualCurrency(new SubtractUserVirtualCurrencyRequest { VirtualCurrency = "CA", Amount = -change }, done, failed);
        }
    }

    private static void UploadUserData(Dictionary<string, string> data)
    {
        UpdateUserDataRequest request = new UpdateUserDataRequest();
        request.Data = data;
        PlayFabClientAPI.UpdateUserData(request, (UpdateUserDataResult result) => { }, (PlayFabError error) =>
        {
            Memory.PlayfabServiceNotAvail = true;
        });
    }
}

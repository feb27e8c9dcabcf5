using System;
using PlayFab;
using PlayFab.ClientModels;
using UnityEngine;

/// <summary>
/// The game's global state: the current car, screen, race and account values, with the money and
/// car-type rules. The gold balance is the backend's virtual currency "GO", kept in GoldCash.
/// </summary>
public static class Memory
{
    // 0 is no real racer; the others follow the car numbers of MainMenu's real racer list.
    public enum RealRacer { none, sullivan, farmtruck, azn, monza, youngblood, doc, shocker, aftershock, dragzine, disco, boostedgt, megalodon }

    public static string AnalysisText;
    public static bool AREnabled;
    public static bool ARSetup;
    public static bool ARSupported;
    public static bool AutoShift;
    public static string BattleSetup;
    public static bool bLoadPurchase;
    public static int BracketPoints;
    public static int BracketPointsOld;
    public static int CameraView = 1;
    public static int CarIndex;
    public static float CityTimer;
    public static int Class;
    public static int CompetitorClass;
    public static float CompetitorDial;
    public static string CompetitorName;
    public static string CompetitorPaintID;
    public static string CompetitorRearWindow;
    public static string CompetitorSideWindow;
    public static string CompetitorVehicleID = string.Empty;
    public static float ComputerLightAdjust;
    public static string Crate = "0000000000";
    public static float DelayBox;
    public static bool DestroyTheCar;
    public static float DialIn;
    public static float DialLeft;
    public static float DialRight;
    public static int Difficulty;
    public static string DownloadAssetBundleVersions;
    public static bool DQL;
    public static bool DQR;
    public static bool Dyno;
    public static float ETLeft;
    public static float ETLeftEight;
    public static float ETRight;
    public static float ETRightEight;
    public static bool FullScreen;
    public static bool FullScreenBack;
    public static int FullScreenDelay;
    public static string GameScreen = string.Empty;
    public static string GameSubScreen = string.Empty;
    public static float GameVersion = 1.0f;
    public static GoldMenu.VGarage Garage;
    public static int GoldCash;
    public static int GoldCashOld;
    public static AssetBundle HiResBuilderTextureBundle;
    public static AssetBundle HiResLetteringTextureBundle;
    public static int Horsepower = 250;
    public static int IndexPoints;
    public static int IndexPointsOld;
    public static string InstallationID;
    public static bool InstallHeadLights;
    public static bool InstallNewHood;
    public static bool InstallNewWheels;
    public static bool InstallNewWing;
    public static bool InstallPlate;
    public static int IPMPoints;
    public static int IPMPointsOld;
    public static int iReplay;
    public static bool isBanned;
    public static bool isHiResBuilderTexturesDownloaded;
    public static bool isHiResLetteringTexturesDownloaded;
    public static bool IsHost;
    public static string Lane;
    public static float LeftLaneOverUnder;
    public static float LeftLaneTotalPackage;
    public static int LicenseClass;
    public static bool ListRacing;
    public static string LoadingText = string.Empty;
    public static bool LoadLocalOnce;
    public static bool LockedCar;
    public static int LoggedIn;
    public static string LoginName;
    public static float LowET = 99.999f;
    public static int MaxCarCount;
    public static int ModCash;
    public static int ModCashOld;
    public static float MPHLeft;
    public static float MPHLeftEight;
    public static float MPHRight;
    public static float MPHRightEight;
    public static int MusicChoice;
    public static string News;
    public static bool NewUser;
    public static int NTPoints;
    public static int NTPointsOld;
    public static int NXPoints;
    public static int NXPointsOld;
    public static int ODRPoints;
    public static int ODRPointsOld;
    public static float OffsetLeft;
    public static int OPMPoints;
    public static int OPMPointsOld;
    public static string PaintID = "0125012501255210001000100010000011001000001000100010001000001100100052100010001000100000110010000010001000100010000011001000521000100010001000001100100000100010001000100000110010001";
    public static string PaintIDOld;
    public static int PartIndex = 1;
    public static string PhotonRegionCode = "OFF";
    public static string PlateID;
    public static string PlayFab_UID = string.Empty;
    public static GameObject PlayFabLoadScreen;
    public static bool PlayfabServiceNotAvail;
    public static string PowerAdder = "000000000";
    public static string PremiumWheels = "0000000000000";
    public static bool PurchaseInProgress;
    public static int QualifyingNumber;
    public static int QualifyingNumberOld;
    public static int RaceEffortMade;
    public static string RaceStatus;
    public static string RaceTypeEntered;
    public static float ReactionLeft;
    public static float ReactionRight;
    public static string RearSticker;
    public static bool Record;
    public static string[] RecordLeft = new string[14000];
    public static string[] RecordRight = new string[14000];
    public static bool RepaintCar;
    public static bool Replay;
    public static int ReplayCamera;
    public static float RestrictionEight;
    public static float RestrictionQtr;
    public static float RestrictorPlateEight;
    public static float RestrictorPlateQtr;
    public static float RightLaneOverUnder;
    public static float RightLaneTotalPackage;
    public static string[] Round1 = new string[1];
    public static int Round1LeftPosition;
    public static int Round1RightPosition;
    public static string[] Round2 = new string[1];
    public static int Round2LeftPosition;
    public static int Round2LeftPositionOld;
    public static int Round2RightPosition;
    public static int Round2RightPositionOld;
    public static string[] Round3 = new string[1];
    public static int Round3LeftPosition;
    public static int Round3LeftPositionOld;
    public static int Round3RightPosition;
    public static int Round3RightPositionOld;
    public static string Round4;
    public static int Round4LeftPosition;
    public static int Round4LeftPositionOld;
    public static int Round4RightPosition;
    public static int Round4RightPositionOld;
    public static int Round5LeftPosition;
    public static int Round5LeftPositionOld;
    public static int Round5RightPosition;
    public static int Round5RightPositionOld;
    public static int RoundEntered;
    public static int RoundNumber;
    public static int RvWPoints;
    public static int RvWPointsOld;
    public static string SaleItem;
    public static string ScreenWidth;
    public static string sDisplayName;
    public static string sEmail;
    public static string SideWindowSticker;
    public static int SignedUp;
    public static bool sim_edition;
    public static float SixtyFootLeftTime;
    public static float SixtyFootRightTime;
    public static string sPassword;
    public static int SteeringAssist;
    public static int TheListNumber;
    public static int TheListNumberOld;
    public static float TimeCheck;
    public static float TireTemp;
    public static int TopMPH;
    public static int TotalWins;
    public static bool TournamentLaneChoice;
    public static int TournamentRoundCounter;
    public static int TournamentRoundNumber;
    public static int TournamentWins;
    public static float TreeHelp;
    public static int TreeIndex;
    public static bool UnloadingLevel;
    public static string UserName;
    public static int USPoints;
    public static int USPointsOld;
    public static int VehicleCount;
    public static string VehicleDescription = string.Empty;
    public static string VehicleID = "0120020000000280221000100000075050000000000400300000325215210010010010000015155050000000000000000000";
    public static string VehicleIDBackupCar2;
    public static string VehicleIDBackupCar3;
    public static string VehicleIDBackupCar4;
    public static string VehicleIDBackupCar5;
    public static string VehicleIDBackupCar6;
    public static string VehicleIDBackupCar7;
    public static string VehicleIDBackupCar8;
    public static string VehicleIDBackupCar9;
    public static string VehicleIDOld;
    public static string VehiclePartsInventory = "0000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000";
    public static float VehicleSpeedLeft;
    public static float VehicleSpeedRight;
    public static int verifiedPlayer;
    public static int WhichRace;
    public static string Winner = string.Empty;
    public static string WinnerText;
    public static int WinStreak;
    public static int x275Points;
    public static int x275PointsOld;

    public static bool AddCash(int amount)
    {
        ModCash += amount;
        return true;
    }

    /// <summary>
    /// Charges cash only when the balance covers it; false means nothing was charged.
    /// </summary>
    public static bool SubtractModCash(int amount)
    {
        if (ModCash < amount)
        {
            return false;
        }
        ModCash -= amount;
        return true;
    }

    /// <summary>
    /// Credits gold on the backend; the balance it answers becomes the gold shown.
    /// </summary>
    public static void AddGold(int amount)
    {
        PlayFabClientAPI.AddUserVirtualCurrency(new AddUserVirtualCurrencyRequest { VirtualCurrency = "GO", Amount = amount }, result =>
        {
            CipherGold(result.Balance);
            UpdateGoldDisplay();
        }, error => { });
    }

    public static void CipherGold(int gold)
    {
        GoldCash = gold;
    }

    public static int GetGold()
    {
        return GoldCash;
    }

    public static void ResetGold()
    {
        GoldCash = 0;
        GoldCashOld = 0;
    }

    public static void UpdateGoldDisplay()
    {
        GoldCashOld = GoldCash;
    }

    /// <summary>
    /// Buys a part with gold: the backend is charged goldPrice and, once it answers, the new
    /// VehicleID is applied and the car saved. Nothing is charged when the gold is short or
    /// another purchase is still pending. The extra arguments stand in fixed slots, and their
    /// count names the purchase: none (newVehicleId as it is), the PartIndex to show (chutes),
    /// the premium wheels flags, the transmission table, the crate table, the crate, adder or
    /// internals slots of EngineMenu (current VehicleID, Crate or PowerAdder, and the code).
    /// </summary>
    public static void PurchaseItem(string oldVehicleId, string newVehicleId, int goldPrice, params object[] extra)
    {
        if (PurchaseInProgress || GetGold() < goldPrice)
        {
            return;
        }
        PurchaseInProgress = true;
        PlayFabClientAPI.SubtractUserVirtualCurrency(new SubtractUserVirtualCurrencyRequest { VirtualCurrency = "GO", Amount = goldPrice }, result =>
        {
            CipherGold(result.Balance);
            UpdateGoldDisplay();
            ApplyPurchase(newVehicleId, extra);
            GoldMenu.UpdateVehicle(CarIndex);
            PurchaseInProgress = false;
        }, error =>
        {
            PurchaseInProgress = false;
        });
    }

    private static void ApplyPurchase(string newVehicleId, object[] extra)
    {
        string id = newVehicleId;
        int n = extra.Length;
        if (n == 1)
        {
            PartIndex = (int)extra[0];
        }
        else if (n == 2)
        {
            PremiumWheels = (string)extra[1];
        }
        else if (n == 4)
        {
            // Table of ChassisMenu's transmission buy: 0 the converter digit, 1 to 7 the
            // transmissions and modules, 8 and 9 the two converter RPM blocks (digits 74-81).
            int partIndex = (int)extra[2];
            string[] ids = (string[])extra[3];
            id = ids[new int[] { 1, 0, 2, 0, 3, 4, 5, 6, 7 }[partIndex - 1]];
            if (partIndex >= 2)
            {
                id = id.Substring(0, 74) + ids[partIndex >= 4 ? 8 : 9].Substring(74, 8) + id.Substring(82);
            }
        }
        else if (n == 8)
        {
            int crate = (int)extra[7] - 1;
            id = ((string[])extra[4])[crate];
            Crate = ((string[])extra[5])[crate];
        }
        else if (n == 11 || n == 14 || n == 50 || n == 53)
        {
            // Crates 7 and 8: the crate flag, and digits 83-95 as EngineMenu's install writes them.
            int flag = n == 11 ? 8 : n == 14 ? 9 : n == 50 ? 6 : 7;
            string parts = n == 11 ? "9333333363015" : n == 14 ? "9333333363016" : n == 50 ? "7333333332803" : "8333333332804";
            string current = (string)extra[n - 3];
            string crates = (string)extra[n - 2];
            id = current.Substring(0, 83) + parts + current.Substring(96);
            Crate = crates.Substring(0, flag) + "1" + crates.Substring(flag + 1);
        }
        else if (n == 19)
        {
            id = ((string[])extra[17])[((int)extra[18] - 1) / 3];
        }
        else if (n > 19)
        {
            // Power adders: code 1 plate, 2 fogger, 3 Roots, 4 screw, 5 single, 6 twin, 7 belt,
            // 8 crank, 9 multi-stage; PowerAdder flag code - 1 and digit 95 (93-95 for blowers,
            // turbos and superchargers).
            int slot = n == 32 ? 28 : n - 3;
            int code = n == 32 ? 9 : Convert.ToInt32(extra[slot + 2]);
            string current = (string)extra[slot];
            string adders = (string)extra[slot + 1];
            string digits = code == 3 || code == 4 ? "80" + code : code >= 5 && code <= 8 ? "01" + code : current.Substring(93, 2) + code;
            id = current.Substring(0, 93) + digits + current.Substring(96);
            PowerAdder = adders.Substring(0, code - 1) + "1" + adders.Substring(code);
        }
        VehicleID = id;
    }

    // A car number of 0 means the current car.
    private static bool IsModel(int carNumber, int[] models)
    {
        if (carNumber == 0)
        {
            carNumber = int.Parse(VehicleID.Substring(0, 2));
        }
        return Array.IndexOf(models, carNumber) >= 0;
    }

    /// <summary>
    /// The production cars of MainMenu's lists (classics, modern, muscle cars, hot rods, imports,
    /// trucks and the real racers among them) that are not Pro Mods.
    /// </summary>
    public static bool bIsSteelBody(int carNumber = 0)
    {
        return IsModel(carNumber, new int[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20, 21, 22, 23, 24, 25, 26, 27, 28, 29, 30, 40, 41, 42, 43, 44, 45, 46, 47, 48, 49, 50, 51, 60, 61, 62, 63, 66, 67, 68, 69, 70, 71, 72, 73, 74, 75, 76, 77 });
    }

    public static bool bIsProMod(int carNumber = 0)
    {
        return IsModel(carNumber, new int[] { 31, 32, 33, 34, 35, 36, 37, 38, 39, 64, 65 });
    }

    public static bool bIsAltered(int carNumber = 0)
    {
        return IsModel(carNumber, new int[] { 53, 54, 55, 56, 57, 58, 59 });
    }

    // No car of MainMenu's lists is a roadster, a dragster or a front-engine dragster.
    public static bool bIsRoadster(int carNumber = 0)
    {
        return IsModel(carNumber, new int[0]);
    }

    public static bool bIsDragster(int carNumber = 0)
    {
        return IsModel(carNumber, new int[0]);
    }

    public static bool bIsFDragster(int carNumber = 0)
    {
        return IsModel(carNumber, new int[0]);
    }

    /// <summary>
    /// Which real racer a car is, by its car number; null is the current car.
    /// </summary>
    public static RealRacer bIsRealRacer(string vehicleId = null)
    {
        if (vehicleId == null)
        {
            vehicleId = VehicleID;
        }
        return (RealRacer)(Array.IndexOf(new int[] { 65, 66, 68, 69, 70, 71, 72, 73, 74, 75, 76, 77 }, int.Parse(vehicleId.Substring(0, 2))) + 1);
    }

    /// <summary>
    /// The real racer whose livery a car wears: its lettering code (72, 74, 75 or 77, PaintID
    /// digits 12-13 or 40-41) on that real racer's car. Without arguments, the current car.
    /// </summary>
    public static RealRacer HasCustomPaint(string vehicleId = null, string paintId = null)
    {
        if (vehicleId == null)
        {
            vehicleId = VehicleID;
            paintId = PaintID;
        }
        RealRacer racer = bIsRealRacer(vehicleId);
        string code = racer == RealRacer.sullivan ? "72" : racer == RealRacer.farmtruck ? "74" : racer == RealRacer.azn ? "75" : racer == RealRacer.dragzine ? "77" : null;
        if (code != null && (paintId.Substring(12, 2) == code || paintId.Substring(40, 2) == code))
        {
            return racer;
        }
        return RealRacer.none;
    }

    /// <summary>
    /// Lettering code 80, the stripes, on a real racer that BodyMenu offers them for.
    /// </summary>
    public static bool bHasRS(string carId, string paintPart)
    {
        RealRacer racer = bIsRealRacer(carId);
        return paintPart == "80" && (racer == RealRacer.monza || racer == RealRacer.youngblood || racer == RealRacer.disco || racer == RealRacer.megalodon);
    }

    // The real racers have wheelie bars of their own in their car folder.
    public static bool bHasWheelie(string vehicleId)
    {
        return bIsRealRacer(vehicleId) != RealRacer.none;
    }
}

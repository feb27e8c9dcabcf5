// Stand-in for the PlayFab client SDK's request and result models (PlayFab.ClientModels), as the scripts use them.
using System.Collections.Generic;

namespace PlayFab.ClientModels
{
    public class GetPlayerCombinedInfoRequestParams
    {
        public bool GetUserAccountInfo;
        public bool GetTitleData;
        public bool GetUserData;
        public bool GetUserInventory;
        public bool GetUserVirtualCurrency;
        public List<string> TitleDataKeys;
        public List<string> UserDataKeys;
    }

    public class GetPlayerCombinedInfoResultPayload
    {
        public UserAccountInfo AccountInfo;
        public Dictionary<string, string> TitleData;
        public Dictionary<string, UserDataRecord> UserData;
        public Dictionary<string, int> UserVirtualCurrency;
    }

    public class UserAccountInfo
    {
        public UserTitleInfo TitleInfo;
        public UserPrivateAccountInfo PrivateInfo;
    }

    public class UserTitleInfo
    {
        public string DisplayName;
    }

    public class UserPrivateAccountInfo
    {
        public string Email;
    }

    public class UserDataRecord
    {
        public string Value;
    }

    /// <summary>
    /// PlayFab's ItemInstance also carries RemainingUses, which this one does not.
    /// </summary>
    public class ItemInstance
    {
        public string ItemId;
        public string ItemInstanceId;
    }

    public class LoginWithEmailAddressRequest
    {
        public string Email;
        public string Password;
        public string TitleId;
        public GetPlayerCombinedInfoRequestParams InfoRequestParameters;
    }

    public class LoginWithPlayFabRequest
    {
        public string Username;
        public string Password;
        public string TitleId;
        public GetPlayerCombinedInfoRequestParams InfoRequestParameters;
    }

    public class LoginResult
    {
        public string PlayFabId;
        public GetPlayerCombinedInfoResultPayload InfoResultPayload;
    }

    public class RegisterPlayFabUserRequest
    {
        public string Email;
        public string Username;
        public string Password;
        public string DisplayName;
        public string TitleId;
    }

    public class RegisterPlayFabUserResult
    {
        public string PlayFabId;
        public string Username;
    }

    public class SendAccountRecoveryEmailRequest
    {
        public string Email;
        public string TitleId;
    }

    public class SendAccountRecoveryEmailResult
    {
    }

    public class UpdateUserTitleDisplayNameRequest
    {
        public string DisplayName;
    }

    public class UpdateUserTitleDisplayNameResult
    {
        public string DisplayName;
    }

    public class GetUserDataRequest
    {
        public List<string> Keys;
    }

    public class GetUserDataResult
    {
        public Dictionary<string, UserDataRecord> Data;
    }

    public class UpdateUserDataRequest
    {
        public Dictionary<string, string> Data;
    }

    public class UpdateUserDataResult
    {
    }

    public class GetTitleDataRequest
    {
        public List<string> Keys;
    }

    public class GetTitleDataResult
    {
        public Dictionary<string, string> Data;
    }

    public class GetTitleNewsRequest
    {
        public int? Count;
    }

    public class GetTitleNewsResult
    {
        public List<TitleNewsItem> News;
    }

    public class TitleNewsItem
    {
        public string Body;
    }

    /// <summary>
    /// There is no StartPosition, unlike PlayFab's request, so results always start from rank 0.
    /// </summary>
    public class GetLeaderboardRequest
    {
        public string StatisticName;
        public int? MaxResultsCount;
    }

    public class GetLeaderboardResult
    {
        public List<PlayerLeaderboardEntry> Leaderboard;
    }

    public class GetLeaderboardAroundPlayerRequest
    {
        public string StatisticName;
        public int? MaxResultsCount;
    }

    public class GetLeaderboardAroundPlayerResult
    {
        public List<PlayerLeaderboardEntry> Leaderboard;
    }

    public class PlayerLeaderboardEntry
    {
        public string DisplayName;
        public string PlayFabId;
        public int StatValue;
        public int Position;
    }

    public class UpdatePlayerStatisticsRequest
    {
        public List<StatisticUpdate> Statistics;
    }

    public class StatisticUpdate
    {
        public string StatisticName;
        public int Value;
    }

    public class UpdatePlayerStatisticsResult
    {
    }

    public class GetUserInventoryRequest
    {
    }

    public class GetUserInventoryResult
    {
        public List<ItemInstance> Inventory;
        public Dictionary<string, int> VirtualCurrency;
    }

    public class AddUserVirtualCurrencyRequest
    {
        public int Amount;
        public string VirtualCurrency;
    }

    public class SubtractUserVirtualCurrencyRequest
    {
        public int Amount;
        public string VirtualCurrency;
    }

    public class ModifyUserVirtualCurrencyResult
    {
        public int Balance;
    }

    public class ConsumeItemRequest
    {
        public int ConsumeCount;
        public string ItemInstanceId;
    }

    public class ConsumeItemResult
    {
        public string ItemInstanceId;
    }

    public class ExecuteCloudScriptRequest
    {
        public string FunctionName;
        public object FunctionParameter;
        public bool? GeneratePlayStreamEvent;
    }

    public class ExecuteCloudScriptResult
    {
        public object FunctionResult;
    }

    public class ValidateGooglePlayPurchaseRequest
    {
        public string CurrencyCode;
        public uint? PurchasePrice;
        public string ReceiptJson;
        public string Signature;
    }

    public class ValidateGooglePlayPurchaseResult
    {
    }

    public class ValidateIOSReceiptRequest
    {
        public string CurrencyCode;
        public int PurchasePrice;
        public string ReceiptData;
    }

    public class ValidateIOSReceiptResult
    {
    }

    public class WriteEventResponse
    {
    }
}

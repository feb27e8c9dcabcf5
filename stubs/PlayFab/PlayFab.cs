// Stand-in for the PlayFab client SDK (namespace PlayFab): settings, errors and the client API, answered on a later frame by the in-process PlayFabBackend.
using System;
using System.Collections.Generic;
using System.Text;
using PlayFab.ClientModels;
using PlayFab.Internal;

namespace PlayFab
{
    public static class PlayFabSettings
    {
        /// <summary>
        /// Never read here, while PlayFab needs a title id before it makes any call.
        /// </summary>
        public static string TitleId;
    }

    public enum PlayFabErrorCode
    {
        /// <summary>
        /// Numbered from 0 here, while PlayFab's codes carry their own numbers, so the int value
        /// differs.
        /// </summary>
        ServiceUnavailable,
        NullTokenError,
        InvalidParams,
        AccountNotFound,
        InvalidUsernameOrPassword,
        EmailAddressNotAvailable,
        UsernameNotAvailable,
        NameNotAvailable,
        InvalidVirtualCurrency,
        InsufficientFunds,
        ItemNotFound,
        NoRemainingUses,
        InvalidReceipt,
        ReceiptAlreadyUsed,
        CloudScriptNotFound
    }

    public class PlayFabError
    {
        public PlayFabErrorCode Error;
        public string ErrorMessage;
        public Dictionary<string, List<string>> ErrorDetails = new Dictionary<string, List<string>>();

        public string GenerateErrorReport()
        {
            StringBuilder report = new StringBuilder(ErrorMessage);
            foreach (KeyValuePair<string, List<string>> detail in ErrorDetails)
            {
                report.Append("\n").Append(detail.Key).Append(": ").Append(string.Join(", ", detail.Value));
            }
            return report.ToString();
        }
    }

    public static class PlayFabClientAPI
    {
        /// <summary>
        /// customData and extraHeaders are ignored in every method here, while PlayFab hands
        /// customData back on the result.
        /// </summary>
        public static void LoginWithEmailAddress(LoginWithEmailAddressRequest request, Action<LoginResult> resultCallback, Action<PlayFabError> errorCallback, object customData = null, Dictionary<string, string> extraHeaders = null)
        {
            PlayFabBackend.Call(() => PlayFabBackend.LoginWithEmailAddress(request), resultCallback, errorCallback);
        }

        public static void LoginWithPlayFab(LoginWithPlayFabRequest request, Action<LoginResult> resultCallback, Action<PlayFabError> errorCallback, object customData = null, Dictionary<string, string> extraHeaders = null)
        {
            PlayFabBackend.Call(() => PlayFabBackend.LoginWithPlayFab(request), resultCallback, errorCallback);
        }

        public static void RegisterPlayFabUser(RegisterPlayFabUserRequest request, Action<RegisterPlayFabUserResult> resultCallback, Action<PlayFabError> errorCallback, object customData = null, Dictionary<string, string> extraHeaders = null)
        {
            PlayFabBackend.Call(() => PlayFabBackend.RegisterPlayFabUser(request), resultCallback, errorCallback);
        }

        public static void SendAccountRecoveryEmail(SendAccountRecoveryEmailRequest request, Action<SendAccountRecoveryEmailResult> resultCallback, Action<PlayFabError> errorCallback, object customData = null, Dictionary<string, string> extraHeaders = null)
        {
            PlayFabBackend.Call(() => PlayFabBackend.SendAccountRecoveryEmail(request), resultCallback, errorCallback);
        }

        public static void UpdateUserTitleDisplayName(UpdateUserTitleDisplayNameRequest request, Action<UpdateUserTitleDisplayNameResult> resultCallback, Action<PlayFabError> errorCallback, object customData = null, Dictionary<string, string> extraHeaders = null)
        {
            PlayFabBackend.Call(() => PlayFabBackend.UpdateUserTitleDisplayName(request), resultCallback, errorCallback);
        }

        public static void GetUserData(GetUserDataRequest request, Action<GetUserDataResult> resultCallback, Action<PlayFabError> errorCallback, object customData = null, Dictionary<string, string> extraHeaders = null)
        {
            PlayFabBackend.Call(() => PlayFabBackend.GetUserData(request), resultCallback, errorCallback);
        }

        public static void UpdateUserData(UpdateUserDataRequest request, Action<UpdateUserDataResult> resultCallback, Action<PlayFabError> errorCallback, object customData = null, Dictionary<string, string> extraHeaders = null)
        {
            PlayFabBackend.Call(() => PlayFabBackend.UpdateUserData(request, false), resultCallback, errorCallback);
        }

        public static void UpdateUserPublisherData(UpdateUserDataRequest request, Action<UpdateUserDataResult> resultCallback, Action<PlayFabError> errorCallback, object customData = null, Dictionary<string, string> extraHeaders = null)
        {
            PlayFabBackend.Call(() => PlayFabBackend.UpdateUserData(request, true), resultCallback, errorCallback);
        }

        public static void GetTitleData(GetTitleDataRequest request, Action<GetTitleDataResult> resultCallback, Action<PlayFabError> errorCallback, object customData = null, Dictionary<string, string> extraHeaders = null)
        {
            PlayFabBackend.Call(() => PlayFabBackend.GetTitleData(request), resultCallback, errorCallback);
        }

        public static void GetTitleNews(GetTitleNewsRequest request, Action<GetTitleNewsResult> resultCallback, Action<PlayFabError> errorCallback, object customData = null, Dictionary<string, string> extraHeaders = null)
        {
            PlayFabBackend.Call(() => PlayFabBackend.GetTitleNews(request), resultCallback, errorCallback);
        }

        public static void GetLeaderboard(GetLeaderboardRequest request, Action<GetLeaderboardResult> resultCallback, Action<PlayFabError> errorCallback, object customData = null, Dictionary<string, string> extraHeaders = null)
        {
            PlayFabBackend.Call(() => PlayFabBackend.GetLeaderboard(request), resultCallback, errorCallback);
        }

        public static void GetLeaderboardAroundPlayer(GetLeaderboardAroundPlayerRequest request, Action<GetLeaderboardAroundPlayerResult> resultCallback, Action<PlayFabError> errorCallback, object customData = null, Dictionary<string, string> extraHeaders = null)
        {
            PlayFabBackend.Call(() => PlayFabBackend.GetLeaderboardAroundPlayer(request), resultCallback, errorCallback);
        }

        public static void UpdatePlayerStatistics(UpdatePlayerStatisticsRequest request, Action<UpdatePlayerStatisticsResult> resultCallback, Action<PlayFabError> errorCallback, object customData = null, Dictionary<string, string> extraHeaders = null)
        {
            PlayFabBackend.Call(() => PlayFabBackend.UpdatePlayerStatistics(request), resultCallback, errorCallback);
        }

        public static void GetUserInventory(GetUserInventoryRequest request, Action<GetUserInventoryResult> resultCallback, Action<PlayFabError> errorCallback, object customData = null, Dictionary<string, string> extraHeaders = null)
        {
            PlayFabBackend.Call(() => PlayFabBackend.GetUserInventory(request), resultCallback, errorCallback);
        }

        public static void AddUserVirtualCurrency(AddUserVirtualCurrencyRequest request, Action<ModifyUserVirtualCurrencyResult> resultCallback, Action<PlayFabError> errorCallback, object customData = null, Dictionary<string, string> extraHeaders = null)
        {
            PlayFabBackend.Call(() => PlayFabBackend.AddUserVirtualCurrency(request), resultCallback, errorCallback);
        }

        public static void SubtractUserVirtualCurrency(SubtractUserVirtualCurrencyRequest request, Action<ModifyUserVirtualCurrencyResult> resultCallback, Action<PlayFabError> errorCallback, object customData = null, Dictionary<string, string> extraHeaders = null)
        {
            PlayFabBackend.Call(() => PlayFabBackend.SubtractUserVirtualCurrency(request), resultCallback, errorCallback);
        }

        public static void ConsumeItem(ConsumeItemRequest request, Action<ConsumeItemResult> resultCallback, Action<PlayFabError> errorCallback, object customData = null, Dictionary<string, string> extraHeaders = null)
        {
            PlayFabBackend.Call(() => PlayFabBackend.ConsumeItem(request), resultCallback, errorCallback);
        }

        public static void ExecuteCloudScript(ExecuteCloudScriptRequest request, Action<ExecuteCloudScriptResult> resultCallback, Action<PlayFabError> errorCallback, object customData = null, Dictionary<string, string> extraHeaders = null)
        {
            PlayFabBackend.Call(() => PlayFabBackend.ExecuteCloudScript(request), resultCallback, errorCallback);
        }

        public static void ValidateGooglePlayPurchase(ValidateGooglePlayPurchaseRequest request, Action<ValidateGooglePlayPurchaseResult> resultCallback, Action<PlayFabError> errorCallback, object customData = null, Dictionary<string, string> extraHeaders = null)
        {
            PlayFabBackend.Call(() => PlayFabBackend.ValidateGooglePlayPurchase(request), resultCallback, errorCallback);
        }

        public static void ValidateIOSReceipt(ValidateIOSReceiptRequest request, Action<ValidateIOSReceiptResult> resultCallback, Action<PlayFabError> errorCallback, object customData = null, Dictionary<string, string> extraHeaders = null)
        {
            PlayFabBackend.Call(() => PlayFabBackend.ValidateIOSReceipt(request), resultCallback, errorCallback);
        }
    }
}

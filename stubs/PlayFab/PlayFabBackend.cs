// Stand-in for the PlayFab service: an in-process backend kept in playfab.json beside PlayerPrefs, title data and news read from titledata.json beside the program; answers reach the callbacks on a later frame (namespace PlayFab.Internal).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.RegularExpressions;
using PlayFab.ClientModels;
using UnityEngine;
using UnityEngine.Purchasing;

namespace PlayFab.Internal
{
    internal class PlayFabBackendException : Exception
    {
        public readonly PlayFabError Error;

        public PlayFabBackendException(PlayFabError error) : base(error.ErrorMessage)
        {
            Error = error;
        }
    }

    internal class PlayFabCallbacks : MonoBehaviour
    {
        void Update()
        {
            PlayFabBackend.Pump();
        }
    }

    internal static class PlayFabBackend
    {
        class Item
        {
            public string ItemId;
            public string ItemInstanceId;
            public int RemainingUses;
            public bool GoldAdded;
        }

        class Account
        {
            public string PlayFabId;
            public string Email;
            public string Username;
            public string Password;
            public string DisplayName;
            public Dictionary<string, string> UserData = new Dictionary<string, string>();
            public Dictionary<string, string> PublisherData = new Dictionary<string, string>();
            public Dictionary<string, int> Statistics = new Dictionary<string, int>();
            /// <summary>
            /// Only GO and CA exist here, while PlayFab takes a title's currency codes from its
            /// settings.
            /// </summary>
            public Dictionary<string, int> VirtualCurrency = new Dictionary<string, int> { { "GO", 0 }, { "CA", 0 } };
            public List<Item> Inventory = new List<Item>();
            public List<string> Consumed = new List<string>();
            public List<string> RealRacers = new List<string>();
        }

        class State
        {
            public int LastId;
            public List<Account> Accounts = new List<Account>();
            public List<string> RedeemedOrders = new List<string>();
        }

        class TitleSettings
        {
            public Dictionary<string, string> TitleData = new Dictionary<string, string>();
            public List<TitleNewsItem> News = new List<TitleNewsItem>();
        }

        static readonly JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true, WriteIndented = true };
        static readonly List<KeyValuePair<int, Action>> pending = new List<KeyValuePair<int, Action>>();
        static PlayFabCallbacks callbacks;
        static string statePath;
        static State state;
        static Account player;
        static TitleSettings title;

        /// <summary>
        /// The work and its state changes run at once, and only the callbacks wait a frame, while
        /// PlayFab applies a change when the request reaches its servers. Any exception other than
        /// PlayFabBackendException reaches the caller at once, not errorCallback.
        /// </summary>
        internal static void Call<T>(Func<T> work, Action<T> resultCallback, Action<PlayFabError> errorCallback)
        {
            if (callbacks == null)
            {
                GameObject go = new GameObject("PlayFabCallbacks");
                UnityEngine.Object.DontDestroyOnLoad(go);
                callbacks = go.AddComponent<PlayFabCallbacks>();
                pending.Clear();
                statePath = null;
            }
            Action answer;
            try
            {
                T result = work();
                answer = () => { if (resultCallback != null) resultCallback(result); };
            }
            catch (PlayFabBackendException e)
            {
                answer = () => { if (errorCallback != null) errorCallback(e.Error); };
            }
            pending.Add(new KeyValuePair<int, Action>(Time.frameCount, answer));
        }

        internal static void Pump()
        {
            int frame = Time.frameCount;
            List<KeyValuePair<int, Action>> due = pending.FindAll(p => p.Key < frame);
            pending.RemoveAll(p => p.Key < frame);
            foreach (KeyValuePair<int, Action> p in due)
            {
                try
                {
                    p.Value();
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                }
            }
        }

        static State Load()
        {
            string path = Path.Combine(Application.persistentDataPath, "playfab.json");
            if (path != statePath)
            {
                statePath = path;
                state = File.Exists(path) ? JsonSerializer.Deserialize<State>(File.ReadAllText(path), options) : new State();
                player = null;
            }
            return state;
        }

        static Account Player
        {
            get
            {
                Load();
                if (player == null)
                {
                    throw Fail(PlayFabErrorCode.NullTokenError, "Must be logged in to call this method");
                }
                return player;
            }
        }

        static TitleSettings Title
        {
            get
            {
                if (title == null)
                {
                    string path = Path.Combine(AppContext.BaseDirectory, "titledata.json");
                    title = File.Exists(path) ? JsonSerializer.Deserialize<TitleSettings>(File.ReadAllText(path), options) : new TitleSettings();
                }
                return title;
            }
        }

        static void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(statePath));
            File.WriteAllText(statePath, JsonSerializer.Serialize(state, options));
        }

        static string NextId()
        {
            return (++Load().LastId).ToString("X16");
        }

        static PlayFabBackendException Fail(PlayFabErrorCode code, string message)
        {
            return new PlayFabBackendException(new PlayFabError { Error = code, ErrorMessage = message });
        }

        static void CheckParams(params (string Field, bool Valid, string Message)[] checks)
        {
            PlayFabError error = new PlayFabError { Error = PlayFabErrorCode.InvalidParams, ErrorMessage = "Invalid input parameters" };
            foreach ((string Field, bool Valid, string Message) check in checks)
            {
                if (!check.Valid)
                {
                    error.ErrorDetails[check.Field] = new List<string> { check.Message };
                }
            }
            if (error.ErrorDetails.Count > 0)
            {
                throw new PlayFabBackendException(error);
            }
        }

        static bool Length(string s, int min, int max)
        {
            return s != null && s.Length >= min && s.Length <= max;
        }

        static bool Same(string a, string b)
        {
            return string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
        }

        static Dictionary<string, string> Pick(Dictionary<string, string> data, List<string> keys)
        {
            Dictionary<string, string> picked = new Dictionary<string, string>();
            foreach (KeyValuePair<string, string> pair in data)
            {
                if (keys == null || keys.Count == 0 || keys.Contains(pair.Key))
                {
                    picked[pair.Key] = pair.Value;
                }
            }
            return picked;
        }

        static Dictionary<string, UserDataRecord> Records(Dictionary<string, string> data)
        {
            return data.OrderBy(pair => pair.Key, StringComparer.Ordinal).ToDictionary(pair => pair.Key, pair => new UserDataRecord { Value = pair.Value });
        }

        static LoginResult Login(Account account, string password, GetPlayerCombinedInfoRequestParams info)
        {
            if (account == null)
            {
                throw Fail(PlayFabErrorCode.AccountNotFound, "User not found");
            }
            if (account.Password != password)
            {
                throw Fail(PlayFabErrorCode.InvalidUsernameOrPassword, "Invalid username or password");
            }
            player = account;
            LoginResult result = new LoginResult { PlayFabId = account.PlayFabId };
            if (info != null)
            {
                GetPlayerCombinedInfoResultPayload payload = new GetPlayerCombinedInfoResultPayload();
                if (info.GetUserAccountInfo)
                {
                    payload.AccountInfo = new UserAccountInfo
                    {
                        TitleInfo = new UserTitleInfo { DisplayName = account.DisplayName },
                        PrivateInfo = new UserPrivateAccountInfo { Email = account.Email }
                    };
                }
                if (info.GetTitleData)
                {
                    payload.TitleData = Pick(Title.TitleData, info.TitleDataKeys);
                }
                if (info.GetUserData)
                {
                    payload.UserData = Records(Pick(account.UserData, info.UserDataKeys));
                }
                if (info.GetUserVirtualCurrency)
                {
                    payload.UserVirtualCurrency = new Dictionary<string, int>(account.VirtualCurrency);
                }
                result.InfoResultPayload = payload;
            }
            return result;
        }

        internal static LoginResult LoginWithEmailAddress(LoginWithEmailAddressRequest request)
        {
            CheckParams(("Email", !string.IsNullOrEmpty(request.Email), "Email address is required."),
                ("Password", !string.IsNullOrEmpty(request.Password), "Password is required."));
            return Login(Load().Accounts.Find(a => Same(a.Email, request.Email)), request.Password, request.InfoRequestParameters);
        }

        internal static LoginResult LoginWithPlayFab(LoginWithPlayFabRequest request)
        {
            CheckParams(("Username", !string.IsNullOrEmpty(request.Username), "Username is required."),
                ("Password", !string.IsNullOrEmpty(request.Password), "Password is required."));
            return Login(Load().Accounts.Find(a => Same(a.Username, request.Username)), request.Password, request.InfoRequestParameters);
        }

        internal static RegisterPlayFabUserResult RegisterPlayFabUser(RegisterPlayFabUserRequest request)
        {
            CheckParams(("Email", request.Email != null && Regex.IsMatch(request.Email, @"^[^@\s]+@[^@\s]+\.[^@\s]+$"), "Email address is not valid."),
                ("Username", Length(request.Username, 3, 24), "Username must be between 3 and 24 characters."),
                ("Password", Length(request.Password, 6, 24), "Password must be between 6 and 24 characters."),
                ("DisplayName", request.DisplayName == null || Length(request.DisplayName, 3, 25), "Display name must be between 3 and 25 characters."));
            if (Load().Accounts.Exists(a => Same(a.Email, request.Email)))
            {
                throw Fail(PlayFabErrorCode.EmailAddressNotAvailable, "Email address not available");
            }
            if (Load().Accounts.Exists(a => Same(a.Username, request.Username)))
            {
                throw Fail(PlayFabErrorCode.UsernameNotAvailable, "Username not available");
            }
            if (request.DisplayName != null && Load().Accounts.Exists(a => Same(a.DisplayName, request.DisplayName)))
            {
                throw Fail(PlayFabErrorCode.NameNotAvailable, "Name not available");
            }
            Account account = new Account
            {
                PlayFabId = NextId(),
                Email = request.Email,
                Username = request.Username,
                Password = request.Password,
                DisplayName = request.DisplayName
            };
            Load().Accounts.Add(account);
            player = account;
            Save();
            return new RegisterPlayFabUserResult { PlayFabId = account.PlayFabId, Username = account.Username };
        }

        /// <summary>
        /// No email is sent, while PlayFab mails a recovery link.
        /// </summary>
        internal static SendAccountRecoveryEmailResult SendAccountRecoveryEmail(SendAccountRecoveryEmailRequest request)
        {
            CheckParams(("Email", !string.IsNullOrEmpty(request.Email), "Email address is required."));
            if (!Load().Accounts.Exists(a => Same(a.Email, request.Email)))
            {
                throw Fail(PlayFabErrorCode.AccountNotFound, "User not found");
            }
            return new SendAccountRecoveryEmailResult();
        }

        internal static UpdateUserTitleDisplayNameResult UpdateUserTitleDisplayName(UpdateUserTitleDisplayNameRequest request)
        {
            Account account = Player;
            CheckParams(("DisplayName", Length(request.DisplayName, 3, 25), "Display name must be between 3 and 25 characters."));
            if (Load().Accounts.Exists(a => a != account && Same(a.DisplayName, request.DisplayName)))
            {
                throw Fail(PlayFabErrorCode.NameNotAvailable, "Name not available");
            }
            account.DisplayName = request.DisplayName;
            Save();
            return new UpdateUserTitleDisplayNameResult { DisplayName = account.DisplayName };
        }

        internal static GetUserDataResult GetUserData(GetUserDataRequest request)
        {
            return new GetUserDataResult { Data = Records(Pick(Player.UserData, request.Keys)) };
        }

        internal static UpdateUserDataResult UpdateUserData(UpdateUserDataRequest request, bool publisher)
        {
            Account account = Player;
            CheckParams(("Data", request.Data != null, "Data is required."));
            Dictionary<string, string> data = publisher ? account.PublisherData : account.UserData;
            foreach (KeyValuePair<string, string> pair in request.Data)
            {
                if (pair.Value == null)
                {
                    data.Remove(pair.Key);
                }
                else
                {
                    data[pair.Key] = pair.Value;
                }
            }
            Save();
            return new UpdateUserDataResult();
        }

        internal static GetTitleDataResult GetTitleData(GetTitleDataRequest request)
        {
            Account account = Player;
            return new GetTitleDataResult { Data = Pick(Title.TitleData, request.Keys) };
        }

        internal static GetTitleNewsResult GetTitleNews(GetTitleNewsRequest request)
        {
            Account account = Player;
            return new GetTitleNewsResult { News = Title.News.Take(request.Count ?? 10).ToList() };
        }

        static List<PlayerLeaderboardEntry> Ranked(string statistic, Account withPlayer)
        {
            CheckParams(("StatisticName", !string.IsNullOrEmpty(statistic), "Statistic name is required."));
            List<PlayerLeaderboardEntry> entries = Load().Accounts
                .Where(a => a.Statistics.ContainsKey(statistic) || a == withPlayer)
                .Select(a => new PlayerLeaderboardEntry { PlayFabId = a.PlayFabId, DisplayName = a.DisplayName, StatValue = a.Statistics.TryGetValue(statistic, out int value) ? value : 0 })
                .OrderByDescending(e => e.StatValue)
                .ToList();
            for (int i = 0; i < entries.Count; i++)
            {
                entries[i].Position = i;
            }
            return entries;
        }

        internal static GetLeaderboardResult GetLeaderboard(GetLeaderboardRequest request)
        {
            Account account = Player;
            // MaxResultsCount has no cap here, while PlayFab allows at most 100.
            return new GetLeaderboardResult { Leaderboard = Ranked(request.StatisticName, null).Take(request.MaxResultsCount ?? 10).ToList() };
        }

        internal static GetLeaderboardAroundPlayerResult GetLeaderboardAroundPlayer(GetLeaderboardAroundPlayerRequest request)
        {
            Account account = Player;
            List<PlayerLeaderboardEntry> entries = Ranked(request.StatisticName, account);
            int count = request.MaxResultsCount ?? 10;
            int start = Math.Max(0, Math.Min(entries.FindIndex(e => e.PlayFabId == account.PlayFabId) - count / 2, entries.Count - count));
            return new GetLeaderboardAroundPlayerResult { Leaderboard = entries.Skip(start).Take(count).ToList() };
        }

        internal static UpdatePlayerStatisticsResult UpdatePlayerStatistics(UpdatePlayerStatisticsRequest request)
        {
            Account account = Player;
            CheckParams(("Statistics", request.Statistics != null && request.Statistics.TrueForAll(s => !string.IsNullOrEmpty(s.StatisticName)), "Statistics need a name."));
            foreach (StatisticUpdate update in request.Statistics)
            {
                account.Statistics[update.StatisticName] = update.Value;
            }
            Save();
            return new UpdatePlayerStatisticsResult();
        }

        internal static GetUserInventoryResult GetUserInventory(GetUserInventoryRequest request)
        {
            Account account = Player;
            return new GetUserInventoryResult { Inventory = account.Inventory.Select(i => new ItemInstance { ItemId = i.ItemId, ItemInstanceId = i.ItemInstanceId }).ToList(), VirtualCurrency = new Dictionary<string, int>(account.VirtualCurrency) };
        }

        static ModifyUserVirtualCurrencyResult ModifyUserVirtualCurrency(string currency, int change)
        {
            Account account = Player;
            if (currency == null || !account.VirtualCurrency.ContainsKey(currency))
            {
                throw Fail(PlayFabErrorCode.InvalidVirtualCurrency, "Invalid virtual currency");
            }
            if (account.VirtualCurrency[currency] + change < 0)
            {
                throw Fail(PlayFabErrorCode.InsufficientFunds, "Insufficient funds");
            }
            account.VirtualCurrency[currency] += change;
            Save();
            return new ModifyUserVirtualCurrencyResult { Balance = account.VirtualCurrency[currency] };
        }

        internal static ModifyUserVirtualCurrencyResult AddUserVirtualCurrency(AddUserVirtualCurrencyRequest request)
        {
            return ModifyUserVirtualCurrency(request.VirtualCurrency, request.Amount);
        }

        internal static ModifyUserVirtualCurrencyResult SubtractUserVirtualCurrency(SubtractUserVirtualCurrencyRequest request)
        {
            return ModifyUserVirtualCurrency(request.VirtualCurrency, -request.Amount);
        }

        internal static ConsumeItemResult ConsumeItem(ConsumeItemRequest request)
        {
            Account account = Player;
            Item item = account.Inventory.Find(i => i.ItemInstanceId == request.ItemInstanceId);
            if (item == null)
            {
                throw Fail(PlayFabErrorCode.ItemNotFound, "Item not found");
            }
            CheckParams(("ConsumeCount", request.ConsumeCount > 0, "Consume count must be at least 1."));
            if (request.ConsumeCount > item.RemainingUses)
            {
                throw Fail(PlayFabErrorCode.NoRemainingUses, "Not enough remaining uses");
            }
            item.RemainingUses -= request.ConsumeCount;
            if (item.RemainingUses == 0)
            {
                account.Inventory.Remove(item);
                account.Consumed.Add(item.ItemId);
            }
            Save();
            return new ConsumeItemResult { ItemInstanceId = item.ItemInstanceId };
        }

        static JsonElement Parse(string field, string json)
        {
            try
            {
                return JsonDocument.Parse(json ?? string.Empty).RootElement;
            }
            catch (JsonException)
            {
                CheckParams((field, false, "Not valid JSON."));
                throw;
            }
        }

        static string Arg(JsonElement args, string name)
        {
            if (args.ValueKind != JsonValueKind.Object || !args.TryGetProperty(name, out JsonElement value))
            {
                return null;
            }
            return value.ValueKind == JsonValueKind.String ? value.GetString() : value.GetRawText();
        }

        internal static ExecuteCloudScriptResult ExecuteCloudScript(ExecuteCloudScriptRequest request)
        {
            Account account = Player;
            object functionResult;
            // Only AddGold and realracer_ functions run here, coded in place, while PlayFab runs
            // the title's uploaded CloudScript. PlayFab returns errors thrown inside a script in
            // the result's Error, not to errorCallback.
            if (request.FunctionName == "AddGold")
            {
                JsonElement args = Parse("FunctionParameter", request.FunctionParameter as string ?? JsonSerializer.Serialize(request.FunctionParameter, options));
                string itemId = Arg(args, "ID");
                CheckParams(("AMT", int.TryParse(Arg(args, "AMT"), out int amount) && amount > 0, "Amount must be a positive number."));
                Item item = account.Inventory.Find(i => i.ItemId == itemId && !i.GoldAdded);
                if (item == null)
                {
                    throw Fail(PlayFabErrorCode.ItemNotFound, "No purchased item to add gold for");
                }
                item.GoldAdded = true;
                account.VirtualCurrency["GO"] += amount;
                functionResult = amount;
            }
            else if (request.FunctionName != null && request.FunctionName.StartsWith("realracer_"))
            {
                string itemId = account.Consumed.Find(id => Same("realracer_" + id, request.FunctionName));
                if (itemId == null)
                {
                    throw Fail(PlayFabErrorCode.ItemNotFound, "No purchased real racer " + request.FunctionName);
                }
                account.Consumed.Remove(itemId);
                account.RealRacers.Add(itemId);
                functionResult = itemId;
            }
            else
            {
                throw Fail(PlayFabErrorCode.CloudScriptNotFound, "Cloud Script function not found: " + request.FunctionName);
            }
            Save();
            return new ExecuteCloudScriptResult { FunctionResult = functionResult };
        }

        static void Redeem(Account account, bool paid, JsonElement receipt)
        {
            string orderId = Arg(receipt, "orderId");
            string productId = Arg(receipt, "productId");
            if (!paid || orderId == null || productId == null)
            {
                throw Fail(PlayFabErrorCode.InvalidReceipt, "Receipt is not valid");
            }
            if (Load().RedeemedOrders.Contains(orderId))
            {
                throw Fail(PlayFabErrorCode.ReceiptAlreadyUsed, "Receipt already used");
            }
            Load().RedeemedOrders.Add(orderId);
            // Each product is granted with one use and without a catalog, while PlayFab grants the
            // catalog item named by productId.
            account.Inventory.Add(new Item { ItemId = productId, ItemInstanceId = NextId(), RemainingUses = 1 });
            Save();
        }

        internal static ValidateGooglePlayPurchaseResult ValidateGooglePlayPurchase(ValidateGooglePlayPurchaseRequest request)
        {
            Account account = Player;
            CheckParams(("Signature", !string.IsNullOrEmpty(request.Signature), "Signature is required."));
            // Nothing is checked with Google here, while PlayFab verifies the signature with the
            // title's Google key.
            Redeem(account, StoreStandIn.IssuedPaid(request.ReceiptJson, request.Signature), Parse("ReceiptJson", request.ReceiptJson));
            return new ValidateGooglePlayPurchaseResult();
        }

        internal static ValidateIOSReceiptResult ValidateIOSReceipt(ValidateIOSReceiptRequest request)
        {
            Account account = Player;
            bool paid = StoreStandIn.IssuedPaid(request.ReceiptData);
            // Here ReceiptData is base64 JSON with orderId and productId, and CurrencyCode and
            // PurchasePrice are ignored, while PlayFab sends the receipt to Apple.
            Redeem(account, paid, paid ? Parse("ReceiptData", Encoding.UTF8.GetString(Convert.FromBase64String(request.ReceiptData))) : default(JsonElement));
            return new ValidateIOSReceiptResult();
        }
    }
}

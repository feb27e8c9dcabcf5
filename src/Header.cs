/*
 * Talks to the PlayFab client API for the game's online features and draws timed popup messages
 * with Unity's immediate-mode GUI. The read methods (two leaderboard queries and title news) run
 * only while logged in, on the "Main" screen and while no earlier PlayFab error has been recorded.
 * Their results go into shared lists and into Memory.News. Any failed read sets
 * Memory.PlayfabServiceNotAvail and resets gold if it is positive. The save methods each push one
 * player statistic whenever Memory.LoggedIn is 1, and only log failures. Every call is
 * asynchronous, so results land in callbacks some time after the method returns.
 */
using System.Collections.Generic;
using UnityEngine;

using PlayFab;
using PlayFab.ClientModels;

public partial class Header : MonoBehaviour
{
    private float TouchScroll;
    private float TreeTimer;
    private Vector2 pivotPoint;

    private bool Register = true;

    private float TirePressure;
    private float TirePressureCounter;
    private GUISkin gSkin;
    private bool returnedError;
    private Vector2 scrollPosition = Vector2.zero;
    private string HelpOld = string.Empty;
    private Vector2 touchDeltaPosition = Vector2.zero;


    //Login and password creation
    private bool Login;
    private bool ForgotPassword;
    private string Code = "----";

    private string LoginName = string.Empty;

    private string emailField = string.Empty;
    private string passwordField = string.Empty; 
    private string confirmPasswordField = string.Empty;
    private string PlayFabId = string.Empty;

    private bool isEmail = true;
    private bool isPassword = true;
    /// <summary>
    /// These messages are public, so Unity serializes them and values set in the Inspector replace
    /// these initializers.
    /// </summary>
    public string emailNotAvailable = "That email address is already taken.";
    public string usernameNotAvailable = "That username is already taken.";
    public string invalidPassword = "Password is incorrect or invalid (6-24 characters).";
    public string invalidUsername = "Username is invalid (3-24 characters).";
    public string invalidEmail = "That email address is invalid.";
    private string errorLabel = string.Empty;
    private float HostRaceCounter;
    private float JoinRaceCounter;
    private float CurrencyUpdateTime;
    private const float CurrencyUpdateFrequency = 30;
    private static GameObject UpdateDialogPrefab;
    private string TournamentMessage = string.Empty;
    private const string pattern = @"^([0-9a-zA-Z]([\+\-_\.][0-9a-zA-Z]+)*)+@(([0-9a-zA-Z][-\w]*[0-9a-zA-Z]*\.)+[a-zA-Z0-9]{2,17})$";
    const string GET_GAME_VERSION = "GetGameVersion";
    private static float onlineVersion;
    /// <summary>
    /// Must be called from OnGUI, because GUI.Label only draws during GUI events. Each popup is
    /// drawn until realtimeSinceStartup passes its TTL, so TTL is an absolute time in seconds
    /// rather than a duration.
    /// </summary>
    public static void PopupLoop()
    {
        // Real time ignores Time.timeScale, so popups still expire while the game is paused or
        // slowed.
        float Now = Time.realtimeSinceStartup;

        // Expired popups are collected here and removed after the loop, so the collection being
        // enumerated is not changed mid-enumeration.
        List<Popup> remove = new List<Popup>();
        foreach (Popup p in popups)
        {
            if (Now > p.TTL)
            {
                remove.Add(p);
                continue;
            }

            // Style names are built by appending the screen width; with a width of 1024 this looks
            // up "BodyButton1024" in the active skin. The empty label only draws that style's
            // background box.
            GUI.Label(new Rect(p.Pos.x, p.Pos.y, p.Size.x, p.Size.y), "", "BodyButton" + Memory.ScreenWidth);
            // The text is offset 16 right and 3 down from the background box, but it keeps the
            // same size, so long messages can run past the box's right edge.
            GUI.Label(new Rect(p.Pos.x + 16, p.Pos.y + 3, p.Size.x, p.Size.y), p.MSG, "BodyText" + Memory.ScreenWidth);
        }

        foreach (Popup p in remove)
            popups.Remove(p);
    }
    void ReadLeaderBoard()
    {
        // Once a failed request sets PlayfabServiceNotAvail, this guard stops all further reads
        // here until other code clears the flag. The success callback that also clears it cannot
        // run without a new request.
        if (!Memory.PlayfabServiceNotAvail && Memory.LoggedIn == 1 && Memory.GameScreen == "Main")
        {
            var requestLeaderboard = new GetLeaderboardRequest
            {
                MaxResultsCount = 10,
                StatisticName = "TheList2"
            };
            // Requests the first 10 entries of the "TheList2" statistic. ConstructTheList runs
            // later, when the response arrives.
            PlayFabClientAPI.GetLeaderboard(requestLeaderboard, res =>
            {
                Memory.PlayfabServiceNotAvail = false;
                ConstructTheList(res);
            }, err =>
            {
                Memory.PlayfabServiceNotAvail = true;
                // Any request error, such as a network failure, lands here, not only an outage of
                // the service.
                if (Memory.GetGold() > 0)
                {
                    Memory.ResetGold();
                }
            });
        }
    }
    /// <summary>
    /// Rebuilds TheListHighScores from scratch, so entries from an earlier response never linger.
    /// </summary>
    void ConstructTheList(GetLeaderboardResult result)
    {
        TheListHighScores.Clear();
        foreach (var item in result.Leaderboard)
        {
            // Players without a display name are listed by their PlayFab ID instead.
            if (item.DisplayName != null)
            {
                // Position arrives as an int and is cast to uint for storage.
                TheListHighScores.Add(item.DisplayName, (uint)item.Position);
            }
            else
            {
                TheListHighScores.Add(item.PlayFabId, (uint)item.Position);
            }
        }
    }
    /// <summary>
    /// Like ReadLeaderBoard, but it asks for the 10 entries around the current player. That fills
    /// TheListMyScores instead of the top-10 list.
    /// </summary>
    void ReadLeaderMyBoard()
    {
        if (!Memory.PlayfabServiceNotAvail && Memory.LoggedIn == 1 && Memory.GameScreen == "Main")
        {
            var requestLeaderboard = new GetLeaderboardAroundPlayerRequest
            {
                MaxResultsCount = 10,
                StatisticName = "TheList2"
            };
            PlayFabClientAPI.GetLeaderboardAroundPlayer(requestLeaderboard, res =>
            {
                Memory.PlayfabServiceNotAvail = false;
                ConstructTheMyList(res);
            }, err =>
            {
                Memory.PlayfabServiceNotAvail = true;
                if (Memory.GetGold() > 0)
                {
                    Memory.ResetGold();
                }
            });
        }
    }
    /// <summary>
    /// Clears and refills TheListMyScores, using the same display-name-or-ID rule as
    /// ConstructTheList.
    /// </summary>
    void ConstructTheMyList(GetLeaderboardAroundPlayerResult result)
    {
        TheListMyScores.Clear();
        foreach (var item in result.Leaderboard)
        {
            if (item.DisplayName != null)
            {
                TheListMyScores.Add(item.DisplayName, (uint)item.Position);
            }
            else
            {
                TheListMyScores.Add(item.PlayFabId, (uint)item.Position);
            }
        }
    }
    /// <summary>
    /// Fetches the title news and joins every item's body into Memory.News, one item per line.
    /// </summary>
    void ReadTitleNews()
    {
        if (!Memory.PlayfabServiceNotAvail && Memory.LoggedIn == 1 && Memory.GameScreen == "Main")
        {
            var request = new GetTitleNewsRequest();
            PlayFabClientAPI.GetTitleNews(request, result =>
            {
                Memory.PlayfabServiceNotAvail = false;
                // Memory.News is replaced only when the first item has a body. An empty list or an
                // empty first body leaves the previous news in place.
                if (result.News != null && result.News.Count > 0 && !string.IsNullOrEmpty(result.News[0].Body))
                {
                    Memory.News = result.News[0].Body;
                    // Later bodies are appended even when empty. For bodies "A", "" and "C" the
                    // result is "A\n\nC".
                    for (int i = 1; i < result.News.Count; i++)
                    {
                        Memory.News = Memory.News + "\n" + result.News[i].Body;
                    }

                }
            }, error =>
            {
                Memory.PlayfabServiceNotAvail = true;
                if (Memory.GetGold() > 0)
                {
                    Memory.ResetGold();
                }
            });
        }
    }
    /// <summary>
    /// Pushes Memory.TheListNumber as "TheList2", the statistic the two leaderboard reads query.
    /// Unlike the reads, the save methods skip the PlayfabServiceNotAvail and screen checks, and a
    /// failure is only logged.
    /// </summary>
    void SavePlayerStats()
    {
        if (Memory.LoggedIn == 1)
        {
            PlayFabClientAPI.UpdatePlayerStatistics(new UpdatePlayerStatisticsRequest
            {
                // request.Statistics is a list, so multiple StatisticUpdate objects can be defined if required.
                Statistics = new List<StatisticUpdate> {
                new StatisticUpdate { StatisticName = "TheList2", Value = Memory.TheListNumber },
            }
            },
            result => { Debug.Log("List set"); },
            error => { Debug.LogError(error.ErrorMessage); }
            );
        }
    }
    /// <summary>
    /// Writes Memory.QualifyingNumber to "QualifyLeft". SavePlayerQualifierStatsRight writes the
    /// same value to "Qualifying", so which one is called picks the statistic.
    /// </summary>
    void SavePlayerQualifierStatsLeft()
    {
        if (Memory.LoggedIn == 1)
        {
            PlayFabClientAPI.UpdatePlayerStatistics(new UpdatePlayerStatisticsRequest
            {
                // request.Statistics is a list, so multiple StatisticUpdate objects can be defined if required.
                Statistics = new List<StatisticUpdate> {
                new StatisticUpdate { StatisticName = "QualifyLeft", Value = Memory.QualifyingNumber },
            }
            },
            result => { Debug.Log("Qualifier set"); },
            error => { Debug.LogError(error.ErrorMessage); }
            );
        }
    }
    /// <summary>
    /// Right-side counterpart of SavePlayerQualifierStatsLeft; it stores the same
    /// Memory.QualifyingNumber under "Qualifying".
    /// </summary>
    void SavePlayerQualifierStatsRight()
    {
        if (Memory.LoggedIn == 1)
        {
            PlayFabClientAPI.UpdatePlayerStatistics(new UpdatePlayerStatisticsRequest
            {
                // request.Statistics is a list, so multiple StatisticUpdate objects can be defined if required.
                Statistics = new List<StatisticUpdate> {
                    new StatisticUpdate { StatisticName = "Qualifying", Value = Memory.QualifyingNumber },
            }
            },
            result => { Debug.Log("Qualifier set"); },
            error => { Debug.LogError(error.ErrorMessage); }
            );
        }
    }
    /// <summary>
    /// The left-side round methods (2 to 5) each send one RoundNLeftPosition under "RoundN". The
    /// right-side ones below use "RoundNLadder".
    /// </summary>
    void SavePlayerRound2Stats()
    {
        if (Memory.LoggedIn == 1)
        {
            PlayFabClientAPI.UpdatePlayerStatistics(new UpdatePlayerStatisticsRequest
            {
                // request.Statistics is a list, so multiple StatisticUpdate objects can be defined if required.
                Statistics = new List<StatisticUpdate> {
                new StatisticUpdate { StatisticName = "Round2", Value = Memory.Round2LeftPosition },
            }
            },
            result => { Debug.Log("Round 2 set"); },
            error => { Debug.LogError(error.ErrorMessage); }
            );
        }
    }
    /// <summary>
    /// The value is read when the request is built, so a later change to Round3LeftPosition needs
    /// another call.
    /// </summary>
    void SavePlayerRound3Stats()
    {
        if (Memory.LoggedIn == 1)
        {
            PlayFabClientAPI.UpdatePlayerStatistics(new UpdatePlayerStatisticsRequest
            {
                // request.Statistics is a list, so multiple StatisticUpdate objects can be defined if required.
                Statistics = new List<StatisticUpdate> {
                new StatisticUpdate { StatisticName = "Round3", Value = Memory.Round3LeftPosition },
            }
            },
            result => { Debug.Log("Round 3 set"); },
            error => { Debug.LogError(error.ErrorMessage); }
            );
        }
    }
    /// <summary>
    /// Stores Round4LeftPosition under "Round4"; each call sends one separate request.
    /// </summary>
    void SavePlayerRound4Stats()
    {
        if (Memory.LoggedIn == 1)
        {
            PlayFabClientAPI.UpdatePlayerStatistics(new UpdatePlayerStatisticsRequest
            {
                // request.Statistics is a list, so multiple StatisticUpdate objects can be defined if required.
                Statistics = new List<StatisticUpdate> {
                new StatisticUpdate { StatisticName = "Round4", Value = Memory.Round4LeftPosition },
            }
            },
            result => { Debug.Log("Round 4 set"); },
            error => { Debug.LogError(error.ErrorMessage); }
            );
        }
    }
    /// <summary>
    /// Stores Round5LeftPosition under "Round5".
    /// </summary>
    void SavePlayerRound5Stats()
    {
        if (Memory.LoggedIn == 1)
        {
            PlayFabClientAPI.UpdatePlayerStatistics(new UpdatePlayerStatisticsRequest
            {
                // request.Statistics is a list, so multiple StatisticUpdate objects can be defined if required.
                Statistics = new List<StatisticUpdate> {
                new StatisticUpdate { StatisticName = "Round5", Value = Memory.Round5LeftPosition },
            }
            },
            result => { Debug.Log("Round 5 set"); },
            error => { Debug.LogError(error.ErrorMessage); }
            );
        }
    }
    /// <summary>
    /// Stores Round2RightPosition under "Round2Ladder", separate from the left-side "Round2"
    /// statistic.
    /// </summary>
    void SavePlayerRound2StatsRight()
    {
        if (Memory.LoggedIn == 1)
        {
            PlayFabClientAPI.UpdatePlayerStatistics(new UpdatePlayerStatisticsRequest
            {
                // request.Statistics is a list, so multiple StatisticUpdate objects can be defined if required.
                Statistics = new List<StatisticUpdate> {
                new StatisticUpdate { StatisticName = "Round2Ladder", Value = Memory.Round2RightPosition },
            }
            },
            result => { Debug.Log("Round 2 Right set"); },
            error => { Debug.LogError(error.ErrorMessage); }
            );
        }
    }
    /// <summary>
    /// Stores Round3RightPosition under "Round3Ladder".
    /// </summary>
    void SavePlayerRound3StatsRight()
    {
        if (Memory.LoggedIn == 1)
        {
            PlayFabClientAPI.UpdatePlayerStatistics(new UpdatePlayerStatisticsRequest
            {
                // request.Statistics is a list, so multiple StatisticUpdate objects can be defined if required.
                Statistics = new List<StatisticUpdate> {
                new StatisticUpdate { StatisticName = "Round3Ladder", Value = Memory.Round3RightPosition },
            }
            },
            result => { Debug.Log("Round 3 Right set"); },
            error => { Debug.LogError(error.ErrorMessage); }
            );
        }
    }
    /// <summary>
    /// Stores Round4RightPosition under "Round4Ladder".
    /// </summary>
    void SavePlayerRound4StatsRight()
    {
        if (Memory.LoggedIn == 1)
        {
            PlayFabClientAPI.UpdatePlayerStatistics(new UpdatePlayerStatisticsRequest
            {
                // request.Statistics is a list, so multiple StatisticUpdate objects can be defined if required.
                Statistics = new List<StatisticUpdate> {
                new StatisticUpdate { StatisticName = "Round4Ladder", Value = Memory.Round4RightPosition },
            }
            },
            result => { Debug.Log("Round 4 Right set"); },
            error => { Debug.LogError(error.ErrorMessage); }
            );
        }
    }
    /// <summary>
    /// Stores Round5RightPosition under "Round5Ladder".
    /// </summary>
    void SavePlayerRound5StatsRight()
    {
        if (Memory.LoggedIn == 1)
        {
            PlayFabClientAPI.UpdatePlayerStatistics(new UpdatePlayerStatisticsRequest
            {
                // request.Statistics is a list, so multiple StatisticUpdate objects can be defined if required.
                Statistics = new List<StatisticUpdate> {
                new StatisticUpdate { StatisticName = "Round5Ladder", Value = Memory.Round5RightPosition },
            }
            },
            result => { Debug.Log("Round 5 Right set"); },
            error => { Debug.LogError(error.ErrorMessage); }
            );
        }
    }
    /// <summary>
    /// Sends Memory.BracketPoints as "BracketPoints" in its own request. To group it with other
    /// statistics, add more entries to the same list.
    /// </summary>
    void SaveBracketPointsStats()
    {
        if (Memory.LoggedIn == 1)
        {
            PlayFabClientAPI.UpdatePlayerStatistics(new UpdatePlayerStatisticsRequest
            {
                // request.Statistics is a list, so multiple StatisticUpdate objects can be defined if required.
                Statistics = new List<StatisticUpdate> {
                new StatisticUpdate { StatisticName = "BracketPoints", Value = Memory.BracketPoints },
            }
            },
            result => { Debug.Log("Bracket Points set"); },
            error => { Debug.LogError(error.ErrorMessage); }
            );
        }
    }
    /// <summary>
    /// Sends Memory.IndexPoints as "IndexPoints". Like every save here, it does nothing unless
    /// Memory.LoggedIn is exactly 1.
    /// </summary>
    void SaveIndexPointsStats()
    {
        if (Memory.LoggedIn == 1)
        {
            PlayFabClientAPI.UpdatePlayerStatistics(new UpdatePlayerStatisticsRequest
            {
                // request.Statistics is a list, so multiple StatisticUpdate objects can be defined if required.
                Statistics = new List<StatisticUpdate> {
                new StatisticUpdate { StatisticName = "IndexPoints", Value = Memory.IndexPoints },
            }
            },
            result => { Debug.Log("Index Points set"); },
            error => { Debug.LogError(error.ErrorMessage); }
            );
        }
    }
}

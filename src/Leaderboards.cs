/*
 * Fetches up to 100 entries of the TheList2 statistic from PlayFab when the object starts. Each
 * entry is then sorted by its score range into one of three static name-to-score dictionaries, and
 * each dictionary is logged highest score first.
 */
using System.Linq;
using PlayFab;
using PlayFab.ClientModels;
using System.Collections.Generic;
using UnityEngine;

public class Leaderboards : MonoBehaviour
{
	public static Dictionary<string, int> MonzaLeaders = new Dictionary<string, int>();
	public static Dictionary<string, int> FarmtruckLeaders = new Dictionary<string, int>();
	public static Dictionary<string, int> Disco3Leaders = new Dictionary<string, int>();

	// Use this for initialization
	void Start ()
	{
		var request = new GetLeaderboardRequest { StatisticName = "TheList2", MaxResultsCount = 100};
		PlayFabClientAPI.GetLeaderboard(request, ParseLeaders, (PlayFabError err) => {
			Debug.Log("Error getting leaderboard: " + err.GenerateErrorReport());
		}, null, null);
	}
	
	// Update is called once per frame
	void Update ()
	{
				
	}

	public void ParseLeaders(GetLeaderboardResult getLeaderboardResult)
	{
		// Clearing first means each response replaces the previous results rather than adding to
		// them.
		MonzaLeaders.Clear();
		FarmtruckLeaders.Clear();
		Disco3Leaders.Clear();
		foreach (var entry in getLeaderboardResult.Leaderboard)
		{
			// Bounds are exclusive: a value of 13750 lands in Disco3Leaders, while exactly 13800
			// or 13900, or anything at or below 13700, matches no branch and is dropped.
			if (entry.StatValue > 13700 && entry.StatValue < 13800)//Disco3
			{
				// Add throws if the same display name appears twice in one dictionary.
				Disco3Leaders.Add(entry.DisplayName, entry.StatValue);
			}
			
			else if (entry.StatValue > 13800 && entry.StatValue < 13900)//Farmtruck
			{
				FarmtruckLeaders.Add(entry.DisplayName, entry.StatValue);
			}
			
			else if (entry.StatValue > 13900)//Monza
			{
				MonzaLeaders.Add(entry.DisplayName, entry.StatValue);
			}
		}
		
		foreach (var pair in Disco3Leaders.OrderByDescending(x => x.Value))
		{
			Debug.Log("[1] Key: " + pair.Key + " | Value: " + pair.Value);
		}
		
		foreach (var pair in FarmtruckLeaders.OrderByDescending(x => x.Value))
		{
			Debug.Log("[2] Key: " + pair.Key + " | Value: " + pair.Value);
		}
		
		foreach (var pair in MonzaLeaders.OrderByDescending(x => x.Value))
		{
			Debug.Log("[3] Key: " + pair.Key + " | Value: " + pair.Value);
		}
	}
}

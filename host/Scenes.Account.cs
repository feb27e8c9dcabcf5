// The garage scene's account parts: what Unity's _Garage scene holds for logging in, the loading screen and the leaderboards.
using UnityEngine;

namespace Host
{
	public static partial class Scenes
	{
		static void GarageAccount()
		{
			GameObject scripts = Obj("Account");
			foreach (string s in new[] { "Header", "Leaderboards", "ProfileMenu" })
				AddIfBuilt(scripts, s);
		}
	}
}

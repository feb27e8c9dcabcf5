// The garage scene's account parts: what Unity's _Garage scene holds for logging in, the loading screen and the leaderboards.
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Host
{
	public static partial class Scenes
	{
		/// <summary>The loading canvas first (update_loading's Start hands it to Header's), then the account scripts.</summary>
		static void GarageAccount()
		{
			GameObject canvas = Obj("PlayFabLoadScreen");
			GameObject panel = Child(canvas, "Panel", typeof(RectTransform));
			Child(panel, "txt_loading", typeof(RectTransform), typeof(Text), typeof(update_loading));
			Child(panel, "progress_bar", typeof(RectTransform));
			Obj("Account", typeof(Header), typeof(Leaderboards), typeof(ProfileMenu));
			Prefab("UpdateGameDialog", UpdateGameDialogPrefab);
		}

		/// <summary>The too-old-version dialog (Resources/UpdateGameDialog): its two buttons and the version text.</summary>
		static void UpdateGameDialogPrefab(GameObject root)
		{
			root.AddComponent<UpdateGameDialog>();
			Child(Child(root, "btnPlayOffline", typeof(Button)), "Text", typeof(Text)).GetComponent<Text>().text = "Play Offline";
			Child(Child(root, "btnUpdate", typeof(Button)), "Text", typeof(Text)).GetComponent<Text>().text = "Update";
			Child(root, "txtVersion", typeof(TextMeshProUGUI));
		}
	}
}

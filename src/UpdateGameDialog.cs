/*
 * Shows an update prompt that compares the local game version with the online one and lets the
 * player keep playing or open a store page. Start finds its child buttons and version label by
 * object name, so those names must match exactly or the fields stay null. While the dialog exists
 * Memory.FullScreen is true, and OnDestroy resets it.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Networking;
using TMPro;

public class UpdateGameDialog : MonoBehaviour {
    Button btnPlayOffline;
    Button btnUpdate;
    TextMeshProUGUI txtVersion;
    RuntimePlatform thisPlatform;

    void Start()
	{
        Memory.FullScreen = true;
		Button[] components = GetComponentsInChildren<Button>();
		foreach (Button component in components)
		{
			switch (component.name)
			{
				case "btnPlayOffline":
					btnPlayOffline = component;
					break;
				case "btnUpdate":
					btnUpdate = component;
					break;
			}
		}

		TextMeshProUGUI[] tmpComponents = GetComponentsInChildren<TextMeshProUGUI>();
		foreach (TextMeshProUGUI tmpComponent in tmpComponents)
		{
			switch (tmpComponent.name)
			{
				case "txtVersion":
					txtVersion = tmpComponent;
					break;
			}
		}

		// Both versions use the "F" fixed-point format with the current culture's default
		// decimals, so 1.5 typically shows as 1.50.
		txtVersion.text = "<color=red>V." + Memory.GameVersion.ToString("F") + " <</color> <color=green>V." + Header.OnlineVersion.ToString("F") + "</color>";
		btnPlayOffline.onClick.AddListener(DestroyUpdateDialog);
        
        thisPlatform = Application.platform;

		btnUpdate.onClick.AddListener(OpenStoreFront);
        
	}


    /// <summary>
    /// Builds a store link from the app identifier for Android, iPhone or the Windows editor; on
    /// any other platform the button does nothing.
    /// </summary>
    void OpenStoreFront() {
        switch (thisPlatform)
        {
            case RuntimePlatform.Android:
                Application.OpenURL("market://details/?id=" + Application.identifier);
                break;
            case RuntimePlatform.IPhonePlayer:
                Application.OpenURL("itms-apps://itunes.apple.com/app/id" + Application.identifier);
                break;
            case RuntimePlatform.WindowsEditor:
                Application.OpenURL("http://play.google.com/store/apps/details/?id=" + Application.identifier);
                break;
        }
    }


    /// <summary>
    /// Removing the dialog object runs OnDestroy, which clears the full-screen flag.
    /// </summary>
    void DestroyUpdateDialog(){
        Destroy(gameObject);
    }

    void OnDestroy()
    {
        Memory.FullScreen = false;
    }


}

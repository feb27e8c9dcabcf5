/*
 * Draws a bio panel in tournament play, outside replays, styled by Memory.RoundNumber; it removes
 * itself in the garage or when DriverInput.DestroyBio is set.
 */
using UnityEngine;

public class CompBio : MonoBehaviour
{
	private GUISkin gSkin;

	private void Start()
	{
	}

	private void Update()
	{
		if (DriverInput.DestroyBio || Application.loadedLevelName == "_Garage")
		{
			Object.Destroy(this);
		}
	}

	private void OnGUI()
	{
		if (!(Application.loadedLevelName == "_Garage") && Memory.GameSubScreen.Contains("Tournament") && !Memory.Replay)
		{
			if (gSkin == null)
			{
				// The skin loads on the first qualifying frame, and returning skips drawing until
				// the next OnGUI call.
				gSkin = Resources.Load("GUI_Bio") as GUISkin;
				return;
			}
			GUI.skin = gSkin;
			GUI.depth = 1;
			if (Memory.RoundNumber == 1)
			{
				// The label text is empty, so the style alone supplies the content, in a box
				// starting at 39% of screen width and 72% of height.
				GUI.Label(new Rect(0.39f * Screen.width, 0.72f * Screen.height, 0.4f * Screen.width, 0.3f * Screen.height), string.Empty, Memory.Round1[0]);
			}
			else if (Memory.RoundNumber == 2)
			{
				GUI.Label(new Rect(0.39f * Screen.width, 0.72f * Screen.height, 0.4f * Screen.width, 0.3f * Screen.height), string.Empty, Memory.Round2[0]);
			}
			else if (Memory.RoundNumber == 3)
			{
				GUI.Label(new Rect(0.39f * Screen.width, 0.72f * Screen.height, 0.4f * Screen.width, 0.3f * Screen.height), string.Empty, Memory.Round3[0]);
			}
			else if (Memory.RoundNumber == 4)
			{
				GUI.Label(new Rect(0.39f * Screen.width, 0.72f * Screen.height, 0.4f * Screen.width, 0.3f * Screen.height), string.Empty, Memory.Round4);
			}
		}
	}
}

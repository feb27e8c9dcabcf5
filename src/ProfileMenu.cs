/*
 * Draws the player's profile card with Unity's immediate-mode GUI, and it is redrawn on every
 * OnGUI call. It reads the current screen, the player's name, wins, licence class, car count and
 * best times from Memory, and the player's list place from Header.TheListMyScores. Its GUI skin is
 * loaded once and then kept in a field. Each stat line is drawn twice, first in a shadow style
 * offset a little down and to the right, then in the normal text style on top.
 */
using UnityEngine;
public class ProfileMenu : MonoBehaviour {

	/// <summary>
	/// Stays null until the first OnGUI call that reaches the loading line.
	/// </summary>
	private GUISkin gSkin; //2.27.1

	public ProfileMenu(){

	}

	private void Start(){


	}

	/// <summary>
	/// Draws only while Memory.GameScreen is "Profile" and no points page is shown. Every frame the
	/// card is rebuilt from the player's own values where the game keeps them (name, wins, licence
	/// class, cars, quarter-mile best and list place); the other lines are fixed sample values.
	/// </summary>
	void OnGUI () {
		// Make a background box
		if (Memory.GameScreen != "Profile" || Memory.GameSubScreen == "Points1" || Memory.GameSubScreen == "Points2") { return; }
		// The frame that loads the skin draws nothing. If the resource is missing, the as cast
		// gives null, so the load is tried again on every frame and the card never appears.
		if (gSkin == null) { gSkin = Resources.Load("GUI_Profile") as GUISkin; return; }//2.27.1
		// GUI.skin is shared GUI state, so setting it here applies to every label drawn after it
		// in this call.
		GUI.skin = gSkin;//2.27.1
		// Lower GUI.depth values are drawn on top, so GUI drawn with a depth below 3 covers this
		// card.
		GUI.depth = 3;
		// The licence classes as TimingSystem's licence tests name them; class 0 holds none yet.
		string[] licenseClasses = new string[] { "None", "Street", "Pro", "Super Pro", "Advanced ET", "Top ET" };
		uint place;
		// The stored place counts from zero, so one is added, and N0 adds thousands separators: a
		// stored 1499 shows as "#1,500". If there is no user name, or the name is not in the list,
		// the fixed fallback text is shown instead.
		string ranking = Memory.UserName != null && Header.TheListMyScores.TryGetValue(Memory.UserName, out place) ? "Overall Ranking: #" + (place + 1).ToString("N0") : "Overall Ranking: #473,000";
		// Empty label that draws the card background across the full width, from 4.4% to 75.5% of
		// the screen height.
		GUI.Label (new Rect (0, 0.044f*Screen.height, Screen.width, 0.71f*Screen.height),string.Empty, "HeroCard");
		// Shows a fixed name when Memory.UserName is null.
		GUI.Label (new Rect (0.22f*Screen.width, 0.0975f*Screen.height, 0.76f*Screen.width, 0.22f*Screen.height),Memory.UserName ?? "DoorSlammers", "Name");

		// The shadow is drawn first, 0.3% of the width to the right and 0.6% of the height lower,
		// so that the text label drawn next covers it. Rows are 6.5% of the height apart, and each
		// label is 11% tall.
		GUI.Label (new Rect (0.303f*Screen.width, 0.256f*Screen.height, 0.76f*Screen.width, 0.11f*Screen.height),"Round Wins: " + Memory.TotalWins, "TextShadow");
		GUI.Label (new Rect (0.3f*Screen.width, 0.25f*Screen.height, 0.76f*Screen.width, 0.11f*Screen.height),"Round Wins: " + Memory.TotalWins, "Text");
		GUI.Label (new Rect (0.303f*Screen.width, 0.321f*Screen.height, 0.76f*Screen.width, 0.11f*Screen.height),"Tournament Wins: " + Memory.TournamentWins, "TextShadow");
		GUI.Label (new Rect (0.3f*Screen.width, 0.315f*Screen.height, 0.76f*Screen.width, 0.11f*Screen.height),"Tournament Wins: " + Memory.TournamentWins, "Text");
		GUI.Label (new Rect (0.303f*Screen.width, 0.386f*Screen.height, 0.76f*Screen.width, 0.11f*Screen.height),"Win Ratio: 74%", "TextShadow");
		GUI.Label (new Rect (0.3f*Screen.width, 0.38f*Screen.height, 0.76f*Screen.width, 0.11f*Screen.height),"Win Ratio: 74%", "Text");
		GUI.Label (new Rect (0.303f*Screen.width, 0.451f*Screen.height, 0.76f*Screen.width, 0.11f*Screen.height),ranking, "TextShadow");
		GUI.Label (new Rect (0.3f*Screen.width, 0.445f*Screen.height, 0.76f*Screen.width, 0.11f*Screen.height),ranking, "Text");
		// Memory.LicenseClass must be between 0 and 5; any other value throws
		// IndexOutOfRangeException and stops the rest of the card from drawing.
		GUI.Label (new Rect (0.303f*Screen.width, 0.516f*Screen.height, 0.76f*Screen.width, 0.11f*Screen.height),"License Class: " + licenseClasses[Memory.LicenseClass], "TextShadow");
		GUI.Label (new Rect (0.3f*Screen.width, 0.51f*Screen.height, 0.76f*Screen.width, 0.11f*Screen.height),"License Class: " + licenseClasses[Memory.LicenseClass], "Text");
		GUI.Label (new Rect (0.303f*Screen.width, 0.581f*Screen.height, 0.76f*Screen.width, 0.11f*Screen.height),"Level: 12/100", "TextShadow");
		GUI.Label (new Rect (0.3f*Screen.width, 0.575f*Screen.height, 0.76f*Screen.width, 0.11f*Screen.height),"Level: 12/100", "Text");
		GUI.Label (new Rect (0.303f*Screen.width, 0.646f*Screen.height, 0.76f*Screen.width, 0.11f*Screen.height),"(50 Wins Until Next Level)", "TextShadow");
		GUI.Label (new Rect (0.3f*Screen.width, 0.64f*Screen.height, 0.76f*Screen.width, 0.11f*Screen.height),"(50 Wins Until Next Level)", "Text");

		// The right column starts at 65% of the width, and labels use the same 76% width as the
		// left column, so they reach past the screen edge and are clipped there.
		GUI.Label (new Rect (0.653f*Screen.width, 0.256f*Screen.height, 0.76f*Screen.width, 0.11f*Screen.height),"Vehicles Owned: " + Memory.VehicleCount, "TextShadow");
		GUI.Label (new Rect (0.65f*Screen.width, 0.25f*Screen.height, 0.76f*Screen.width, 0.11f*Screen.height),"Vehicles Owned: " + Memory.VehicleCount, "Text");
		GUI.Label (new Rect (0.653f*Screen.width, 0.321f*Screen.height, 0.76f*Screen.width, 0.11f*Screen.height),"Elapsed Time (1/8): 4.82 sec", "TextShadow");
		GUI.Label (new Rect (0.65f*Screen.width, 0.315f*Screen.height, 0.76f*Screen.width, 0.11f*Screen.height),"Elapsed Time (1/8): 4.82 sec", "Text");
		// The "0.00" format rounds to two decimals, so a LowET of 11.237 shows as "11.24".
		GUI.Label (new Rect (0.653f*Screen.width, 0.386f*Screen.height, 0.76f*Screen.width, 0.11f*Screen.height),"Elapsed Time (1/4): " + Memory.LowET.ToString("0.00") + " sec", "TextShadow");
		GUI.Label (new Rect (0.65f*Screen.width, 0.38f*Screen.height, 0.76f*Screen.width, 0.11f*Screen.height),"Elapsed Time (1/4): " + Memory.LowET.ToString("0.00") + " sec", "Text");
		GUI.Label (new Rect (0.653f*Screen.width, 0.451f*Screen.height, 0.76f*Screen.width, 0.11f*Screen.height),"Top Speed (1/8): 159 mph", "TextShadow");
		GUI.Label (new Rect (0.65f*Screen.width, 0.445f*Screen.height, 0.76f*Screen.width, 0.11f*Screen.height),"Top Speed (1/8): 159 mph", "Text");
		// TopMPH is joined to the text using its default string form, with no number format.
		GUI.Label (new Rect (0.653f*Screen.width, 0.516f*Screen.height, 0.76f*Screen.width, 0.11f*Screen.height),"Top Speed (1/4): " + Memory.TopMPH + " mph", "TextShadow");
		GUI.Label (new Rect (0.65f*Screen.width, 0.51f*Screen.height, 0.76f*Screen.width, 0.11f*Screen.height),"Top Speed (1/4): " + Memory.TopMPH + " mph", "Text");
		GUI.Label (new Rect (0.653f*Screen.width, 0.581f*Screen.height, 0.76f*Screen.width, 0.11f*Screen.height),"Best Light (Std Tree): 0.003", "TextShadow");
		GUI.Label (new Rect (0.65f*Screen.width, 0.575f*Screen.height, 0.76f*Screen.width, 0.11f*Screen.height),"Best Light (Std Tree): 0.003", "Text");
		GUI.Label (new Rect (0.653f*Screen.width, 0.646f*Screen.height, 0.76f*Screen.width, 0.11f*Screen.height),"Best Light (Pro Tree): 0.040", "TextShadow");
		GUI.Label (new Rect (0.65f*Screen.width, 0.64f*Screen.height, 0.76f*Screen.width, 0.11f*Screen.height),"Best Light (Pro Tree): 0.040", "Text");

}
}

using System;
using UnityEngine;

/// <summary>
/// Unity calls Start once before the first Update, Update once per frame and OnGUI once per GUI
/// event (layout, repaint, input), so OnGUI runs several times a frame. A GUI.Button returns true
/// only on the input event that clicks it, but labels and plain state writes such as the preview
/// splice repeat on every call.
/// </summary>
public class BodyMenu : MonoBehaviour
{
	/// <summary>
	/// Seeds the static preview ID from the live vehicle ID, so the preview is a full-length string
	/// before any screen splices into it. Until this runs, the preview holds the two-character "00"
	/// from its initializer.
	/// </summary>
	private void Start()
	{
		BodyMenu.VehicleID = Memory.VehicleID;
	}

	/// <summary>
	/// Copies the preview ID into VehicleIDOld whenever they differ, but returns first while one of
	/// the listed screens is open. On those screens VehicleIDOld keeps the value the preview had
	/// before the screen was entered.
	/// </summary>
	private void Update()
	{
		// PaintSprayBody is excluded only while PartIndex is 1. On its sticker page, which uses
		// any other index, the copy still runs. These string comparisons are ordinal and
		// case-sensitive, so a screen name spelled differently elsewhere would not match.
		if (Memory.GameScreen == "PaintMenu" || Memory.GameScreen == "PaintWeight" || Memory.GameScreen == "PaintPurchasePaint" || Memory.GameScreen == "PaintPurchaseGraphics" || (Memory.GameScreen == "PaintSprayBody" && Memory.PartIndex == 1) || Memory.GameScreen == "PaintGraphics")
		{
			return;
		}
		if (BodyMenu.VehicleID != BodyMenu.VehicleIDOld)
		{
			BodyMenu.VehicleIDOld = BodyMenu.VehicleID;
		}
	}

	/// <summary>
	/// After the guards and the shared frames, an if/else-if chain on Memory.GameScreen picks at
	/// most one section per call. Most sections return early once a purchase, status or navigation
	/// path finishes. A Paint screen that matches no branch, PaintMenu among them, draws only what
	/// comes before the chain.
	/// </summary>
	private void OnGUI()
	{
		// Nothing is drawn while GoldMenu.loadingData is set.
		if (GoldMenu.loadingData)
		{
			return;
		}
		// Contains is a case-sensitive substring test. It lets through every screen whose name
		// includes "Paint", including ones with no section below, and it blocks everything else.
		if (!Memory.GameScreen.Contains("Paint"))
		{
			return;
		}
		// In full-screen mode the panels are hidden entirely and no input here is processed.
		if (Memory.FullScreen)
		{
			return;
		}
		// A car index of 199, or a live ID whose first two characters are "00", draws nothing.
		// Substring(0, 2) throws ArgumentOutOfRangeException when Memory.VehicleID is shorter than
		// two characters, so the ID must be at least that long whenever a Paint screen is open.
		if (Memory.CarIndex == 199 || Memory.VehicleID.Substring(0, 2) == "00")
		{
			return;
		}
		// The skin is loaded lazily, and the call that loads it returns without drawing, so the
		// panel first appears one GUI event later. If Resources.Load finds no GUI_Body asset, or
		// the asset is not a GUISkin, the as-cast yields null and every call retries the load and
		// draws nothing.
		if (this.gSkin == null)
		{
			this.gSkin = (Resources.Load("GUI_Body") as GUISkin);
			return;
		}
		// Every later GUI call in this pass draws with this skin's named styles. GUI.depth orders
		// this script's OnGUI against the OnGUI of other scripts, and a lower depth draws on top.
		GUI.skin = this.gSkin;
		GUI.depth = 4;
		// Font sizes are set on every call on the loaded skin's own style objects, so a resolution
		// change takes effect without a reload. The numbers are base sizes passed to
		// Header.GetScaledFontSize.
		this.gSkin.GetStyle("MainTitle").fontSize = Header.GetScaledFontSize(18);
		this.gSkin.GetStyle("Specifications").fontSize = Header.GetScaledFontSize(18);
		this.gSkin.GetStyle("PartsText").fontSize = Header.GetScaledFontSize(17);
		this.gSkin.GetStyle("PartsButton").fontSize = Header.GetScaledFontSize(16);
		this.gSkin.GetStyle("GoldLabel").fontSize = Header.GetScaledFontSize(18);
		this.gSkin.GetStyle("CashLabel").fontSize = Header.GetScaledFontSize(18);
		this.gSkin.GetStyle("MainBody").fontSize = Header.GetScaledFontSize(18);
		this.gSkin.GetStyle("PartsTextSmall").fontSize = Header.GetScaledFontSize(17);
		this.gSkin.GetStyle("PartsTextSmallCenter").fontSize = Header.GetScaledFontSize(17);
		this.gSkin.GetStyle("LicensePlatesText").fontSize = Header.GetScaledFontSize(20);
		// Every Paint screen except PaintMenu gets two side frames. The left frame is a reversed
		// style shifted by Memory.OffsetLeft, and the right frame starts at 78.8% of the width.
		// Both span from 8% to 74% of the screen height.
		if (Memory.GameScreen != "PaintMenu")
		{
			// Screens narrower than 1920 pixels use the Small frame styles. On a 1280-pixel-wide
			// screen each frame is 0.2 × 1280 = 256 pixels wide.
			if (Screen.width < 1920)
			{
				GUI.Label(new Rect(Memory.OffsetLeft + 0.012f * Screen.width, 0.08f * Screen.height, 0.2f * Screen.width, 0.66f * Screen.height), string.Empty, "PartsFrameReversedSmall");
				GUI.Label(new Rect(0.788f * Screen.width, 0.08f * Screen.height, 0.2f * Screen.width, 0.66f * Screen.height), string.Empty, "PartsFrameSmall");
			}
			else
			{
				GUI.Label(new Rect(Memory.OffsetLeft + 0.012f * Screen.width, 0.08f * Screen.height, 0.2f * Screen.width, 0.66f * Screen.height), string.Empty, "PartsFrameReversed");
				GUI.Label(new Rect(0.788f * Screen.width, 0.08f * Screen.height, 0.2f * Screen.width, 0.66f * Screen.height), string.Empty, "PartsFrame");
			}
		}
		else
		{
			// On PaintMenu the preview is reset to the live ID, which discards any digit an
			// earlier screen spliced in. No section below matches PaintMenu, so this reset is all
			// that happens after the guards.
			BodyMenu.VehicleID = Memory.VehicleID;
		}
		// Hood screen. The installed style is the digit at index 46 of the live ID, and the
		// inventory digit at the same index is the highest style unlocked. Index 0 is reachable
		// with the arrows and costs nothing.
		if (Memory.GameScreen == "PaintHood")
		{
			GUI.Label(new Rect(Memory.OffsetLeft + 0.01f * Screen.width, 0.0925f * Screen.height, 0.195f * Screen.width, 0.05f * Screen.height), "Details", "MainTitle");
			GUI.Label(new Rect(0.8f * Screen.width, 0.0925f * Screen.height, 0.195f * Screen.width, 0.05f * Screen.height), "Hood Scoop", "MainTitle");
			GUI.Label(new Rect(Memory.OffsetLeft + 0.015f * Screen.width, 0.18f * Screen.height, 0.195f * Screen.width, 0.25f * Screen.height), "Fiberglass Hoods & Hood Scoops Reduce Weight and Increase Engine Air flow.", "MainTitle");
			// Indexes 0 to 5 draw the style "Hood" plus the index, so PartIndex 3 draws "Hood3".
			// Indexes 6 and 7, reachable only on "69" vehicles, reuse the Hood5 image.
			if (Memory.PartIndex <= 5)
			{
				GUI.Label(new Rect(0.803f * Screen.width, 0.16f * Screen.height, 0.17f * Screen.width, 0.11f * Screen.height * 1.78f), string.Empty, "Hood" + (Memory.PartIndex).ToString("0"));
			}
			else
			{
				GUI.Label(new Rect(0.803f * Screen.width, 0.16f * Screen.height, 0.17f * Screen.width, 0.11f * Screen.height * 1.78f), string.Empty, "Hood5");
			}
			// The && short-circuits, so at index 0 the left arrow is not drawn at all. The right
			// arrow below hides the same way at its limit. Each step raises Memory.InstallNewHood.
			if (Memory.PartIndex > 0 && GUI.Button(new Rect(0.769f * Screen.width, 0.365f * Screen.height, Screen.width / 21, Screen.height / 5), string.Empty, "LeftArrow"))
			{
				Memory.PartIndex--;
				Memory.InstallNewHood = true;
			}
			// The upper limit is 5 for most vehicles and 7 when the live ID begins with "69". For
			// any other vehicle, an index above 5 (for example one left by another screen) is
			// clamped to 5 here. The clamp runs after the left arrow and before the right arrow is
			// drawn.
			int lastStyle = 5;
			if (Memory.VehicleID.Substring(0, 2) == "69")
			{
				lastStyle = 7;
			}
			else if (Memory.PartIndex > 5)
			{
				Memory.PartIndex = 5;
			}
			if (Memory.PartIndex < lastStyle && GUI.Button(new Rect(0.96f * Screen.width, 0.365f * Screen.height, Screen.width / 21, Screen.height / 5), string.Empty, "RightArrow"))
			{
				Memory.PartIndex++;
				Memory.InstallNewHood = true;
			}
			// The preview is the live ID with only character 46 replaced. For example, a live
			// digit "2" at 46 with PartIndex 4 gives a preview holding "4" there. The splice keeps
			// the ID length only while the index formats to a single digit, and the live ID must
			// be at least 47 characters long.
			BodyMenu.VehicleID = Memory.VehicleID.Substring(0, 46) + (Memory.PartIndex).ToString("0") + Memory.VehicleID.Substring(47, Memory.VehicleID.Length - 47);
			this.PartName = "Hood Style " + (Memory.PartIndex).ToString();
			// Hood prices scale with the style. GoldPrice equals the index and CashPrice is 200
			// per step, so style 3 costs 3 gold or 600 cash, and style 0 costs nothing.
			this.GoldPrice = Memory.PartIndex;
			this.CashPrice = Memory.PartIndex * 200;
			// The owned flag decides whether the cash row is drawn. Any status branch that sets it
			// ends the hood section right after the status row.
			bool owned = false;
			GUI.Label(new Rect(0.788f * Screen.width, 0.365f * Screen.height, 0.2f * Screen.width, 0.05f * Screen.height), this.PartName, "PartsText");
			// Inventory branch: the style is at or below the highest unlocked one but is not the
			// installed one, so Install writes it into the live ID with no charge. With inventory
			// digit 4 and installed 2, styles 0, 1, 3 and 4 show Install, and style 2 falls
			// through to the Owned/Installed branch. Convert.ToInt32 throws FormatException if the
			// inventory character is not a digit.
			if (Convert.ToInt32(Memory.VehiclePartsInventory.Substring(46, 1)) >= Memory.PartIndex && Memory.VehicleID.Substring(46, 1) != (Memory.PartIndex).ToString("0"))
			{
				owned = true;
				GUI.Label(new Rect(0.807f * Screen.width, 0.48f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "Inventory", "PartsText");
				if (GUI.Button(new Rect(0.817f * Screen.width, 0.545f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Install", "PartsButton"))
				{
					// Install writes only the live ID. It does not call GoldMenu.UpdateVehicle,
					// unlike the cash purchase below.
					Memory.VehicleID = Memory.VehicleID.Substring(0, 46) + (Memory.PartIndex).ToString("0") + Memory.VehicleID.Substring(47, Memory.VehicleID.Length - 47);
				}
			}
			else if (Memory.GetGold() >= this.GoldPrice && Memory.VehicleID.Substring(46, 1) != (Memory.PartIndex).ToString("0"))
			{
				// Gold branch: the style is not in the inventory and not installed, and the player
				// holds at least GoldPrice gold. Because this branch is tested before the
				// installed check, a style above the inventory is offered for gold even when it is
				// out of cash reach.
				GUI.Label(new Rect(0.807f * Screen.width, 0.42f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "$" + this.GoldPrice + " Gold", "GoldLabel");
				if (GUI.Button(new Rect(0.817f * Screen.width, 0.485f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Purchase", "PartsButton") && !Memory.PurchaseInProgress)
				{
					// PurchaseItem receives the current live ID, the ID with the browsed hood
					// spliced in, the gold price and an empty extra array. The click is ignored
					// while Memory.PurchaseInProgress is set.
					Memory.PurchaseItem(Memory.VehicleID, Memory.VehicleID.Substring(0, 46) + (Memory.PartIndex).ToString("0") + Memory.VehicleID.Substring(47, Memory.VehicleID.Length - 47), this.GoldPrice, new string[0]);
				}
			}
			else if (Memory.VehicleID.Substring(46, 1) == (Memory.PartIndex).ToString("0"))
			{
				// The browsed style is the installed one, so only status labels appear and nothing
				// can be bought or installed.
				owned = true;
				GUI.Label(new Rect(0.807f * Screen.width, 0.48f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "Owned", "PartsText");
				GUI.Label(new Rect(0.817f * Screen.width, 0.545f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Installed", "PartsButton");
			}
			else
			{
				// The style is neither unlocked nor installed, and the player has too little gold.
				// The button switches Memory.GameScreen to the Gold screen instead of buying.
				GUI.Label(new Rect(0.807f * Screen.width, 0.42f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "$" + this.GoldPrice + " Gold", "GoldLabel");
				if (GUI.Button(new Rect(0.817f * Screen.width, 0.485f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Add Gold", "PartsButton"))
				{
					// Changing the screen name takes effect on the next call: this call still
					// draws the cash row below with the current state.
					Memory.GameScreen = "Gold";
				}
			}
			// The cash row appears only for a style that is neither unlocked nor installed.
			if (owned)
			{
				return;
			}
			// A cash purchase reaches only one style past the inventory. With inventory digit 2,
			// style 3 can be bought (2 + 1 ≥ 3) and style 4 shows Locked. This limit does not
			// apply to the gold offer above.
			GUI.Label(new Rect(0.807f * Screen.width, 0.563f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "$" + this.CashPrice + " Cash", "CashLabel");
			if (Convert.ToInt32(Memory.VehiclePartsInventory.Substring(46, 1)) + 1 >= Memory.PartIndex)
			{
				if (GUI.Button(new Rect(0.817f * Screen.width, 0.628f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Purchase", "PartsButton"))
				{
					// SubtractModCash reports whether the cash was taken, and the live ID changes
					// only when it returns true. After a successful purchase,
					// GoldMenu.UpdateVehicle is called for the current car index.
					if (Memory.SubtractModCash(this.CashPrice))
					{
						Memory.VehicleID = Memory.VehicleID.Substring(0, 46) + (Memory.PartIndex).ToString("0") + Memory.VehicleID.Substring(47, Memory.VehicleID.Length - 47);
						GoldMenu.UpdateVehicle(Memory.CarIndex);
						return;
					}
					// When the cash is short, the popup text depends on whether the player's gold
					// would cover the gold price instead. Nothing else changes.
					if (Memory.GetGold() >= this.GoldPrice)
					{
						MainMenu.PopUpText = "Not Enough Cash. Please Use Gold Coins For Purchase.";
						return;
					}
					MainMenu.PopUpText = "Not Enough Cash. Would You Like To Add Gold Coins?";
					return;
				}
			}
			else if (Memory.VehicleID.Substring(46, 1) != (Memory.PartIndex).ToString("0"))
			{
				// A style beyond the one-step cash reach that is not installed shows Locked, and
				// the section ends.
				GUI.Label(new Rect(0.817f * Screen.width, 0.628f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Locked", "PartsButton");
				return;
			}
			else
			{
				GUI.Label(new Rect(0.817f * Screen.width, 0.628f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Installed", "PartsButton");
				return;
			}
		}
		else if (Memory.GameScreen == "PaintWing")
		{
			// Rear-wing screen, kept at character 38 of the live ID. Indexes run from 1 to 9, and
			// the arrows step by three, moving between three groups while keeping the position
			// within a group: 1 → 4 → 7, or 2 → 5 → 8.
			GUI.Label(new Rect(Memory.OffsetLeft + 0.01f * Screen.width, 0.0925f * Screen.height, 0.195f * Screen.width, 0.05f * Screen.height), "Details", "MainTitle");
			GUI.Label(new Rect(0.8f * Screen.width, 0.0925f * Screen.height, 0.195f * Screen.width, 0.05f * Screen.height), "Rear Wing", "MainTitle");
			GUI.Label(new Rect(Memory.OffsetLeft + 0.015f * Screen.width, 0.18f * Screen.height, 0.195f * Screen.width, 0.25f * Screen.height), "Rear Wings Provide Stability, Improved Aerodynamics & Increased Traction.", "MainTitle");
			GUI.Label(new Rect(Memory.OffsetLeft + 0.012f * Screen.width, 0.5f * Screen.height, 0.2f * Screen.width, 0.05f * Screen.height), "No Options", "MainTitle");
			GUI.Label(new Rect(0.803f * Screen.width, 0.17f * Screen.height, 0.17f * Screen.width, 0.09f * Screen.height * 1.78f), string.Empty, "Wing1");
			// Preview splice at character 38. The ID must be at least 39 characters long, and the
			// index must stay a single digit.
			BodyMenu.VehicleID = Memory.VehicleID.Substring(0, 38) + (Memory.PartIndex).ToString("0") + Memory.VehicleID.Substring(39, Memory.VehicleID.Length - 39);
			// The left arrow is drawn only above 3 and the right arrow only below 7. So 7, 8 and 9
			// cannot move right, and 1, 2 and 3 cannot move left. Each step raises
			// Memory.InstallNewWing.
			if (Memory.PartIndex > 3 && GUI.Button(new Rect(0.769f * Screen.width, 0.365f * Screen.height, Screen.width / 21, Screen.height / 5), string.Empty, "LeftArrow"))
			{
				Memory.PartIndex -= 3;
				Memory.InstallNewWing = true;
			}
			if (Memory.PartIndex < 7 && GUI.Button(new Rect(0.96f * Screen.width, 0.365f * Screen.height, Screen.width / 21, Screen.height / 5), string.Empty, "RightArrow"))
			{
				Memory.PartIndex += 3;
				Memory.InstallNewWing = true;
			}
			// The name follows the group (1–3, 4–6, 7–9), and every group costs 1 gold or 1500
			// cash. An index outside 1–9, such as 0, matches no branch and keeps the name and
			// prices left by the previous call.
			if (Memory.PartIndex == 1 || Memory.PartIndex == 2 || Memory.PartIndex == 3)
			{
				this.PartName = "Wing Style 1";
				this.GoldPrice = 1;
				this.CashPrice = 1500;
			}
			else if (Memory.PartIndex == 4 || Memory.PartIndex == 5 || Memory.PartIndex == 6)
			{
				this.PartName = "Wing Style 2";
				this.GoldPrice = 1;
				this.CashPrice = 1500;
			}
			else if (Memory.PartIndex == 7 || Memory.PartIndex == 8 || Memory.PartIndex == 9)
			{
				this.PartName = "Wing Style 3";
				this.GoldPrice = 1;
				this.CashPrice = 1500;
			}
			bool owned = false;
			GUI.Label(new Rect(0.788f * Screen.width, 0.365f * Screen.height, 0.2f * Screen.width, 0.05f * Screen.height), this.PartName, "PartsText");
			// The inventory digit is rounded up to a whole group with Mathf.Ceil(n / 3f) * 3, so
			// unlocking any index in a group unlocks all three. Inventory 2 gives ceil(0.67) × 3 =
			// 3, making indexes 1 to 3 installable. Inventory 4 gives 6, and inventory 0 gives 0,
			// which unlocks nothing.
			if (Mathf.Ceil(Convert.ToInt32(Memory.VehiclePartsInventory.Substring(38, 1)) / 3f) * 3f >= Memory.PartIndex && Memory.VehicleID.Substring(38, 1) != (Memory.PartIndex).ToString("0"))
			{
				owned = true;
				GUI.Label(new Rect(0.807f * Screen.width, 0.48f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "Inventory", "PartsText");
				if (GUI.Button(new Rect(0.817f * Screen.width, 0.545f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Install", "PartsButton"))
				{
					// Installing only rewrites character 38 of the live ID. The inventory is left
					// as it is.
					Memory.VehicleID = Memory.VehicleID.Substring(0, 38) + (Memory.PartIndex).ToString("0") + Memory.VehicleID.Substring(39, Memory.VehicleID.Length - 39);
				}
			}
			else if (Memory.GetGold() >= this.GoldPrice && Mathf.Ceil(Convert.ToInt32(Memory.VehiclePartsInventory.Substring(38, 1)) / 3f) * 3f < Memory.PartIndex)
			{
				// Unlike the hood screen, the gold offer also requires the rounded inventory to be
				// below the index. An already unlocked index that is installed therefore falls
				// through to the Installed branch, not to this one.
				GUI.Label(new Rect(0.807f * Screen.width, 0.42f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "$" + this.GoldPrice + " Gold", "GoldLabel");
				if (GUI.Button(new Rect(0.817f * Screen.width, 0.485f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Purchase", "PartsButton") && !Memory.PurchaseInProgress)
				{
					// The gold request carries the ID with the browsed wing at character 38. The
					// click is ignored while a purchase is in progress.
					Memory.PurchaseItem(Memory.VehicleID, Memory.VehicleID.Substring(0, 38) + (Memory.PartIndex).ToString("0") + Memory.VehicleID.Substring(39, Memory.VehicleID.Length - 39), this.GoldPrice, new string[0]);
				}
			}
			else if (Memory.VehicleID.Substring(38, 1) == (Memory.PartIndex).ToString("0"))
			{
				owned = true;
				GUI.Label(new Rect(0.807f * Screen.width, 0.48f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "Installed", "PartsText");
				if (GUI.Button(new Rect(0.817f * Screen.width, 0.545f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Remove", "PartsButton"))
				{
					// Remove sets character 38 back to "0" in the live ID. The inventory is
					// unchanged, so the same style still shows Install afterwards.
					Memory.VehicleID = Memory.VehicleID.Substring(0, 38) + "0" + Memory.VehicleID.Substring(39, Memory.VehicleID.Length - 39);
				}
			}
			else
			{
				GUI.Label(new Rect(0.807f * Screen.width, 0.42f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "$" + this.GoldPrice + " Gold", "GoldLabel");
				if (GUI.Button(new Rect(0.817f * Screen.width, 0.485f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Add Gold", "PartsButton"))
				{
					// With too little gold the button leads to the Gold screen.
					Memory.GameScreen = "Gold";
				}
			}
			if (owned)
			{
				return;
			}
			GUI.Label(new Rect(0.807f * Screen.width, 0.563f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "$" + this.CashPrice + " Cash", "CashLabel");
			// Cash reach for wings is the next group: the rounded inventory plus 4 must exceed the
			// index. Inventory 2 rounds to 3, and 3 + 4 = 7 allows indexes 4, 5 and 6 but not 7.
			// Inventory 0 allows 1 to 3.
			if (Mathf.Ceil(Convert.ToInt32(Memory.VehiclePartsInventory.Substring(38, 1)) / 3f) * 3f + 4f > Memory.PartIndex)
			{
				if (GUI.Button(new Rect(0.817f * Screen.width, 0.628f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Purchase", "PartsButton"))
				{
					if (Memory.SubtractModCash(this.CashPrice))
					{
						// A successful cash purchase writes character 38 and refreshes the vehicle
						// through GoldMenu.UpdateVehicle.
						Memory.VehicleID = Memory.VehicleID.Substring(0, 38) + (Memory.PartIndex).ToString("0") + Memory.VehicleID.Substring(39, Memory.VehicleID.Length - 39);
						GoldMenu.UpdateVehicle(Memory.CarIndex);
						return;
					}
					if (Memory.GetGold() >= this.GoldPrice)
					{
						MainMenu.PopUpText = "Not Enough Cash. Please Use Gold Coins For Purchase.";
						return;
					}
					MainMenu.PopUpText = "Not Enough Cash. Would You Like To Add Gold Coins?";
					return;
				}
			}
			else if (Memory.VehicleID.Substring(38, 1) != (Memory.PartIndex).ToString("0"))
			{
				// Beyond the cash reach, a wing that is not installed shows Locked.
				GUI.Label(new Rect(0.817f * Screen.width, 0.628f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Locked", "PartsButton");
				return;
			}
		}
		else if (Memory.GameScreen == "PaintBody")
		{
			// Ride-height screen, kept at character 36, with two choices: 1 and 2. The
			// description, image, name and price all follow PartIndex. The arrows jump straight to
			// 1 or 2 instead of stepping.
			GUI.Label(new Rect(Memory.OffsetLeft + 0.01f * Screen.width, 0.0925f * Screen.height, 0.195f * Screen.width, 0.05f * Screen.height), "Details", "MainTitle");
			GUI.Label(new Rect(0.8f * Screen.width, 0.0925f * Screen.height, 0.195f * Screen.width, 0.05f * Screen.height), "Ride Height", "MainTitle");
			if (Memory.PartIndex == 1)
			{
				GUI.Label(new Rect(Memory.OffsetLeft + 0.015f * Screen.width, 0.18f * Screen.height, 0.195f * Screen.width, 0.5f * Screen.height), "Raised Front End, additional ground clearance & better Weight Transfer During Launch.", "MainBody");
			}
			else
			{
				GUI.Label(new Rect(Memory.OffsetLeft + 0.015f * Screen.width, 0.18f * Screen.height, 0.195f * Screen.width, 0.5f * Screen.height), "Lowered All Four Corners. Great for High Speed Stability, Aerodynamics and Consistent Launches.", "MainBody");
			}
			if (Memory.PartIndex == 1)
			{
				GUI.Label(new Rect(0.803f * Screen.width, 0.17f * Screen.height, 0.17f * Screen.width, 0.09f * Screen.height * 1.78f), string.Empty, "Gasser");
			}
			else
			{
				GUI.Label(new Rect(0.803f * Screen.width, 0.17f * Screen.height, 0.17f * Screen.width, 0.09f * Screen.height * 1.78f), string.Empty, "Slammed");
			}
			// Preview splice at character 36 with the browsed choice.
			BodyMenu.VehicleID = Memory.VehicleID.Substring(0, 36) + (Memory.PartIndex).ToString("0") + Memory.VehicleID.Substring(37, Memory.VehicleID.Length - 37);
			if (Memory.PartIndex > 1 && GUI.Button(new Rect(0.769f * Screen.width, 0.365f * Screen.height, Screen.width / 21, Screen.height / 5), string.Empty, "LeftArrow"))
			{
				// Left sets index 1 and right sets index 2. Neither raises an install flag, unlike
				// the hood and wing arrows.
				Memory.PartIndex = 1;
			}
			if (Memory.PartIndex < 2 && GUI.Button(new Rect(0.96f * Screen.width, 0.365f * Screen.height, Screen.width / 21, Screen.height / 5), string.Empty, "RightArrow"))
			{
				Memory.PartIndex = 2;
			}
			// Both choices cost 1 gold or 2500 cash. Any other index keeps the previous call's
			// name and prices.
			if (Memory.PartIndex == 1)
			{
				this.PartName = "Gasser";
				this.GoldPrice = 1;
				this.CashPrice = 2500;
			}
			else if (Memory.PartIndex == 2)
			{
				this.PartName = "Slammed";
				this.GoldPrice = 1;
				this.CashPrice = 2500;
			}
			bool owned = false;
			GUI.Label(new Rect(0.788f * Screen.width, 0.365f * Screen.height, 0.2f * Screen.width, 0.05f * Screen.height), this.PartName, "PartsText");
			// Same threshold as the hood screen: an inventory digit at or above the index counts
			// as unlocked. For example, inventory 2 unlocks both choices, and inventory 1 unlocks
			// only choice 1.
			if (Convert.ToInt32(Memory.VehiclePartsInventory.Substring(36, 1)) >= Memory.PartIndex && Memory.VehicleID.Substring(36, 1) != (Memory.PartIndex).ToString("0"))
			{
				owned = true;
				GUI.Label(new Rect(0.807f * Screen.width, 0.48f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "Inventory", "PartsText");
				if (GUI.Button(new Rect(0.817f * Screen.width, 0.545f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Install", "PartsButton"))
				{
					Memory.VehicleID = Memory.VehicleID.Substring(0, 36) + (Memory.PartIndex).ToString("0") + Memory.VehicleID.Substring(37, Memory.VehicleID.Length - 37);
					// Installing a ride height also raises Memory.DestroyTheCar, which the hood
					// and wing install buttons do not do.
					Memory.DestroyTheCar = true;
				}
			}
			else if (Memory.GetGold() >= this.GoldPrice && Convert.ToInt32(Memory.VehiclePartsInventory.Substring(36, 1)) < Memory.PartIndex)
			{
				GUI.Label(new Rect(0.807f * Screen.width, 0.42f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "$" + this.GoldPrice + " Gold", "GoldLabel");
				if (GUI.Button(new Rect(0.817f * Screen.width, 0.485f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Purchase", "PartsButton") && !Memory.PurchaseInProgress)
				{
					// The gold offer requires inventory below the index, so an unlocked choice
					// never reaches it.
					Memory.PurchaseItem(Memory.VehicleID, Memory.VehicleID.Substring(0, 36) + (Memory.PartIndex).ToString("0") + Memory.VehicleID.Substring(37, Memory.VehicleID.Length - 37), this.GoldPrice, new string[0]);
				}
			}
			else if (Memory.VehicleID.Substring(36, 1) == (Memory.PartIndex).ToString("0"))
			{
				owned = true;
				GUI.Label(new Rect(0.807f * Screen.width, 0.48f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "Owned", "PartsText");
				if (GUI.Button(new Rect(0.817f * Screen.width, 0.545f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Remove", "PartsButton"))
				{
					// Remove writes "0" into character 36 of the live ID and leaves the inventory
					// unchanged.
					Memory.VehicleID = Memory.VehicleID.Substring(0, 36) + "0" + Memory.VehicleID.Substring(37, Memory.VehicleID.Length - 37);
				}
			}
			else
			{
				GUI.Label(new Rect(0.807f * Screen.width, 0.42f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "$" + this.GoldPrice + " Gold", "GoldLabel");
				if (GUI.Button(new Rect(0.817f * Screen.width, 0.485f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Add Gold", "PartsButton"))
				{
					Memory.GameScreen = "Gold";
				}
			}
			if (owned)
			{
				return;
			}
			GUI.Label(new Rect(0.807f * Screen.width, 0.563f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "$" + this.CashPrice + " Cash", "CashLabel");
			// Cash reach is one step past the inventory: inventory 0 allows choice 1, and
			// inventory 1 allows choice 2.
			if (Convert.ToInt32(Memory.VehiclePartsInventory.Substring(36, 1)) + 1 >= Memory.PartIndex)
			{
				if (GUI.Button(new Rect(0.817f * Screen.width, 0.628f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Purchase", "PartsButton"))
				{
					if (Memory.SubtractModCash(this.CashPrice))
					{
						Memory.VehicleID = Memory.VehicleID.Substring(0, 36) + (Memory.PartIndex).ToString("0") + Memory.VehicleID.Substring(37, Memory.VehicleID.Length - 37);
						GoldMenu.UpdateVehicle(Memory.CarIndex);
						// A successful cash purchase also raises DestroyTheCar, after
						// UpdateVehicle has been called.
						Memory.DestroyTheCar = true;
						return;
					}
					if (Memory.GetGold() >= this.GoldPrice)
					{
						MainMenu.PopUpText = "Not Enough Cash. Please Use Gold Coins For Purchase.";
						return;
					}
					MainMenu.PopUpText = "Not Enough Cash. Would You Like To Add Gold Coins?";
					return;
				}
			}
			else if (Memory.VehicleID.Substring(36, 1) != (Memory.PartIndex).ToString("0"))
			{
				GUI.Label(new Rect(0.817f * Screen.width, 0.628f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Locked", "PartsButton");
				return;
			}
		}
		else if (Memory.GameScreen == "PaintWeight")
		{
			// Weight-reduction screen, kept at character 37. Its nine items form a ladder: the
			// digit is the highest item fitted, and every lower item counts as fitted too. The
			// left panel shows a scale image, the category list and, beneath it, the saving for
			// the current digit.
			GUI.Label(new Rect(Memory.OffsetLeft + 0.01f * Screen.width, 0.0925f * Screen.height, 0.195f * Screen.width, 0.05f * Screen.height), "Weight Loss", "MainTitle");
			GUI.Label(new Rect(Memory.OffsetLeft + 0.135f * Screen.width, 0.655f * Screen.height, 0.06f * Screen.width, 0.04f * Screen.height), string.Empty, "Underscore");
			GUI.Label(new Rect(Memory.OffsetLeft + 0.05f * Screen.width, 0.665f * Screen.height, 0.195f * Screen.width, 0.05f * Screen.height), "Reduction", "PartsTextSmall");
			GUI.Label(new Rect(Memory.OffsetLeft + 0.045f * Screen.width, 0.15f * Screen.height, 0.13f * Screen.width, 0.115f * Screen.height * 1.78f), string.Empty, "WeightScale");
			// Each index draws its own right-hand title and image. The left category list is the
			// same text in every branch.
			if (Memory.PartIndex == 1)
			{
				GUI.Label(new Rect(0.8f * Screen.width, 0.0925f * Screen.height, 0.195f * Screen.width, 0.05f * Screen.height), "-200 lbs Reduction", "MainTitle");
				GUI.Label(new Rect(0.843f * Screen.width, 0.175f * Screen.height, 0.09f * Screen.width, 0.09f * Screen.height * 1.78f), string.Empty, "Weight1");
				GUI.Label(new Rect(Memory.OffsetLeft + 0.0325f * Screen.width, 0.49f * Screen.height, 0.195f * Screen.width, 0.05f * Screen.height), "Interior\nFiberglass\nWindows\nDriveshaft\nBattery\nTitanium", "PartsTextSmall");
			}
			else if (Memory.PartIndex == 2)
			{
				GUI.Label(new Rect(0.8f * Screen.width, 0.0925f * Screen.height, 0.195f * Screen.width, 0.05f * Screen.height), "-150 lbs Reduction", "MainTitle");
				GUI.Label(new Rect(0.843f * Screen.width, 0.16f * Screen.height, 0.09f * Screen.width, 0.11f * Screen.height * 1.78f), string.Empty, "Weight2");
				GUI.Label(new Rect(Memory.OffsetLeft + 0.0325f * Screen.width, 0.49f * Screen.height, 0.195f * Screen.width, 0.05f * Screen.height), "Interior\nFiberglass\nWindows\nDriveshaft\nBattery\nTitanium", "PartsTextSmall");
			}
			else if (Memory.PartIndex == 3)
			{
				GUI.Label(new Rect(0.8f * Screen.width, 0.0925f * Screen.height, 0.195f * Screen.width, 0.05f * Screen.height), "-75 lbs Reduction", "MainTitle");
				GUI.Label(new Rect(0.818f * Screen.width, 0.17f * Screen.height, 0.14f * Screen.width, 0.09f * Screen.height * 1.78f), string.Empty, "Weight3");
				GUI.Label(new Rect(Memory.OffsetLeft + 0.0325f * Screen.width, 0.49f * Screen.height, 0.195f * Screen.width, 0.05f * Screen.height), "Interior\nFiberglass\nWindows\nDriveshaft\nBattery\nTitanium", "PartsTextSmall");
			}
			else if (Memory.PartIndex == 4)
			{
				GUI.Label(new Rect(0.8f * Screen.width, 0.0925f * Screen.height, 0.195f * Screen.width, 0.05f * Screen.height), "-75 lbs Reduction", "MainTitle");
				GUI.Label(new Rect(0.803f * Screen.width, 0.17f * Screen.height, 0.17f * Screen.width, 0.09f * Screen.height * 1.78f), string.Empty, "Weight4");
				GUI.Label(new Rect(Memory.OffsetLeft + 0.0325f * Screen.width, 0.49f * Screen.height, 0.195f * Screen.width, 0.05f * Screen.height), "Interior\nFiberglass\nWindows\nDriveshaft\nBattery\nTitanium", "PartsTextSmall");
			}
			else if (Memory.PartIndex == 5)
			{
				GUI.Label(new Rect(0.8f * Screen.width, 0.0925f * Screen.height, 0.195f * Screen.width, 0.05f * Screen.height), "-25 lbs Reduction", "MainTitle");
				GUI.Label(new Rect(0.803f * Screen.width, 0.17f * Screen.height, 0.17f * Screen.width, 0.09f * Screen.height * 1.78f), string.Empty, "Weight5");
				GUI.Label(new Rect(Memory.OffsetLeft + 0.0325f * Screen.width, 0.49f * Screen.height, 0.195f * Screen.width, 0.05f * Screen.height), "Interior\nFiberglass\nWindows\nDriveshaft\nBattery\nTitanium", "PartsTextSmall");
			}
			else if (Memory.PartIndex == 6)
			{
				GUI.Label(new Rect(0.8f * Screen.width, 0.0925f * Screen.height, 0.195f * Screen.width, 0.05f * Screen.height), "-25 lbs Reduction", "MainTitle");
				GUI.Label(new Rect(0.803f * Screen.width, 0.2f * Screen.height, 0.17f * Screen.width, 0.06f * Screen.height * 1.78f), string.Empty, "Weight6");
				GUI.Label(new Rect(Memory.OffsetLeft + 0.0325f * Screen.width, 0.49f * Screen.height, 0.195f * Screen.width, 0.05f * Screen.height), "Interior\nFiberglass\nWindows\nDriveshaft\nBattery\nTitanium", "PartsTextSmall");
			}
			else if (Memory.PartIndex == 7)
			{
				GUI.Label(new Rect(0.8f * Screen.width, 0.0925f * Screen.height, 0.195f * Screen.width, 0.05f * Screen.height), "-25 lbs Reduction", "MainTitle");
				GUI.Label(new Rect(0.823f * Screen.width, 0.16f * Screen.height, 0.13f * Screen.width, 0.11f * Screen.height * 1.78f), string.Empty, "Weight7");
				GUI.Label(new Rect(Memory.OffsetLeft + 0.0325f * Screen.width, 0.49f * Screen.height, 0.195f * Screen.width, 0.05f * Screen.height), "Interior\nFiberglass\nWindows\nDriveshaft\nBattery\nTitanium", "PartsTextSmall");
			}
			else if (Memory.PartIndex == 8)
			{
				GUI.Label(new Rect(0.8f * Screen.width, 0.0925f * Screen.height, 0.195f * Screen.width, 0.05f * Screen.height), "-25 lbs Reduction", "MainTitle");
				GUI.Label(new Rect(0.803f * Screen.width, 0.17f * Screen.height, 0.17f * Screen.width, 0.09f * Screen.height * 1.78f), string.Empty, "Weight8");
				GUI.Label(new Rect(Memory.OffsetLeft + 0.0325f * Screen.width, 0.49f * Screen.height, 0.195f * Screen.width, 0.05f * Screen.height), "Interior\nFiberglass\nWindows\nDriveshaft\nBattery\nTitanium", "PartsTextSmall");
			}
			else if (Memory.PartIndex == 9)
			{
				GUI.Label(new Rect(0.8f * Screen.width, 0.0925f * Screen.height, 0.195f * Screen.width, 0.05f * Screen.height), "-100 lbs Reduction", "MainTitle");
				GUI.Label(new Rect(0.803f * Screen.width, 0.17f * Screen.height, 0.17f * Screen.width, 0.09f * Screen.height * 1.78f), string.Empty, "Weight9");
				GUI.Label(new Rect(Memory.OffsetLeft + 0.0325f * Screen.width, 0.49f * Screen.height, 0.195f * Screen.width, 0.05f * Screen.height), "Interior\nFiberglass\nWindows\nDriveshaft\nBattery\nTitanium", "PartsTextSmall");
			}
			// The per-category figures and the total are looked up from the installed digit, not
			// summed from the items. For example, digit 3 shows 200 and 225 in the first two rows
			// with a total of 425 lbs, and digit 9 shows a total of 700 lbs. A non-digit character
			// at 37 draws neither column.
			if (Memory.VehicleID.Substring(37, 1) == "0")
			{
				GUI.Label(new Rect(Memory.OffsetLeft + 0.115f * Screen.width, 0.49f * Screen.height, 0.1f * Screen.width, 0.05f * Screen.height), "-0 lbs\n-0 lbs\n-0 lbs\n-0 lbs\n-0 lbs\n-0 lbs", "PartsTextSmallCenter");
				GUI.Label(new Rect(Memory.OffsetLeft + 0.115f * Screen.width, 0.665f * Screen.height, 0.1f * Screen.width, 0.05f * Screen.height), "-0 lbs", "PartsTextSmallCenter");
			}
			else if (Memory.VehicleID.Substring(37, 1) == "1")
			{
				GUI.Label(new Rect(Memory.OffsetLeft + 0.115f * Screen.width, 0.49f * Screen.height, 0.1f * Screen.width, 0.05f * Screen.height), "-200 lbs\n-0 lbs\n-0 lbs\n-0 lbs\n-0 lbs\n-0 lbs", "PartsTextSmallCenter");
				GUI.Label(new Rect(Memory.OffsetLeft + 0.115f * Screen.width, 0.665f * Screen.height, 0.1f * Screen.width, 0.05f * Screen.height), "-200 lbs", "PartsTextSmallCenter");
			}
			else if (Memory.VehicleID.Substring(37, 1) == "2")
			{
				GUI.Label(new Rect(Memory.OffsetLeft + 0.115f * Screen.width, 0.49f * Screen.height, 0.1f * Screen.width, 0.05f * Screen.height), "-200 lbs\n-150 lbs\n-0 lbs\n-0 lbs\n-0 lbs\n-0 lbs", "PartsTextSmallCenter");
				GUI.Label(new Rect(Memory.OffsetLeft + 0.115f * Screen.width, 0.665f * Screen.height, 0.1f * Screen.width, 0.05f * Screen.height), "-350 lbs", "PartsTextSmallCenter");
			}
			else if (Memory.VehicleID.Substring(37, 1) == "3")
			{
				GUI.Label(new Rect(Memory.OffsetLeft + 0.115f * Screen.width, 0.49f * Screen.height, 0.1f * Screen.width, 0.05f * Screen.height), "-200 lbs\n-225 lbs\n-0 lbs\n-0 lbs\n-0 lbs\n-0 lbs", "PartsTextSmallCenter");
				GUI.Label(new Rect(Memory.OffsetLeft + 0.115f * Screen.width, 0.665f * Screen.height, 0.1f * Screen.width, 0.05f * Screen.height), "-425 lbs", "PartsTextSmallCenter");
			}
			else if (Memory.VehicleID.Substring(37, 1) == "4")
			{
				GUI.Label(new Rect(Memory.OffsetLeft + 0.115f * Screen.width, 0.49f * Screen.height, 0.1f * Screen.width, 0.05f * Screen.height), "-200 lbs\n-225 lbs\n-75 lbs\n-0 lbs\n-0 lbs\n-0 lbs", "PartsTextSmallCenter");
				GUI.Label(new Rect(Memory.OffsetLeft + 0.115f * Screen.width, 0.665f * Screen.height, 0.1f * Screen.width, 0.05f * Screen.height), "-500 lbs", "PartsTextSmallCenter");
			}
			else if (Memory.VehicleID.Substring(37, 1) == "5")
			{
				GUI.Label(new Rect(Memory.OffsetLeft + 0.115f * Screen.width, 0.49f * Screen.height, 0.1f * Screen.width, 0.05f * Screen.height), "-200 lbs\n-225 lbs\n-75 lbs\n-25 lbs\n-0 lbs\n-0 lbs", "PartsTextSmallCenter");
				GUI.Label(new Rect(Memory.OffsetLeft + 0.115f * Screen.width, 0.665f * Screen.height, 0.1f * Screen.width, 0.05f * Screen.height), "-525 lbs", "PartsTextSmallCenter");
			}
			else if (Memory.VehicleID.Substring(37, 1) == "6")
			{
				GUI.Label(new Rect(Memory.OffsetLeft + 0.115f * Screen.width, 0.49f * Screen.height, 0.1f * Screen.width, 0.05f * Screen.height), "-200 lbs\n-225 lbs\n-75 lbs\n-50 lbs\n-0 lbs\n-0 lbs", "PartsTextSmallCenter");
				GUI.Label(new Rect(Memory.OffsetLeft + 0.115f * Screen.width, 0.665f * Screen.height, 0.1f * Screen.width, 0.05f * Screen.height), "-550 lbs", "PartsTextSmallCenter");
			}
			else if (Memory.VehicleID.Substring(37, 1) == "7")
			{
				GUI.Label(new Rect(Memory.OffsetLeft + 0.115f * Screen.width, 0.49f * Screen.height, 0.1f * Screen.width, 0.05f * Screen.height), "-200 lbs\n-225 lbs\n-75 lbs\n-50 lbs\n-25 lbs\n-0 lbs", "PartsTextSmallCenter");
				GUI.Label(new Rect(Memory.OffsetLeft + 0.115f * Screen.width, 0.665f * Screen.height, 0.1f * Screen.width, 0.05f * Screen.height), "-575 lbs", "PartsTextSmallCenter");
			}
			else if (Memory.VehicleID.Substring(37, 1) == "8")
			{
				GUI.Label(new Rect(Memory.OffsetLeft + 0.115f * Screen.width, 0.49f * Screen.height, 0.1f * Screen.width, 0.05f * Screen.height), "-200 lbs\n-225 lbs\n-75 lbs\n-50 lbs\n-25 lbs\n-25 lbs", "PartsTextSmallCenter");
				GUI.Label(new Rect(Memory.OffsetLeft + 0.115f * Screen.width, 0.665f * Screen.height, 0.1f * Screen.width, 0.05f * Screen.height), "-600 lbs", "PartsTextSmallCenter");
			}
			else if (Memory.VehicleID.Substring(37, 1) == "9")
			{
				GUI.Label(new Rect(Memory.OffsetLeft + 0.115f * Screen.width, 0.49f * Screen.height, 0.1f * Screen.width, 0.05f * Screen.height), "-200 lbs\n-225 lbs\n-75 lbs\n-50 lbs\n-25 lbs\n-125 lbs", "PartsTextSmallCenter");
				GUI.Label(new Rect(Memory.OffsetLeft + 0.115f * Screen.width, 0.665f * Screen.height, 0.1f * Screen.width, 0.05f * Screen.height), "-700 lbs", "PartsTextSmallCenter");
			}
			// The arrows step by one within 1 to 9. No install flag is raised.
			if (Memory.PartIndex > 1 && GUI.Button(new Rect(0.769f * Screen.width, 0.365f * Screen.height, Screen.width / 21, Screen.height / 5), string.Empty, "LeftArrow"))
			{
				Memory.PartIndex--;
			}
			if (Memory.PartIndex < 9 && GUI.Button(new Rect(0.96f * Screen.width, 0.365f * Screen.height, Screen.width / 21, Screen.height / 5), string.Empty, "RightArrow"))
			{
				Memory.PartIndex++;
			}
			// Names and prices for the nine items. For example, item 1 costs 1 gold or 500 cash,
			// and item 9 costs 5 gold or 8000 cash. An index outside 1–9 keeps the previous call's
			// values.
			if (Memory.PartIndex == 1)
			{
				this.PartName = "Gut Interior";
				this.GoldPrice = 1;
				this.CashPrice = 500;
			}
			else if (Memory.PartIndex == 2)
			{
				this.PartName = "Fiberglass Doors";
				this.GoldPrice = 2;
				this.CashPrice = 1500;
			}
			else if (Memory.PartIndex == 3)
			{
				this.PartName = "Fiberglass Deck";
				this.GoldPrice = 2;
				this.CashPrice = 500;
			}
			else if (Memory.PartIndex == 4)
			{
				this.PartName = "Poly Windows";
				this.GoldPrice = 3;
				this.CashPrice = 1000;
			}
			else if (Memory.PartIndex == 5)
			{
				this.PartName = "Alum Driveshaft";
				this.GoldPrice = 3;
				this.CashPrice = 1000;
			}
			else if (Memory.PartIndex == 6)
			{
				this.PartName = "Carbon Driveshaft";
				this.GoldPrice = 3;
				this.CashPrice = 1500;
			}
			else if (Memory.PartIndex == 7)
			{
				this.PartName = "Lithium Ion Battery";
				this.GoldPrice = 3;
				this.CashPrice = 2000;
			}
			else if (Memory.PartIndex == 8)
			{
				this.PartName = "Titanium Motor Plate";
				this.GoldPrice = 4;
				this.CashPrice = 2500;
			}
			else if (Memory.PartIndex == 9)
			{
				this.PartName = "Titanium Rear End";
				this.GoldPrice = 5;
				this.CashPrice = 8000;
			}
			bool owned = false;
			GUI.Label(new Rect(0.788f * Screen.width, 0.365f * Screen.height, 0.2f * Screen.width, 0.05f * Screen.height), this.PartName, "PartsText");
			// First branch: the item is unlocked, it is at or below the fitted digit, and it is
			// not the top item, so it shows Installed. Remove lowers the digit to index − 1, which
			// also takes off every item above it. For example, fitted digit 5 and index 2 give
			// digit 1 after Remove. Convert.ToInt32 on the live ID throws if character 37 is not a
			// digit.
			if (Convert.ToInt32(Memory.VehiclePartsInventory.Substring(37, 1)) >= Memory.PartIndex && Convert.ToInt32(Memory.VehicleID.Substring(37, 1)) >= Memory.PartIndex && Memory.VehicleID.Substring(37, 1) != (Memory.PartIndex).ToString("0"))
			{
				owned = true;
				GUI.Label(new Rect(0.807f * Screen.width, 0.48f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "Installed", "PartsText");
				if (GUI.Button(new Rect(0.817f * Screen.width, 0.545f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Remove", "PartsButton"))
				{
					Memory.VehicleID = Memory.VehicleID.Substring(0, 37) + (Memory.PartIndex - 1).ToString("0") + Memory.VehicleID.Substring(38, Memory.VehicleID.Length - 38);
				}
			}
			else if (Convert.ToInt32(Memory.VehiclePartsInventory.Substring(37, 1)) >= Memory.PartIndex && Memory.VehicleID.Substring(37, 1) != (Memory.PartIndex).ToString("0"))
			{
				// Second branch: the item is unlocked but above the fitted digit. Install sets the
				// digit to the index, which fits every item below it in one step. For example,
				// inventory 6, fitted 2 and index 5 give fitted 5.
				owned = true;
				GUI.Label(new Rect(0.807f * Screen.width, 0.48f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "Owned", "PartsText");
				if (GUI.Button(new Rect(0.817f * Screen.width, 0.545f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Install", "PartsButton"))
				{
					Memory.VehicleID = Memory.VehicleID.Substring(0, 37) + (Memory.PartIndex).ToString("0") + Memory.VehicleID.Substring(38, Memory.VehicleID.Length - 38);
				}
			}
			else if (Memory.GetGold() >= this.GoldPrice && Convert.ToInt32(Memory.VehiclePartsInventory.Substring(37, 1)) < Memory.PartIndex)
			{
				// The gold offer appears only for items above the inventory, and only when the
				// player has enough gold for this item's price.
				GUI.Label(new Rect(0.807f * Screen.width, 0.42f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "$" + this.GoldPrice + " Gold", "GoldLabel");
				if (GUI.Button(new Rect(0.817f * Screen.width, 0.485f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Purchase", "PartsButton") && !Memory.PurchaseInProgress)
				{
					// The gold request carries the ID with the browsed index at character 37.
					// Because of the ladder, this fits every lower item as well.
					Memory.PurchaseItem(Memory.VehicleID, Memory.VehicleID.Substring(0, 37) + (Memory.PartIndex).ToString("0") + Memory.VehicleID.Substring(38, Memory.VehicleID.Length - 38), this.GoldPrice, new string[0]);
				}
			}
			else if (Memory.VehicleID.Substring(37, 1) == (Memory.PartIndex).ToString("0"))
			{
				// The browsed item is the top fitted one. Remove steps the digit down by one, so
				// removing item 1 leaves 0.
				owned = true;
				GUI.Label(new Rect(0.807f * Screen.width, 0.48f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "Installed", "PartsText");
				if (GUI.Button(new Rect(0.817f * Screen.width, 0.545f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Remove", "PartsButton"))
				{
					Memory.VehicleID = Memory.VehicleID.Substring(0, 37) + (Memory.PartIndex - 1).ToString("0") + Memory.VehicleID.Substring(38, Memory.VehicleID.Length - 38);
				}
			}
			else
			{
				GUI.Label(new Rect(0.807f * Screen.width, 0.42f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "$" + this.GoldPrice + " Gold", "GoldLabel");
				if (GUI.Button(new Rect(0.817f * Screen.width, 0.485f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Add Gold", "PartsButton"))
				{
					// With too little gold the button switches to the Gold screen.
					Memory.GameScreen = "Gold";
				}
			}
			if (owned)
			{
				return;
			}
			GUI.Label(new Rect(0.807f * Screen.width, 0.563f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "$" + this.CashPrice + " Cash", "CashLabel");
			// Cash reach is one item past the inventory, as on the hood screen. For example,
			// inventory 3 allows item 4, and item 5 shows Locked.
			if (Convert.ToInt32(Memory.VehiclePartsInventory.Substring(37, 1)) + 1 >= Memory.PartIndex)
			{
				if (GUI.Button(new Rect(0.817f * Screen.width, 0.628f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Purchase", "PartsButton"))
				{
					if (Memory.SubtractModCash(this.CashPrice))
					{
						Memory.VehicleID = Memory.VehicleID.Substring(0, 37) + (Memory.PartIndex).ToString("0") + Memory.VehicleID.Substring(38, Memory.VehicleID.Length - 38);
						// A successful cash purchase sets the fitted digit to the index and
						// refreshes the vehicle.
						GoldMenu.UpdateVehicle(Memory.CarIndex);
						return;
					}
					if (Memory.GetGold() >= this.GoldPrice)
					{
						MainMenu.PopUpText = "Not Enough Cash. Please Use Gold Coins For Purchase.";
						return;
					}
					MainMenu.PopUpText = "Not Enough Cash. Would You Like To Add Gold Coins?";
					return;
				}
			}
			else if (Memory.VehicleID.Substring(37, 1) != (Memory.PartIndex).ToString("0"))
			{
				GUI.Label(new Rect(0.817f * Screen.width, 0.628f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Locked", "PartsButton");
				return;
			}
		}
		else if (Memory.GameScreen == "PaintPurchasePaint" || Memory.GameScreen == "PaintPurchaseGraphics")
		{
			// Custom-paint purchase, reached from both PaintPurchasePaint and
			// PaintPurchaseGraphics, at a fixed 5 gold or 5000 cash. Both payment rows are drawn
			// together, and the cash row appears even when gold would suffice.
			this.GoldPrice = 5;
			this.CashPrice = 5000;
			GUI.Label(new Rect(Memory.OffsetLeft + 0.005f * Screen.width, 0.0925f * Screen.height, 0.195f * Screen.width, 0.05f * Screen.height), "Options", "MainTitle");
			GUI.Label(new Rect(Memory.OffsetLeft + 0.015f * Screen.width, 0.18f * Screen.height, 0.195f * Screen.width, 0.5f * Screen.height), "Custom Color, Graphics Location & Scale Control.", "MainBody");
			GUI.Label(new Rect(0.8f * Screen.width, 0.0925f * Screen.height, 0.195f * Screen.width, 0.05f * Screen.height), "Add Custom Paint", "MainTitle");
			GUI.Label(new Rect(0.788f * Screen.width, 0.365f * Screen.height, 0.2f * Screen.width, 0.05f * Screen.height), "And Graphics", "PartsText");
			GUI.Label(new Rect(0.805f * Screen.width, 0.185f * Screen.height, 0.17f * Screen.width, 0.09f * Screen.height * 1.78f), string.Empty, "GraphicsIcon");
			GUI.Label(new Rect(0.807f * Screen.width, 0.42f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "$" + this.GoldPrice + " Gold", "GoldLabel");
			if (Memory.GetGold() >= this.GoldPrice)
			{
				if (GUI.Button(new Rect(0.817f * Screen.width, 0.485f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Purchase", "PartsButton") && !Memory.PurchaseInProgress)
				{
					// The new ID rewrites parts of the live one. Characters 26 and 27 become "00",
					// characters 28 to 34 are kept, character 35 becomes "4", and everything from
					// 36 on is kept, so the length is unchanged. For example, a 50-character ID
					// gives 26 + 2 + 7 + 1 + 14 = 50.
					Memory.PurchaseItem(Memory.VehicleID, Memory.VehicleID.Substring(0, 26) + "00" + Memory.VehicleID.Substring(28, 7) + "4" + Memory.VehicleID.Substring(36, Memory.VehicleID.Length - 36), this.GoldPrice, new string[0]);
					// The same click also saves the paint, highlights the top layer, raises
					// DestroyTheCar, switches the screen and calls UpdateVehicle, right after the
					// gold request is made.
					PaintCar.SavePaint();
					BodyMenu.SelectedLettering = 1;
					Memory.DestroyTheCar = true;
					// The next screen depends on the entry screen. PaintPurchasePaint leads to
					// PaintSprayBody, and the graphics entry leads to PaintGraphics.
					if (Memory.GameScreen == "PaintPurchasePaint")
					{
						Memory.GameScreen = "PaintSprayBody";
					}
					else
					{
						Memory.GameScreen = "PaintGraphics";
					}
					GoldMenu.UpdateVehicle(Memory.CarIndex);
				}
			}
			else if (GUI.Button(new Rect(0.817f * Screen.width, 0.485f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Add Gold", "PartsButton"))
			{
				// With too little gold the button leads to the Gold screen. The cash row below is
				// still drawn in this call.
				Memory.GameScreen = "Gold";
			}
			GUI.Label(new Rect(0.807f * Screen.width, 0.563f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "$" + this.CashPrice + " Cash", "CashLabel");
			if (GUI.Button(new Rect(0.817f * Screen.width, 0.628f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Purchase", "PartsButton"))
			{
				// The cash path charges cash and writes the same ID as the gold path. It returns
				// early so nothing else is drawn this frame after the screen change.
				if (Memory.SubtractModCash(this.CashPrice))
				{
					Memory.VehicleID = Memory.VehicleID.Substring(0, 26) + "00" + Memory.VehicleID.Substring(28, 7) + "4" + Memory.VehicleID.Substring(36, Memory.VehicleID.Length - 36);
					PaintCar.SavePaint();
					BodyMenu.SelectedLettering = 1;
					Memory.DestroyTheCar = true;
					if (Memory.GameScreen == "PaintPurchasePaint")
					{
						Memory.GameScreen = "PaintSprayBody";
					}
					else
					{
						Memory.GameScreen = "PaintGraphics";
					}
					GoldMenu.UpdateVehicle(Memory.CarIndex);
					return;
				}
				if (Memory.GetGold() >= this.GoldPrice)
				{
					MainMenu.PopUpText = "Not Enough Cash. Please Use Gold Coins For Purchase.";
					return;
				}
				MainMenu.PopUpText = "Not Enough Cash. Would You Like To Add Gold Coins?";
				return;
			}
		}
		else if (Memory.GameScreen == "PaintSprayBody")
		{
			// Spray-body screen. The lights button shows the current mode from character 34 of the
			// live ID, and each press writes the next digit and raises InstallHeadLights, cycling
			// 0 → 1 → … → 9 → 0. The change goes straight into the live ID with no purchase step.
			// A non-digit character at 34 draws no button.
			if (Memory.VehicleID.Substring(34, 1) == "0")
			{
				if (GUI.Button(new Rect(Memory.OffsetLeft + 0.222f * Screen.width, 0.08f * Screen.height, 0.16f * Screen.width, 0.072f * Screen.height), "Lights: Off", "PartsButton"))
				{
					Memory.VehicleID = Memory.VehicleID.Substring(0, 34) + "1" + Memory.VehicleID.Substring(35, Memory.VehicleID.Length - 35);
					Memory.InstallHeadLights = true;
				}
			}
			else if (Memory.VehicleID.Substring(34, 1) == "1")
			{
				if (GUI.Button(new Rect(Memory.OffsetLeft + 0.222f * Screen.width, 0.08f * Screen.height, 0.16f * Screen.width, 0.072f * Screen.height), "Lights: Factory", "PartsButton"))
				{
					Memory.VehicleID = Memory.VehicleID.Substring(0, 34) + "2" + Memory.VehicleID.Substring(35, Memory.VehicleID.Length - 35);
					Memory.InstallHeadLights = true;
				}
			}
			else if (Memory.VehicleID.Substring(34, 1) == "2")
			{
				if (GUI.Button(new Rect(Memory.OffsetLeft + 0.222f * Screen.width, 0.08f * Screen.height, 0.16f * Screen.width, 0.072f * Screen.height), "Lights: HID", "PartsButton"))
				{
					Memory.VehicleID = Memory.VehicleID.Substring(0, 34) + "3" + Memory.VehicleID.Substring(35, Memory.VehicleID.Length - 35);
					Memory.InstallHeadLights = true;
				}
			}
			else if (Memory.VehicleID.Substring(34, 1) == "3")
			{
				if (GUI.Button(new Rect(Memory.OffsetLeft + 0.222f * Screen.width, 0.08f * Screen.height, 0.16f * Screen.width, 0.072f * Screen.height), "Lights: Red", "PartsButton"))
				{
					Memory.VehicleID = Memory.VehicleID.Substring(0, 34) + "4" + Memory.VehicleID.Substring(35, Memory.VehicleID.Length - 35);
					Memory.InstallHeadLights = true;
				}
			}
			else if (Memory.VehicleID.Substring(34, 1) == "4")
			{
				if (GUI.Button(new Rect(Memory.OffsetLeft + 0.222f * Screen.width, 0.08f * Screen.height, 0.16f * Screen.width, 0.072f * Screen.height), "Lights: Orange", "PartsButton"))
				{
					Memory.VehicleID = Memory.VehicleID.Substring(0, 34) + "5" + Memory.VehicleID.Substring(35, Memory.VehicleID.Length - 35);
					Memory.InstallHeadLights = true;
				}
			}
			else if (Memory.VehicleID.Substring(34, 1) == "5")
			{
				if (GUI.Button(new Rect(Memory.OffsetLeft + 0.222f * Screen.width, 0.08f * Screen.height, 0.16f * Screen.width, 0.072f * Screen.height), "Lights: Yellow", "PartsButton"))
				{
					Memory.VehicleID = Memory.VehicleID.Substring(0, 34) + "6" + Memory.VehicleID.Substring(35, Memory.VehicleID.Length - 35);
					Memory.InstallHeadLights = true;
				}
			}
			else if (Memory.VehicleID.Substring(34, 1) == "6")
			{
				if (GUI.Button(new Rect(Memory.OffsetLeft + 0.222f * Screen.width, 0.08f * Screen.height, 0.16f * Screen.width, 0.072f * Screen.height), "Lights: Green", "PartsButton"))
				{
					Memory.VehicleID = Memory.VehicleID.Substring(0, 34) + "7" + Memory.VehicleID.Substring(35, Memory.VehicleID.Length - 35);
					Memory.InstallHeadLights = true;
				}
			}
			else if (Memory.VehicleID.Substring(34, 1) == "7")
			{
				if (GUI.Button(new Rect(Memory.OffsetLeft + 0.222f * Screen.width, 0.08f * Screen.height, 0.16f * Screen.width, 0.072f * Screen.height), "Lights: Blue", "PartsButton"))
				{
					Memory.VehicleID = Memory.VehicleID.Substring(0, 34) + "8" + Memory.VehicleID.Substring(35, Memory.VehicleID.Length - 35);
					Memory.InstallHeadLights = true;
				}
			}
			else if (Memory.VehicleID.Substring(34, 1) == "8")
			{
				if (GUI.Button(new Rect(Memory.OffsetLeft + 0.222f * Screen.width, 0.08f * Screen.height, 0.16f * Screen.width, 0.072f * Screen.height), "Lights: Purple", "PartsButton"))
				{
					Memory.VehicleID = Memory.VehicleID.Substring(0, 34) + "9" + Memory.VehicleID.Substring(35, Memory.VehicleID.Length - 35);
					Memory.InstallHeadLights = true;
				}
			}
			else if (Memory.VehicleID.Substring(34, 1) == "9" && GUI.Button(new Rect(Memory.OffsetLeft + 0.222f * Screen.width, 0.08f * Screen.height, 0.16f * Screen.width, 0.072f * Screen.height), "Lights: Magenta", "PartsButton"))
			{
				// Only the "9" case folds the button into its condition. Its label is drawn only
				// when the digit is 9, and a press wraps the digit back to "0".
				Memory.VehicleID = Memory.VehicleID.Substring(0, 34) + "0" + Memory.VehicleID.Substring(35, Memory.VehicleID.Length - 35);
				Memory.InstallHeadLights = true;
			}
			// Index 1 is the colour page, which draws only titles here. The "Murdered" label sits
			// a little lower when OffsetLeft is positive. Any other index shows the window-sticker
			// page.
			if (Memory.PartIndex == 1)
			{
				GUI.Label(new Rect(Memory.OffsetLeft + 0f * Screen.width, 0.0925f * Screen.height, 0.195f * Screen.width, 0.05f * Screen.height), "Custom Color", "MainTitle");
				GUI.Label(new Rect(0.8f * Screen.width, 0.0925f * Screen.height, 0.195f * Screen.width, 0.05f * Screen.height), "Standard", "MainTitle");
				if (Memory.OffsetLeft > 0)
				{
					GUI.Label(new Rect(0.788f * Screen.width, 0.5725f * Screen.height, 0.2f * Screen.width, 0.05f * Screen.height), "Murdered", "PartsText");
				}
				else
				{
					GUI.Label(new Rect(0.788f * Screen.width, 0.54f * Screen.height, 0.2f * Screen.width, 0.05f * Screen.height), "Murdered", "PartsText");
				}
			}
			else
			{
				GUI.Label(new Rect(0.8025f * Screen.width, 0.0925f * Screen.height, 0.195f * Screen.width, 0.05f * Screen.height), "Window Stickers", "MainTitle");
				// Character 9 of the live ID holds the sticker design. "0" shows a single offer
				// for all styles at 5 gold through PurchaseItem, and the requested ID sets
				// character 9 to "1". No cash option exists for stickers.
				if (Memory.VehicleID.Substring(9, 1) == "0")
				{
					GUI.Label(new Rect(Memory.OffsetLeft + 0f * Screen.width, 0.0925f * Screen.height, 0.195f * Screen.width, 0.05f * Screen.height), "Customization", "MainTitle");
					GUI.Label(new Rect(Memory.OffsetLeft + 0.022f * Screen.width, 0.195f * Screen.height, 0.18f * Screen.width, 0.425f * Screen.height), string.Empty, "RichText");
					this.GoldPrice = 5;
					GUI.Label(new Rect(0.803f * Screen.width, 0.16f * Screen.height, 0.17f * Screen.width, 0.385f * Screen.height), string.Empty, "WindowStickers");
					GUI.Label(new Rect(0.807f * Screen.width, 0.57f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "All Styles $" + this.GoldPrice + " Gold", "GoldLabel");
					if (GUI.Button(new Rect(0.817f * Screen.width, 0.635f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Purchase", "PartsButton") && !Memory.PurchaseInProgress)
					{
						Memory.PurchaseItem(Memory.VehicleID, Memory.VehicleID.Substring(0, 9) + "1" + Memory.VehicleID.Substring(10, Memory.VehicleID.Length - 10), this.GoldPrice, new string[0]);
					}
				}
				else
				{
					GUI.Label(new Rect(Memory.OffsetLeft + 0.022f * Screen.width, 0.105f * Screen.height, 0.18f * Screen.width, 0.425f * Screen.height), string.Empty, "RichText");
					// Opening a sticker editor: if a keyboard already exists, its text is first
					// replaced with the current sticker. A new keyboard is then opened on that
					// text, with autocorrection off and multiline on. StickerEditChoice records
					// which sticker the result belongs to: 1 for the rear window, 2 for the side
					// windows.
					if (GUI.Button(new Rect(Memory.OffsetLeft + 0.041f * Screen.width, 0.545f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Rear Window", "PartsButton"))
					{
						if (BodyMenu.keyboard != null)
						{
							BodyMenu.keyboard.text = Memory.RearSticker;
						}
						BodyMenu.keyboard = TouchScreenKeyboard.Open(Memory.RearSticker, TouchScreenKeyboardType.ASCIICapable, false, true);
						this.StickerEditChoice = 1;
					}
					if (GUI.Button(new Rect(Memory.OffsetLeft + 0.041f * Screen.width, 0.635f * Screen.height, 0.14f * Screen.width, 0.075f * Screen.height), "Side Windows", "PartsButton"))
					{
						if (BodyMenu.keyboard != null)
						{
							BodyMenu.keyboard.text = Memory.SideWindowSticker;
						}
						BodyMenu.keyboard = TouchScreenKeyboard.Open(Memory.SideWindowSticker, TouchScreenKeyboardType.ASCIICapable, false, true);
						this.StickerEditChoice = 2;
					}
					// The result is committed once per edit. The done flag stays true after the
					// keyboard closes, so keyboardTextOld holds the last committed text, and this
					// block runs again only when the text differs from it. A cancelled keyboard
					// commits nothing, and choice 0 belongs to the plate editor, so that keyboard
					// is ignored here.
					if (BodyMenu.keyboard != null && this.StickerEditChoice != 0 && BodyMenu.keyboard.done && !BodyMenu.keyboard.wasCanceled && BodyMenu.keyboard.text != this.keyboardTextOld)
					{
						// Text is cut to 256 characters before the block list is checked.
						if (BodyMenu.keyboard.text.Length > 256)
						{
							BodyMenu.keyboard.text = BodyMenu.keyboard.text.Substring(0, 256);
						}
						// Block list: the lower-cased text is tested for each listed word as a
						// substring, and the first match replaces the whole text with "BANNED".
						// Because the test is a substring match, a longer word that merely
						// contains a listed one, such as "class", is replaced too.
						if (BodyMenu.keyboard.text.ToLower().Contains("shit"))
						{
							BodyMenu.keyboard.text = "BANNED";
						}
						else if (BodyMenu.keyboard.text.ToLower().Contains("damn"))
						{
							BodyMenu.keyboard.text = "BANNED";
						}
						else if (BodyMenu.keyboard.text.ToLower().Contains("fuck"))
						{
							BodyMenu.keyboard.text = "BANNED";
						}
						else if (BodyMenu.keyboard.text.ToLower().Contains("cunt"))
						{
							BodyMenu.keyboard.text = "BANNED";
						}
						else if (BodyMenu.keyboard.text.ToLower().Contains("pussy"))
						{
							BodyMenu.keyboard.text = "BANNED";
						}
						else if (BodyMenu.keyboard.text.ToLower().Contains("god dam"))
						{
							BodyMenu.keyboard.text = "BANNED";
						}
						else if (BodyMenu.keyboard.text.ToLower().Contains("ass"))
						{
							BodyMenu.keyboard.text = "BANNED";
						}
						else if (BodyMenu.keyboard.text.ToLower().Contains("bitch"))
						{
							BodyMenu.keyboard.text = "BANNED";
						}
						else if (BodyMenu.keyboard.text.ToLower().Contains("cock"))
						{
							BodyMenu.keyboard.text = "BANNED";
						}
						else if (BodyMenu.keyboard.text.ToLower().Contains("cum"))
						{
							BodyMenu.keyboard.text = "BANNED";
						}
						else if (BodyMenu.keyboard.text.ToLower().Contains("slut"))
						{
							BodyMenu.keyboard.text = "BANNED";
						}
						else if (BodyMenu.keyboard.text.ToLower().Contains("nigger"))
						{
							BodyMenu.keyboard.text = "BANNED";
						}
						else if (BodyMenu.keyboard.text.ToLower().Contains("dick"))
						{
							BodyMenu.keyboard.text = "BANNED";
						}
						else if (BodyMenu.keyboard.text.ToLower().Contains("whore"))
						{
							BodyMenu.keyboard.text = "BANNED";
						}
						// The filtered text goes to the rear or side sticker according to
						// StickerEditChoice. DestroyTheCar is raised and GoldMenu.UpdateVehicle is
						// called for the current car.
						if (this.StickerEditChoice == 1)
						{
							Memory.RearSticker = BodyMenu.keyboard.text;
							Memory.DestroyTheCar = true;
							GoldMenu.UpdateVehicle(Memory.CarIndex);
						}
						else
						{
							Memory.SideWindowSticker = BodyMenu.keyboard.text;
							Memory.DestroyTheCar = true;
							GoldMenu.UpdateVehicle(Memory.CarIndex);
						}
						Memory.DestroyTheCar = true;
						// Remembering the committed text stops the still-done keyboard from being
						// committed again on the next call.
						this.keyboardTextOld = BodyMenu.keyboard.text;
					}
					// While the keyboard is still open, its live text is cut back to 256
					// characters on every call, the same limit the commit applies.
					if (BodyMenu.keyboard != null && !BodyMenu.keyboard.wasCanceled && BodyMenu.keyboard.active && BodyMenu.keyboard.text.Length > 256)
					{
						BodyMenu.keyboard.text = BodyMenu.keyboard.text.Substring(0, 256);
					}
					GUI.Label(new Rect(0.803f * Screen.width, 0.16f * Screen.height, 0.17f * Screen.width, 0.385f * Screen.height), string.Empty, "WindowStickers");
					// Labels exist for designs 1 to 5 and for "9", which shows Off. Any other
					// character shows no label.
					if (Memory.VehicleID.Substring(9, 1) == "1")
					{
						GUI.Label(new Rect(0.807f * Screen.width, 0.605f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "Design 1", "MainTitle");
					}
					else if (Memory.VehicleID.Substring(9, 1) == "2")
					{
						GUI.Label(new Rect(0.807f * Screen.width, 0.605f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "Design 2", "MainTitle");
					}
					else if (Memory.VehicleID.Substring(9, 1) == "3")
					{
						GUI.Label(new Rect(0.807f * Screen.width, 0.605f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "Design 3", "MainTitle");
					}
					else if (Memory.VehicleID.Substring(9, 1) == "4")
					{
						GUI.Label(new Rect(0.807f * Screen.width, 0.605f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "Design 4", "MainTitle");
					}
					else if (Memory.VehicleID.Substring(9, 1) == "5")
					{
						GUI.Label(new Rect(0.807f * Screen.width, 0.605f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "Design 5", "MainTitle");
					}
					else if (Memory.VehicleID.Substring(9, 1) == "9")
					{
						GUI.Label(new Rect(0.807f * Screen.width, 0.605f * Screen.height, 0.16f * Screen.width, 0.075f * Screen.height), "Off", "MainTitle");
					}
					// The small arrows cycle the design through 1, 2, 3, 4, 5, 9 and wrap around.
					// Left from 1 goes to 9 (Off), and right from 9 goes back to 1. The live ID
					// changes at once with no cost.
					if (GUI.Button(new Rect(0.78f * Screen.width, 0.58f * Screen.height, 0.03f * Screen.width, 0.05f * Screen.height * 1.78f), string.Empty, "SmallLeft"))
					{
						if (Memory.VehicleID.Substring(9, 1) == "1")
						{
							Memory.VehicleID = Memory.VehicleID.Substring(0, 9) + "9" + Memory.VehicleID.Substring(10, Memory.VehicleID.Length - 10);
						}
						else if (Memory.VehicleID.Substring(9, 1) == "2")
						{
							Memory.VehicleID = Memory.VehicleID.Substring(0, 9) + "1" + Memory.VehicleID.Substring(10, Memory.VehicleID.Length - 10);
						}
						else if (Memory.VehicleID.Substring(9, 1) == "3")
						{
							Memory.VehicleID = Memory.VehicleID.Substring(0, 9) + "2" + Memory.VehicleID.Substring(10, Memory.VehicleID.Length - 10);
						}
						else if (Memory.VehicleID.Substring(9, 1) == "4")
						{
							Memory.VehicleID = Memory.VehicleID.Substring(0, 9) + "3" + Memory.VehicleID.Substring(10, Memory.VehicleID.Length - 10);
						}
						else if (Memory.VehicleID.Substring(9, 1) == "5")
						{
							Memory.VehicleID = Memory.VehicleID.Substring(0, 9) + "4" + Memory.VehicleID.Substring(10, Memory.VehicleID.Length - 10);
						}
						else if (Memory.VehicleID.Substring(9, 1) == "9")
						{
							Memory.VehicleID = Memory.VehicleID.Substring(0, 9) + "5" + Memory.VehicleID.Substring(10, Memory.VehicleID.Length - 10);
						}
						// DestroyTheCar is raised on every press, even when character 9 held a
						// value outside the cycle and the ID was left unchanged.
						Memory.DestroyTheCar = true;
					}
					if (GUI.Button(new Rect(0.967f * Screen.width, 0.58f * Screen.height, 0.03f * Screen.width, 0.05f * Screen.height * 1.78f), string.Empty, "SmallRight"))
					{
						if (Memory.VehicleID.Substring(9, 1) == "1")
						{
							Memory.VehicleID = Memory.VehicleID.Substring(0, 9) + "2" + Memory.VehicleID.Substring(10, Memory.VehicleID.Length - 10);
						}
						else if (Memory.VehicleID.Substring(9, 1) == "2")
						{
							Memory.VehicleID = Memory.VehicleID.Substring(0, 9) + "3" + Memory.VehicleID.Substring(10, Memory.VehicleID.Length - 10);
						}
						else if (Memory.VehicleID.Substring(9, 1) == "3")
						{
							Memory.VehicleID = Memory.VehicleID.Substring(0, 9) + "4" + Memory.VehicleID.Substring(10, Memory.VehicleID.Length - 10);
						}
						else if (Memory.VehicleID.Substring(9, 1) == "4")
						{
							Memory.VehicleID = Memory.VehicleID.Substring(0, 9) + "5" + Memory.VehicleID.Substring(10, Memory.VehicleID.Length - 10);
						}
						else if (Memory.VehicleID.Substring(9, 1) == "5")
						{
							Memory.VehicleID = Memory.VehicleID.Substring(0, 9) + "9" + Memory.VehicleID.Substring(10, Memory.VehicleID.Length - 10);
						}
						else if (Memory.VehicleID.Substring(9, 1) == "9")
						{
							Memory.VehicleID = Memory.VehicleID.Substring(0, 9) + "1" + Memory.VehicleID.Substring(10, Memory.VehicleID.Length - 10);
						}
						Memory.DestroyTheCar = true;
					}
				}
			}
			// Only vehicles for which Memory.bIsSteelBody(0) or Memory.bIsProMod(0) is true get
			// page arrows here. Both arrows toggle PartIndex between 1 (colour) and 2 (stickers),
			// whatever the direction. Other vehicles see no arrows on this screen.
			if (Memory.bIsSteelBody(0) || Memory.bIsProMod(0))
			{
				if (GUI.Button(new Rect(0.769f * Screen.width, 0.315f * Screen.height, Screen.width / 21, Screen.height / 5), string.Empty, "LeftArrow"))
				{
					if (Memory.PartIndex == 1)
					{
						Memory.PartIndex = 2;
					}
					else
					{
						Memory.PartIndex = 1;
					}
				}
				if (GUI.Button(new Rect(0.96f * Screen.width, 0.315f * Screen.height, Screen.width / 21, Screen.height / 5), string.Empty, "RightArrow"))
				{
					if (Memory.PartIndex == 1)
					{
						Memory.PartIndex = 2;
						// The right arrow returns after toggling, and the left arrow does not. On
						// this screen nothing else is drawn after either arrow, so both paths end
						// the same way.
						return;
					}
					Memory.PartIndex = 1;
					return;
				}
			}
		}
		else if (Memory.GameScreen == "PaintGraphics")
		{
			// Graphics screen. PartIndex picks one of five pages: 1 all panels, 2 body only, 3
			// scoop only, 4 wing only, 5 trim and plates. The page arrows at the end move between
			// them. PaintCar keeps two layers per area, the fields ending in 2 for the top layer
			// and those ending in 1 for the bottom, and SelectedLettering records the highlighted
			// layer (1 top, 2 bottom).
			GUI.Label(new Rect(Memory.OffsetLeft + 0f * Screen.width, 0.0925f * Screen.height, 0.195f * Screen.width, 0.05f * Screen.height), "Mix Color", "MainTitle");
			if (Memory.PartIndex == 1)
			{
				// While a keyboard object exists, its text is overwritten with the plate ID on
				// every call of pages 1 to 4.
				if (BodyMenu.keyboard != null)
				{
					BodyMenu.keyboard.text = Memory.PlateID;
				}
				GUI.Label(new Rect(0.788f * Screen.width, 0.38f * Screen.height, 0.2f * Screen.width, 0.05f * Screen.height), "Top Layer", "MainTitle");
				// The top preview is chosen in this order. 80 draws a stripe image, VinylTop for
				// live IDs starting "75" and RSstripes otherwise. A custom-paint racer value draws
				// that racer's own top image. Below 52, the style "Lettering" plus the value is
				// drawn, so Lettering2 = 7 draws "Lettering7". From 52 up, no image appears, only
				// the selection box.
				if (PaintCar.Lettering2 == 80)
				{
					if (Memory.VehicleID.Substring(0, 2) == "75")
					{
						GUI.Label(new Rect(0.8f * Screen.width, 0.16f * Screen.height, 0.176f * Screen.width, 0.12f * Screen.height * 1.78f), string.Empty, "VinylTop");
					}
					else
					{
						GUI.Label(new Rect(0.8f * Screen.width, 0.16f * Screen.height, 0.176f * Screen.width, 0.12f * Screen.height * 1.78f), string.Empty, "RSstripes");
					}
					if (BodyMenu.SelectedLettering == 2)
					{
						GUI.Label(new Rect(0.8f * Screen.width, 0.16f * Screen.height, 0.176f * Screen.width, 0.12f * Screen.height * 1.78f), string.Empty, "Selected");
					}
					else if (GUI.Button(new Rect(0.8f * Screen.width, 0.16f * Screen.height, 0.176f * Screen.width, 0.12f * Screen.height * 1.78f), string.Empty, "Blank"))
					{
						BodyMenu.SelectedLettering = 2;
					}
				}
				else if (Memory.HasCustomPaint(null, null) == Memory.RealRacer.sullivan)
				{
					GUI.Label(new Rect(0.8f * Screen.width, 0.16f * Screen.height, 0.176f * Screen.width, 0.12f * Screen.height * 1.78f), string.Empty, "CSPMTop");
					if (BodyMenu.SelectedLettering == 1)
					{
						GUI.Label(new Rect(0.8f * Screen.width, 0.16f * Screen.height, 0.176f * Screen.width, 0.12f * Screen.height * 1.78f), string.Empty, "Selected");
					}
					else if (GUI.Button(new Rect(0.8f * Screen.width, 0.16f * Screen.height, 0.176f * Screen.width, 0.12f * Screen.height * 1.78f), string.Empty, "Blank"))
					{
						BodyMenu.SelectedLettering = 1;
					}
				}
				else if (Memory.HasCustomPaint(null, null) == Memory.RealRacer.farmtruck)
				{
					GUI.Label(new Rect(0.8f * Screen.width, 0.16f * Screen.height, 0.176f * Screen.width, 0.12f * Screen.height * 1.78f), string.Empty, "FarmTruckTop");
					if (BodyMenu.SelectedLettering == 1)
					{
						GUI.Label(new Rect(0.8f * Screen.width, 0.16f * Screen.height, 0.176f * Screen.width, 0.12f * Screen.height * 1.78f), string.Empty, "Selected");
					}
					else if (GUI.Button(new Rect(0.8f * Screen.width, 0.16f * Screen.height, 0.176f * Screen.width, 0.12f * Screen.height * 1.78f), string.Empty, "Blank"))
					{
						BodyMenu.SelectedLettering = 1;
					}
				}
				else if (Memory.HasCustomPaint(null, null) == Memory.RealRacer.azn)
				{
					GUI.Label(new Rect(0.8f * Screen.width, 0.16f * Screen.height, 0.176f * Screen.width, 0.12f * Screen.height * 1.78f), string.Empty, "DungTop");
					if (BodyMenu.SelectedLettering == 1)
					{
						GUI.Label(new Rect(0.8f * Screen.width, 0.16f * Screen.height, 0.176f * Screen.width, 0.12f * Screen.height * 1.78f), string.Empty, "Selected");
					}
					else if (GUI.Button(new Rect(0.8f * Screen.width, 0.16f * Screen.height, 0.176f * Screen.width, 0.12f * Screen.height * 1.78f), string.Empty, "Blank"))
					{
						BodyMenu.SelectedLettering = 1;
					}
				}
				else if (Memory.HasCustomPaint(null, null) == Memory.RealRacer.dragzine)
				{
					GUI.Label(new Rect(0.8f * Screen.width, 0.16f * Screen.height, 0.176f * Screen.width, 0.12f * Screen.height * 1.78f), string.Empty, "DragzineTop");
					if (BodyMenu.SelectedLettering == 1)
					{
						GUI.Label(new Rect(0.8f * Screen.width, 0.16f * Screen.height, 0.176f * Screen.width, 0.12f * Screen.height * 1.78f), string.Empty, "Selected");
					}
					else if (GUI.Button(new Rect(0.8f * Screen.width, 0.16f * Screen.height, 0.176f * Screen.width, 0.12f * Screen.height * 1.78f), string.Empty, "Blank"))
					{
						BodyMenu.SelectedLettering = 1;
					}
				}
				else if (PaintCar.Lettering2 < 52)
				{
					// For values below 52 the clickable area reuses the lettering style itself.
					// Every other slot uses the Blank style for its button.
					GUI.Label(new Rect(0.8f * Screen.width, 0.16f * Screen.height, 0.176f * Screen.width, 0.12f * Screen.height * 1.78f), string.Empty, "Lettering" + (PaintCar.Lettering2).ToString("0"));
					if (BodyMenu.SelectedLettering == 1)
					{
						GUI.Label(new Rect(0.8f * Screen.width, 0.16f * Screen.height, 0.176f * Screen.width, 0.12f * Screen.height * 1.78f), string.Empty, "Selected");
					}
					else if (GUI.Button(new Rect(0.8f * Screen.width, 0.16f * Screen.height, 0.176f * Screen.width, 0.12f * Screen.height * 1.78f), string.Empty, "Lettering" + (PaintCar.Lettering2).ToString("0")))
					{
						BodyMenu.SelectedLettering = 1;
					}
				}
				else if (PaintCar.Lettering2 >= 52)
				{
					if (BodyMenu.SelectedLettering == 1)
					{
						GUI.Label(new Rect(0.8f * Screen.width, 0.16f * Screen.height, 0.176f * Screen.width, 0.12f * Screen.height * 1.78f), string.Empty, "Selected");
					}
					else if (GUI.Button(new Rect(0.8f * Screen.width, 0.16f * Screen.height, 0.176f * Screen.width, 0.12f * Screen.height * 1.78f), string.Empty, "Blank"))
					{
						BodyMenu.SelectedLettering = 1;
					}
				}
				// The bottom preview repeats the same order with Lettering1, highlighting when
				// SelectedLettering is 2.
				GUI.Label(new Rect(0.78f * Screen.width, 0.6725f * Screen.height, 0.2f * Screen.width, 0.05f * Screen.height), "Bottom Layer", "MainTitle");
				if (PaintCar.Lettering1 == 80)
				{
					if (Memory.VehicleID.Substring(0, 2) == "75")
					{
						GUI.Label(new Rect(0.8f * Screen.width, 0.4525f * Screen.height, 0.176f * Screen.width, 0.12f * Screen.height * 1.78f), string.Empty, "VinylTop");
					}
					else
					{
						GUI.Label(new Rect(0.8f * Screen.width, 0.4525f * Screen.height, 0.176f * Screen.width, 0.12f * Screen.height * 1.78f), string.Empty, "RSstripes");
					}
					if (BodyMenu.SelectedLettering == 2)
					{
						GUI.Label(new Rect(0.8f * Screen.width, 0.4525f * Screen.height, 0.176f * Screen.width, 0.12f * Screen.height * 1.78f), string.Empty, "Selected");
					}
					else if (GUI.Button(new Rect(0.8f * Screen.width, 0.4525f * Screen.height, 0.176f * Screen.width, 0.12f * Screen.height * 1.78f), string.Empty, "Blank"))
					{
						BodyMenu.SelectedLettering = 2;
					}
				}
				else if (Memory.HasCustomPaint(null, null) == Memory.RealRacer.sullivan)
				{
					GUI.Label(new Rect(0.8f * Screen.width, 0.4525f * Screen.height, 0.176f * Screen.width, 0.12f * Screen.height * 1.78f), string.Empty, "CSPMBottom");
					if (BodyMenu.SelectedLettering == 2)
					{
						GUI.Label(new Rect(0.8f * Screen.width, 0.4525f * Screen.height, 0.176f * Screen.width, 0.12f * Screen.height * 1.78f), string.Empty, "Selected");
					}
					else if (GUI.Button(new Rect(0.8f * Screen.width, 0.4525f * Screen.height, 0.176f * Screen.width, 0.12f * Screen.height * 1.78f), string.Empty, "Blank"))
					{
						BodyMenu.SelectedLettering = 2;
					}
				}
				else if (Memory.HasCustomPaint(null, null) == Memory.RealRacer.farmtruck)
				{
					GUI.Label(new Rect(0.8f * Screen.width, 0.4525f * Screen.height, 0.176f * Screen.width, 0.12f * Screen.height * 1.78f), string.Empty, "FarmTruckBottom");
					if (BodyMenu.SelectedLettering == 2)
					{
						GUI.Label(new Rect(0.8f * Screen.width, 0.4525f * Screen.height, 0.176f * Screen.width, 0.12f * Screen.height * 1.78f), string.Empty, "Selected");
					}
					else if (GUI.Button(new Rect(0.8f * Screen.width, 0.4525f * Screen.height, 0.176f * Screen.width, 0.12f * Screen.height * 1.78f), string.Empty, "Blank"))
					{
						BodyMenu.SelectedLettering = 2;
					}
				}
				else if (Memory.HasCustomPaint(null, null) == Memory.RealRacer.azn)
				{
					GUI.Label(new Rect(0.8f * Screen.width, 0.4525f * Screen.height, 0.176f * Screen.width, 0.12f * Screen.height * 1.78f), string.Empty, "DungBottom");
					if (BodyMenu.SelectedLettering == 2)
					{
						GUI.Label(new Rect(0.8f * Screen.width, 0.4525f * Screen.height, 0.176f * Screen.width, 0.12f * Screen.height * 1.78f), string.Empty, "Selected");
					}
					else if (GUI.Button(new Rect(0.8f * Screen.width, 0.4525f * Screen.height, 0.176f * Screen.width, 0.12f * Screen.height * 1.78f), string.Empty, "Blank"))
					{
						BodyMenu.SelectedLettering = 2;
					}
				}
				else if (Memory.HasCustomPaint(null, null) == Memory.RealRacer.dragzine)
				{
					GUI.Label(new Rect(0.8f * Screen.width, 0.4525f * Screen.height, 0.176f * Screen.width, 0.12f * Screen.height * 1.78f), string.Empty, "DragzineBottom");
					if (BodyMenu.SelectedLettering == 2)
					{
						GUI.Label(new Rect(0.8f * Screen.width, 0.4525f * Screen.height, 0.176f * Screen.width, 0.12f * Screen.height * 1.78f), string.Empty, "Selected");
					}
					else if (GUI.Button(new Rect(0.8f * Screen.width, 0.4525f * Screen.height, 0.176f * Screen.width, 0.12f * Screen.height * 1.78f), string.Empty, "Blank"))
					{
						BodyMenu.SelectedLettering = 2;
					}
				}
				else if (PaintCar.Lettering1 < 52)
				{
					GUI.Label(new Rect(0.8f * Screen.width, 0.4525f * Screen.height, 0.176f * Screen.width, 0.12f * Screen.height * 1.78f), string.Empty, "Lettering" + (PaintCar.Lettering1).ToString("0"));
					if (BodyMenu.SelectedLettering == 2)
					{
						GUI.Label(new Rect(0.8f * Screen.width, 0.4525f * Screen.height, 0.176f * Screen.width, 0.12f * Screen.height * 1.78f), string.Empty, "Selected");
					}
					else if (GUI.Button(new Rect(0.8f * Screen.width, 0.4525f * Screen.height, 0.176f * Screen.width, 0.12f * Screen.height * 1.78f), string.Empty, "Blank"))
					{
						BodyMenu.SelectedLettering = 2;
					}
				}
				else if (PaintCar.Lettering1 >= 52)
				{
					if (BodyMenu.SelectedLettering == 2)
					{
						GUI.Label(new Rect(0.8f * Screen.width, 0.4525f * Screen.height, 0.176f * Screen.width, 0.12f * Screen.height * 1.78f), string.Empty, "Selected");
					}
					else if (GUI.Button(new Rect(0.8f * Screen.width, 0.4525f * Screen.height, 0.176f * Screen.width, 0.12f * Screen.height * 1.78f), string.Empty, "Blank"))
					{
						BodyMenu.SelectedLettering = 2;
					}
				}
				GUI.Label(new Rect(0.8f * Screen.width, 0.0925f * Screen.height, 0.195f * Screen.width, 0.05f * Screen.height), "All Body Panels", "MainTitle");
				// On page 1, a value of 99 in either Lettering field resets all six counters to 0
				// before the arrows are drawn. Pages 2 to 4 reset only their own pair.
				if (PaintCar.Lettering1 == 99 || PaintCar.Lettering2 == 99)
				{
					PaintCar.Lettering1 = 0;
					PaintCar.Scoop1 = 0;
					PaintCar.Wing1 = 0;
					PaintCar.Lettering2 = 0;
					PaintCar.Scoop2 = 0;
					PaintCar.Wing2 = 0;
				}
				// Top-layer left arrow. From 0 it wraps: most racer values load a preset (some set
				// both layers to one number, others set only the top layer to 80), and any other
				// vehicle goes to 71. From 72 or above, racer values drop to 71, and a non-racer
				// value matches no case and changes nothing. Otherwise all three top counters step
				// down together and PaintCar.ResetLettering(2) is called, so 5 becomes 4.
				if (GUI.Button(new Rect(0.78f * Screen.width, 0.22f * Screen.height, 0.03f * Screen.width, 0.05f * Screen.height * 1.78f), string.Empty, "SmallLeft"))
				{
					if (PaintCar.Lettering2 == 0)
					{
						switch (Memory.bIsRealRacer(null))
						{
						case Memory.RealRacer.sullivan:
							PaintCar.Lettering2 = 72;
							PaintCar.Scoop2 = 72;
							PaintCar.Wing2 = 72;
							PaintCar.Lettering1 = 72;
							PaintCar.Scoop1 = 72;
							PaintCar.Wing1 = 72;
							Memory.DestroyTheCar = true;
							break;
						case Memory.RealRacer.farmtruck:
							PaintCar.Lettering2 = 74;
							PaintCar.Scoop2 = 74;
							PaintCar.Wing2 = 74;
							PaintCar.Lettering1 = 74;
							PaintCar.Scoop1 = 74;
							PaintCar.Wing1 = 74;
							Memory.DestroyTheCar = true;
							break;
						case Memory.RealRacer.monza:
							PaintCar.Lettering2 = 80;
							PaintCar.Scoop2 = 80;
							PaintCar.Wing2 = 80;
							Memory.DestroyTheCar = true;
							break;
						case Memory.RealRacer.youngblood:
							PaintCar.Lettering2 = 80;
							PaintCar.Scoop2 = 80;
							PaintCar.Wing2 = 80;
							Memory.DestroyTheCar = true;
							break;
						case Memory.RealRacer.disco:
							PaintCar.Lettering2 = 80;
							PaintCar.Scoop2 = 80;
							PaintCar.Wing2 = 80;
							Memory.DestroyTheCar = true;
							break;
						case Memory.RealRacer.megalodon:
							PaintCar.Lettering2 = 80;
							PaintCar.Scoop2 = 80;
							PaintCar.Wing2 = 80;
							Memory.DestroyTheCar = true;
							break;
						case Memory.RealRacer.azn:
							PaintCar.Lettering2 = 75;
							PaintCar.Scoop2 = 75;
							PaintCar.Wing2 = 75;
							PaintCar.Lettering1 = 75;
							PaintCar.Scoop1 = 75;
							PaintCar.Wing1 = 75;
							Memory.DestroyTheCar = true;
							break;
						case Memory.RealRacer.dragzine:
							PaintCar.Lettering1 = 77;
							PaintCar.Scoop1 = 77;
							PaintCar.Wing1 = 77;
							PaintCar.Lettering2 = 77;
							PaintCar.Scoop2 = 77;
							PaintCar.Wing2 = 77;
							Memory.DestroyTheCar = true;
							break;
						// Only the racer cases raise DestroyTheCar. The default case and the plain
						// one-step change raise only the RepaintCar flag set below.
						default:
							PaintCar.Lettering2 = 71;
							PaintCar.Scoop2 = 71;
							PaintCar.Wing2 = 71;
							break;
						}
					}
					else if (PaintCar.Lettering2 >= 72)
					{
						switch (Memory.bIsRealRacer(null))
						{
						case Memory.RealRacer.sullivan:
							PaintCar.Lettering1 = 71;
							PaintCar.Scoop1 = 71;
							PaintCar.Wing1 = 71;
							PaintCar.Lettering2 = 71;
							PaintCar.Scoop2 = 71;
							PaintCar.Wing2 = 71;
							Memory.DestroyTheCar = true;
							break;
						case Memory.RealRacer.farmtruck:
							PaintCar.Lettering1 = 71;
							PaintCar.Scoop1 = 71;
							PaintCar.Wing1 = 71;
							PaintCar.Lettering2 = 71;
							PaintCar.Scoop2 = 71;
							PaintCar.Wing2 = 71;
							Memory.DestroyTheCar = true;
							break;
						case Memory.RealRacer.azn:
							PaintCar.Lettering1 = 71;
							PaintCar.Scoop1 = 71;
							PaintCar.Wing1 = 71;
							PaintCar.Lettering2 = 71;
							PaintCar.Scoop2 = 71;
							PaintCar.Wing2 = 71;
							Memory.DestroyTheCar = true;
							break;
						case Memory.RealRacer.monza:
							PaintCar.Lettering2 = 71;
							PaintCar.Scoop2 = 71;
							PaintCar.Wing2 = 71;
							Memory.DestroyTheCar = true;
							break;
						case Memory.RealRacer.youngblood:
							PaintCar.Lettering2 = 71;
							PaintCar.Scoop2 = 71;
							PaintCar.Wing2 = 71;
							Memory.DestroyTheCar = true;
							break;
						case Memory.RealRacer.disco:
							PaintCar.Lettering2 = 71;
							PaintCar.Scoop2 = 71;
							PaintCar.Wing2 = 71;
							Memory.DestroyTheCar = true;
							break;
						case Memory.RealRacer.megalodon:
							PaintCar.Lettering2 = 71;
							PaintCar.Scoop2 = 71;
							PaintCar.Wing2 = 71;
							Memory.DestroyTheCar = true;
							break;
						case Memory.RealRacer.dragzine:
							PaintCar.Lettering1 = 71;
							PaintCar.Scoop1 = 71;
							PaintCar.Wing1 = 71;
							PaintCar.Lettering2 = 71;
							PaintCar.Scoop2 = 71;
							PaintCar.Wing2 = 71;
							break;
						}
					}
					else
					{
						PaintCar.Lettering2--;
						PaintCar.Scoop2--;
						PaintCar.Wing2--;
						PaintCar.ResetLettering(2);
					}
					// After any top-arrow press, RepaintCar is raised, the paint is saved, and the
					// top layer is highlighted.
					Memory.RepaintCar = true;
					PaintCar.SavePaint();
					BodyMenu.SelectedLettering = 1;
				}
				// Top-layer right arrow, the mirror of the left. 71 wraps to a racer preset or,
				// for other vehicles, to 0. From 72 or above, the racer cases return to 0.
				// Otherwise the counters step up by one. For an ordinary car the top layer
				// therefore cycles 0, 1, …, 71 and back to 0.
				if (GUI.Button(new Rect(0.967f * Screen.width, 0.22f * Screen.height, 0.03f * Screen.width, 0.05f * Screen.height * 1.78f), string.Empty, "SmallRight"))
				{
					if (PaintCar.Lettering2 == 71)
					{
						switch (Memory.bIsRealRacer(null))
						{
						case Memory.RealRacer.sullivan:
							PaintCar.Lettering2 = 72;
							PaintCar.Scoop2 = 72;
							PaintCar.Wing2 = 72;
							PaintCar.Lettering1 = 72;
							PaintCar.Scoop1 = 72;
							PaintCar.Wing1 = 72;
							Memory.DestroyTheCar = true;
							break;
						case Memory.RealRacer.farmtruck:
							PaintCar.Lettering2 = 74;
							PaintCar.Scoop2 = 74;
							PaintCar.Wing2 = 74;
							PaintCar.Lettering1 = 74;
							PaintCar.Scoop1 = 74;
							PaintCar.Wing1 = 74;
							Memory.DestroyTheCar = true;
							break;
						case Memory.RealRacer.azn:
							PaintCar.Lettering2 = 75;
							PaintCar.Scoop2 = 75;
							PaintCar.Wing2 = 75;
							PaintCar.Lettering1 = 75;
							PaintCar.Scoop1 = 75;
							PaintCar.Wing1 = 75;
							Memory.DestroyTheCar = true;
							break;
						case Memory.RealRacer.monza:
							PaintCar.Lettering2 = 80;
							PaintCar.Scoop2 = 80;
							PaintCar.Wing2 = 80;
							Memory.DestroyTheCar = true;
							break;
						case Memory.RealRacer.youngblood:
							PaintCar.Lettering2 = 80;
							PaintCar.Scoop2 = 80;
							PaintCar.Wing2 = 80;
							Memory.DestroyTheCar = true;
							break;
						case Memory.RealRacer.disco:
							PaintCar.Lettering2 = 80;
							PaintCar.Scoop2 = 80;
							PaintCar.Wing2 = 80;
							Memory.DestroyTheCar = true;
							break;
						case Memory.RealRacer.megalodon:
							PaintCar.Lettering2 = 80;
							PaintCar.Scoop2 = 80;
							PaintCar.Wing2 = 80;
							Memory.DestroyTheCar = true;
							break;
						case Memory.RealRacer.dragzine:
							PaintCar.Lettering1 = 77;
							PaintCar.Scoop1 = 77;
							PaintCar.Wing1 = 77;
							PaintCar.Lettering2 = 77;
							PaintCar.Scoop2 = 77;
							PaintCar.Wing2 = 77;
							Memory.DestroyTheCar = true;
							break;
						default:
							PaintCar.Lettering2 = 0;
							PaintCar.Scoop2 = 0;
							PaintCar.Wing2 = 0;
							break;
						}
					}
					else if (PaintCar.Lettering2 >= 72)
					{
						switch (Memory.bIsRealRacer(null))
						{
						case Memory.RealRacer.sullivan:
							PaintCar.Lettering1 = 0;
							PaintCar.Scoop1 = 0;
							PaintCar.Wing1 = 0;
							PaintCar.Lettering2 = 0;
							PaintCar.Scoop2 = 0;
							PaintCar.Wing2 = 0;
							Memory.DestroyTheCar = true;
							break;
						case Memory.RealRacer.farmtruck:
							PaintCar.Lettering1 = 0;
							PaintCar.Scoop1 = 0;
							PaintCar.Wing1 = 0;
							PaintCar.Lettering2 = 0;
							PaintCar.Scoop2 = 0;
							PaintCar.Wing2 = 0;
							Memory.DestroyTheCar = true;
							break;
						case Memory.RealRacer.azn:
							PaintCar.Lettering1 = 0;
							PaintCar.Scoop1 = 0;
							PaintCar.Wing1 = 0;
							PaintCar.Lettering2 = 0;
							PaintCar.Scoop2 = 0;
							PaintCar.Wing2 = 0;
							Memory.DestroyTheCar = true;
							break;
						case Memory.RealRacer.monza:
							PaintCar.Lettering2 = 0;
							PaintCar.Scoop2 = 0;
							PaintCar.Wing2 = 0;
							Memory.DestroyTheCar = true;
							break;
						case Memory.RealRacer.youngblood:
							PaintCar.Lettering2 = 0;
							PaintCar.Scoop2 = 0;
							PaintCar.Wing2 = 0;
							Memory.DestroyTheCar = true;
							break;
						case Memory.RealRacer.disco:
							PaintCar.Lettering2 = 0;
							PaintCar.Scoop2 = 0;
							PaintCar.Wing2 = 0;
							Memory.DestroyTheCar = true;
							break;
						case Memory.RealRacer.megalodon:
							PaintCar.Lettering2 = 0;
							PaintCar.Scoop2 = 0;
							PaintCar.Wing2 = 0;
							Memory.DestroyTheCar = true;
							break;
						case Memory.RealRacer.dragzine:
							PaintCar.Lettering1 = 0;
							PaintCar.Scoop1 = 0;
							PaintCar.Wing1 = 0;
							PaintCar.Lettering2 = 0;
							PaintCar.Scoop2 = 0;
							PaintCar.Wing2 = 0;
							Memory.DestroyTheCar = true;
							break;
						}
					}
					else
					{
						PaintCar.Lettering2++;
						PaintCar.Scoop2++;
						PaintCar.Wing2++;
						PaintCar.ResetLettering(2);
					}
					Memory.RepaintCar = true;
					PaintCar.SavePaint();
					BodyMenu.SelectedLettering = 1;
				}
				// Bottom-layer left arrow: the same steps on the fields ending in 1, with
				// ResetLettering(1). The racer presets that touched only one layer now put 80 on
				// the bottom layer instead of the top. Afterwards the bottom layer is highlighted.
				if (GUI.Button(new Rect(0.78f * Screen.width, 0.52f * Screen.height, 0.03f * Screen.width, 0.05f * Screen.height * 1.78f), string.Empty, "SmallLeft"))
				{
					if (PaintCar.Lettering1 == 0)
					{
						switch (Memory.bIsRealRacer(null))
						{
						case Memory.RealRacer.sullivan:
							PaintCar.Lettering2 = 72;
							PaintCar.Scoop2 = 72;
							PaintCar.Wing2 = 72;
							PaintCar.Lettering1 = 72;
							PaintCar.Scoop1 = 72;
							PaintCar.Wing1 = 72;
							Memory.DestroyTheCar = true;
							break;
						case Memory.RealRacer.farmtruck:
							PaintCar.Lettering2 = 74;
							PaintCar.Scoop2 = 74;
							PaintCar.Wing2 = 74;
							PaintCar.Lettering1 = 74;
							PaintCar.Scoop1 = 74;
							PaintCar.Wing1 = 74;
							Memory.DestroyTheCar = true;
							break;
						case Memory.RealRacer.azn:
							PaintCar.Lettering2 = 75;
							PaintCar.Scoop2 = 75;
							PaintCar.Wing2 = 75;
							PaintCar.Lettering1 = 75;
							PaintCar.Scoop1 = 75;
							PaintCar.Wing1 = 75;
							Memory.DestroyTheCar = true;
							break;
						case Memory.RealRacer.monza:
							PaintCar.Lettering1 = 80;
							PaintCar.Scoop1 = 80;
							PaintCar.Wing1 = 80;
							Memory.DestroyTheCar = true;
							break;
						case Memory.RealRacer.youngblood:
							PaintCar.Lettering1 = 80;
							PaintCar.Scoop1 = 80;
							PaintCar.Wing1 = 80;
							Memory.DestroyTheCar = true;
							break;
						case Memory.RealRacer.disco:
							PaintCar.Lettering1 = 80;
							PaintCar.Scoop1 = 80;
							PaintCar.Wing1 = 80;
							Memory.DestroyTheCar = true;
							break;
						case Memory.RealRacer.megalodon:
							PaintCar.Lettering1 = 80;
							PaintCar.Scoop1 = 80;
							PaintCar.Wing1 = 80;
							Memory.DestroyTheCar = true;
							break;
						case Memory.RealRacer.dragzine:
							PaintCar.Lettering1 = 77;
							PaintCar.Scoop1 = 77;
							PaintCar.Wing1 = 77;
							PaintCar.Lettering2 = 77;
							PaintCar.Scoop2 = 77;
							PaintCar.Wing2 = 77;
							Memory.DestroyTheCar = true;
							break;
						default:
							PaintCar.Lettering1 = 71;
							PaintCar.Scoop1 = 71;
							PaintCar.Wing1 = 71;
							break;
						}
					}
					else if (PaintCar.Lettering1 >= 72)
					{
						switch (Memory.bIsRealRacer(null))
						{
						case Memory.RealRacer.sullivan:
							PaintCar.Lettering1 = 71;
							PaintCar.Scoop1 = 71;
							PaintCar.Wing1 = 71;
							PaintCar.Lettering2 = 71;
							PaintCar.Scoop2 = 71;
							PaintCar.Wing2 = 71;
							Memory.DestroyTheCar = true;
							break;
						case Memory.RealRacer.farmtruck:
							PaintCar.Lettering1 = 71;
							PaintCar.Scoop1 = 71;
							PaintCar.Wing1 = 71;
							PaintCar.Lettering2 = 71;
							PaintCar.Scoop2 = 71;
							PaintCar.Wing2 = 71;
							Memory.DestroyTheCar = true;
							break;
						case Memory.RealRacer.azn:
							PaintCar.Lettering1 = 71;
							PaintCar.Scoop1 = 71;
							PaintCar.Wing1 = 71;
							PaintCar.Lettering2 = 71;
							PaintCar.Scoop2 = 71;
							PaintCar.Wing2 = 71;
							Memory.DestroyTheCar = true;
							break;
						case Memory.RealRacer.monza:
							PaintCar.Lettering1 = 71;
							PaintCar.Scoop1 = 71;
							PaintCar.Wing1 = 71;
							Memory.DestroyTheCar = true;
							break;
						case Memory.RealRacer.youngblood:
							PaintCar.Lettering1 = 71;
							PaintCar.Scoop1 = 71;
							PaintCar.Wing1 = 71;
							Memory.DestroyTheCar = true;
							break;
						case Memory.RealRacer.disco:
							PaintCar.Lettering1 = 71;
							PaintCar.Scoop1 = 71;
							PaintCar.Wing1 = 71;
							Memory.DestroyTheCar = true;
							break;
						case Memory.RealRacer.megalodon:
							PaintCar.Lettering1 = 71;
							PaintCar.Scoop1 = 71;
							PaintCar.Wing1 = 71;
							Memory.DestroyTheCar = true;
							break;
						case Memory.RealRacer.dragzine:
							PaintCar.Lettering1 = 71;
							PaintCar.Scoop1 = 71;
							PaintCar.Wing1 = 71;
							PaintCar.Lettering2 = 71;
							PaintCar.Scoop2 = 71;
							PaintCar.Wing2 = 71;
							Memory.DestroyTheCar = true;
							break;
						}
					}
					else
					{
						PaintCar.Lettering1--;
						PaintCar.Scoop1--;
						PaintCar.Wing1--;
						PaintCar.ResetLettering(1);
					}
					Memory.RepaintCar = true;
					PaintCar.SavePaint();
					BodyMenu.SelectedLettering = 2;
				}
				// Bottom-layer right arrow: 71 wraps to a preset or to 0, 72 and above returns to
				// 0 for the racer cases, and anything else steps up by one. Afterwards the bottom
				// layer is highlighted.
				if (GUI.Button(new Rect(0.967f * Screen.width, 0.52f * Screen.height, 0.03f * Screen.width, 0.05f * Screen.height * 1.78f), string.Empty, "SmallRight"))
				{
					if (PaintCar.Lettering1 == 71)
					{
						switch (Memory.bIsRealRacer(null))
						{
						case Memory.RealRacer.sullivan:
							PaintCar.Lettering2 = 72;
							PaintCar.Scoop2 = 72;
							PaintCar.Wing2 = 72;
							PaintCar.Lettering1 = 72;
							PaintCar.Scoop1 = 72;
							PaintCar.Wing1 = 72;
							Memory.DestroyTheCar = true;
							break;
						case Memory.RealRacer.farmtruck:
							PaintCar.Lettering2 = 74;
							PaintCar.Scoop2 = 74;
							PaintCar.Wing2 = 74;
							PaintCar.Lettering1 = 74;
							PaintCar.Scoop1 = 74;
							PaintCar.Wing1 = 74;
							Memory.DestroyTheCar = true;
							break;
						case Memory.RealRacer.azn:
							PaintCar.Lettering2 = 75;
							PaintCar.Scoop2 = 75;
							PaintCar.Wing2 = 75;
							PaintCar.Lettering1 = 75;
							PaintCar.Scoop1 = 75;
							PaintCar.Wing1 = 75;
							Memory.DestroyTheCar = true;
							break;
						case Memory.RealRacer.monza:
							PaintCar.Lettering1 = 80;
							PaintCar.Scoop1 = 80;
							PaintCar.Wing1 = 80;
							Memory.DestroyTheCar = true;
							break;
						case Memory.RealRacer.youngblood:
							PaintCar.Lettering1 = 80;
							PaintCar.Scoop1 = 80;
							PaintCar.Wing1 = 80;
							Memory.DestroyTheCar = true;
							break;
						case Memory.RealRacer.disco:
							PaintCar.Lettering1 = 80;
							PaintCar.Scoop1 = 80;
							PaintCar.Wing1 = 80;
							Memory.DestroyTheCar = true;
							break;
						case Memory.RealRacer.megalodon:
							PaintCar.Lettering1 = 80;
							PaintCar.Scoop1 = 80;
							PaintCar.Wing1 = 80;
							Memory.DestroyTheCar = true;
							break;
						case Memory.RealRacer.dragzine:
							PaintCar.Lettering1 = 77;
							PaintCar.Scoop1 = 77;
							PaintCar.Wing1 = 77;
							PaintCar.Lettering2 = 77;
							PaintCar.Scoop2 = 77;
							PaintCar.Wing2 = 77;
							Memory.DestroyTheCar = true;
							break;
						default:
							PaintCar.Lettering1 = 0;
							PaintCar.Scoop1 = 0;
							PaintCar.Wing1 = 0;
							break;
						}
					}
					else if (PaintCar.Lettering1 >= 72)
					{
						switch (Memory.bIsRealRacer(null))
						{
						case Memory.RealRacer.sullivan:
							PaintCar.Lettering1 = 0;
							PaintCar.Scoop1 = 0;
							PaintCar.Wing1 = 0;
							PaintCar.Lettering2 = 0;
							PaintCar.Scoop2 = 0;
							PaintCar.Wing2 = 0;
							Memory.DestroyTheCar = true;
							break;
						case Memory.RealRacer.farmtruck:
							PaintCar.Lettering1 = 0;
							PaintCar.Scoop1 = 0;
							PaintCar.Wing1 = 0;
							PaintCar.Lettering2 = 0;
							PaintCar.Scoop2 = 0;
							PaintCar.Wing2 = 0;
							Memory.DestroyTheCar = true;
							break;
						case Memory.RealRacer.azn:
							PaintCar.Lettering1 = 0;
							PaintCar.Scoop1 = 0;
							PaintCar.Wing1 = 0;
							PaintCar.Lettering2 = 0;
							PaintCar.Scoop2 = 0;
							PaintCar.Wing2 = 0;
							Memory.DestroyTheCar = true;
							break;
						case Memory.RealRacer.monza:
							PaintCar.Lettering1 = 0;
							PaintCar.Scoop1 = 0;
							PaintCar.Wing1 = 0;
							Memory.DestroyTheCar = true;
							break;
						case Memory.RealRacer.youngblood:
							PaintCar.Lettering1 = 0;
							PaintCar.Scoop1 = 0;
							PaintCar.Wing1 = 0;
							Memory.DestroyTheCar = true;
							break;
						case Memory.RealRacer.disco:
							PaintCar.Lettering1 = 0;
							PaintCar.Scoop1 = 0;
							PaintCar.Wing1 = 0;
							Memory.DestroyTheCar = true;
							break;
						case Memory.RealRacer.megalodon:
							PaintCar.Lettering1 = 0;
							PaintCar.Scoop1 = 0;
							PaintCar.Wing1 = 0;
							Memory.DestroyTheCar = true;
							break;
						case Memory.RealRacer.dragzine:
							PaintCar.Lettering1 = 0;
							PaintCar.Scoop1 = 0;
							PaintCar.Wing1 = 0;
							PaintCar.Lettering2 = 0;
							PaintCar.Scoop2 = 0;
							PaintCar.Wing2 = 0;
							Memory.DestroyTheCar = true;
							break;
						}
					}
					else
					{
						PaintCar.Lettering1++;
						PaintCar.Scoop1++;
						PaintCar.Wing1++;
						PaintCar.ResetLettering(1);
					}
					Memory.RepaintCar = true;
					PaintCar.SavePaint();
					BodyMenu.SelectedLettering = 2;
				}
			}
			else if (Memory.PartIndex == 2)
			{
				// Page 2, body only, shows the same previews without the racer images. Its arrows
				// change only the Lettering fields, never Scoop or Wing, and call no
				// ResetLettering.
				if (BodyMenu.keyboard != null)
				{
					BodyMenu.keyboard.text = Memory.PlateID;
				}
				GUI.Label(new Rect(0.788f * Screen.width, 0.38f * Screen.height, 0.2f * Screen.width, 0.05f * Screen.height), "Top Layer", "MainTitle");
				if (PaintCar.Lettering2 == 80)
				{
					if (Memory.VehicleID.Substring(0, 2) == "75")
					{
						GUI.Label(new Rect(0.8f * Screen.width, 0.16f * Screen.height, 0.176f * Screen.width, 0.12f * Screen.height * 1.78f), string.Empty, "VinylTop");
					}
					else
					{
						GUI.Label(new Rect(0.8f * Screen.width, 0.16f * Screen.height, 0.176f * Screen.width, 0.12f * Screen.height * 1.78f), string.Empty, "RSstripes");
					}
					if (BodyMenu.SelectedLettering == 2)
					{
						GUI.Label(new Rect(0.8f * Screen.width, 0.16f * Screen.height, 0.176f * Screen.width, 0.12f * Screen.height * 1.78f), string.Empty, "Selected");
					}
					else if (GUI.Button(new Rect(0.8f * Screen.width, 0.16f * Screen.height, 0.176f * Screen.width, 0.12f * Screen.height * 1.78f), string.Empty, "Blank"))
					{
						BodyMenu.SelectedLettering = 2;
					}
				}
				else if (PaintCar.Lettering2 < 52)
				{
					GUI.Label(new Rect(0.8f * Screen.width, 0.16f * Screen.height, 0.176f * Screen.width, 0.12f * Screen.height * 1.78f), string.Empty, "Lettering" + (PaintCar.Lettering2).ToString("0"));
					if (BodyMenu.SelectedLettering == 1)
					{
						GUI.Label(new Rect(0.8f * Screen.width, 0.16f * Screen.height, 0.176f * Screen.width, 0.12f * Screen.height * 1.78f), string.Empty, "Selected");
					}
					else if (GUI.Button(new Rect(0.8f * Screen.width, 0.16f * Screen.height, 0.176f * Screen.width, 0.12f * Screen.height * 1.78f), string.Empty, "Lettering" + (PaintCar.Lettering2).ToString("0")))
					{
						BodyMenu.SelectedLettering = 1;
					}
				}
				else if (PaintCar.Lettering2 >= 52)
				{
					if (BodyMenu.SelectedLettering == 1)
					{
						GUI.Label(new Rect(0.8f * Screen.width, 0.16f * Screen.height, 0.176f * Screen.width, 0.12f * Screen.height * 1.78f), string.Empty, "Selected");
					}
					else if (GUI.Button(new Rect(0.8f * Screen.width, 0.16f * Screen.height, 0.176f * Screen.width, 0.12f * Screen.height * 1.78f), string.Empty, "Blank"))
					{
						BodyMenu.SelectedLettering = 1;
					}
				}
				GUI.Label(new Rect(0.78f * Screen.width, 0.6725f * Screen.height, 0.2f * Screen.width, 0.05f * Screen.height), "Bottom Layer", "MainTitle");
				if (PaintCar.Lettering1 == 80)
				{
					if (Memory.VehicleID.Substring(0, 2) == "75")
					{
						GUI.Label(new Rect(0.8f * Screen.width, 0.4525f * Screen.height, 0.176f * Screen.width, 0.12f * Screen.height * 1.78f), string.Empty, "VinylTop");
					}
					else
					{
						GUI.Label(new Rect(0.8f * Screen.width, 0.4525f * Screen.height, 0.176f * Screen.width, 0.12f * Screen.height * 1.78f), string.Empty, "RSstripes");
					}
					if (BodyMenu.SelectedLettering == 2)
					{
						GUI.Label(new Rect(0.8f * Screen.width, 0.4525f * Screen.height, 0.176f * Screen.width, 0.12f * Screen.height * 1.78f), string.Empty, "Selected");
					}
					else if (GUI.Button(new Rect(0.8f * Screen.width, 0.4525f * Screen.height, 0.176f * Screen.width, 0.12f * Screen.height * 1.78f), string.Empty, "Blank"))
					{
						BodyMenu.SelectedLettering = 2;
					}
				}
				else if (PaintCar.Lettering1 < 52)
				{
					GUI.Label(new Rect(0.8f * Screen.width, 0.4525f * Screen.height, 0.176f * Screen.width, 0.12f * Screen.height * 1.78f), string.Empty, "Lettering" + (PaintCar.Lettering1).ToString("0"));
					if (BodyMenu.SelectedLettering == 2)
					{
						GUI.Label(new Rect(0.8f * Screen.width, 0.4525f * Screen.height, 0.176f * Screen.width, 0.12f * Screen.height * 1.78f), string.Empty, "Selected");
					}
					else if (GUI.Button(new Rect(0.8f * Screen.width, 0.4525f * Screen.height, 0.176f * Screen.width, 0.12f * Screen.height * 1.78f), string.Empty, "Blank"))
					{
						BodyMenu.SelectedLettering = 2;
					}
				}
				else if (PaintCar.Lettering1 >= 52)
				{
					if (BodyMenu.SelectedLettering == 2)
					{
						GUI.Label(new Rect(0.8f * Screen.width, 0.4525f * Screen.height, 0.176f * Screen.width, 0.12f * Screen.height * 1.78f), string.Empty, "Selected");
					}
					else if (GUI.Button(new Rect(0.8f * Screen.width, 0.4525f * Screen.height, 0.176f * Screen.width, 0.12f * Screen.height * 1.78f), string.Empty, "Blank"))
					{
						BodyMenu.SelectedLettering = 2;
					}
				}
				GUI.Label(new Rect(0.8f * Screen.width, 0.0925f * Screen.height, 0.195f * Screen.width, 0.05f * Screen.height), "Body Only", "MainTitle");
				if (PaintCar.Lettering1 == 99 || PaintCar.Lettering2 == 99)
				{
					PaintCar.Lettering1 = 0;
					PaintCar.Lettering2 = 0;
				}
				// The ordinary wrap matches page 1: left from 0 goes to 71, and right from 71 goes
				// to 0. A value of 72 or above, such as a preset set on page 1, moves both layers
				// at once, to 71 on the left arrow and to 0 on the right.
				if (GUI.Button(new Rect(0.78f * Screen.width, 0.22f * Screen.height, 0.03f * Screen.width, 0.05f * Screen.height * 1.78f), string.Empty, "SmallLeft"))
				{
					if (PaintCar.Lettering2 == 0)
					{
						PaintCar.Lettering2 = 71;
					}
					else if (PaintCar.Lettering2 >= 72)
					{
						PaintCar.Lettering1 = 71;
						PaintCar.Lettering2 = 71;
					}
					else
					{
						PaintCar.Lettering2--;
					}
					Memory.RepaintCar = true;
					PaintCar.SavePaint();
					BodyMenu.SelectedLettering = 1;
				}
				if (GUI.Button(new Rect(0.967f * Screen.width, 0.22f * Screen.height, 0.03f * Screen.width, 0.05f * Screen.height * 1.78f), string.Empty, "SmallRight"))
				{
					if (PaintCar.Lettering2 == 71)
					{
						PaintCar.Lettering2 = 0;
					}
					else if (PaintCar.Lettering2 >= 72)
					{
						PaintCar.Lettering1 = 0;
						PaintCar.Lettering2 = 0;
					}
					else
					{
						PaintCar.Lettering2++;
					}
					Memory.RepaintCar = true;
					PaintCar.SavePaint();
					BodyMenu.SelectedLettering = 1;
				}
				if (GUI.Button(new Rect(0.78f * Screen.width, 0.52f * Screen.height, 0.03f * Screen.width, 0.05f * Screen.height * 1.78f), string.Empty, "SmallLeft"))
				{
					if (PaintCar.Lettering1 == 0)
					{
						PaintCar.Lettering1 = 71;
					}
					else if (PaintCar.Lettering1 >= 72)
					{
						PaintCar.Lettering1 = 71;
						PaintCar.Lettering2 = 71;
					}
					else
					{
						PaintCar.Lettering1--;
					}
					Memory.RepaintCar = true;
					PaintCar.SavePaint();
					BodyMenu.SelectedLettering = 2;
				}
				if (GUI.Button(new Rect(0.967f * Screen.width, 0.52f * Screen.height, 0.03f * Screen.width, 0.05f * Screen.height * 1.78f), string.Empty, "SmallRight"))
				{
					if (PaintCar.Lettering1 == 71)
					{
						PaintCar.Lettering1 = 0;
					}
					else if (PaintCar.Lettering1 >= 72)
					{
						PaintCar.Lettering1 = 0;
						PaintCar.Lettering2 = 0;
					}
					else
					{
						PaintCar.Lettering1++;
					}
					Memory.RepaintCar = true;
					PaintCar.SavePaint();
					BodyMenu.SelectedLettering = 2;
				}
			}
			else if (Memory.PartIndex == 3)
			{
				// Page 3, scoop only, works like page 2 but on Scoop1 and Scoop2. Its previews and
				// its 99 reset read the scoop counters.
				if (BodyMenu.keyboard != null)
				{
					BodyMenu.keyboard.text = Memory.PlateID;
				}
				GUI.Label(new Rect(0.788f * Screen.width, 0.38f * Screen.height, 0.2f * Screen.width, 0.05f * Screen.height), "Top Layer", "MainTitle");
				if (PaintCar.Scoop2 == 80)
				{
					if (Memory.VehicleID.Substring(0, 2) == "75")
					{
						GUI.Label(new Rect(0.8f * Screen.width, 0.16f * Screen.height, 0.176f * Screen.width, 0.12f * Screen.height * 1.78f), string.Empty, "VinylTop");
					}
					else
					{
						GUI.Label(new Rect(0.8f * Screen.width, 0.16f * Screen.height, 0.176f * Screen.width, 0.12f * Screen.height * 1.78f), string.Empty, "RSstripes");
					}
					if (BodyMenu.SelectedLettering == 2)
					{
						GUI.Label(new Rect(0.8f * Screen.width, 0.16f * Screen.height, 0.176f * Screen.width, 0.12f * Screen.height * 1.78f), string.Empty, "Selected");
					}
					else if (GUI.Button(new Rect(0.8f * Screen.width, 0.16f * Screen.height, 0.176f * Screen.width, 0.12f * Screen.height * 1.78f), string.Empty, "Blank"))
					{
						BodyMenu.SelectedLettering = 2;
					}
				}
				else if (PaintCar.Scoop2 < 52)
				{
					GUI.Label(new Rect(0.8f * Screen.width, 0.16f * Screen.height, 0.176f * Screen.width, 0.12f * Screen.height * 1.78f), string.Empty, "Lettering" + (PaintCar.Scoop2).ToString("0"));
					if (BodyMenu.SelectedLettering == 1)
					{
						GUI.Label(new Rect(0.8f * Screen.width, 0.16f * Screen.height, 0.176f * Screen.width, 0.12f * Screen.height * 1.78f), string.Empty, "Selected");
					}
					else if (GUI.Button(new Rect(0.8f * Screen.width, 0.16f * Screen.height, 0.176f * Screen.width, 0.12f * Screen.height * 1.78f), string.Empty, "Lettering" + (PaintCar.Scoop2).ToString("0")))
					{
						BodyMenu.SelectedLettering = 1;
					}
				}
				else if (PaintCar.Scoop2 >= 52)
				{
					if (BodyMenu.SelectedLettering == 1)
					{
						GUI.Label(new Rect(0.8f * Screen.width, 0.16f * Screen.height, 0.176f * Screen.width, 0.12f * Screen.height * 1.78f), string.Empty, "Selected");
					}
					else if (GUI.Button(new Rect(0.8f * Screen.width, 0.16f * Screen.height, 0.176f * Screen.width, 0.12f * Screen.height * 1.78f), string.Empty, "Blank"))
					{
						BodyMenu.SelectedLettering = 1;
					}
				}
				GUI.Label(new Rect(0.78f * Screen.width, 0.6725f * Screen.height, 0.2f * Screen.width, 0.05f * Screen.height), "Bottom Layer", "MainTitle");
				if (PaintCar.Scoop1 == 80)
				{
					if (Memory.VehicleID.Substring(0, 2) == "75")
					{
						GUI.Label(new Rect(0.8f * Screen.width, 0.4525f * Screen.height, 0.176f * Screen.width, 0.12f * Screen.height * 1.78f), string.Empty, "VinylTop");
					}
					else
					{
						GUI.Label(new Rect(0.8f * Screen.width, 0.4525f * Screen.height, 0.176f * Screen.width, 0.12f * Screen.height * 1.78f), string.Empty, "RSstripes");
					}
					if (BodyMenu.SelectedLettering == 2)
					{
						GUI.Label(new Rect(0.8f * Screen.width, 0.4525f * Screen.height, 0.176f * Screen.width, 0.12f * Screen.height * 1.78f), string.Empty, "Selected");
					}
					else if (GUI.Button(new Rect(0.8f * Screen.width, 0.4525f * Screen.height, 0.176f * Screen.width, 0.12f * Screen.height * 1.78f), string.Empty, "Blank"))
					{
						BodyMenu.SelectedLettering = 2;
					}
				}
				else if (PaintCar.Scoop1 < 52)
				{
					GUI.Label(new Rect(0.8f * Screen.width, 0.4525f * Screen.height, 0.176f * Screen.width, 0.12f * Screen.height * 1.78f), string.Empty, "Lettering" + (PaintCar.Scoop1).ToString("0"));
					if (BodyMenu.SelectedLettering == 2)
					{
						GUI.Label(new Rect(0.8f * Screen.width, 0.4525f * Screen.height, 0.176f * Screen.width, 0.12f * Screen.height * 1.78f), string.Empty, "Selected");
					}
					else if (GUI.Button(new Rect(0.8f * Screen.width, 0.4525f * Screen.height, 0.176f * Screen.width, 0.12f * Screen.height * 1.78f), string.Empty, "Blank"))
					{
						BodyMenu.SelectedLettering = 2;
					}
				}
				else if (PaintCar.Scoop1 >= 52)
				{
					if (BodyMenu.SelectedLettering == 2)
					{
						GUI.Label(new Rect(0.8f * Screen.width, 0.4525f * Screen.height, 0.176f * Screen.width, 0.12f * Screen.height * 1.78f), string.Empty, "Selected");
					}
					else if (GUI.Button(new Rect(0.8f * Screen.width, 0.4525f * Screen.height, 0.176f * Screen.width, 0.12f * Screen.height * 1.78f), string.Empty, "Blank"))
					{
						BodyMenu.SelectedLettering = 2;
					}
				}
				GUI.Label(new Rect(0.8f * Screen.width, 0.0925f * Screen.height, 0.195f * Screen.width, 0.05f * Screen.height), "Scoop Only", "MainTitle");
				if (PaintCar.Scoop1 == 99 || PaintCar.Scoop2 == 99)
				{
					PaintCar.Scoop1 = 0;
					PaintCar.Scoop2 = 0;
				}
				// The scoop arrows use the same wrap as the body page. A preset of 72 or above is
				// cleared from both scoop layers at once.
				if (GUI.Button(new Rect(0.78f * Screen.width, 0.22f * Screen.height, 0.03f * Screen.width, 0.05f * Screen.height * 1.78f), string.Empty, "SmallLeft"))
				{
					if (PaintCar.Scoop2 == 0)
					{
						PaintCar.Scoop2 = 71;
					}
					else if (PaintCar.Scoop2 >= 72)
					{
						PaintCar.Scoop1 = 71;
						PaintCar.Scoop2 = 71;
					}
					else
					{
						PaintCar.Scoop2--;
					}
					Memory.RepaintCar = true;
					PaintCar.SavePaint();
					BodyMenu.SelectedLettering = 1;
				}
				if (GUI.Button(new Rect(0.967f * Screen.width, 0.22f * Screen.height, 0.03f * Screen.width, 0.05f * Screen.height * 1.78f), string.Empty, "SmallRight"))
				{
					if (PaintCar.Scoop2 == 71)
					{
						PaintCar.Scoop2 = 0;
					}
					else if (PaintCar.Scoop2 >= 72)
					{
						PaintCar.Scoop1 = 0;
						PaintCar.Scoop2 = 0;
					}
					else
					{
						PaintCar.Scoop2++;
					}
					Memory.RepaintCar = true;
					PaintCar.SavePaint();
					BodyMenu.SelectedLettering = 1;
				}
				if (GUI.Button(new Rect(0.78f * Screen.width, 0.52f * Screen.height, 0.03f * Screen.width, 0.05f * Screen.height * 1.78f), string.Empty, "SmallLeft"))
				{
					if (PaintCar.Scoop1 == 0)
					{
						PaintCar.Scoop1 = 71;
					}
					else if (PaintCar.Scoop1 >= 72)
					{
						PaintCar.Scoop1 = 71;
						PaintCar.Scoop2 = 71;
					}
					else
					{
						PaintCar.Scoop1--;
					}
					Memory.RepaintCar = true;
					PaintCar.SavePaint();
					BodyMenu.SelectedLettering = 2;
				}
				if (GUI.Button(new Rect(0.967f * Screen.width, 0.52f * Screen.height, 0.03f * Screen.width, 0.05f * Screen.height * 1.78f), string.Empty, "SmallRight"))
				{
					if (PaintCar.Scoop1 == 71)
					{
						PaintCar.Scoop1 = 0;
					}
					else if (PaintCar.Scoop1 >= 72)
					{
						PaintCar.Scoop1 = 0;
						PaintCar.Scoop2 = 0;
					}
					else
					{
						PaintCar.Scoop1++;
					}
					Memory.RepaintCar = true;
					PaintCar.SavePaint();
					BodyMenu.SelectedLettering = 2;
				}
			}
			else if (Memory.PartIndex == 4)
			{
				// Page 4, wing only, works like page 2 on Wing1 and Wing2, with the same previews,
				// reset and wrap rules.
				if (BodyMenu.keyboard != null)
				{
					BodyMenu.keyboard.text = Memory.PlateID;
				}
				GUI.Label(new Rect(0.788f * Screen.width, 0.38f * Screen.height, 0.2f * Screen.width, 0.05f * Screen.height), "Top Layer", "MainTitle");
				if (PaintCar.Wing2 == 80)
				{
					if (Memory.VehicleID.Substring(0, 2) == "75")
					{
						GUI.Label(new Rect(0.8f * Screen.width, 0.16f * Screen.height, 0.176f * Screen.width, 0.12f * Screen.height * 1.78f), string.Empty, "VinylTop");
					}
					else
					{
						GUI.Label(new Rect(0.8f * Screen.width, 0.16f * Screen.height, 0.176f * Screen.width, 0.12f * Screen.height * 1.78f), string.Empty, "RSstripes");
					}
					if (BodyMenu.SelectedLettering == 2)
					{
						GUI.Label(new Rect(0.8f * Screen.width, 0.16f * Screen.height, 0.176f * Screen.width, 0.12f * Screen.height * 1.78f), string.Empty, "Selected");
					}
					else if (GUI.Button(new Rect(0.8f * Screen.width, 0.16f * Screen.height, 0.176f * Screen.width, 0.12f * Screen.height * 1.78f), string.Empty, "Blank"))
					{
						BodyMenu.SelectedLettering = 2;
					}
				}
				else if (PaintCar.Wing2 < 52)
				{
					GUI.Label(new Rect(0.8f * Screen.width, 0.16f * Screen.height, 0.176f * Screen.width, 0.12f * Screen.height * 1.78f), string.Empty, "Lettering" + (PaintCar.Wing2).ToString("0"));
					if (BodyMenu.SelectedLettering == 1)
					{
						GUI.Label(new Rect(0.8f * Screen.width, 0.16f * Screen.height, 0.176f * Screen.width, 0.12f * Screen.height * 1.78f), string.Empty, "Selected");
					}
					else if (GUI.Button(new Rect(0.8f * Screen.width, 0.16f * Screen.height, 0.176f * Screen.width, 0.12f * Screen.height * 1.78f), string.Empty, "Lettering" + (PaintCar.Wing2).ToString("0")))
					{
						BodyMenu.SelectedLettering = 1;
					}
				}
				else if (PaintCar.Wing2 >= 52)
				{
					if (BodyMenu.SelectedLettering == 1)
					{
						GUI.Label(new Rect(0.8f * Screen.width, 0.16f * Screen.height, 0.176f * Screen.width, 0.12f * Screen.height * 1.78f), string.Empty, "Selected");
					}
					else if (GUI.Button(new Rect(0.8f * Screen.width, 0.16f * Screen.height, 0.176f * Screen.width, 0.12f * Screen.height * 1.78f), string.Empty, "Blank"))
					{
						BodyMenu.SelectedLettering = 1;
					}
				}
				GUI.Label(new Rect(0.78f * Screen.width, 0.6725f * Screen.height, 0.2f * Screen.width, 0.05f * Screen.height), "Bottom Layer", "MainTitle");
				if (PaintCar.Wing1 == 80)
				{
					if (Memory.VehicleID.Substring(0, 2) == "75")
					{
						GUI.Label(new Rect(0.8f * Screen.width, 0.4525f * Screen.height, 0.176f * Screen.width, 0.12f * Screen.height * 1.78f), string.Empty, "VinylTop");
					}
					else
					{
						GUI.Label(new Rect(0.8f * Screen.width, 0.4525f * Screen.height, 0.176f * Screen.width, 0.12f * Screen.height * 1.78f), string.Empty, "RSstripes");
					}
					if (BodyMenu.SelectedLettering == 2)
					{
						GUI.Label(new Rect(0.8f * Screen.width, 0.4525f * Screen.height, 0.176f * Screen.width, 0.12f * Screen.height * 1.78f), string.Empty, "Selected");
					}
					else if (GUI.Button(new Rect(0.8f * Screen.width, 0.4525f * Screen.height, 0.176f * Screen.width, 0.12f * Screen.height * 1.78f), string.Empty, "Blank"))
					{
						BodyMenu.SelectedLettering = 2;
					}
				}
				else if (PaintCar.Wing1 < 52)
				{
					GUI.Label(new Rect(0.8f * Screen.width, 0.4525f * Screen.height, 0.176f * Screen.width, 0.12f * Screen.height * 1.78f), string.Empty, "Lettering" + (PaintCar.Wing1).ToString("0"));
					if (BodyMenu.SelectedLettering == 2)
					{
						GUI.Label(new Rect(0.8f * Screen.width, 0.4525f * Screen.height, 0.176f * Screen.width, 0.12f * Screen.height * 1.78f), string.Empty, "Selected");
					}
					else if (GUI.Button(new Rect(0.8f * Screen.width, 0.4525f * Screen.height, 0.176f * Screen.width, 0.12f * Screen.height * 1.78f), string.Empty, "Blank"))
					{
						BodyMenu.SelectedLettering = 2;
					}
				}
				else if (PaintCar.Wing1 >= 52)
				{
					if (BodyMenu.SelectedLettering == 2)
					{
						GUI.Label(new Rect(0.8f * Screen.width, 0.4525f * Screen.height, 0.176f * Screen.width, 0.12f * Screen.height * 1.78f), string.Empty, "Selected");
					}
					else if (GUI.Button(new Rect(0.8f * Screen.width, 0.4525f * Screen.height, 0.176f * Screen.width, 0.12f * Screen.height * 1.78f), string.Empty, "Blank"))
					{
						BodyMenu.SelectedLettering = 2;
					}
				}
				GUI.Label(new Rect(0.8f * Screen.width, 0.0925f * Screen.height, 0.195f * Screen.width, 0.05f * Screen.height), "Wing Only", "MainTitle");
				if (PaintCar.Wing1 == 99 || PaintCar.Wing2 == 99)
				{
					PaintCar.Wing1 = 0;
					PaintCar.Wing2 = 0;
				}
				if (GUI.Button(new Rect(0.78f * Screen.width, 0.22f * Screen.height, 0.03f * Screen.width, 0.05f * Screen.height * 1.78f), string.Empty, "SmallLeft"))
				{
					if (PaintCar.Wing2 == 0)
					{
						PaintCar.Wing2 = 71;
					}
					else if (PaintCar.Wing2 >= 72)
					{
						PaintCar.Wing1 = 71;
						PaintCar.Wing2 = 71;
					}
					else
					{
						PaintCar.Wing2--;
					}
					Memory.RepaintCar = true;
					PaintCar.SavePaint();
					BodyMenu.SelectedLettering = 1;
				}
				if (GUI.Button(new Rect(0.967f * Screen.width, 0.22f * Screen.height, 0.03f * Screen.width, 0.05f * Screen.height * 1.78f), string.Empty, "SmallRight"))
				{
					if (PaintCar.Wing2 == 71)
					{
						PaintCar.Wing2 = 0;
					}
					else if (PaintCar.Wing2 >= 72)
					{
						PaintCar.Wing1 = 0;
						PaintCar.Wing2 = 0;
					}
					else
					{
						PaintCar.Wing2++;
					}
					Memory.RepaintCar = true;
					PaintCar.SavePaint();
					BodyMenu.SelectedLettering = 1;
				}
				if (GUI.Button(new Rect(0.78f * Screen.width, 0.52f * Screen.height, 0.03f * Screen.width, 0.05f * Screen.height * 1.78f), string.Empty, "SmallLeft"))
				{
					if (PaintCar.Wing1 == 0)
					{
						PaintCar.Wing1 = 71;
					}
					else if (PaintCar.Wing1 >= 72)
					{
						PaintCar.Wing1 = 71;
						PaintCar.Wing2 = 71;
					}
					else
					{
						PaintCar.Wing1--;
					}
					Memory.RepaintCar = true;
					PaintCar.SavePaint();
					BodyMenu.SelectedLettering = 2;
				}
				if (GUI.Button(new Rect(0.967f * Screen.width, 0.52f * Screen.height, 0.03f * Screen.width, 0.05f * Screen.height * 1.78f), string.Empty, "SmallRight"))
				{
					if (PaintCar.Wing1 == 71)
					{
						PaintCar.Wing1 = 0;
					}
					else if (PaintCar.Wing1 >= 72)
					{
						PaintCar.Wing1 = 0;
						PaintCar.Wing2 = 0;
					}
					else
					{
						PaintCar.Wing1++;
					}
					Memory.RepaintCar = true;
					PaintCar.SavePaint();
					BodyMenu.SelectedLettering = 2;
				}
			}
			else if (Memory.PartIndex == 5)
			{
				// Page 5 holds the body-trim choice and the license plate editor. Neither appears
				// on the other pages.
				GUI.Label(new Rect(0.8f * Screen.width, 0.0925f * Screen.height, 0.195f * Screen.width, 0.05f * Screen.height), "Options", "MainTitle");
				GUI.Label(new Rect(0.788f * Screen.width, 0.1725f * Screen.height, 0.2f * Screen.width, 0.05f * Screen.height), "Body Trim", "MainTitle");
				// Trim is a radio group over PaintCar.TrimOption 0 to 3. The current option draws
				// as a filled marker with a plain label. Every other option draws as two buttons,
				// the marker and the text, and either one selects it and raises RepaintCar.
				// Nothing here calls SavePaint, unlike the layer arrows.
				if (PaintCar.TrimOption == 0)
				{
					GUI.Label(new Rect(0.82f * Screen.width, 0.255f * Screen.height, 0.02f * Screen.width, 0.02f * Screen.width), string.Empty, "OptionOn");
					GUI.Label(new Rect(0.85f * Screen.width, 0.2475f * Screen.height, 0.15f * Screen.width, 0.05f * Screen.height), "Chrome", "Specifications");
				}
				else
				{
					if (GUI.Button(new Rect(0.82f * Screen.width, 0.255f * Screen.height, 0.02f * Screen.width, 0.02f * Screen.width), string.Empty, "OptionOff"))
					{
						PaintCar.TrimOption = 0;
						Memory.RepaintCar = true;
					}
					if (GUI.Button(new Rect(0.85f * Screen.width, 0.2475f * Screen.height, 0.15f * Screen.width, 0.05f * Screen.height), "Chrome", "Specifications"))
					{
						PaintCar.TrimOption = 0;
						Memory.RepaintCar = true;
					}
				}
				if (PaintCar.TrimOption == 1)
				{
					GUI.Label(new Rect(0.82f * Screen.width, 0.31f * Screen.height, 0.02f * Screen.width, 0.02f * Screen.width), string.Empty, "OptionOn");
					GUI.Label(new Rect(0.85f * Screen.width, 0.3025f * Screen.height, 0.15f * Screen.width, 0.05f * Screen.height), "Gray / Silver", "Specifications");
				}
				else
				{
					if (GUI.Button(new Rect(0.82f * Screen.width, 0.31f * Screen.height, 0.02f * Screen.width, 0.02f * Screen.width), string.Empty, "OptionOff"))
					{
						PaintCar.TrimOption = 1;
						Memory.RepaintCar = true;
					}
					if (GUI.Button(new Rect(0.85f * Screen.width, 0.3025f * Screen.height, 0.15f * Screen.width, 0.05f * Screen.height), "Gray / Silver", "Specifications"))
					{
						PaintCar.TrimOption = 1;
						Memory.RepaintCar = true;
					}
				}
				if (PaintCar.TrimOption == 2)
				{
					GUI.Label(new Rect(0.82f * Screen.width, 0.365f * Screen.height, 0.02f * Screen.width, 0.02f * Screen.width), string.Empty, "OptionOn");
					GUI.Label(new Rect(0.85f * Screen.width, 0.3575f * Screen.height, 0.15f * Screen.width, 0.05f * Screen.height), "Body Color", "Specifications");
				}
				else
				{
					if (GUI.Button(new Rect(0.82f * Screen.width, 0.365f * Screen.height, 0.02f * Screen.width, 0.02f * Screen.width), string.Empty, "OptionOff"))
					{
						PaintCar.TrimOption = 2;
						Memory.RepaintCar = true;
					}
					if (GUI.Button(new Rect(0.85f * Screen.width, 0.3575f * Screen.height, 0.15f * Screen.width, 0.05f * Screen.height), "Body Color", "Specifications"))
					{
						PaintCar.TrimOption = 2;
						Memory.RepaintCar = true;
					}
				}
				if (PaintCar.TrimOption == 3)
				{
					GUI.Label(new Rect(0.82f * Screen.width, 0.42f * Screen.height, 0.02f * Screen.width, 0.02f * Screen.width), string.Empty, "OptionOn");
					GUI.Label(new Rect(0.85f * Screen.width, 0.4125f * Screen.height, 0.15f * Screen.width, 0.05f * Screen.height), "Murder Black", "Specifications");
				}
				else
				{
					if (GUI.Button(new Rect(0.82f * Screen.width, 0.42f * Screen.height, 0.02f * Screen.width, 0.02f * Screen.width), string.Empty, "OptionOff"))
					{
						PaintCar.TrimOption = 3;
						Memory.RepaintCar = true;
					}
					if (GUI.Button(new Rect(0.85f * Screen.width, 0.4125f * Screen.height, 0.15f * Screen.width, 0.05f * Screen.height), "Murder Black", "Specifications"))
					{
						PaintCar.TrimOption = 3;
						Memory.RepaintCar = true;
					}
				}
				GUI.Label(new Rect(0.788f * Screen.width, 0.51f * Screen.height, 0.2f * Screen.width, 0.05f * Screen.height), "License Plates", "MainTitle");
				GUI.Label(new Rect(0.82f * Screen.width, 0.58f * Screen.height, 0.14f * Screen.width, 0.12f * Screen.height), string.Empty, "LicensePlates");
				// The plate is a button showing Memory.PlateID. Tapping it opens a single-line
				// keyboard and sets StickerEditChoice to 0, so the sticker commit on the
				// spray-body screen, which needs a non-zero choice, ignores this keyboard.
				if (GUI.Button(new Rect(0.82f * Screen.width, 0.58f * Screen.height, 0.14f * Screen.width, 0.12f * Screen.height), Memory.PlateID, "LicensePlatesText"))
				{
					BodyMenu.keyboard = TouchScreenKeyboard.Open(Memory.PlateID, TouchScreenKeyboardType.ASCIICapable, false);
					this.StickerEditChoice = 0;
				}
				// The plate commit runs on every call while the closed keyboard reports done and
				// not cancelled; it has no last-text guard. It cuts the text to 7 characters and
				// applies the same block list. InstallPlate is raised only when the result differs
				// from the current plate, so later repeats raise nothing.
				if (BodyMenu.keyboard != null && BodyMenu.keyboard.done && !BodyMenu.keyboard.wasCanceled)
				{
					if (BodyMenu.keyboard.text.Length > 7)
					{
						BodyMenu.keyboard.text = BodyMenu.keyboard.text.Substring(0, 7);
					}
					if (BodyMenu.keyboard.text.ToLower().Contains("shit"))
					{
						BodyMenu.keyboard.text = "BANNED";
					}
					else if (BodyMenu.keyboard.text.ToLower().Contains("damn"))
					{
						BodyMenu.keyboard.text = "BANNED";
					}
					else if (BodyMenu.keyboard.text.ToLower().Contains("fuck"))
					{
						BodyMenu.keyboard.text = "BANNED";
					}
					else if (BodyMenu.keyboard.text.ToLower().Contains("cunt"))
					{
						BodyMenu.keyboard.text = "BANNED";
					}
					else if (BodyMenu.keyboard.text.ToLower().Contains("pussy"))
					{
						BodyMenu.keyboard.text = "BANNED";
					}
					else if (BodyMenu.keyboard.text.ToLower().Contains("god dam"))
					{
						BodyMenu.keyboard.text = "BANNED";
					}
					else if (BodyMenu.keyboard.text.ToLower().Contains("ass"))
					{
						BodyMenu.keyboard.text = "BANNED";
					}
					else if (BodyMenu.keyboard.text.ToLower().Contains("bitch"))
					{
						BodyMenu.keyboard.text = "BANNED";
					}
					else if (BodyMenu.keyboard.text.ToLower().Contains("cock"))
					{
						BodyMenu.keyboard.text = "BANNED";
					}
					else if (BodyMenu.keyboard.text.ToLower().Contains("cum"))
					{
						BodyMenu.keyboard.text = "BANNED";
					}
					else if (BodyMenu.keyboard.text.ToLower().Contains("slut"))
					{
						BodyMenu.keyboard.text = "BANNED";
					}
					else if (BodyMenu.keyboard.text.ToLower().Contains("nigger"))
					{
						BodyMenu.keyboard.text = "BANNED";
					}
					else if (BodyMenu.keyboard.text.ToLower().Contains("dick"))
					{
						BodyMenu.keyboard.text = "BANNED";
					}
					else if (BodyMenu.keyboard.text.ToLower().Contains("whore"))
					{
						BodyMenu.keyboard.text = "BANNED";
					}
					if (Memory.PlateID != BodyMenu.keyboard.text)
					{
						Memory.InstallPlate = true;
					}
					// The plate ID is assigned even when it is unchanged. Only the flag above
					// depends on the comparison.
					Memory.PlateID = BodyMenu.keyboard.text;
				}
				// While the plate keyboard is open, its live text is cut to 7 characters on every
				// call.
				if (BodyMenu.keyboard != null && !BodyMenu.keyboard.wasCanceled && BodyMenu.keyboard.active && BodyMenu.keyboard.text.Length > 7)
				{
					BodyMenu.keyboard.text = BodyMenu.keyboard.text.Substring(0, 7);
				}
			}
			// Page arrows. When HasCustomPaint(null, null) returns anything other than the enum's
			// default (zero) value, left jumps straight to page 1 and right straight to page 5,
			// skipping pages 2 to 4. Otherwise the arrows step by one within 1 to 5.
			if (Memory.PartIndex > 1 && GUI.Button(new Rect(0.769f * Screen.width, 0.315f * Screen.height, Screen.width / 21, Screen.height / 5), string.Empty, "LeftArrow"))
			{
				if (Memory.HasCustomPaint(null, null) != default(Memory.RealRacer))
				{
					Memory.PartIndex = 1;
				}
				else
				{
					Memory.PartIndex--;
				}
			}
			if (Memory.PartIndex < 5 && GUI.Button(new Rect(0.96f * Screen.width, 0.315f * Screen.height, Screen.width / 21, Screen.height / 5), string.Empty, "RightArrow"))
			{
				if (Memory.HasCustomPaint(null, null) != default(Memory.RealRacer))
				{
					Memory.PartIndex = 5;
					return;
				}
				Memory.PartIndex++;
			}
		}
	}

	/// <summary>
	/// Skin loaded from Resources on the first OnGUI call. The font sizes of its styles are
	/// rewritten on every call.
	/// </summary>
	private GUISkin gSkin;

	/// <summary>
	/// One keyboard, public and static, shared by the rear-sticker, side-sticker and plate editors
	/// and by every BodyMenu instance. The sticker commit decides its target from
	/// StickerEditChoice. The plate commit runs whenever page 5 of the graphics screen is open.
	/// </summary>
	public static TouchScreenKeyboard keyboard;

	/// <summary>
	/// Highlighted graphics layer: 1 for the top layer (fields ending in 2), 2 for the bottom
	/// layer. It is set by the layer arrows and preview buttons and reset to 1 after a custom-paint
	/// purchase.
	/// </summary>
	public static int SelectedLettering = 1;

	/// <summary>
	/// Gold price shown and charged for the browsed item, overwritten by each screen on every call.
	/// It starts at 5, the same as the custom-paint price.
	/// </summary>
	private int GoldPrice = 5;

	/// <summary>
	/// Cash price passed to SubtractModCash, overwritten per screen. It starts at 5000, the
	/// custom-paint cash price.
	/// </summary>
	private int CashPrice = 5000;

	/// <summary>
	/// Name shown under the part image. It is left unchanged when the index matches no named case.
	/// </summary>
	private string PartName = string.Empty;

	/// <summary>
	/// Which text the keyboard is editing: 0 the plate, 1 the rear sticker, 2 the side stickers.
	/// </summary>
	private int StickerEditChoice;

	/// <summary>
	/// Last sticker text committed. It is compared with the done keyboard's text so that each edit
	/// is applied only once.
	/// </summary>
	private string keyboardTextOld = string.Empty;

	/// <summary>
	/// Preview copy of the vehicle ID with the browsed part spliced in, public and static so any
	/// script can read it. Start replaces the initial "00" with the live ID.
	/// </summary>
	public static string VehicleID = "00";

	/// <summary>
	/// The preview ID as it stood after the last Update that ran outside the excluded screens.
	/// </summary>
	public static string VehicleIDOld = "00";
}

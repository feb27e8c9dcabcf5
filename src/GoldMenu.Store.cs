/*
 * Draws the Gold and Cash store screens each frame with IMGUI while Memory.GameScreen names one of
 * them, and otherwise only notes which screen is current. Each product button clears
 * MainMenu.PopUpText and then hands its product id to the scene's Purchaser, so the label shows
 * only what was set from that purchase on. A toggle swaps between the two lists, and Back restores
 * the noted screen.
 */
using UnityEngine;

/// <summary>
/// The store screens: Gold lists the gold products and the real racers, Cash the cash products
/// that GooglePaymentManager.Purchaser registers, each bought through it; Back returns to the
/// screen the player came from.
/// </summary>
public partial class GoldMenu
{
    private GUISkin gSkin;
    private string returnScreen = "Main";

    private void OnGUI()
    {
        if (Memory.GameScreen != "Gold" && Memory.GameScreen != "Cash")
        {
            // Any other screen is recorded every frame, so returnScreen holds the last screen
            // before the store; swapping between Gold and Cash never overwrites it.
            returnScreen = Memory.GameScreen;
            return;
        }
        // Until the skin loads, a frame returns here and draws nothing; the store starts drawing
        // on the next frame.
        if (gSkin == null)
        {
            gSkin = Resources.Load("GUI_Garage") as GUISkin;
            return;
        }
        GUI.skin = gSkin;
        GUI.depth = 3;
        string[] products = Memory.GameScreen == "Gold"
            ? new string[] { GooglePaymentManager.Purchaser.gold5, GooglePaymentManager.Purchaser.gold10, GooglePaymentManager.Purchaser.gold25, GooglePaymentManager.Purchaser.gold75, GooglePaymentManager.Purchaser.gold150, GooglePaymentManager.Purchaser.gold300, GooglePaymentManager.Purchaser.gold500,
                GooglePaymentManager.Purchaser._999_Sullivan, GooglePaymentManager.Purchaser._999_Farmtruck, GooglePaymentManager.Purchaser._999_Disco3, GooglePaymentManager.Purchaser._999_Monza, GooglePaymentManager.Purchaser._999_Youngblood, GooglePaymentManager.Purchaser._999_Azn,
                GooglePaymentManager.Purchaser._999_Shocker, GooglePaymentManager.Purchaser._999_Aftershock, GooglePaymentManager.Purchaser._999_Dragzine, GooglePaymentManager.Purchaser._999_Doc, GooglePaymentManager.Purchaser._999_Megalodon, GooglePaymentManager.Purchaser._999_Boostedgt }
            : new string[] { GooglePaymentManager.Purchaser.cash25k, GooglePaymentManager.Purchaser.cash100k, GooglePaymentManager.Purchaser.cash250k, GooglePaymentManager.Purchaser.cash500k, GooglePaymentManager.Purchaser.cash1m };
        for (int i = 0; i < products.Length; i++)
        {
            // Buttons fill a four-column grid, left to right and then down: product 5 sits in
            // column 1, row 1, at 0.29 of the width and 0.34 of the height. The 18 Gold products
            // take five rows, the last at 0.61.
            if (GUI.Button(new Rect((0.1f + 0.19f * (i % 4)) * Screen.width, (0.25f + 0.09f * (i / 4)) * Screen.height, 0.18f * Screen.width, 0.075f * Screen.height), products[i], "PartsButton"))
            {
                MainMenu.PopUpText = string.Empty;
                FindObjectOfType<GooglePaymentManager.Purchaser>().BuyConsumable(products[i]);
            }
        }
        if (GUI.Button(new Rect(0.1f * Screen.width, 0.15f * Screen.height, 0.18f * Screen.width, 0.075f * Screen.height), Memory.GameScreen == "Gold" ? "Cash" : "Gold", "PartsButton"))
        {
            Memory.GameScreen = Memory.GameScreen == "Gold" ? "Cash" : "Gold";
            MainMenu.PopUpText = string.Empty;
        }
        if (MainMenu.PopUpText != string.Empty)
        {
            GUI.Label(new Rect(0.3f * Screen.width, 0.7f * Screen.height, 0.4f * Screen.width, 0.075f * Screen.height), MainMenu.PopUpText, "PartsText");
        }
        // A square back button, a fifth of the screen height on a side, in the top right corner.
        if (GUI.Button(new Rect(Screen.width - Screen.height / 5 - 0.01f * Screen.width, 0.01f * Screen.height, Screen.height / 5, Screen.height / 5), string.Empty, "Back"))
        {
            MainMenu.PopUpText = string.Empty;
            Memory.GameScreen = returnScreen;
        }
    }
}

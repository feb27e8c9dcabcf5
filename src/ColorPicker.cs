/*
 * Draws a car paint picker with Unity's immediate-mode GUI and turns single-finger taps into
 * full-screen toggles. Start resamples two colour-chart textures to a fixed fraction of the
 * screen. OnGUI lets the player press a chart or a preset swatch, drag two sliders that set the
 * position and scale of graphics slots, or swap the two slots. It writes the results into static
 * PaintCar and Memory fields and raises Memory.RepaintCar. Update runs only on touch devices and
 * detects taps that drive the Memory.FullScreen, Memory.FullScreenBack and TBOrbit.FullScreen
 * flags that OnGUI reads. Both methods stop early while UIImageSpinner reports loading.
 */
using UnityEngine;
using System;

/// <summary>
/// Unity calls Start once, then Update every frame and OnGUI for every GUI event. State is split
/// between these instance fields and the static Memory, PaintCar, BodyMenu and TBOrbit members,
/// which this class reads and writes in place each time.
/// </summary>
public class ColorPicker : MonoBehaviour
{
    public Texture2D colorPicker;
    /// <summary>
    /// Horizontal slider art. The background spans the whole track, the foreground is clipped to
    /// the filled part, and the roller marks the edge of the fill. These public textures are
    /// assigned in the Inspector.
    /// </summary>
    public Texture2D bgHorizontalImage;
    public Texture2D HorizontalImage;
    public Texture2D HorizontalRoller;
    /// <summary>
    /// Vertical slider art, used the same way for the scale value. The foreground is clipped from
    /// the top, so the visible part grows as the scale shrinks.
    /// </summary>
    public Texture2D bgVerticalImage;
    public Texture2D VerticalImage;
    public Texture2D VerticalRoller;
    /// <summary>
    /// Last chart press in pixels, measured from the chart group's top-left corner. Starting at 100
    /// puts the pointer marker 100 pixels into the chart before the first press. The marker is
    /// hidden only when either coordinate is 0.
    /// </summary>
    private int mouseX = 100;
    private int mouseY = 100;
    /// <summary>
    /// Last slider press as a fraction of screen width (mouseX2) and screen height (mouseY2). They
    /// are static, so every ColorPicker instance shares them. Each press recomputes them from the
    /// mouse; they are never read back to draw the sliders.
    /// </summary>
    public static float mouseX2 = 100;
    public static float mouseY2 = 100;
    /// <summary>
    /// Resampled copies of the two chart resources, made in Start. Page 1 shows newtexture and page
    /// 2 shows newtexture2. OnGUI sizes the hit area from newtexture for both pages, which works
    /// because Start builds both at the same size.
    /// </summary>
    private Texture2D newtexture;
    private Texture2D newtexture2;
    /// <summary>
    /// Body colour waiting to be applied: either a chart sample scaled to two-thirds or a preset
    /// swatch value. It is copied into PaintCar.ColorRed, ColorGreen and ColorBlue only on an event
    /// in which a pick happened.
    /// </summary>
    private Color color = new Color(1, 1, 1, 1);
    /// <summary>
    /// Graphics colour, taken from the chart without scaling. It is copied into the Lettering,
    /// Scoop or Wing colour fields chosen by Memory.PartIndex and BodyMenu.SelectedLettering.
    /// </summary>
    private Color colorGraphics = new Color(1, 1, 1, 1);
    /// <summary>
    /// Bounds of the tap window, set on the last TouchPhase.Began that landed inside the central
    /// screen box. They start at 0, and the end checks are strict comparisons, so nothing can fall
    /// inside a 0-to-0 window. As a result no tap registers until a touch has first begun inside
    /// the box.
    /// </summary>
    private float mouseX3Low;
    private float mouseY3Low;
    private float mouseX3High;
    private float mouseY3High;
    /// <summary>
    /// Chart page shown by this picker, 1 or 2, toggled by the arrow buttons. It is separate from
    /// Memory.PartIndex, which chooses the car part that the sliders and the graphics colour
    /// affect.
    /// </summary>
    private int PartIndex = 1;
    /// <summary>
    /// Axis the sliders edit. False edits the Y position and Y scale fields, true edits the X
    /// fields. The buttons in the graphics section flip it, and it keeps its value across frames
    /// and screens.
    /// </summary>
    private bool XY;

    /// <summary>
    /// Builds the charts once at 17% of screen width by 53% of screen height, so each chart texel
    /// maps to one GUI pixel. OnGUI can then use the mouse position inside the chart group directly
    /// as a pixel index. For example, at 1024x768 Convert.ToInt32 rounds 174.08 and 407.04, giving
    /// a 174x407 chart. A later resolution change does not resize the charts.
    /// </summary>
    private void Start()
    {
        newtexture = Combine(Resources.Load("Lettering/ColorChartLeft") as Texture2D, Convert.ToInt32(0.17f * Screen.width), Convert.ToInt32(0.53f * Screen.height));
        // The second chart gets the same target size as the first. OnGUI depends on this because
        // it sizes both pages from newtexture.
        newtexture2 = Combine(Resources.Load("Lettering/ColorChartLeft2") as Texture2D, Convert.ToInt32(0.17f * Screen.width), Convert.ToInt32(0.53f * Screen.height));

        // Skin holding the named custom styles (Back, Pointer, LeftArrow, RightArrow, the Color
        // swatches, Swap and the X/Y styles) that OnGUI asks for by string. It is assigned to
        // GUI.skin at the start of every OnGUI call.
        gSkin = Resources.Load("GUI_ColorPicker") as GUISkin;
    }

    private const string QUALIFYING_PASS = "Qualifying Pass";

    /// <summary>
    /// Detects taps on touch devices and drives the full-screen flags. When the device reports no
    /// touch support, this method only refreshes isLoading.
    /// </summary>
    private void Update()
    {
        // Cached here for OnGUI, which returns early on the same flag. While the spinner shows,
        // both tap handling and drawing pause.
        isLoading = UIImageSpinner.IsLoading;
        if (isLoading) return;

        if (Input.touchSupported) // mobile edition
        {
            // Any screen whose name contains Paint uses a two-step scheme. A tap in normal view
            // enters full screen, and a tap in full screen sets FullScreenBack so that OnGUI shows
            // the Back button. Only single-finger touches count, because touchCount must be
            // exactly 1.
            if (Memory.GameScreen.Contains("Paint"))
            {
                if (Input.touchCount == 1)
                {
                    // Already in full screen with the Back button not yet shown: a tap reveals the
                    // Back button. Once FullScreenBack is true, this branch does nothing further,
                    // and leaving full screen is done through the Back button in OnGUI.
                    if (Memory.FullScreen)
                    {
                        if (!Memory.FullScreenBack)
                        {
                            // A tap is a touch that ends strictly inside the ±10-pixel window
                            // recorded when it began. For example, a touch beginning at (500, 400)
                            // sets the window to 490–510 by 390–410. Ending at (505, 402) counts
                            // as a tap; ending at (520, 400) does not.
                            if (Input.GetTouch(0).phase == TouchPhase.Ended)
                            {
                                if (Input.GetTouch(0).position.x > mouseX3Low)
                                {
                                    if (Input.GetTouch(0).position.x < mouseX3High)
                                    {
                                        if (Input.GetTouch(0).position.y > mouseY3Low)
                                        {
                                            if (Input.GetTouch(0).position.y < mouseY3High)
                                            {
                                                // FullScreenDelay must have run down to 0 or below
                                                // before a tap may set full screen. FullScreenBack
                                                // is set in either case.
                                                if (Memory.FullScreenDelay <= 0)
                                                {
                                                    Memory.FullScreen = true;
                                                    TBOrbit.FullScreen = true;
                                                }

                                                Memory.FullScreenBack = true;
                                            }
                                        }
                                    }
                                }
                            }
                            else if (Input.GetTouch(0).phase == TouchPhase.Began)
                            {
                                // Only touches that begin inside the middle 40% of the screen on
                                // both axes (30% to 70%) start a tap. A touch beginning outside
                                // that box leaves the window from the previous in-box touch
                                // unchanged.
                                if (Input.GetTouch(0).position.x > 0.3f * Screen.width)
                                {
                                    if (Input.GetTouch(0).position.x < 0.7f * Screen.width)
                                    {
                                        if (Input.GetTouch(0).position.y > 0.3f * Screen.height)
                                        {
                                            if (Input.GetTouch(0).position.y < 0.7f * Screen.height)
                                            {
                                                // The window is 20 pixels wide and tall, centred on
                                                // where the touch began. It uses the same
                                                // bottom-left-origin touch coordinates as the Ended
                                                // check, so no flip is needed.
                                                mouseX3Low = Input.GetTouch(0).position.x - 10;
                                                mouseX3High = Input.GetTouch(0).position.x + 10;
                                                mouseY3Low = Input.GetTouch(0).position.y - 10;
                                                mouseY3High = Input.GetTouch(0).position.y + 10;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (Memory.LoggedIn == 1)
                    {
                        // Normal view while logged in (Memory.LoggedIn == 1): a tap enters full
                        // screen with FullScreenBack cleared. The next tap then goes through the
                        // branch above and reveals the Back button. When not logged in and not in
                        // full screen, taps on Paint screens do nothing.
                        if (Input.GetTouch(0).phase == TouchPhase.Ended)
                        {
                            if (Input.GetTouch(0).position.x > mouseX3Low)
                            {
                                if (Input.GetTouch(0).position.x < mouseX3High)
                                {
                                    if (Input.GetTouch(0).position.y > mouseY3Low)
                                    {
                                        if (Input.GetTouch(0).position.y < mouseY3High)
                                        {
                                            // Same delay gate as the full-screen branch. Unlike
                                            // that branch, nothing is written here while the delay
                                            // is still positive.
                                            if (Memory.FullScreenDelay <= 0)
                                            {
                                                Memory.FullScreen = true;
                                                Memory.FullScreenBack = false;
                                                TBOrbit.FullScreen = true;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else if (Input.GetTouch(0).phase == TouchPhase.Began)
                        {
                            // Same central-box test and 20-pixel window as in the full-screen
                            // branch. The Began and Ended handling must stay in step across all
                            // three copies of this code.
                            if (Input.GetTouch(0).position.x > 0.3f * Screen.width)
                            {
                                if (Input.GetTouch(0).position.x < 0.7f * Screen.width)
                                {
                                    if (Input.GetTouch(0).position.y > 0.3f * Screen.height)
                                    {
                                        if (Input.GetTouch(0).position.y < 0.7f * Screen.height)
                                        {
                                            mouseX3Low = Input.GetTouch(0).position.x - 10;
                                            mouseX3High = Input.GetTouch(0).position.x + 10;
                                            mouseY3Low = Input.GetTouch(0).position.y - 10;
                                            mouseY3High = Input.GetTouch(0).position.y + 10;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // Garage and chassis screens cycle through three states on each tap: normal view,
                // then full screen, then full screen with Back shown, then back to normal view.
                // Screens not listed here ignore taps completely.
                switch (Memory.GameScreen)
                {
                    case "GarageMyCar":
                    case "GarageAllCars":
                    case "GarageNewCarMenu":
                    case "GarageNewCarModern":
                    case "GarageNewCarTrucks":
                    case "GarageNewCarRealRacers":
                    case "GarageNewCarHotRods":
                    case "GarageNewCarMuscleCars":
                    case "GarageNewCarImports":
                    case "GarageNewCarClassics":
                    case "GarageNewCarProModified":
                    case "GarageNewCarFuelAltereds":
                    case "GarageNewCarAll":
                    case "ChassisMenu":
                    case "ChassisCage":
                    case "ChassisSuspension":
                    case "ChassisBars":
                    case "ChassisBrakes":
                    case "ChassisTires":
                        // Single finger only. A second finger down makes touchCount 2, and the
                        // touch is ignored for that frame.
                        if (Input.touchCount == 1)
                        {
                            if (Input.GetTouch(0).phase == TouchPhase.Ended)
                            {
                                if (Input.GetTouch(0).position.x > mouseX3Low)
                                {
                                    if (Input.GetTouch(0).position.x < mouseX3High)
                                    {
                                        if (Input.GetTouch(0).position.y > mouseY3Low)
                                        {
                                            if (Input.GetTouch(0).position.y < mouseY3High)
                                            {
                                                // First tap: enters full screen, but only when
                                                // logged in and once FullScreenDelay has expired.
                                                if (!Memory.FullScreen && Memory.LoggedIn == 1 && Memory.FullScreenDelay <= 0)
                                                {
                                                    Memory.FullScreen = true;
                                                    TBOrbit.FullScreen = true;
                                                }
                                                else if (Memory.FullScreen && !Memory.FullScreenBack)
                                                {
                                                    // Second tap, while in full screen: shows the Back
                                                    // button without leaving full screen.
                                                    Memory.FullScreenBack = true;
                                                }
                                                else
                                                {
                                                    // Every other tap clears all three flags. This
                                                    // includes the third tap and also a tap in normal
                                                    // view while logged out or before FullScreenDelay
                                                    // expires; in those cases full screen simply stays
                                                    // off.
                                                    Memory.FullScreen = false;
                                                    Memory.FullScreenBack = false;
                                                    TBOrbit.FullScreen = false;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else if (Input.GetTouch(0).phase == TouchPhase.Began)
                            {
                                // The same central 30%–70% box decides whether this touch starts a
                                // tap window.
                                if (Input.GetTouch(0).position.x > 0.3f * Screen.width)
                                {
                                    if (Input.GetTouch(0).position.x < 0.7f * Screen.width)
                                    {
                                        if (Input.GetTouch(0).position.y > 0.3f * Screen.height)
                                        {
                                            if (Input.GetTouch(0).position.y < 0.7f * Screen.height)
                                            {
                                                mouseX3Low = Input.GetTouch(0).position.x - 10;
                                                mouseX3High = Input.GetTouch(0).position.x + 10;
                                                mouseY3Low = Input.GetTouch(0).position.y - 10;
                                                mouseY3High = Input.GetTouch(0).position.y + 10;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Copied from UIImageSpinner.IsLoading in Update, so OnGUI sees the value from the most recent
    /// frame rather than reading the spinner itself.
    /// </summary>
    private bool isLoading;
    GUISkin gSkin;
    static System.Collections.Generic.Dictionary<string, int> fg;
    /// <summary>
    /// Unity calls this for each GUI event (layout, repaint and input), so every button below is
    /// tested several times per frame. The chain of early returns at the top decides whether
    /// anything is drawn. Two local flags record a pick or an edit made during this event, and the
    /// block at the end turns them into PaintCar writes and Memory.RepaintCar.
    /// </summary>
    void OnGUI()
    {
        if (isLoading)
        {
            return;
        }

        GUI.skin = gSkin;
        // Depth 2 puts this GUI behind any OnGUI script with a lower depth value, since lower
        // depths draw on top.
        GUI.depth = 2;

        // Back button: a square one fifth of screen height wide, in the top-right corner, inset by
        // 1% of width and height. For example, at 1024x768 the integer division gives 153 pixels,
        // placed at x = 1024 − 153 − 10.24 ≈ 860.8 and y = 7.68. Pressing it clears all three
        // full-screen flags.
        if (Memory.FullScreen && Memory.FullScreenBack)
            if (GUI.Button(new Rect(Screen.width - Screen.height / 5 - 0.01F * Screen.width, 0.01F * Screen.height, Screen.height / 5, Screen.height / 5), "", "Back"))
            {
                Memory.FullScreen = false;
                Memory.FullScreenBack = false;
                TBOrbit.FullScreen = false;
            }
        // In full screen, nothing below is drawn; the only possible control is the Back button
        // above, and only when FullScreenBack is set.
        if (Memory.FullScreen)
            return;

        // Only the body spray screen, the graphics screen and screens whose name contains Garage
        // get past this point.
        if (Memory.GameScreen != "PaintSprayBody" && Memory.GameScreen != "PaintGraphics" && !Memory.GameScreen.Contains("Garage"))
            return;

        // Body spray additionally requires Memory.PartIndex 1. GarageMyCar is excluded next, even
        // though its name contains Garage.
        if (Memory.GameScreen == "PaintSprayBody" && Memory.PartIndex != 1)
            return;

        if (Memory.GameScreen.Contains("GarageMyCar"))
        {
            return;
        }

        if (Memory.FullScreen)
            return;

        // CarIndex 199, or a VehicleID that begins with 00, hides the picker. The Substring call
        // needs VehicleID to have at least two characters.
        if (Memory.CarIndex == 199 || Memory.VehicleID.Substring(0, 2) == "00")
            return;

        // colorTouchAvailable marks a chart or swatch pick during this event; changeOccurred marks
        // a slider move or a swap. Together they lead to at most one RepaintCar request per event.
        bool colorTouchAvailable = false;
        bool changeOccurred = false;

        // At exactly 1024 or 2048 pixels wide, all GUI after this line is squashed to 80% height
        // and moved down by 10% of screen height, which centres it vertically. For example, at
        // 1024x768 an element at y = 100 draws at 76.8 + 80 = 156.8. The matrix is reset to
        // identity just before the apply step.
        if (Screen.width == 1024 || Screen.width == 2048)
            GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0.1F * Screen.height, 0), Quaternion.identity, new Vector3(1.0F, 0.8F, 1.0F));

        // The group sits 2.5% of width past Memory.OffsetLeft and 15% of height down. Positions
        // inside it are relative to its corner, so Event.current.mousePosition is directly a chart
        // pixel. The group is 50 pixels larger than the chart on each axis, which leaves room for
        // the pointer marker when a press lands near the right or bottom edge.
        GUI.BeginGroup(new Rect(Memory.OffsetLeft + 0.025F * Screen.width, 0.15F * Screen.height, 50 + newtexture.width, 50 + newtexture.height));
        if (Memory.GameScreen == "PaintSprayBody" || Memory.GameScreen == "PaintGraphics")
        {
            // Page 2 of the chart. The rect takes newtexture's size, which matches newtexture2
            // because Start builds both with the same target size.
            if (PartIndex == 2)
            {
                // RepeatButton returns true on every event while the press is held down. Dragging
                // across the chart therefore keeps resampling the colour under the finger or
                // mouse.
                if (GUI.RepeatButton(new Rect(0, 0, newtexture.width, newtexture.height), newtexture2, GUIStyle.none))
                {
                    // The cast truncates to whole pixels; for example, 10.7 becomes pixel 10.
                    mouseX = (int)Event.current.mousePosition.x;
                    mouseY = (int)Event.current.mousePosition.y;

                    // GUI y grows downward, but texture rows count up from the bottom, so the row
                    // is flipped. With a 407-pixel-tall chart, mouseY 0 reads row 406 and mouseY
                    // 406 reads row 0.
                    int row = newtexture.height - mouseY - 1;
                    if (Memory.GameScreen == "PaintSprayBody")
                    {
                        color = newtexture2.GetPixel(mouseX, row);
                        // Body colours are darkened to two-thirds in each channel; for example, a
                        // sampled 0.9 becomes 0.6. Alpha is left unchanged, and the graphics path
                        // keeps the raw sample.
                        color.r /= 1.5f;
                        color.g /= 1.5f;
                        color.b /= 1.5f;
                    }
                    else
                    {
                        colorGraphics = newtexture2.GetPixel(mouseX, row);
                    }

                    // Tells the apply step at the end of OnGUI to write the picked colour this
                    // event.
                    colorTouchAvailable = true;
                }
            }
            else
            {
                // Page 1 works the same way as page 2 but samples newtexture.
                if (GUI.RepeatButton(new Rect(0, 0, newtexture.width, newtexture.height), newtexture, GUIStyle.none))
                {
                    mouseX = (int)Event.current.mousePosition.x;
                    mouseY = (int)Event.current.mousePosition.y;

                    int row = newtexture.height - mouseY - 1;
                    if (Memory.GameScreen == "PaintSprayBody")
                    {
                        // Uses the same two-thirds scaling as page 2, so a colour looks alike
                        // whichever page it came from.
                        color = newtexture.GetPixel(mouseX, row);
                        color.r /= 1.5f;
                        color.g /= 1.5f;
                        color.b /= 1.5f;
                    }
                    else
                    {
                        colorGraphics = newtexture.GetPixel(mouseX, row);
                    }

                    colorTouchAvailable = true;
                }
            }
        }

        // The pointer marker is centred on the last press, sized at 5% of screen height, and drawn
        // inside the group so it follows the chart. Purchase and garage screens hide it, and so
        // does a 0 in either coordinate.
        if (mouseX != 0 && mouseY != 0)
            if (!Memory.GameScreen.Contains("Garage") && Memory.GameScreen != "PaintPurchasePaint" && Memory.GameScreen != "PaintPurchaseGraphics")
                GUI.Label(new Rect(mouseX - 0.025F * Screen.height, mouseY - 0.025F * Screen.height, 0.05F * Screen.height, 0.05F * Screen.height), "", "Pointer");
        GUI.EndGroup();

        // Both arrows do the same thing: they flip the chart between pages 1 and 2. Any PartIndex
        // value other than 1 would become 1.
        if (Memory.GameScreen == "PaintSprayBody" || Memory.GameScreen == "PaintGraphics")
        {
            // The left arrow sits just left of the chart, 0.7% of width before OffsetLeft. The
            // right arrow sits 18.3% of width past OffsetLeft. Each is 1/21 of width by 1/5 of
            // height, using integer division.
            if (GUI.Button(new Rect(Memory.OffsetLeft - 0.007F * Screen.width, 0.315F * Screen.height, Screen.width / 21, Screen.height / 5), "", "LeftArrow"))
            {
                if (PartIndex == 1)
                    PartIndex = 2;
                else
                    PartIndex = 1;
            }
            // Each arrow's result takes effect on the next GUI event, when the chart button picks
            // its texture from PartIndex.
            if (GUI.Button(new Rect(Memory.OffsetLeft + 0.183F * Screen.width, 0.315F * Screen.height, Screen.width / 21, Screen.height / 5), "", "RightArrow"))
            {
                if (PartIndex == 1)
                    PartIndex = 2;
                else
                    PartIndex = 1;
            }
        }

        // Preset swatches for body paint, laid out in three columns at 80.8%, 86.4% and 92% of
        // width, each a square 4.5% of width wide. Because of the else-if chain, only the first
        // pressed swatch is handled, and the buttons after it are not drawn during that event.
        if (Memory.GameScreen == "PaintSprayBody")
        {
            // The two layouts differ only in row heights: 0.145, 0.251, 0.357, 0.463 and 0.625 of
            // height when OffsetLeft is positive, otherwise 0.16, 0.25, 0.34, 0.43 and 0.6.
            if (Memory.OffsetLeft > 0)
            {
                if (GUI.Button(new Rect(0.808F * Screen.width, 0.145F * Screen.height, 0.045F * Screen.width, 0.045F * Screen.width), "", "Color1"))
                {
                    // Character 35 of VehicleID is rewritten and the rest is kept. The twelve
                    // swatches above the last row write 1 if the character was 1 or 2, and 3
                    // otherwise. For example, 2 becomes 1 and 4 becomes 3. VehicleID needs at
                    // least 36 characters, or Substring throws.
                    if (Memory.VehicleID.Substring(35, 1) == "1" || Memory.VehicleID.Substring(35, 1) == "2")
                        Memory.VehicleID = Memory.VehicleID.Substring(0, 35) + "1" + Memory.VehicleID.Substring(36, Memory.VehicleID.Length - 36);
                    else
                        Memory.VehicleID = Memory.VehicleID.Substring(0, 35) + "3" + Memory.VehicleID.Substring(36, Memory.VehicleID.Length - 36);

                    // Swatch colours are written straight into color and are not scaled to
                    // two-thirds as chart samples are.
                    color = new Color(0.478F, 0.11F, 0.003F);
                    colorTouchAvailable = true;
                }
                else if (GUI.Button(new Rect(0.864F * Screen.width, 0.145F * Screen.height, 0.045F * Screen.width, 0.045F * Screen.width), "", "Color2"))
                {
                    if (Memory.VehicleID.Substring(35, 1) == "1" || Memory.VehicleID.Substring(35, 1) == "2")
                        Memory.VehicleID = Memory.VehicleID.Substring(0, 35) + "1" + Memory.VehicleID.Substring(36, Memory.VehicleID.Length - 36);
                    else
                        Memory.VehicleID = Memory.VehicleID.Substring(0, 35) + "3" + Memory.VehicleID.Substring(36, Memory.VehicleID.Length - 36);

                    color = new Color(0.565F, 0.272F, 0.003F);
                    colorTouchAvailable = true;
                }
                else if (GUI.Button(new Rect(0.92F * Screen.width, 0.145F * Screen.height, 0.045F * Screen.width, 0.045F * Screen.width), "", "Color10"))
                {
                    if (Memory.VehicleID.Substring(35, 1) == "1" || Memory.VehicleID.Substring(35, 1) == "2")
                        Memory.VehicleID = Memory.VehicleID.Substring(0, 35) + "1" + Memory.VehicleID.Substring(36, Memory.VehicleID.Length - 36);
                    else
                        Memory.VehicleID = Memory.VehicleID.Substring(0, 35) + "3" + Memory.VehicleID.Substring(36, Memory.VehicleID.Length - 36);

                    color = new Color(0.552F, 0.424F, 0.003F);
                    colorTouchAvailable = true;
                }
                else if (GUI.Button(new Rect(0.808F * Screen.width, 0.251F * Screen.height, 0.045F * Screen.width, 0.045F * Screen.width), "", "Color3"))
                {
                    if (Memory.VehicleID.Substring(35, 1) == "1" || Memory.VehicleID.Substring(35, 1) == "2")
                        Memory.VehicleID = Memory.VehicleID.Substring(0, 35) + "1" + Memory.VehicleID.Substring(36, Memory.VehicleID.Length - 36);
                    else
                        Memory.VehicleID = Memory.VehicleID.Substring(0, 35) + "3" + Memory.VehicleID.Substring(36, Memory.VehicleID.Length - 36);

                    color = new Color(0.512F, 0.476F, 0.0F);
                    colorTouchAvailable = true;
                }
                else if (GUI.Button(new Rect(0.864F * Screen.width, 0.251F * Screen.height, 0.045F * Screen.width, 0.045F * Screen.width), "", "Color4"))
                {
                    if (Memory.VehicleID.Substring(35, 1) == "1" || Memory.VehicleID.Substring(35, 1) == "2")
                        Memory.VehicleID = Memory.VehicleID.Substring(0, 35) + "1" + Memory.VehicleID.Substring(36, Memory.VehicleID.Length - 36);
                    else
                        Memory.VehicleID = Memory.VehicleID.Substring(0, 35) + "3" + Memory.VehicleID.Substring(36, Memory.VehicleID.Length - 36);

                    color = new Color(0.12F, 0.366F, 0);
                    colorTouchAvailable = true;
                }
                else if (GUI.Button(new Rect(0.92F * Screen.width, 0.251F * Screen.height, 0.045F * Screen.width, 0.045F * Screen.width), "", "Color7"))
                {
                    if (Memory.VehicleID.Substring(35, 1) == "1" || Memory.VehicleID.Substring(35, 1) == "2")
                        Memory.VehicleID = Memory.VehicleID.Substring(0, 35) + "1" + Memory.VehicleID.Substring(36, Memory.VehicleID.Length - 36);
                    else
                        Memory.VehicleID = Memory.VehicleID.Substring(0, 35) + "3" + Memory.VehicleID.Substring(36, Memory.VehicleID.Length - 36);

                    color = new Color(0.302F, 0.047F, 0.518F);
                    colorTouchAvailable = true;
                }
                else if (GUI.Button(new Rect(0.808F * Screen.width, 0.357F * Screen.height, 0.045F * Screen.width, 0.045F * Screen.width), "", "Color5"))
                {
                    if (Memory.VehicleID.Substring(35, 1) == "1" || Memory.VehicleID.Substring(35, 1) == "2")
                        Memory.VehicleID = Memory.VehicleID.Substring(0, 35) + "1" + Memory.VehicleID.Substring(36, Memory.VehicleID.Length - 36);
                    else
                        Memory.VehicleID = Memory.VehicleID.Substring(0, 35) + "3" + Memory.VehicleID.Substring(36, Memory.VehicleID.Length - 36);

                    color = new Color(0.003F, 0.463F, 0.421F);
                    colorTouchAvailable = true;
                }
                else if (GUI.Button(new Rect(0.864F * Screen.width, 0.357F * Screen.height, 0.045F * Screen.width, 0.045F * Screen.width), "", "Color6"))
                {
                    if (Memory.VehicleID.Substring(35, 1) == "1" || Memory.VehicleID.Substring(35, 1) == "2")
                        Memory.VehicleID = Memory.VehicleID.Substring(0, 35) + "1" + Memory.VehicleID.Substring(36, Memory.VehicleID.Length - 36);
                    else
                        Memory.VehicleID = Memory.VehicleID.Substring(0, 35) + "3" + Memory.VehicleID.Substring(36, Memory.VehicleID.Length - 36);

                    color = new Color(0F, 0.314F, 0.494F);
                    colorTouchAvailable = true;
                }
                else if (GUI.Button(new Rect(0.92F * Screen.width, 0.357F * Screen.height, 0.045F * Screen.width, 0.045F * Screen.width), "", "Color8"))
                {
                    if (Memory.VehicleID.Substring(35, 1) == "1" || Memory.VehicleID.Substring(35, 1) == "2")
                        Memory.VehicleID = Memory.VehicleID.Substring(0, 35) + "1" + Memory.VehicleID.Substring(36, Memory.VehicleID.Length - 36);
                    else
                        Memory.VehicleID = Memory.VehicleID.Substring(0, 35) + "3" + Memory.VehicleID.Substring(36, Memory.VehicleID.Length - 36);

                    color = new Color(0.424F, 0.204F, 0.374F);
                    colorTouchAvailable = true;
                }
                else if (GUI.Button(new Rect(0.808F * Screen.width, 0.463F * Screen.height, 0.045F * Screen.width, 0.045F * Screen.width), "", "Color11"))
                {
                    if (Memory.VehicleID.Substring(35, 1) == "1" || Memory.VehicleID.Substring(35, 1) == "2")
                        Memory.VehicleID = Memory.VehicleID.Substring(0, 35) + "1" + Memory.VehicleID.Substring(36, Memory.VehicleID.Length - 36);
                    else
                        Memory.VehicleID = Memory.VehicleID.Substring(0, 35) + "3" + Memory.VehicleID.Substring(36, Memory.VehicleID.Length - 36);

                    color = new Color(0.15F, 0.15F, 0.15F);
                    colorTouchAvailable = true;
                }
                else if (GUI.Button(new Rect(0.864F * Screen.width, 0.463F * Screen.height, 0.045F * Screen.width, 0.045F * Screen.width), "", "Color12"))
                {
                    if (Memory.VehicleID.Substring(35, 1) == "1" || Memory.VehicleID.Substring(35, 1) == "2")
                        Memory.VehicleID = Memory.VehicleID.Substring(0, 35) + "1" + Memory.VehicleID.Substring(36, Memory.VehicleID.Length - 36);
                    else
                        Memory.VehicleID = Memory.VehicleID.Substring(0, 35) + "3" + Memory.VehicleID.Substring(36, Memory.VehicleID.Length - 36);

                    color = new Color(0.25F, 0.25F, 0.25F);
                    colorTouchAvailable = true;
                }
                else if (GUI.Button(new Rect(0.92F * Screen.width, 0.463F * Screen.height, 0.045F * Screen.width, 0.045F * Screen.width), "", "Color13"))
                {
                    if (Memory.VehicleID.Substring(35, 1) == "1" || Memory.VehicleID.Substring(35, 1) == "2")
                        Memory.VehicleID = Memory.VehicleID.Substring(0, 35) + "1" + Memory.VehicleID.Substring(36, Memory.VehicleID.Length - 36);
                    else
                        Memory.VehicleID = Memory.VehicleID.Substring(0, 35) + "3" + Memory.VehicleID.Substring(36, Memory.VehicleID.Length - 36);

                    color = new Color(0.35F, 0.35F, 0.35F);
                    colorTouchAvailable = true;
                }
                else if (GUI.Button(new Rect(0.808F * Screen.width, 0.625F * Screen.height, 0.045F * Screen.width, 0.045F * Screen.width), "", "Color11M"))
                {
                    // The last-row swatches, whose style names end in M, use the same test but
                    // write 2 or 4. For example, 1 becomes 2 and 3 becomes 4, so codes in the 1/2
                    // family stay there and any other code moves to 4.
                    if (Memory.VehicleID.Substring(35, 1) == "1" || Memory.VehicleID.Substring(35, 1) == "2")
                        Memory.VehicleID = Memory.VehicleID.Substring(0, 35) + "2" + Memory.VehicleID.Substring(36, Memory.VehicleID.Length - 36);
                    else
                        Memory.VehicleID = Memory.VehicleID.Substring(0, 35) + "4" + Memory.VehicleID.Substring(36, Memory.VehicleID.Length - 36);

                    color = new Color(0.125F, 0.125F, 0.125F);
                    colorTouchAvailable = true;
                }
                else if (GUI.Button(new Rect(0.864F * Screen.width, 0.625F * Screen.height, 0.045F * Screen.width, 0.045F * Screen.width), "", "Color12M"))
                {
                    if (Memory.VehicleID.Substring(35, 1) == "1" || Memory.VehicleID.Substring(35, 1) == "2")
                        Memory.VehicleID = Memory.VehicleID.Substring(0, 35) + "2" + Memory.VehicleID.Substring(36, Memory.VehicleID.Length - 36);
                    else
                        Memory.VehicleID = Memory.VehicleID.Substring(0, 35) + "4" + Memory.VehicleID.Substring(36, Memory.VehicleID.Length - 36);

                    color = new Color(0.188F, 0.188F, 0.188F);
                    colorTouchAvailable = true;
                }
                else if (GUI.Button(new Rect(0.92F * Screen.width, 0.625F * Screen.height, 0.045F * Screen.width, 0.045F * Screen.width), "", "Color13M"))
                {
                    if (Memory.VehicleID.Substring(35, 1) == "1" || Memory.VehicleID.Substring(35, 1) == "2")
                        Memory.VehicleID = Memory.VehicleID.Substring(0, 35) + "2" + Memory.VehicleID.Substring(36, Memory.VehicleID.Length - 36);
                    else
                        Memory.VehicleID = Memory.VehicleID.Substring(0, 35) + "4" + Memory.VehicleID.Substring(36, Memory.VehicleID.Length - 36);

                    color = new Color(0.3F, 0.3F, 0.3F);
                    colorTouchAvailable = true;
                }
            }
            else
            {
                // Same fifteen swatches, colours and VehicleID rule as the branch above; only the
                // row heights differ. Any change to a colour or code in one list needs the same
                // change in the other.
                if (GUI.Button(new Rect(0.808F * Screen.width, 0.16F * Screen.height, 0.045F * Screen.width, 0.045F * Screen.width), "", "Color1"))
                {
                    if (Memory.VehicleID.Substring(35, 1) == "1" || Memory.VehicleID.Substring(35, 1) == "2")
                        Memory.VehicleID = Memory.VehicleID.Substring(0, 35) + "1" + Memory.VehicleID.Substring(36, Memory.VehicleID.Length - 36);
                    else
                        Memory.VehicleID = Memory.VehicleID.Substring(0, 35) + "3" + Memory.VehicleID.Substring(36, Memory.VehicleID.Length - 36);

                    color = new Color(0.478F, 0.11F, 0.003F);
                    colorTouchAvailable = true;
                }
                else if (GUI.Button(new Rect(0.864F * Screen.width, 0.16F * Screen.height, 0.045F * Screen.width, 0.045F * Screen.width), "", "Color2"))
                {
                    if (Memory.VehicleID.Substring(35, 1) == "1" || Memory.VehicleID.Substring(35, 1) == "2")
                        Memory.VehicleID = Memory.VehicleID.Substring(0, 35) + "1" + Memory.VehicleID.Substring(36, Memory.VehicleID.Length - 36);
                    else
                        Memory.VehicleID = Memory.VehicleID.Substring(0, 35) + "3" + Memory.VehicleID.Substring(36, Memory.VehicleID.Length - 36);

                    color = new Color(0.565F, 0.272F, 0.003F);
                    colorTouchAvailable = true;
                }
                else if (GUI.Button(new Rect(0.92F * Screen.width, 0.16F * Screen.height, 0.045F * Screen.width, 0.045F * Screen.width), "", "Color10"))
                {
                    if (Memory.VehicleID.Substring(35, 1) == "1" || Memory.VehicleID.Substring(35, 1) == "2")
                        Memory.VehicleID = Memory.VehicleID.Substring(0, 35) + "1" + Memory.VehicleID.Substring(36, Memory.VehicleID.Length - 36);
                    else
                        Memory.VehicleID = Memory.VehicleID.Substring(0, 35) + "3" + Memory.VehicleID.Substring(36, Memory.VehicleID.Length - 36);

                    color = new Color(0.552F, 0.424F, 0.003F);
                    colorTouchAvailable = true;
                }
                else if (GUI.Button(new Rect(0.808F * Screen.width, 0.25F * Screen.height, 0.045F * Screen.width, 0.045F * Screen.width), "", "Color3"))
                {
                    if (Memory.VehicleID.Substring(35, 1) == "1" || Memory.VehicleID.Substring(35, 1) == "2")
                        Memory.VehicleID = Memory.VehicleID.Substring(0, 35) + "1" + Memory.VehicleID.Substring(36, Memory.VehicleID.Length - 36);
                    else
                        Memory.VehicleID = Memory.VehicleID.Substring(0, 35) + "3" + Memory.VehicleID.Substring(36, Memory.VehicleID.Length - 36);

                    color = new Color(0.512F, 0.476F, 0.0F);
                    colorTouchAvailable = true;
                }
                else if (GUI.Button(new Rect(0.864F * Screen.width, 0.25F * Screen.height, 0.045F * Screen.width, 0.045F * Screen.width), "", "Color4"))
                {
                    if (Memory.VehicleID.Substring(35, 1) == "1" || Memory.VehicleID.Substring(35, 1) == "2")
                        Memory.VehicleID = Memory.VehicleID.Substring(0, 35) + "1" + Memory.VehicleID.Substring(36, Memory.VehicleID.Length - 36);
                    else
                        Memory.VehicleID = Memory.VehicleID.Substring(0, 35) + "3" + Memory.VehicleID.Substring(36, Memory.VehicleID.Length - 36);

                    color = new Color(0.12F, 0.366F, 0);
                    colorTouchAvailable = true;
                }
                else if (GUI.Button(new Rect(0.92F * Screen.width, 0.25F * Screen.height, 0.045F * Screen.width, 0.045F * Screen.width), "", "Color7"))
                {
                    if (Memory.VehicleID.Substring(35, 1) == "1" || Memory.VehicleID.Substring(35, 1) == "2")
                        Memory.VehicleID = Memory.VehicleID.Substring(0, 35) + "1" + Memory.VehicleID.Substring(36, Memory.VehicleID.Length - 36);
                    else
                        Memory.VehicleID = Memory.VehicleID.Substring(0, 35) + "3" + Memory.VehicleID.Substring(36, Memory.VehicleID.Length - 36);

                    color = new Color(0.302F, 0.047F, 0.518F);
                    colorTouchAvailable = true;
                }
                else if (GUI.Button(new Rect(0.808F * Screen.width, 0.34F * Screen.height, 0.045F * Screen.width, 0.045F * Screen.width), "", "Color5"))
                {
                    if (Memory.VehicleID.Substring(35, 1) == "1" || Memory.VehicleID.Substring(35, 1) == "2")
                        Memory.VehicleID = Memory.VehicleID.Substring(0, 35) + "1" + Memory.VehicleID.Substring(36, Memory.VehicleID.Length - 36);
                    else
                        Memory.VehicleID = Memory.VehicleID.Substring(0, 35) + "3" + Memory.VehicleID.Substring(36, Memory.VehicleID.Length - 36);

                    color = new Color(0.003F, 0.463F, 0.421F);
                    colorTouchAvailable = true;
                }
                else if (GUI.Button(new Rect(0.864F * Screen.width, 0.34F * Screen.height, 0.045F * Screen.width, 0.045F * Screen.width), "", "Color6"))
                {
                    if (Memory.VehicleID.Substring(35, 1) == "1" || Memory.VehicleID.Substring(35, 1) == "2")
                        Memory.VehicleID = Memory.VehicleID.Substring(0, 35) + "1" + Memory.VehicleID.Substring(36, Memory.VehicleID.Length - 36);
                    else
                        Memory.VehicleID = Memory.VehicleID.Substring(0, 35) + "3" + Memory.VehicleID.Substring(36, Memory.VehicleID.Length - 36);

                    color = new Color(0F, 0.314F, 0.494F);
                    colorTouchAvailable = true;
                }
                else if (GUI.Button(new Rect(0.92F * Screen.width, 0.34F * Screen.height, 0.045F * Screen.width, 0.045F * Screen.width), "", "Color8"))
                {
                    if (Memory.VehicleID.Substring(35, 1) == "1" || Memory.VehicleID.Substring(35, 1) == "2")
                        Memory.VehicleID = Memory.VehicleID.Substring(0, 35) + "1" + Memory.VehicleID.Substring(36, Memory.VehicleID.Length - 36);
                    else
                        Memory.VehicleID = Memory.VehicleID.Substring(0, 35) + "3" + Memory.VehicleID.Substring(36, Memory.VehicleID.Length - 36);

                    color = new Color(0.424F, 0.204F, 0.374F);
                    colorTouchAvailable = true;
                }
                else if (GUI.Button(new Rect(0.808F * Screen.width, 0.43F * Screen.height, 0.045F * Screen.width, 0.045F * Screen.width), "", "Color11"))
                {
                    if (Memory.VehicleID.Substring(35, 1) == "1" || Memory.VehicleID.Substring(35, 1) == "2")
                        Memory.VehicleID = Memory.VehicleID.Substring(0, 35) + "1" + Memory.VehicleID.Substring(36, Memory.VehicleID.Length - 36);
                    else
                        Memory.VehicleID = Memory.VehicleID.Substring(0, 35) + "3" + Memory.VehicleID.Substring(36, Memory.VehicleID.Length - 36);

                    color = new Color(0.15F, 0.15F, 0.15F);
                    colorTouchAvailable = true;
                }
                else if (GUI.Button(new Rect(0.864F * Screen.width, 0.43F * Screen.height, 0.045F * Screen.width, 0.045F * Screen.width), "", "Color12"))
                {
                    if (Memory.VehicleID.Substring(35, 1) == "1" || Memory.VehicleID.Substring(35, 1) == "2")
                        Memory.VehicleID = Memory.VehicleID.Substring(0, 35) + "1" + Memory.VehicleID.Substring(36, Memory.VehicleID.Length - 36);
                    else
                        Memory.VehicleID = Memory.VehicleID.Substring(0, 35) + "3" + Memory.VehicleID.Substring(36, Memory.VehicleID.Length - 36);

                    color = new Color(0.25F, 0.25F, 0.25F);
                    colorTouchAvailable = true;
                }
                else if (GUI.Button(new Rect(0.92F * Screen.width, 0.43F * Screen.height, 0.045F * Screen.width, 0.045F * Screen.width), "", "Color13"))
                {
                    if (Memory.VehicleID.Substring(35, 1) == "1" || Memory.VehicleID.Substring(35, 1) == "2")
                        Memory.VehicleID = Memory.VehicleID.Substring(0, 35) + "1" + Memory.VehicleID.Substring(36, Memory.VehicleID.Length - 36);
                    else
                        Memory.VehicleID = Memory.VehicleID.Substring(0, 35) + "3" + Memory.VehicleID.Substring(36, Memory.VehicleID.Length - 36);

                    color = new Color(0.35F, 0.35F, 0.35F);
                    colorTouchAvailable = true;
                }
                else if (GUI.Button(new Rect(0.808F * Screen.width, 0.6F * Screen.height, 0.045F * Screen.width, 0.045F * Screen.width), "", "Color11M"))
                {
                    if (Memory.VehicleID.Substring(35, 1) == "1" || Memory.VehicleID.Substring(35, 1) == "2")
                        Memory.VehicleID = Memory.VehicleID.Substring(0, 35) + "2" + Memory.VehicleID.Substring(36, Memory.VehicleID.Length - 36);
                    else
                        Memory.VehicleID = Memory.VehicleID.Substring(0, 35) + "4" + Memory.VehicleID.Substring(36, Memory.VehicleID.Length - 36);

                    color = new Color(0.125F, 0.125F, 0.125F);
                    colorTouchAvailable = true;
                }
                else if (GUI.Button(new Rect(0.864F * Screen.width, 0.6F * Screen.height, 0.045F * Screen.width, 0.045F * Screen.width), "", "Color12M"))
                {
                    if (Memory.VehicleID.Substring(35, 1) == "1" || Memory.VehicleID.Substring(35, 1) == "2")
                        Memory.VehicleID = Memory.VehicleID.Substring(0, 35) + "2" + Memory.VehicleID.Substring(36, Memory.VehicleID.Length - 36);
                    else
                        Memory.VehicleID = Memory.VehicleID.Substring(0, 35) + "4" + Memory.VehicleID.Substring(36, Memory.VehicleID.Length - 36);

                    color = new Color(0.188F, 0.188F, 0.188F);
                    colorTouchAvailable = true;
                }
                else if (GUI.Button(new Rect(0.92F * Screen.width, 0.6F * Screen.height, 0.045F * Screen.width, 0.045F * Screen.width), "", "Color13M"))
                {
                    if (Memory.VehicleID.Substring(35, 1) == "1" || Memory.VehicleID.Substring(35, 1) == "2")
                        Memory.VehicleID = Memory.VehicleID.Substring(0, 35) + "2" + Memory.VehicleID.Substring(36, Memory.VehicleID.Length - 36);
                    else
                        Memory.VehicleID = Memory.VehicleID.Substring(0, 35) + "4" + Memory.VehicleID.Substring(36, Memory.VehicleID.Length - 36);

                    color = new Color(0.3F, 0.3F, 0.3F);
                    colorTouchAvailable = true;
                }
            }
        }
        else
        {
            // For any of the four RealRacer values listed, PaintGraphics shows no sliders, swap
            // button or slider art. The chart above is still drawn, and picks from it are still
            // applied at the end.
            if (Memory.GameScreen == "PaintGraphics" && (Memory.HasCustomPaint() == Memory.RealRacer.sullivan || Memory.HasCustomPaint() == Memory.RealRacer.farmtruck || Memory.HasCustomPaint() == Memory.RealRacer.azn || Memory.HasCustomPaint() == Memory.RealRacer.dragzine))
            {
            }
            else
            {
                if (Memory.GameScreen == "PaintGraphics")
                {
                    // These receive the selected part's current position and scale, used to draw
                    // the slider art. If Memory.PartIndex is outside 1–4, both stay 0.
                    float lettering = 0;
                    float scale = 0;

                    // Controls appear for lettering slot 1, or for slot 2 when PaintCar.Lettering1
                    // is not 80. Here and in every branch below, BodyMenu.SelectedLettering 1 maps
                    // to the PaintCar fields ending in 2, and SelectedLettering 2 maps to those
                    // ending in 1.
                    if (BodyMenu.SelectedLettering == 1 || (BodyMenu.SelectedLettering == 2 && PaintCar.Lettering1 != 80))
                    {
                        // While XY is false, the sliders write the Y position and Y scale fields.
                        // The button styled YButton sets XY, and from the next event the sliders
                        // write the X fields instead.
                        if (!XY)
                        {
                            GUI.Label(new Rect(0.6F * Screen.width, 0.09F * Screen.height, 0.045F * Screen.width, 0.045F * Screen.width), "", "XLabel");
                            if (GUI.Button(new Rect(0.655F * Screen.width, 0.09F * Screen.height, 0.045F * Screen.width, 0.045F * Screen.width), "", "YButton"))
                                XY = true;

                            // Horizontal position slider over the track drawn further down. The
                            // value is clamp(2250 − 3000·x, 0, 1500), where x is the mouse
                            // position as a fraction of screen width, so it falls as the press
                            // moves right. For example, x = 0.5 gives 750, x ≤ 0.25 gives 1500 and
                            // x ≥ 0.75 gives 0.
                            if (GUI.RepeatButton(new Rect(Memory.OffsetLeft + 0.2275F * Screen.width, 0.615F * Screen.height, 0.535F * Screen.width - Memory.OffsetLeft, 0.125F * Screen.height), "", GUIStyle.none))
                            {
                                mouseX2 = Event.current.mousePosition.x / Screen.width;
                                // Memory.PartIndex 1 moves the lettering, scoop and wing of the
                                // slot together and adds 1, giving a range of 1–1501. Indices 2, 3
                                // and 4 move only the lettering, scoop or wing respectively, using
                                // the plain 0–1500 value.
                                if (Memory.PartIndex == 1 && BodyMenu.SelectedLettering == 1)
                                {
                                    PaintCar.Lettering2PositionY = 1 + Mathf.Clamp(2250 - (3000 * mouseX2), 0, 1500);
                                    PaintCar.Scoop2PositionY = 1 + Mathf.Clamp(2250 - (3000 * mouseX2), 0, 1500);
                                    PaintCar.Wing2PositionY = 1 + Mathf.Clamp(2250 - (3000 * mouseX2), 0, 1500);
                                }
                                else if (Memory.PartIndex == 1 && BodyMenu.SelectedLettering == 2)
                                {
                                    PaintCar.Lettering1PositionY = 1 + Mathf.Clamp(2250 - (3000 * mouseX2), 0, 1500);
                                    PaintCar.Scoop1PositionY = 1 + Mathf.Clamp(2250 - (3000 * mouseX2), 0, 1500);
                                    PaintCar.Wing1PositionY = 1 + Mathf.Clamp(2250 - (3000 * mouseX2), 0, 1500);
                                }
                                else if (Memory.PartIndex == 2 && BodyMenu.SelectedLettering == 1)
                                    PaintCar.Lettering2PositionY = Mathf.Clamp(2250 - (3000 * mouseX2), 0, 1500);
                                else if (Memory.PartIndex == 2 && BodyMenu.SelectedLettering == 2)
                                    PaintCar.Lettering1PositionY = Mathf.Clamp(2250 - (3000 * mouseX2), 0, 1500);
                                else if (Memory.PartIndex == 3 && BodyMenu.SelectedLettering == 1)
                                    PaintCar.Scoop2PositionY = Mathf.Clamp(2250 - (3000 * mouseX2), 0, 1500);
                                else if (Memory.PartIndex == 3 && BodyMenu.SelectedLettering == 2)
                                    PaintCar.Scoop1PositionY = Mathf.Clamp(2250 - (3000 * mouseX2), 0, 1500);
                                else if (Memory.PartIndex == 4 && BodyMenu.SelectedLettering == 1)
                                    PaintCar.Wing2PositionY = Mathf.Clamp(2250 - (3000 * mouseX2), 0, 1500);
                                else if (Memory.PartIndex == 4 && BodyMenu.SelectedLettering == 2)
                                    PaintCar.Wing1PositionY = Mathf.Clamp(2250 - (3000 * mouseX2), 0, 1500);

                                changeOccurred = true;
                            }
                            // Vertical scale slider. The scale is clamp(3·y − 0.19, 0.5, 2), where
                            // y is the mouse height as a fraction of screen height, so it grows as
                            // the press moves down. For example, y = 0.3 gives 0.71, y ≤ 0.23
                            // gives 0.5 and y ≥ 0.73 gives 2.
                            if (GUI.RepeatButton(new Rect(Memory.OffsetLeft + 0.222F * Screen.width, 0.09F * Screen.height, 0.0765F * Screen.width, 0.61F * Screen.height), "", GUIStyle.none))
                            {
                                mouseY2 = Event.current.mousePosition.y / Screen.height;
                                // Uses the same part selection as the position slider, but index 1
                                // gets no +1 offset.
                                if (Memory.PartIndex == 1 && BodyMenu.SelectedLettering == 1)
                                {
                                    PaintCar.Lettering2ScaleY = Mathf.Clamp(3 * mouseY2 - 0.19f, 0.5f, 2);
                                    PaintCar.Scoop2ScaleY = Mathf.Clamp(3 * mouseY2 - 0.19f, 0.5f, 2);
                                    PaintCar.Wing2ScaleY = Mathf.Clamp(3 * mouseY2 - 0.19f, 0.5f, 2);
                                }
                                else if (Memory.PartIndex == 1 && BodyMenu.SelectedLettering == 2)
                                {
                                    PaintCar.Lettering1ScaleY = Mathf.Clamp(3 * mouseY2 - 0.19f, 0.5f, 2);
                                    PaintCar.Scoop1ScaleY = Mathf.Clamp(3 * mouseY2 - 0.19f, 0.5f, 2);
                                    PaintCar.Wing1ScaleY = Mathf.Clamp(3 * mouseY2 - 0.19f, 0.5f, 2);
                                }
                                else if (Memory.PartIndex == 2 && BodyMenu.SelectedLettering == 1)
                                    PaintCar.Lettering2ScaleY = Mathf.Clamp(3 * mouseY2 - 0.19f, 0.5f, 2);
                                else if (Memory.PartIndex == 2 && BodyMenu.SelectedLettering == 2)
                                    PaintCar.Lettering1ScaleY = Mathf.Clamp(3 * mouseY2 - 0.19f, 0.5f, 2);
                                else if (Memory.PartIndex == 3 && BodyMenu.SelectedLettering == 1)
                                    PaintCar.Scoop2ScaleY = Mathf.Clamp(3 * mouseY2 - 0.19f, 0.5f, 2);
                                else if (Memory.PartIndex == 3 && BodyMenu.SelectedLettering == 2)
                                    PaintCar.Scoop1ScaleY = Mathf.Clamp(3 * mouseY2 - 0.19f, 0.5f, 2);
                                else if (Memory.PartIndex == 4 && BodyMenu.SelectedLettering == 1)
                                    PaintCar.Wing2ScaleY = Mathf.Clamp(3 * mouseY2 - 0.19f, 0.5f, 2);
                                else if (Memory.PartIndex == 4 && BodyMenu.SelectedLettering == 2)
                                    PaintCar.Wing1ScaleY = Mathf.Clamp(3 * mouseY2 - 0.19f, 0.5f, 2);

                                changeOccurred = true;
                            }

                            // Index 1 reads back the lettering fields, the same as index 2. The
                            // slider art therefore follows the lettering even if the scoop or wing
                            // was later moved separately.
                            if (Memory.PartIndex == 1 && BodyMenu.SelectedLettering == 1)
                            {
                                lettering = PaintCar.Lettering2PositionY;
                                scale = PaintCar.Lettering2ScaleY;
                            }
                            else if (Memory.PartIndex == 1 && BodyMenu.SelectedLettering == 2)
                            {
                                lettering = PaintCar.Lettering1PositionY;
                                scale = PaintCar.Lettering1ScaleY;
                            }
                            else if (Memory.PartIndex == 2 && BodyMenu.SelectedLettering == 1)
                            {
                                lettering = PaintCar.Lettering2PositionY;
                                scale = PaintCar.Lettering2ScaleY;
                            }
                            else if (Memory.PartIndex == 2 && BodyMenu.SelectedLettering == 2)
                            {
                                lettering = PaintCar.Lettering1PositionY;
                                scale = PaintCar.Lettering1ScaleY;
                            }
                            else if (Memory.PartIndex == 3 && BodyMenu.SelectedLettering == 1)
                            {
                                lettering = PaintCar.Scoop2PositionY;
                                scale = PaintCar.Scoop2ScaleY;
                            }
                            else if (Memory.PartIndex == 3 && BodyMenu.SelectedLettering == 2)
                            {
                                lettering = PaintCar.Scoop1PositionY;
                                scale = PaintCar.Scoop1ScaleY;
                            }
                            else if (Memory.PartIndex == 4 && BodyMenu.SelectedLettering == 1)
                            {
                                lettering = PaintCar.Wing2PositionY;
                                scale = PaintCar.Wing2ScaleY;
                            }
                            else if (Memory.PartIndex == 4 && BodyMenu.SelectedLettering == 2)
                            {
                                lettering = PaintCar.Wing1PositionY;
                                scale = PaintCar.Wing1ScaleY;
                            }
                        }
                        else
                        {
                            // The X branch mirrors the Y branch, reading and writing the X
                            // position and X scale fields. The button styled XButton clears XY.
                            if (GUI.Button(new Rect(0.6F * Screen.width, 0.09F * Screen.height, 0.045F * Screen.width, 0.045F * Screen.width), "", "XButton"))
                                XY = false;
                            GUI.Label(new Rect(0.655F * Screen.width, 0.09F * Screen.height, 0.045F * Screen.width, 0.045F * Screen.width), "", "YLabel");

                            // Same formula and 0–1500 clamp as the Y position slider, with the
                            // same +1 for index 1.
                            if (GUI.RepeatButton(new Rect(Memory.OffsetLeft + 0.2275F * Screen.width, 0.615F * Screen.height, 0.535F * Screen.width - Memory.OffsetLeft, 0.125F * Screen.height), "", GUIStyle.none))
                            {
                                mouseX2 = Event.current.mousePosition.x / Screen.width;
                                if (Memory.PartIndex == 1 && BodyMenu.SelectedLettering == 1)
                                {
                                    PaintCar.Lettering2PositionX = 1 + Mathf.Clamp(2250 - (3000 * mouseX2), 0, 1500);
                                    PaintCar.Scoop2PositionX = 1 + Mathf.Clamp(2250 - (3000 * mouseX2), 0, 1500);
                                    PaintCar.Wing2PositionX = 1 + Mathf.Clamp(2250 - (3000 * mouseX2), 0, 1500);
                                }
                                else if (Memory.PartIndex == 1 && BodyMenu.SelectedLettering == 2)
                                {
                                    PaintCar.Lettering1PositionX = 1 + Mathf.Clamp(2250 - (3000 * mouseX2), 0, 1500);
                                    PaintCar.Scoop1PositionX = 1 + Mathf.Clamp(2250 - (3000 * mouseX2), 0, 1500);
                                    PaintCar.Wing1PositionX = 1 + Mathf.Clamp(2250 - (3000 * mouseX2), 0, 1500);
                                }
                                else if (Memory.PartIndex == 2 && BodyMenu.SelectedLettering == 1)
                                    PaintCar.Lettering2PositionX = Mathf.Clamp(2250 - (3000 * mouseX2), 0, 1500);
                                else if (Memory.PartIndex == 2 && BodyMenu.SelectedLettering == 2)
                                    PaintCar.Lettering1PositionX = Mathf.Clamp(2250 - (3000 * mouseX2), 0, 1500);
                                else if (Memory.PartIndex == 3 && BodyMenu.SelectedLettering == 1)
                                    PaintCar.Scoop2PositionX = Mathf.Clamp(2250 - (3000 * mouseX2), 0, 1500);
                                else if (Memory.PartIndex == 3 && BodyMenu.SelectedLettering == 2)
                                    PaintCar.Scoop1PositionX = Mathf.Clamp(2250 - (3000 * mouseX2), 0, 1500);
                                else if (Memory.PartIndex == 4 && BodyMenu.SelectedLettering == 1)
                                    PaintCar.Wing2PositionX = Mathf.Clamp(2250 - (3000 * mouseX2), 0, 1500);
                                else if (Memory.PartIndex == 4 && BodyMenu.SelectedLettering == 2)
                                    PaintCar.Wing1PositionX = Mathf.Clamp(2250 - (3000 * mouseX2), 0, 1500);

                                changeOccurred = true;
                            }
                            // Same 0.5–2 scale formula as the Y branch, driven by the vertical
                            // slider.
                            if (GUI.RepeatButton(new Rect(Memory.OffsetLeft + 0.222F * Screen.width, 0.09F * Screen.height, 0.0765F * Screen.width, 0.61F * Screen.height), "", GUIStyle.none))
                            {
                                mouseY2 = Event.current.mousePosition.y / Screen.height;
                                if (Memory.PartIndex == 1 && BodyMenu.SelectedLettering == 1)
                                {
                                    PaintCar.Lettering2ScaleX = Mathf.Clamp(3 * mouseY2 - 0.19f, 0.5f, 2);
                                    PaintCar.Scoop2ScaleX = Mathf.Clamp(3 * mouseY2 - 0.19f, 0.5f, 2);
                                    PaintCar.Wing2ScaleX = Mathf.Clamp(3 * mouseY2 - 0.19f, 0.5f, 2);
                                }
                                else if (Memory.PartIndex == 1 && BodyMenu.SelectedLettering == 2)
                                {
                                    PaintCar.Lettering1ScaleX = Mathf.Clamp(3 * mouseY2 - 0.19f, 0.5f, 2);
                                    PaintCar.Scoop1ScaleX = Mathf.Clamp(3 * mouseY2 - 0.19f, 0.5f, 2);
                                    PaintCar.Wing1ScaleX = Mathf.Clamp(3 * mouseY2 - 0.19f, 0.5f, 2);
                                }
                                else if (Memory.PartIndex == 2 && BodyMenu.SelectedLettering == 1)
                                    PaintCar.Lettering2ScaleX = Mathf.Clamp(3 * mouseY2 - 0.19f, 0.5f, 2);
                                else if (Memory.PartIndex == 2 && BodyMenu.SelectedLettering == 2)
                                    PaintCar.Lettering1ScaleX = Mathf.Clamp(3 * mouseY2 - 0.19f, 0.5f, 2);
                                else if (Memory.PartIndex == 3 && BodyMenu.SelectedLettering == 1)
                                    PaintCar.Scoop2ScaleX = Mathf.Clamp(3 * mouseY2 - 0.19f, 0.5f, 2);
                                else if (Memory.PartIndex == 3 && BodyMenu.SelectedLettering == 2)
                                    PaintCar.Scoop1ScaleX = Mathf.Clamp(3 * mouseY2 - 0.19f, 0.5f, 2);
                                else if (Memory.PartIndex == 4 && BodyMenu.SelectedLettering == 1)
                                    PaintCar.Wing2ScaleX = Mathf.Clamp(3 * mouseY2 - 0.19f, 0.5f, 2);
                                else if (Memory.PartIndex == 4 && BodyMenu.SelectedLettering == 2)
                                    PaintCar.Wing1ScaleX = Mathf.Clamp(3 * mouseY2 - 0.19f, 0.5f, 2);

                                changeOccurred = true;
                            }

                            // Reads back the X values for the slider art, using the same part
                            // mapping as the Y branch.
                            if (Memory.PartIndex == 1 && BodyMenu.SelectedLettering == 1)
                            {
                                lettering = PaintCar.Lettering2PositionX;
                                scale = PaintCar.Lettering2ScaleX;
                            }
                            else if (Memory.PartIndex == 1 && BodyMenu.SelectedLettering == 2)
                            {
                                lettering = PaintCar.Lettering1PositionX;
                                scale = PaintCar.Lettering1ScaleX;
                            }
                            else if (Memory.PartIndex == 2 && BodyMenu.SelectedLettering == 1)
                            {
                                lettering = PaintCar.Lettering2PositionX;
                                scale = PaintCar.Lettering2ScaleX;
                            }
                            else if (Memory.PartIndex == 2 && BodyMenu.SelectedLettering == 2)
                            {
                                lettering = PaintCar.Lettering1PositionX;
                                scale = PaintCar.Lettering1ScaleX;
                            }
                            else if (Memory.PartIndex == 3 && BodyMenu.SelectedLettering == 1)
                            {
                                lettering = PaintCar.Scoop2PositionX;
                                scale = PaintCar.Scoop2ScaleX;
                            }
                            else if (Memory.PartIndex == 3 && BodyMenu.SelectedLettering == 2)
                            {
                                lettering = PaintCar.Scoop1PositionX;
                                scale = PaintCar.Scoop1ScaleX;
                            }
                            else if (Memory.PartIndex == 4 && BodyMenu.SelectedLettering == 1)
                            {
                                lettering = PaintCar.Wing2PositionX;
                                scale = PaintCar.Wing2ScaleX;
                            }
                            else if (Memory.PartIndex == 4 && BodyMenu.SelectedLettering == 2)
                            {
                                lettering = PaintCar.Wing1PositionX;
                                scale = PaintCar.Wing1ScaleX;
                            }
                        }

                        // Swaps every field of slot 1 with slot 2: the part ids, colours, scales
                        // and positions. The slot-1 values are copied first because slot 1 is
                        // overwritten before slot 2 is written. Setting changeOccurred
                        // triggers the repaint without reapplying colorGraphics to the selected
                        // part below.
                        if (GUI.Button(new Rect(0.71F * Screen.width, 0.09F * Screen.height, 0.065F * Screen.width, 0.045F * Screen.width), "", "Swap"))
                        {
                            // Part ids are ints and everything else is a float: three ints and
                            // twenty-one floats in all, holding every slot-1 value.
                            int lettering1 = PaintCar.Lettering1;
                            int scoop1 = PaintCar.Scoop1;
                            int wing1 = PaintCar.Wing1;
                            float lettering1Red = PaintCar.Lettering1Red;
                            float lettering1Green = PaintCar.Lettering1Green;
                            float lettering1Blue = PaintCar.Lettering1Blue;
                            float lettering1ScaleX = PaintCar.Lettering1ScaleX;
                            float lettering1PositionX = PaintCar.Lettering1PositionX;
                            float lettering1ScaleY = PaintCar.Lettering1ScaleY;
                            float lettering1PositionY = PaintCar.Lettering1PositionY;
                            float scoop1Red = PaintCar.Scoop1Red;
                            float scoop1Green = PaintCar.Scoop1Green;
                            float scoop1Blue = PaintCar.Scoop1Blue;
                            float scoop1ScaleX = PaintCar.Scoop1ScaleX;
                            float scoop1PositionX = PaintCar.Scoop1PositionX;
                            float scoop1ScaleY = PaintCar.Scoop1ScaleY;
                            float scoop1PositionY = PaintCar.Scoop1PositionY;
                            float wing1Red = PaintCar.Wing1Red;
                            float wing1Green = PaintCar.Wing1Green;
                            float wing1Blue = PaintCar.Wing1Blue;
                            float wing1ScaleX = PaintCar.Wing1ScaleX;
                            float wing1PositionX = PaintCar.Wing1PositionX;
                            float wing1ScaleY = PaintCar.Wing1ScaleY;
                            float wing1PositionY = PaintCar.Wing1PositionY;

                            PaintCar.Lettering1 = PaintCar.Lettering2;
                            PaintCar.Scoop1 = PaintCar.Scoop2;
                            PaintCar.Wing1 = PaintCar.Wing2;
                            PaintCar.Lettering1Red = PaintCar.Lettering2Red;
                            PaintCar.Lettering1Green = PaintCar.Lettering2Green;
                            PaintCar.Lettering1Blue = PaintCar.Lettering2Blue;
                            PaintCar.Lettering1ScaleX = PaintCar.Lettering2ScaleX;
                            PaintCar.Lettering1PositionX = PaintCar.Lettering2PositionX;
                            PaintCar.Lettering1ScaleY = PaintCar.Lettering2ScaleY;
                            PaintCar.Lettering1PositionY = PaintCar.Lettering2PositionY;
                            PaintCar.Scoop1Red = PaintCar.Scoop2Red;
                            PaintCar.Scoop1Green = PaintCar.Scoop2Green;
                            PaintCar.Scoop1Blue = PaintCar.Scoop2Blue;
                            PaintCar.Scoop1ScaleX = PaintCar.Scoop2ScaleX;
                            PaintCar.Scoop1PositionX = PaintCar.Scoop2PositionX;
                            PaintCar.Scoop1ScaleY = PaintCar.Scoop2ScaleY;
                            PaintCar.Scoop1PositionY = PaintCar.Scoop2PositionY;
                            PaintCar.Wing1Red = PaintCar.Wing2Red;
                            PaintCar.Wing1Green = PaintCar.Wing2Green;
                            PaintCar.Wing1Blue = PaintCar.Wing2Blue;
                            PaintCar.Wing1ScaleX = PaintCar.Wing2ScaleX;
                            PaintCar.Wing1PositionX = PaintCar.Wing2PositionX;
                            PaintCar.Wing1ScaleY = PaintCar.Wing2ScaleY;
                            PaintCar.Wing1PositionY = PaintCar.Wing2PositionY;

                            PaintCar.Lettering2 = lettering1;
                            PaintCar.Scoop2 = scoop1;
                            PaintCar.Wing2 = wing1;
                            PaintCar.Lettering2Red = lettering1Red;
                            PaintCar.Lettering2Green = lettering1Green;
                            PaintCar.Lettering2Blue = lettering1Blue;
                            PaintCar.Lettering2ScaleX = lettering1ScaleX;
                            PaintCar.Lettering2PositionX = lettering1PositionX;
                            PaintCar.Lettering2ScaleY = lettering1ScaleY;
                            PaintCar.Lettering2PositionY = lettering1PositionY;
                            PaintCar.Scoop2Red = scoop1Red;
                            PaintCar.Scoop2Green = scoop1Green;
                            PaintCar.Scoop2Blue = scoop1Blue;
                            PaintCar.Scoop2ScaleX = scoop1ScaleX;
                            PaintCar.Scoop2PositionX = scoop1PositionX;
                            PaintCar.Scoop2ScaleY = scoop1ScaleY;
                            PaintCar.Scoop2PositionY = scoop1PositionY;
                            PaintCar.Wing2Red = wing1Red;
                            PaintCar.Wing2Green = wing1Green;
                            PaintCar.Wing2Blue = wing1Blue;
                            PaintCar.Wing2ScaleX = wing1ScaleX;
                            PaintCar.Wing2PositionX = wing1PositionX;
                            PaintCar.Wing2ScaleY = wing1ScaleY;
                            PaintCar.Wing2PositionY = wing1PositionY;

                            changeOccurred = true;
                        }
                        // The slider art is skipped for Memory.PartIndex 5. The slider hit areas
                        // above are drawn with GUIStyle.none whatever the part index.
                        if (Memory.PartIndex != 5)
                        {
                            // The track background spans the whole slider. The group clips
                            // HorizontalImage to a width of 0.535·W·(1 − lettering/1500), so the
                            // fill shrinks as the value grows. For example, lettering 750 shows
                            // half the track, 0 shows all of it and 1500 shows none.
                            GUI.DrawTexture(new Rect(Memory.OffsetLeft + 0.2275F * Screen.width, 0.615F * Screen.height, 0.535F * Screen.width - Memory.OffsetLeft, 0.125F * Screen.height), bgHorizontalImage);
                            GUI.BeginGroup(new Rect(Memory.OffsetLeft + 0.2275F * Screen.width, 0.615F * Screen.height, 0.535F * Screen.width * (1 - lettering / 1500), 0.125F * Screen.height));
                            GUI.DrawTexture(new Rect(0, 0, 0.535F * Screen.width, 0.125F * Screen.height), HorizontalImage);
                            GUI.EndGroup();

                            // The roller sits at the fill edge. Once lettering reaches 1300 (fill
                            // under about 13% of the track), it is drawn with a negative width. It
                            // then covers 0.2237–0.3037 of screen width past the fill edge instead
                            // of 0.16–0.24, with the image mirrored.
                            if (lettering < 1300)
                                GUI.DrawTexture(new Rect(Memory.OffsetLeft + 0.16F * Screen.width + 0.535F * Screen.width * (1 - lettering / 1500), 0.605F * Screen.height, 0.08F * Screen.width, 0.131F * Screen.height), HorizontalRoller);
                            else
                                GUI.DrawTexture(new Rect(Memory.OffsetLeft + 0.3037F * Screen.width + 0.535F * Screen.width * (1 - lettering / 1500), 0.605F * Screen.height, -0.08F * Screen.width, 0.131F * Screen.height), HorizontalRoller);

                            // newScale maps the scale range 0.5–2 onto 0–1.5. The vertical track
                            // art is 51% of screen height tall, shorter than the 61% hit area of
                            // the slider.
                            float newScale = scale - 0.5f;
                            GUI.DrawTexture(new Rect(Memory.OffsetLeft + 0.222F * Screen.width, 0.09F * Screen.height, 0.0765F * Screen.width, 0.51F * Screen.height), bgVerticalImage);
                            // The group starts newScale/1.5 of the way down the track, and the
                            // inner draw is shifted up by the same amount. VerticalImage therefore
                            // stays still and only the part below the value shows. For example,
                            // scale 1.25 gives newScale 0.75, and the lower half is visible.
                            GUI.BeginGroup(new Rect(Memory.OffsetLeft + 0.222F * Screen.width, 0.09F * Screen.height + 0.51F * Screen.height * (newScale / 1.5f), 0.0765F * Screen.width, 0.51F * Screen.height * (1 - newScale / 1.5f)));
                            GUI.DrawTexture(new Rect(0, -0.51F * Screen.height * (newScale / 1.5f), 0.0765F * Screen.width, 0.51F * Screen.height), VerticalImage);
                            GUI.EndGroup();
                            // Above newScale 1.15 (a scale of 1.65), the roller gets a negative
                            // height and is drawn flipped, extending upward from 10.5% of height
                            // plus the offset. Otherwise it extends downward from 7.5% of height.
                            if (newScale > 1.15f)
                                GUI.DrawTexture(new Rect(Memory.OffsetLeft + 0.223F * Screen.width, 0.105F * Screen.height + 0.51F * Screen.height * (newScale / 1.5f), 0.08F * Screen.width, -0.131F * Screen.height), VerticalRoller);
                            else
                                GUI.DrawTexture(new Rect(Memory.OffsetLeft + 0.223F * Screen.width, 0.075F * Screen.height + 0.51F * Screen.height * (newScale / 1.5f), 0.08F * Screen.width, 0.131F * Screen.height), VerticalRoller);
                        }
                    }
                }
            }
        }

        // Restores the identity matrix set above for 1024- and 2048-wide screens, so GUI drawn
        // later by other code is not squashed.
        if (Screen.width == 1024 || Screen.width == 2048)
            GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(1.0F, 1.0F, 1.0F));

        // Apply step: a pick made during this event writes the body colour or the graphics colour
        // into PaintCar and requests a repaint.
        if (colorTouchAvailable)
        {
            // Body spray (and garage screens) take color, which is already scaled or preset. The
            // only other screen that reaches this point is PaintGraphics, which takes
            // colorGraphics.
            if (Memory.GameScreen == "PaintSprayBody" || Memory.GameScreen.Contains("Garage"))
            {
                PaintCar.ColorRed = color.r;
                PaintCar.ColorGreen = color.g;
                PaintCar.ColorBlue = color.b;
            }
            else if (Memory.PartIndex == 1)
            {
                // Index 1 paints the lettering, scoop and wing of the slot alike; indices 2, 3 and
                // 4 paint one part each. As with the sliders, SelectedLettering 1 writes the
                // fields ending in 2.
                if (BodyMenu.SelectedLettering == 1)
                {
                    PaintCar.Lettering2Red = colorGraphics.r;
                    PaintCar.Lettering2Green = colorGraphics.g;
                    PaintCar.Lettering2Blue = colorGraphics.b;
                    PaintCar.Scoop2Red = colorGraphics.r;
                    PaintCar.Scoop2Green = colorGraphics.g;
                    PaintCar.Scoop2Blue = colorGraphics.b;
                    PaintCar.Wing2Red = colorGraphics.r;
                    PaintCar.Wing2Green = colorGraphics.g;
                    PaintCar.Wing2Blue = colorGraphics.b;
                }
                else if (BodyMenu.SelectedLettering == 2)
                {
                    PaintCar.Lettering1Red = colorGraphics.r;
                    PaintCar.Lettering1Green = colorGraphics.g;
                    PaintCar.Lettering1Blue = colorGraphics.b;
                    PaintCar.Scoop1Red = colorGraphics.r;
                    PaintCar.Scoop1Green = colorGraphics.g;
                    PaintCar.Scoop1Blue = colorGraphics.b;
                    PaintCar.Wing1Red = colorGraphics.r;
                    PaintCar.Wing1Green = colorGraphics.g;
                    PaintCar.Wing1Blue = colorGraphics.b;
                }
            }
            else if (Memory.PartIndex == 2)
            {
                if (BodyMenu.SelectedLettering == 1)
                {
                    PaintCar.Lettering2Red = colorGraphics.r;
                    PaintCar.Lettering2Green = colorGraphics.g;
                    PaintCar.Lettering2Blue = colorGraphics.b;
                }
                else if (BodyMenu.SelectedLettering == 2)
                {
                    PaintCar.Lettering1Red = colorGraphics.r;
                    PaintCar.Lettering1Green = colorGraphics.g;
                    PaintCar.Lettering1Blue = colorGraphics.b;
                }
            }
            else if (Memory.PartIndex == 3)
            {
                if (BodyMenu.SelectedLettering == 1)
                {
                    PaintCar.Scoop2Red = colorGraphics.r;
                    PaintCar.Scoop2Green = colorGraphics.g;
                    PaintCar.Scoop2Blue = colorGraphics.b;
                }
                else if (BodyMenu.SelectedLettering == 2)
                {
                    PaintCar.Scoop1Red = colorGraphics.r;
                    PaintCar.Scoop1Green = colorGraphics.g;
                    PaintCar.Scoop1Blue = colorGraphics.b;
                }
            }
            else if (Memory.PartIndex == 4)
            {
                if (BodyMenu.SelectedLettering == 1)
                {
                    PaintCar.Wing2Red = colorGraphics.r;
                    PaintCar.Wing2Green = colorGraphics.g;
                    PaintCar.Wing2Blue = colorGraphics.b;
                }
                else if (BodyMenu.SelectedLettering == 2)
                {
                    PaintCar.Wing1Red = colorGraphics.r;
                    PaintCar.Wing1Green = colorGraphics.g;
                    PaintCar.Wing1Blue = colorGraphics.b;
                }
            }

            // Set whenever a pick happened, even if no PaintCar field matched Memory.PartIndex or
            // SelectedLettering.
            Memory.RepaintCar = true;
        }

        else if (changeOccurred)
        {
            Memory.RepaintCar = true;
        }
    }

    /// <summary>
    /// Resamples source to targetWidth×targetHeight by bilinear sampling at each target pixel,
    /// producing a new texture in the source's format without mipmaps. The source must be readable
    /// for GetPixelBilinear. A null source, such as a resource that failed to load, throws when
    /// source.format is read.
    /// </summary>
    private Texture2D Combine(Texture2D source, int targetWidth, int targetHeight)
    {
        Texture2D result = new Texture2D(targetWidth, targetHeight, source.format, false);

        float incX = 1.0f / targetWidth;
        float incY = 1.0f / targetHeight;

        // Outer loop over rows and inner loop over columns, so every target pixel is written
        // exactly once. For a 174x407 chart that is 70,818 SetPixel calls, all made once in Start.
        for (int i = 0; i < result.height; ++i)
        {
            for (int j = 0; j < result.width; ++j)
            {
                // The sample coordinates u = j/width and v = i/height run from 0 up to just below
                // 1, so the last column samples at (w−1)/w. For example, a 174-pixel width gives u
                // from 0 to about 0.994, and row 0 samples the bottom of the source.
                Color newColor = source.GetPixelBilinear((float)j / result.width, (float)i / result.height);
                result.SetPixel(j, i, newColor);
            }
        }

        // Apply uploads the SetPixel changes to the GPU. Without it, the pixels written above
        // would not appear when the chart is drawn.
        result.Apply();
        return result;
    }
}

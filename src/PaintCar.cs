/*
 * Encodes a car's paint settings (a body colour, two decal slots each for lettering, scoop and
 * wing, and a trim option) into a fixed-width 181-character digit string, and decodes that string
 * back onto the car's materials. The settings live in static fields shared by every instance, so
 * editors change them and then set Memory.RepaintCar. An Update that finds the flag set encodes
 * the statics into Memory.PaintID and the attached Vehicle's PaintID, calls Paint, then clears the
 * flag. Paint reads the code back from the Vehicle, reparses it into the same statics, picks a
 * texture per slot, and walks the child renderers by tag to set shaders, colours, texture offsets
 * and wheel and trim materials. OnGUI previews the chosen decal textures, and ResetLettering and
 * SavePaint edit the statics or the code and request a repaint.
 */
using PELLANOR.WheelController3D;
using UnityEngine;

/// <summary>
/// Needs a Vehicle component on the same GameObject: Update writes both codes into it and Paint
/// reads them back from it, so every call path through Update or Paint depends on GetComponent
/// finding it.
/// </summary>
public class PaintCar : Photon.MonoBehaviour
{
	/// <summary>
	/// Body colour channels in the range 0 to 1. Each is encoded as the channel times 1000 in four
	/// digits, so 0.2 becomes "0200" and decodes back to 0.2. A channel of 10 or more would print
	/// five digits and shift every later field of the code.
	/// </summary>
	public static float ColorRed = 0.2f;

	public static float ColorGreen = 0.3f;

	public static float ColorBlue = 0.4f;

	/// <summary>
	/// Texture index for lettering slot 1, written as two digits at offset 12 of the code, so only
	/// 0 to 99 fit. Paint maps it to a texture through the selection chains further down; an index
	/// of 100 or more prints three digits and moves every later field.
	/// </summary>
	public static int Lettering1;

	/// <summary>
	/// Tint for lettering slot 1, encoded like the body colour as thousandths in four digits at
	/// offsets 14, 18 and 22.
	/// </summary>
	public static float Lettering1Red = 1f;

	public static float Lettering1Green = 1f;

	public static float Lettering1Blue = 1f;

	/// <summary>
	/// Horizontal scale, encoded as hundredths in three digits at offset 26: 1 becomes "100" and
	/// Paint turns it back into a texture scale of 1.00. Scales of 10 or more would need four
	/// digits.
	/// </summary>
	public static float Lettering1ScaleX = 1f;

	/// <summary>
	/// Position is stored unscaled and written with format "0000" at offset 29. Paint divides those
	/// raw digits by 1000 when it sets the texture offset, so a value of 1 gives an x offset of
	/// 0.001.
	/// </summary>
	public static float Lettering1PositionX;

	/// <summary>
	/// Vertical scale, three digits of hundredths at offset 33, decoded the same way as the
	/// horizontal scale.
	/// </summary>
	public static float Lettering1ScaleY = 1f;

	/// <summary>
	/// Vertical position, four raw digits at offset 36. Paint subtracts 1 after dividing by 1000,
	/// so 1000 (the value ResetLettering sets) yields a y offset of 0 and 0 yields −1.
	/// </summary>
	public static float Lettering1PositionY;

	/// <summary>
	/// Lettering slot 2, using the same 28-character block layout starting at offset 40. Besides
	/// picking a texture, its index also chooses the shader for Paint-tagged renderers: 37 to 51
	/// select shaderDoor.
	/// </summary>
	public static int Lettering2;

	public static float Lettering2Red = 1f;

	public static float Lettering2Green = 1f;

	public static float Lettering2Blue = 1f;

	public static float Lettering2ScaleX = 1f;

	public static float Lettering2PositionX;

	public static float Lettering2ScaleY = 1f;

	public static float Lettering2PositionY;

	/// <summary>
	/// Textures picked by Paint for each slot and handed to the materials; OnGUI also draws them as
	/// previews. A slot whose index matches no branch in Paint keeps the texture left from the
	/// previous call.
	/// </summary>
	public static Texture2D Lettering1Texture;

	/// <summary>
	/// Unlike the other slot textures this one is an instance field, so each car holds its own
	/// second-lettering texture while the other five slot textures are shared by all instances.
	/// </summary>
	private Texture2D Lettering2Texture;

	/// <summary>
	/// Scoop decal slot 1, block at offset 68. Its colour digits at 70, 74 and 78 also tint every
	/// stripe object under the car at the end of Paint.
	/// </summary>
	public static int Scoop1;

	public static float Scoop1Red = 0.5f;

	public static float Scoop1Green = 0.5f;

	public static float Scoop1Blue = 0.5f;

	public static float Scoop1ScaleX = 1f;

	public static float Scoop1PositionX;

	public static float Scoop1ScaleY = 1f;

	public static float Scoop1PositionY;

	/// <summary>
	/// Scoop decal slot 2, block at offset 96, applied as the second decal of Scoop-tagged
	/// renderers.
	/// </summary>
	public static int Scoop2;

	public static float Scoop2Red = 0.5f;

	public static float Scoop2Green = 0.5f;

	public static float Scoop2Blue = 0.5f;

	public static float Scoop2ScaleX = 1f;

	public static float Scoop2PositionX;

	public static float Scoop2ScaleY = 1f;

	public static float Scoop2PositionY;

	public static Texture2D Scoop1Texture;

	public static Texture2D Scoop2Texture;

	/// <summary>
	/// Wing decal slot 1, block at offset 124, applied as the first decal of Wing-tagged renderers.
	/// </summary>
	public static int Wing1;

	public static float Wing1Red = 0.5f;

	public static float Wing1Green = 0.5f;

	public static float Wing1Blue = 0.5f;

	public static float Wing1ScaleX = 1f;

	public static float Wing1PositionX;

	public static float Wing1ScaleY = 1f;

	public static float Wing1PositionY;

	/// <summary>
	/// Wing decal slot 2, block at offset 152. Its colour also tints wheel parts whose vehicle-ID
	/// digit is 5.
	/// </summary>
	public static int Wing2;

	public static float Wing2Red = 0.5f;

	public static float Wing2Green = 0.5f;

	public static float Wing2Blue = 0.5f;

	public static float Wing2ScaleX = 1f;

	public static float Wing2PositionX;

	public static float Wing2ScaleY = 1f;

	public static float Wing2PositionY;

	public static Texture2D Wing1Texture;

	public static Texture2D Wing2Texture;

	/// <summary>
	/// Trim choice, one digit at offset 180, the last character of the 181-character code. Paint
	/// gives renderers tagged Murdered a material for values 0 to 3 and falls back to ChromeShine
	/// for any other digit.
	/// </summary>
	public static int TrimOption;

	/// <summary>
	/// Last decoded paint code. Paint overwrites it from the Vehicle and SavePaint splices into it,
	/// so it must be at least 42 characters long before SavePaint runs.
	/// </summary>
	public static string PaintID = string.Empty;

	public static int TrimOptionOld;

	/// <summary>
	/// Shaders looked up by name in Awake. Paint assigns shaderDoor or shaderBody to renderers
	/// tagged Paint, and always shaderBody to renderers tagged Helmet.
	/// </summary>
	private Shader shaderDoor;

	private Shader shaderBody;

	private float ColorRedOld = 0.2f;

	private float ColorGreenOld = 0.3f;

	private float ColorBlueOld = 0.4f;

	private int Lettering1Old;

	private float Lettering1RedOld = 1f;

	private float Lettering1GreenOld = 1f;

	private float Lettering1BlueOld = 1f;

	private float Lettering1ScaleXOld = 1f;

	private float Lettering1PositionXOld;

	private float Lettering1ScaleYOld = 1f;

	private float Lettering1PositionYOld;

	private int Lettering2Old;

	private float Lettering2RedOld = 1f;

	private float Lettering2GreenOld = 1f;

	private float Lettering2BlueOld = 1f;

	private float Lettering2ScaleXOld = 1f;

	private float Lettering2PositionXOld;

	private float Lettering2ScaleYOld = 1f;

	private float Lettering2PositionYOld;

	private int Scoop1Old;

	private float Scoop1RedOld = 0.5f;

	private float Scoop1GreenOld = 0.5f;

	private float Scoop1BlueOld = 0.5f;

	private float Scoop1ScaleXOld = 1f;

	private float Scoop1PositionXOld;

	private float Scoop1ScaleYOld = 1f;

	private float Scoop1PositionYOld;

	private int Scoop2Old;

	private float Scoop2RedOld = 0.5f;

	private float Scoop2GreenOld = 0.5f;

	private float Scoop2BlueOld = 0.5f;

	private float Scoop2ScaleXOld = 1f;

	private float Scoop2PositionXOld;

	private float Scoop2ScaleYOld = 1f;

	private float Scoop2PositionYOld;

	private int Wing1Old;

	private float Wing1RedOld = 0.5f;

	private float Wing1GreenOld = 0.5f;

	private float Wing1BlueOld = 0.5f;

	private float Wing1ScaleXOld = 1f;

	private float Wing1PositionXOld;

	private float Wing1ScaleYOld = 1f;

	private float Wing1PositionYOld;

	private int Wing2Old;

	private float Wing2RedOld = 0.5f;

	private float Wing2GreenOld = 0.5f;

	private float Wing2BlueOld = 0.5f;

	private float Wing2ScaleXOld = 1f;

	private float Wing2PositionXOld;

	private float Wing2ScaleYOld = 1f;

	private float Wing2PositionYOld;

	/// <summary>
	/// Vehicle ID copied from the Vehicle at the start of Paint. Single characters at fixed
	/// positions choose builder art (the first two characters), wheel materials (indexes 12 to 16)
	/// and the surface finish (index 35).
	/// </summary>
	private string VehicleID = string.Empty;

	/// <summary>
	/// Unity calls Awake before the first Update, so the shader fields are filled before Update can
	/// reach Paint.
	/// </summary>
	private void Awake()
	{
		// Shader.Find returns null when no shader of that name is available in the running build.
		shaderDoor = Shader.Find("Reflective/shaderDoor");
		shaderBody = Shader.Find("Reflective/DiffuseMask");
	}

	private void Update()
	{
		// Memory.RepaintCar is a shared request flag. It is cleared only after Paint returns, so
		// if Paint throws, the flag stays set and the next frame tries the whole repaint again.
		if (Memory.RepaintCar)
		{
			// Builds the code from the statics: 12 body-colour digits, then six 28-character
			// blocks for Lettering1, Lettering2, Scoop1, Scoop2, Wing1 and Wing2 (2-digit index,
			// three 4-digit colour channels, 3-digit x scale, 4-digit x position, 3-digit y scale,
			// 4-digit y position), then one trim digit. Format "0000" rounds to a whole number and
			// pads with zeros, so 0.5 × 1000 gives "0500". The field order here must match the
			// offsets Paint reads.
			Memory.PaintID = (ColorRed * 1000f).ToString("0000") + (ColorGreen * 1000f).ToString("0000") + (ColorBlue * 1000f).ToString("0000") + Lettering1.ToString("00") + (Lettering1Red * 1000f).ToString("0000") + (Lettering1Green * 1000f).ToString("0000") + (Lettering1Blue * 1000f).ToString("0000") + (Lettering1ScaleX * 100f).ToString("000") + Lettering1PositionX.ToString("0000") + (Lettering1ScaleY * 100f).ToString("000") + Lettering1PositionY.ToString("0000") + Lettering2.ToString("00") + (Lettering2Red * 1000f).ToString("0000") + (Lettering2Green * 1000f).ToString("0000") + (Lettering2Blue * 1000f).ToString("0000") + (Lettering2ScaleX * 100f).ToString("000") + Lettering2PositionX.ToString("0000") + (Lettering2ScaleY * 100f).ToString("000") + Lettering2PositionY.ToString("0000") + Scoop1.ToString("00") + (Scoop1Red * 1000f).ToString("0000") + (Scoop1Green * 1000f).ToString("0000") + (Scoop1Blue * 1000f).ToString("0000") + (Scoop1ScaleX * 100f).ToString("000") + Scoop1PositionX.ToString("0000") + (Scoop1ScaleY * 100f).ToString("000") + Scoop1PositionY.ToString("0000") + Scoop2.ToString("00") + (Scoop2Red * 1000f).ToString("0000") + (Scoop2Green * 1000f).ToString("0000") + (Scoop2Blue * 1000f).ToString("0000") + (Scoop2ScaleX * 100f).ToString("000") + Scoop2PositionX.ToString("0000") + (Scoop2ScaleY * 100f).ToString("000") + Scoop2PositionY.ToString("0000") + Wing1.ToString("00") + (Wing1Red * 1000f).ToString("0000") + (Wing1Green * 1000f).ToString("0000") + (Wing1Blue * 1000f).ToString("0000") + (Wing1ScaleX * 100f).ToString("000") + Wing1PositionX.ToString("0000") + (Wing1ScaleY * 100f).ToString("000") + Wing1PositionY.ToString("0000") + Wing2.ToString("00") + (Wing2Red * 1000f).ToString("0000") + (Wing2Green * 1000f).ToString("0000") + (Wing2Blue * 1000f).ToString("0000") + (Wing2ScaleX * 100f).ToString("000") + Wing2PositionX.ToString("0000") + (Wing2ScaleY * 100f).ToString("000") + Wing2PositionY.ToString("0000") + TrimOption.ToString("0");
			// The same string goes onto the Vehicle because Paint reads the code from the Vehicle,
			// not from Memory; this assignment has to come before the Paint call.
			GetComponent<global::PELLANOR.WheelController3D.Vehicle>().PaintID = (ColorRed * 1000f).ToString("0000") + (ColorGreen * 1000f).ToString("0000") + (ColorBlue * 1000f).ToString("0000") + Lettering1.ToString("00") + (Lettering1Red * 1000f).ToString("0000") + (Lettering1Green * 1000f).ToString("0000") + (Lettering1Blue * 1000f).ToString("0000") + (Lettering1ScaleX * 100f).ToString("000") + Lettering1PositionX.ToString("0000") + (Lettering1ScaleY * 100f).ToString("000") + Lettering1PositionY.ToString("0000") + Lettering2.ToString("00") + (Lettering2Red * 1000f).ToString("0000") + (Lettering2Green * 1000f).ToString("0000") + (Lettering2Blue * 1000f).ToString("0000") + (Lettering2ScaleX * 100f).ToString("000") + Lettering2PositionX.ToString("0000") + (Lettering2ScaleY * 100f).ToString("000") + Lettering2PositionY.ToString("0000") + Scoop1.ToString("00") + (Scoop1Red * 1000f).ToString("0000") + (Scoop1Green * 1000f).ToString("0000") + (Scoop1Blue * 1000f).ToString("0000") + (Scoop1ScaleX * 100f).ToString("000") + Scoop1PositionX.ToString("0000") + (Scoop1ScaleY * 100f).ToString("000") + Scoop1PositionY.ToString("0000") + Scoop2.ToString("00") + (Scoop2Red * 1000f).ToString("0000") + (Scoop2Green * 1000f).ToString("0000") + (Scoop2Blue * 1000f).ToString("0000") + (Scoop2ScaleX * 100f).ToString("000") + Scoop2PositionX.ToString("0000") + (Scoop2ScaleY * 100f).ToString("000") + Scoop2PositionY.ToString("0000") + Wing1.ToString("00") + (Wing1Red * 1000f).ToString("0000") + (Wing1Green * 1000f).ToString("0000") + (Wing1Blue * 1000f).ToString("0000") + (Wing1ScaleX * 100f).ToString("000") + Wing1PositionX.ToString("0000") + (Wing1ScaleY * 100f).ToString("000") + Wing1PositionY.ToString("0000") + Wing2.ToString("00") + (Wing2Red * 1000f).ToString("0000") + (Wing2Green * 1000f).ToString("0000") + (Wing2Blue * 1000f).ToString("0000") + (Wing2ScaleX * 100f).ToString("000") + Wing2PositionX.ToString("0000") + (Wing2ScaleY * 100f).ToString("000") + Wing2PositionY.ToString("0000") + TrimOption.ToString("0");
			// Copies the vehicle ID too, since Paint also reads it from the Vehicle for builder
			// art, wheel materials and finish.
			GetComponent<global::PELLANOR.WheelController3D.Vehicle>().VehicleID = Memory.VehicleID;
			// Paint reparses the string just written, so afterwards the statics hold the encoded
			// precision: colours rounded to thousandths and scales to hundredths.
			Paint();
			// Clearing the flag here means an instance whose Update runs later in the same frame
			// finds it already cleared.
			Memory.RepaintCar = false;
		}
	}

	/// <summary>
	/// Draws the chosen decal textures as previews on the right side of the screen. This happens
	/// only on the PaintGraphics screen and only for slot indexes 52 to 71.
	/// </summary>
	private void OnGUI()
	{
		// While Memory.FullScreen is set, no preview is drawn at all.
		if (Memory.FullScreen)
		{
			return;
		}
		// PartIndex 1 and 2 both preview lettering, 3 previews scoops and 4 previews wings. Since
		// those conditions exclude each other, each else-if chain draws at most one texture per
		// preview position.
		if (Lettering1 > 51 && Lettering1 < 72 && Memory.GameScreen == "PaintGraphics" && (Memory.PartIndex == 1 || Memory.PartIndex == 2))
		{
			// The rect is x = 81% of screen width, y = 45.25% of height, width 15.6% of width and
			// height 0.12 × 1.78 ≈ 21.4% of height. On a 1920×1080 screen that is about 1555, 489,
			// 300 by 231 pixels.
			GUI.DrawTexture(new Rect(0.81f * Screen.width, 0.4525f * Screen.height, 0.156f * Screen.width, 0.12f * Screen.height * 1.78f), Lettering1Texture);
		}
		else if (Scoop1 > 51 && Scoop1 < 72 && Memory.GameScreen == "PaintGraphics" && Memory.PartIndex == 3)
		{
			GUI.DrawTexture(new Rect(0.81f * Screen.width, 0.4525f * Screen.height, 0.156f * Screen.width, 0.12f * Screen.height * 1.78f), Scoop1Texture);
		}
		else if (Wing1 > 51 && Wing1 < 72 && Memory.GameScreen == "PaintGraphics" && Memory.PartIndex == 4)
		{
			GUI.DrawTexture(new Rect(0.81f * Screen.width, 0.4525f * Screen.height, 0.156f * Screen.width, 0.12f * Screen.height * 1.78f), Wing1Texture);
		}
		// The second slots use the upper position, 16% down the screen, in a separate chain, so
		// both previews can show at once.
		if (Lettering2 > 51 && Lettering2 < 72 && Memory.GameScreen == "PaintGraphics" && (Memory.PartIndex == 1 || Memory.PartIndex == 2))
		{
			GUI.DrawTexture(new Rect(0.81f * Screen.width, 0.16f * Screen.height, 0.156f * Screen.width, 0.12f * Screen.height * 1.78f), Lettering2Texture);
		}
		else if (Scoop2 > 51 && Scoop2 < 72 && Memory.GameScreen == "PaintGraphics" && Memory.PartIndex == 3)
		{
			GUI.DrawTexture(new Rect(0.81f * Screen.width, 0.16f * Screen.height, 0.156f * Screen.width, 0.12f * Screen.height * 1.78f), Scoop2Texture);
		}
		else if (Wing2 > 51 && Wing2 < 72 && Memory.GameScreen == "PaintGraphics" && Memory.PartIndex == 4)
		{
			GUI.DrawTexture(new Rect(0.81f * Screen.width, 0.16f * Screen.height, 0.156f * Screen.width, 0.12f * Screen.height * 1.78f), Wing2Texture);
		}
	}

	/// <summary>
	/// Decodes the Vehicle's paint code and repaints every tagged renderer under this object,
	/// stripes included. The steps run in order: parse the fields, apply the 99
	/// override, pick the textures, then set the materials.
	/// </summary>
	public void Paint()
	{
		// Paint reads both IDs from the Vehicle, not from the statics. Any caller other than
		// Update must therefore have set Vehicle.VehicleID and Vehicle.PaintID first.
		VehicleID = GetComponent<global::PELLANOR.WheelController3D.Vehicle>().VehicleID;
		PaintID = GetComponent<global::PELLANOR.WheelController3D.Vehicle>().PaintID;
		// 181 = 12 body-colour digits + 6 blocks × 28 + 1 trim digit. A shorter code returns
		// before anything is parsed, so the statics, textures and materials keep their previous
		// state. Characters beyond 181 are never read.
		if (PaintID.Length < 181)
		{
			return;
		}
		// Each channel is four digits divided by 1000, so "0200" gives 0.2. A field with
		// characters that do not parse as a number makes Parse throw, which aborts the rest of
		// Paint.
		ColorRed = float.Parse(PaintID.Substring(0, 4)) / 1000f;
		ColorGreen = float.Parse(PaintID.Substring(4, 4)) / 1000f;
		ColorBlue = float.Parse(PaintID.Substring(8, 4)) / 1000f;
		// Indexes are two-digit integers, so a decoded index is always at most 99.
		Lettering1 = int.Parse(PaintID.Substring(12, 2));
		Lettering1Red = float.Parse(PaintID.Substring(14, 4)) / 1000f;
		Lettering1Green = float.Parse(PaintID.Substring(18, 4)) / 1000f;
		Lettering1Blue = float.Parse(PaintID.Substring(22, 4)) / 1000f;
		// Scale is three digits over 100, so "150" becomes 1.5.
		Lettering1ScaleX = float.Parse(PaintID.Substring(26, 3)) / 100f;
		// Positions are kept as the raw integers from the code; the texture-offset calls later
		// read the same digits again and divide them by 1000 themselves.
		Lettering1PositionX = float.Parse(PaintID.Substring(29, 4));
		Lettering1ScaleY = float.Parse(PaintID.Substring(33, 3)) / 100f;
		Lettering1PositionY = float.Parse(PaintID.Substring(36, 4));
		// Each block begins 28 characters after the previous one: 12, 40, 68, 96, 124 and 152.
		Lettering2 = int.Parse(PaintID.Substring(40, 2));
		Lettering2Red = float.Parse(PaintID.Substring(42, 4)) / 1000f;
		Lettering2Green = float.Parse(PaintID.Substring(46, 4)) / 1000f;
		Lettering2Blue = float.Parse(PaintID.Substring(50, 4)) / 1000f;
		Lettering2ScaleX = float.Parse(PaintID.Substring(54, 3)) / 100f;
		Lettering2PositionX = float.Parse(PaintID.Substring(57, 4));
		Lettering2ScaleY = float.Parse(PaintID.Substring(61, 3)) / 100f;
		Lettering2PositionY = float.Parse(PaintID.Substring(64, 4));
		// Scoop slot 1 block; its colour at 70 to 81 is reused for the stripes at the end of
		// Paint.
		Scoop1 = int.Parse(PaintID.Substring(68, 2));
		Scoop1Red = float.Parse(PaintID.Substring(70, 4)) / 1000f;
		Scoop1Green = float.Parse(PaintID.Substring(74, 4)) / 1000f;
		Scoop1Blue = float.Parse(PaintID.Substring(78, 4)) / 1000f;
		Scoop1ScaleX = float.Parse(PaintID.Substring(82, 3)) / 100f;
		Scoop1PositionX = float.Parse(PaintID.Substring(85, 4));
		Scoop1ScaleY = float.Parse(PaintID.Substring(89, 3)) / 100f;
		Scoop1PositionY = float.Parse(PaintID.Substring(92, 4));
		Scoop2 = int.Parse(PaintID.Substring(96, 2));
		Scoop2Red = float.Parse(PaintID.Substring(98, 4)) / 1000f;
		Scoop2Green = float.Parse(PaintID.Substring(102, 4)) / 1000f;
		Scoop2Blue = float.Parse(PaintID.Substring(106, 4)) / 1000f;
		Scoop2ScaleX = float.Parse(PaintID.Substring(110, 3)) / 100f;
		Scoop2PositionX = float.Parse(PaintID.Substring(113, 4));
		Scoop2ScaleY = float.Parse(PaintID.Substring(117, 3)) / 100f;
		Scoop2PositionY = float.Parse(PaintID.Substring(120, 4));
		// Wing slot 1 block at 124, laid out the same way as the lettering blocks.
		Wing1 = int.Parse(PaintID.Substring(124, 2));
		Wing1Red = float.Parse(PaintID.Substring(126, 4)) / 1000f;
		Wing1Green = float.Parse(PaintID.Substring(130, 4)) / 1000f;
		Wing1Blue = float.Parse(PaintID.Substring(134, 4)) / 1000f;
		Wing1ScaleX = float.Parse(PaintID.Substring(138, 3)) / 100f;
		Wing1PositionX = float.Parse(PaintID.Substring(141, 4));
		Wing1ScaleY = float.Parse(PaintID.Substring(145, 3)) / 100f;
		Wing1PositionY = float.Parse(PaintID.Substring(148, 4));
		Wing2 = int.Parse(PaintID.Substring(152, 2));
		Wing2Red = float.Parse(PaintID.Substring(154, 4)) / 1000f;
		Wing2Green = float.Parse(PaintID.Substring(158, 4)) / 1000f;
		Wing2Blue = float.Parse(PaintID.Substring(162, 4)) / 1000f;
		Wing2ScaleX = float.Parse(PaintID.Substring(166, 3)) / 100f;
		Wing2PositionX = float.Parse(PaintID.Substring(169, 4));
		Wing2ScaleY = float.Parse(PaintID.Substring(173, 3)) / 100f;
		Wing2PositionY = float.Parse(PaintID.Substring(176, 4));
		// Trim is the single character at index 180, the last one the length check guarantees.
		TrimOption = int.Parse(PaintID.Substring(180, 1));
		// When lettering slot 1 is 99 and the vehicle ID's character at index 35 is anything other
		// than "0", the first slot of lettering, scoop and wing all become 0 before textures are
		// chosen. The Substring here runs only when Lettering1 is 99, but the material code
		// further down reads index 35 for every Paint, Scoop and Wing renderer, so the vehicle ID
		// needs at least 36 characters.
		if (Lettering1 == 99 && VehicleID.Substring(35, 1) != "0")
		{
			Lettering1 = 0;
			Scoop1 = 0;
			Wing1 = 0;
		}
		if (Lettering1 == 0)
		{
			Lettering1Texture = Resources.Load("Lettering/Lettering0") as Texture2D;
		}
		if (Lettering2 == 0)
		{
			Lettering2Texture = Resources.Load("Lettering/Lettering0") as Texture2D;
		}
		if (Wing1 == 0)
		{
			Wing1Texture = Resources.Load("Lettering/Lettering0") as Texture2D;
		}
		if (Wing2 == 0)
		{
			Wing2Texture = Resources.Load("Lettering/Lettering0") as Texture2D;
		}
		if (Scoop1 == 0)
		{
			Scoop1Texture = Resources.Load("Lettering/Lettering0") as Texture2D;
		}
		if (Scoop2 == 0)
		{
			Scoop2Texture = Resources.Load("Lettering/Lettering0") as Texture2D;
		}
		// Slot 1 selection, checked in order: 99 gives rust art, 0 to 9 a zero-padded numbered
		// texture, 10 to 51 a numbered texture, 52 builder art, 53 to 67 the hi-res bundle when
		// downloaded, then fixed Resources paths up to 81. Any other index leaves
		// Lettering1Texture as it was.
		if (Lettering1 == 99)
		{
			// With the lettering bundle downloaded, index 99 shares the Lettering52 asset. Without
			// it, Rust01 from Resources is used; the bundle is only read when its downloaded flag
			// is true.
			if (Memory.isHiResLetteringTexturesDownloaded)
			{
				Lettering1Texture = Memory.HiResLetteringTextureBundle.LoadAsset<Texture2D>("Assets/LetteringTextures/Lettering52.png");
			}
			else
			{
				Lettering1Texture = Resources.Load("Lettering/Rust01") as Texture2D;
			}
		}
		else if (Lettering1 < 10)
		{
			// Indexes below 10 get a zero pad in the asset name, so 7 loads Lettering07 and 0
			// loads Lettering00.
			if (Memory.isHiResLetteringTexturesDownloaded)
			{
				Lettering1Texture = Memory.HiResLetteringTextureBundle.LoadAsset<Texture2D>("Assets/LetteringTextures/Lettering0" + Lettering1 + ".png");
			}
			else
			{
				Lettering1Texture = Resources.Load("Lettering/Lettering0" + Lettering1) as Texture2D;
			}
		}
		else if (Lettering1 <= 51)
		{
			// Indexes 10 to 51 use the number as is: 23 loads Lettering23, from the bundle or from
			// Resources.
			if (Memory.isHiResLetteringTexturesDownloaded)
			{
				Lettering1Texture = Memory.HiResLetteringTextureBundle.LoadAsset<Texture2D>("Assets/LetteringTextures/Lettering" + Lettering1 + ".png");
			}
			else
			{
				Lettering1Texture = Resources.Load("Lettering/Lettering" + Lettering1) as Texture2D;
			}
		}
		else if (Lettering1 == 52)
		{
			// Builder art applies only to vehicles whose first two ID characters, read as a
			// number, fall in 1 to 30, 40 to 51 or 60 to 63, or equal 67. An ID starting "05"
			// loads Builder05.png, keeping the leading zero because the name uses the string, not
			// the parsed number.
			if ((int.Parse(VehicleID.Substring(0, 2)) >= 1 && int.Parse(VehicleID.Substring(0, 2)) <= 30) || (int.Parse(VehicleID.Substring(0, 2)) >= 40 && int.Parse(VehicleID.Substring(0, 2)) <= 51) || (int.Parse(VehicleID.Substring(0, 2)) >= 60 && int.Parse(VehicleID.Substring(0, 2)) <= 63) || int.Parse(VehicleID.Substring(0, 2)) == 67)
			{
				// The order of preference is the builder bundle, then the lettering bundle's
				// Lettering52, then Rust01 from Resources.
				if (Memory.isHiResBuilderTexturesDownloaded)
				{
					Lettering1Texture = Memory.HiResBuilderTextureBundle.LoadAsset<Texture2D>("Assets/BuilderTextures/Builder" + VehicleID.Substring(0, 2) + ".png");
				}
				else if (Memory.isHiResLetteringTexturesDownloaded)
				{
					Lettering1Texture = Memory.HiResLetteringTextureBundle.LoadAsset<Texture2D>("Assets/LetteringTextures/Lettering52.png");
				}
				else
				{
					Lettering1Texture = Resources.Load("Lettering/Rust01") as Texture2D;
				}
			}
			else if (Memory.isHiResLetteringTexturesDownloaded)
			{
				Lettering1Texture = Memory.HiResLetteringTextureBundle.LoadAsset<Texture2D>("Assets/LetteringTextures/Lettering52.png");
			}
			else
			{
				Lettering1Texture = Resources.Load("Lettering/Rust01") as Texture2D;
			}
		}
		else if (Memory.isHiResLetteringTexturesDownloaded && Lettering1 >= 53 && Lettering1 <= 67)
		{
			Lettering1Texture = Memory.HiResLetteringTextureBundle.LoadAsset<Texture2D>("Assets/LetteringTextures/Lettering" + Lettering1 + ".png");
		}
		else if (Lettering1 == 53)
		{
			// Without the bundle, each index from 53 to 67 maps to its own texture under
			// Resources/2d.
			Lettering1Texture = Resources.Load("2d/RustyPlate") as Texture2D;
		}
		else if (Lettering1 == 54)
		{
			Lettering1Texture = Resources.Load("2d/MetalPlates") as Texture2D;
		}
		else if (Lettering1 == 55)
		{
			Lettering1Texture = Resources.Load("2d/Graveyard1") as Texture2D;
		}
		else if (Lettering1 == 56)
		{
			Lettering1Texture = Resources.Load("2d/WarZone") as Texture2D;
		}
		else if (Lettering1 == 57)
		{
			Lettering1Texture = Resources.Load("2d/Dice1") as Texture2D;
		}
		else if (Lettering1 == 58)
		{
			Lettering1Texture = Resources.Load("2d/AlaskaCedar_Needles_Desktop_Narrow") as Texture2D;
		}
		else if (Lettering1 == 59)
		{
			Lettering1Texture = Resources.Load("2d/American_Elm_Leaf") as Texture2D;
		}
		else if (Lettering1 == 60)
		{
			Lettering1Texture = Resources.Load("2d/BlueSpruceBark") as Texture2D;
		}
		else if (Lettering1 == 61)
		{
			Lettering1Texture = Resources.Load("2d/BlueSpruceCone") as Texture2D;
		}
		else if (Lettering1 == 62)
		{
			Lettering1Texture = Resources.Load("2d/Cap_01") as Texture2D;
		}
		else if (Lettering1 == 63)
		{
			Lettering1Texture = Resources.Load("2d/Cap_04") as Texture2D;
		}
		else if (Lettering1 == 64)
		{
			Lettering1Texture = Resources.Load("2d/ChuteRope") as Texture2D;
		}
		else if (Lettering1 == 65)
		{
			Lettering1Texture = Resources.Load("2d/GrilleMesh") as Texture2D;
		}
		else if (Lettering1 == 66)
		{
			Lettering1Texture = Resources.Load("2d/SmokePuff") as Texture2D;
		}
		else if (Lettering1 == 67)
		{
			Lettering1Texture = Resources.Load("2d/tile_checker_floor_c") as Texture2D;
		}
		else if (Lettering1 == 68)
		{
			Lettering1Texture = Resources.Load("Lettering/Lettering68") as Texture2D;
		}
		else if (Lettering1 == 69)
		{
			Lettering1Texture = Resources.Load("Lettering/Lettering69") as Texture2D;
		}
		else if (Lettering1 == 70)
		{
			Lettering1Texture = Resources.Load("Lettering/Lettering70") as Texture2D;
		}
		else if (Lettering1 == 71)
		{
			Lettering1Texture = Resources.Load("Lettering/Lettering71") as Texture2D;
		}
		else if (Lettering1 == 72)
		{
			Lettering1Texture = Resources.Load("Lettering/Lettering00") as Texture2D;
		}
		else if (Lettering1 == 73)
		{
			Lettering1Texture = Resources.Load("Lettering/Lettering00") as Texture2D;
		}
		else if (Lettering1 == 74)
		{
			Lettering1Texture = Resources.Load("Lettering/Lettering00") as Texture2D;
		}
		else if (Lettering1 == 75)
		{
			Lettering1Texture = Resources.Load("Lettering/Lettering00") as Texture2D;
		}
		else if (Lettering1 == 76)
		{
			Lettering1Texture = Resources.Load("Lettering/Lettering00") as Texture2D;
		}
		else if (Lettering1 == 77)
		{
			Lettering1Texture = Resources.Load("Lettering/Lettering00") as Texture2D;
		}
		else if (Lettering1 == 78)
		{
			Lettering1Texture = Resources.Load("Lettering/Lettering00") as Texture2D;
		}
		else if (Lettering1 == 79)
		{
			Lettering1Texture = Resources.Load("Lettering/Lettering79") as Texture2D;
		}
		else if (Lettering1 == 80)
		{
			Lettering1Texture = Resources.Load("Lettering/Lettering00") as Texture2D;
		}
		else if (Lettering1 == 81)
		{
			Lettering1Texture = Resources.Load("Lettering/Lettering00") as Texture2D;
		}
		// Slot 2 follows the same order as slot 1, but its table past 71 differs: 72, 74, 75, 77
		// and 79 have their own textures, 73, 76, 78 and 80 use Lettering00, and 81 has no case,
		// so it keeps the previous texture.
		if (Lettering2 == 99)
		{
			if (Memory.isHiResLetteringTexturesDownloaded)
			{
				Lettering2Texture = Memory.HiResLetteringTextureBundle.LoadAsset<Texture2D>("Assets/LetteringTextures/Lettering52.png");
			}
			else
			{
				Lettering2Texture = Resources.Load("Lettering/Rust01") as Texture2D;
			}
		}
		else if (Lettering2 < 10)
		{
			if (Memory.isHiResLetteringTexturesDownloaded)
			{
				Lettering2Texture = Memory.HiResLetteringTextureBundle.LoadAsset<Texture2D>("Assets/LetteringTextures/Lettering0" + Lettering2 + ".png");
			}
			else
			{
				Lettering2Texture = Resources.Load("Lettering/Lettering0" + Lettering2) as Texture2D;
			}
		}
		else if (Lettering2 <= 51)
		{
			if (Memory.isHiResLetteringTexturesDownloaded)
			{
				Lettering2Texture = Memory.HiResLetteringTextureBundle.LoadAsset<Texture2D>("Assets/LetteringTextures/Lettering" + Lettering2 + ".png");
			}
			else
			{
				Lettering2Texture = Resources.Load("Lettering/Lettering" + Lettering2) as Texture2D;
			}
		}
		else if (Lettering2 == 52)
		{
			if ((int.Parse(VehicleID.Substring(0, 2)) >= 1 && int.Parse(VehicleID.Substring(0, 2)) <= 30) || (int.Parse(VehicleID.Substring(0, 2)) >= 40 && int.Parse(VehicleID.Substring(0, 2)) <= 51) || (int.Parse(VehicleID.Substring(0, 2)) >= 60 && int.Parse(VehicleID.Substring(0, 2)) <= 63) || int.Parse(VehicleID.Substring(0, 2)) == 67)
			{
				if (Memory.isHiResBuilderTexturesDownloaded)
				{
					Lettering2Texture = Memory.HiResBuilderTextureBundle.LoadAsset<Texture2D>("Assets/BuilderTextures/Builder" + VehicleID.Substring(0, 2) + ".png");
				}
				else if (Memory.isHiResLetteringTexturesDownloaded)
				{
					Lettering2Texture = Memory.HiResLetteringTextureBundle.LoadAsset<Texture2D>("Assets/LetteringTextures/Lettering52.png");
				}
				else
				{
					Lettering2Texture = Resources.Load("Lettering/Rust01") as Texture2D;
				}
			}
			else if (Memory.isHiResLetteringTexturesDownloaded)
			{
				Lettering2Texture = Memory.HiResLetteringTextureBundle.LoadAsset<Texture2D>("Assets/LetteringTextures/Lettering52.png");
			}
			else
			{
				Lettering2Texture = Resources.Load("Lettering/Rust01") as Texture2D;
			}
		}
		else if (Memory.isHiResLetteringTexturesDownloaded && Lettering2 >= 53 && Lettering2 <= 67)
		{
			Lettering2Texture = Memory.HiResLetteringTextureBundle.LoadAsset<Texture2D>("Assets/LetteringTextures/Lettering" + Lettering2 + ".png");
		}
		else if (Lettering2 == 53)
		{
			Lettering2Texture = Resources.Load("2d/RustyPlate") as Texture2D;
		}
		else if (Lettering2 == 54)
		{
			Lettering2Texture = Resources.Load("2d/MetalPlates") as Texture2D;
		}
		else if (Lettering2 == 55)
		{
			Lettering2Texture = Resources.Load("2d/Graveyard1") as Texture2D;
		}
		else if (Lettering2 == 56)
		{
			Lettering2Texture = Resources.Load("2d/WarZone") as Texture2D;
		}
		else if (Lettering2 == 57)
		{
			Lettering2Texture = Resources.Load("2d/Dice1") as Texture2D;
		}
		else if (Lettering2 == 58)
		{
			Lettering2Texture = Resources.Load("2d/AlaskaCedar_Needles_Desktop_Narrow") as Texture2D;
		}
		else if (Lettering2 == 59)
		{
			Lettering2Texture = Resources.Load("2d/American_Elm_Leaf") as Texture2D;
		}
		else if (Lettering2 == 60)
		{
			Lettering2Texture = Resources.Load("2d/BlueSpruceBark") as Texture2D;
		}
		else if (Lettering2 == 61)
		{
			Lettering2Texture = Resources.Load("2d/BlueSpruceCone") as Texture2D;
		}
		else if (Lettering2 == 62)
		{
			Lettering2Texture = Resources.Load("2d/Cap_01") as Texture2D;
		}
		else if (Lettering2 == 63)
		{
			Lettering2Texture = Resources.Load("2d/Cap_04") as Texture2D;
		}
		else if (Lettering2 == 64)
		{
			Lettering2Texture = Resources.Load("2d/ChuteRope") as Texture2D;
		}
		else if (Lettering2 == 65)
		{
			Lettering2Texture = Resources.Load("2d/GrilleMesh") as Texture2D;
		}
		else if (Lettering2 == 66)
		{
			Lettering2Texture = Resources.Load("2d/SmokePuff") as Texture2D;
		}
		else if (Lettering2 == 67)
		{
			Lettering2Texture = Resources.Load("2d/tile_checker_floor_c") as Texture2D;
		}
		else if (Lettering2 == 68)
		{
			Lettering2Texture = Resources.Load("Lettering/Lettering68") as Texture2D;
		}
		else if (Lettering2 == 69)
		{
			Lettering2Texture = Resources.Load("Lettering/Lettering69") as Texture2D;
		}
		else if (Lettering2 == 70)
		{
			Lettering2Texture = Resources.Load("Lettering/Lettering70") as Texture2D;
		}
		else if (Lettering2 == 71)
		{
			Lettering2Texture = Resources.Load("Lettering/Lettering71") as Texture2D;
		}
		else if (Lettering2 == 72)
		{
			Lettering2Texture = Resources.Load("Lettering/Lettering72") as Texture2D;
		}
		else if (Lettering2 == 73)
		{
			Lettering2Texture = Resources.Load("Lettering/Lettering00") as Texture2D;
		}
		else if (Lettering2 == 74)
		{
			Lettering2Texture = Resources.Load("Lettering/Lettering74") as Texture2D;
		}
		else if (Lettering2 == 75)
		{
			Lettering2Texture = Resources.Load("Lettering/Lettering75") as Texture2D;
		}
		else if (Lettering2 == 76)
		{
			Lettering2Texture = Resources.Load("Lettering/Lettering00") as Texture2D;
		}
		else if (Lettering2 == 77)
		{
			Lettering2Texture = Resources.Load("Lettering/Lettering77") as Texture2D;
		}
		else if (Lettering2 == 78)
		{
			Lettering2Texture = Resources.Load("Lettering/Lettering00") as Texture2D;
		}
		else if (Lettering2 == 79)
		{
			Lettering2Texture = Resources.Load("Lettering/Lettering79") as Texture2D;
		}
		else if (Lettering2 == 80)
		{
			Lettering2Texture = Resources.Load("Lettering/Lettering00") as Texture2D;
		}
		// Scoop slot 1 ignores its own index whenever either lettering slot is 99 and takes the
		// rust art instead. Because the override above can reset Lettering1 from 99 to 0, that
		// first test can only match through Lettering1 when the vehicle ID's character 35 is "0".
		if (Lettering1 == 99 || Lettering2 == 99)
		{
			if (Memory.isHiResLetteringTexturesDownloaded)
			{
				Scoop1Texture = Memory.HiResLetteringTextureBundle.LoadAsset<Texture2D>("Assets/LetteringTextures/Lettering52.png");
			}
			else
			{
				Scoop1Texture = Resources.Load("Lettering/Rust01") as Texture2D;
			}
		}
		else if (Scoop1 < 10)
		{
			if (Memory.isHiResLetteringTexturesDownloaded)
			{
				Scoop1Texture = Memory.HiResLetteringTextureBundle.LoadAsset<Texture2D>("Assets/LetteringTextures/Lettering0" + Scoop1 + ".png");
			}
			else
			{
				Scoop1Texture = Resources.Load("Lettering/Lettering0" + Scoop1) as Texture2D;
			}
		}
		else if (Scoop1 <= 51)
		{
			if (Memory.isHiResLetteringTexturesDownloaded)
			{
				Scoop1Texture = Memory.HiResLetteringTextureBundle.LoadAsset<Texture2D>("Assets/LetteringTextures/Lettering" + Scoop1 + ".png");
			}
			else
			{
				Scoop1Texture = Resources.Load("Lettering/Lettering" + Scoop1) as Texture2D;
			}
		}
		else if (Scoop1 == 52)
		{
			if ((int.Parse(VehicleID.Substring(0, 2)) >= 1 && int.Parse(VehicleID.Substring(0, 2)) <= 30) || (int.Parse(VehicleID.Substring(0, 2)) >= 40 && int.Parse(VehicleID.Substring(0, 2)) <= 51) || (int.Parse(VehicleID.Substring(0, 2)) >= 60 && int.Parse(VehicleID.Substring(0, 2)) <= 63) || int.Parse(VehicleID.Substring(0, 2)) == 67)
			{
				if (Memory.isHiResBuilderTexturesDownloaded)
				{
					Scoop1Texture = Memory.HiResBuilderTextureBundle.LoadAsset<Texture2D>("Assets/BuilderTextures/Builder" + VehicleID.Substring(0, 2) + ".png");
				}
				else if (Memory.isHiResLetteringTexturesDownloaded)
				{
					Scoop1Texture = Memory.HiResLetteringTextureBundle.LoadAsset<Texture2D>("Assets/LetteringTextures/Lettering52.png");
				}
				else
				{
					Scoop1Texture = Resources.Load("Lettering/Rust01") as Texture2D;
				}
			}
			else if (Memory.isHiResLetteringTexturesDownloaded)
			{
				Scoop1Texture = Memory.HiResLetteringTextureBundle.LoadAsset<Texture2D>("Assets/LetteringTextures/Lettering52.png");
			}
			else
			{
				Scoop1Texture = Resources.Load("Lettering/Rust01") as Texture2D;
			}
		}
		else if (Memory.isHiResLetteringTexturesDownloaded && Scoop1 >= 53 && Scoop1 <= 67)
		{
			Scoop1Texture = Memory.HiResLetteringTextureBundle.LoadAsset<Texture2D>("Assets/LetteringTextures/Lettering" + Scoop1 + ".png");
		}
		else if (Scoop1 == 53)
		{
			Scoop1Texture = Resources.Load("2d/RustyPlate") as Texture2D;
		}
		else if (Scoop1 == 54)
		{
			Scoop1Texture = Resources.Load("2d/MetalPlates") as Texture2D;
		}
		else if (Scoop1 == 55)
		{
			Scoop1Texture = Resources.Load("2d/Graveyard1") as Texture2D;
		}
		else if (Scoop1 == 56)
		{
			Scoop1Texture = Resources.Load("2d/WarZone") as Texture2D;
		}
		else if (Scoop1 == 57)
		{
			Scoop1Texture = Resources.Load("2d/Dice1") as Texture2D;
		}
		else if (Scoop1 == 58)
		{
			Scoop1Texture = Resources.Load("2d/AlaskaCedar_Needles_Desktop_Narrow") as Texture2D;
		}
		else if (Scoop1 == 59)
		{
			Scoop1Texture = Resources.Load("2d/American_Elm_Leaf") as Texture2D;
		}
		else if (Scoop1 == 60)
		{
			Scoop1Texture = Resources.Load("2d/BlueSpruceBark") as Texture2D;
		}
		else if (Scoop1 == 61)
		{
			Scoop1Texture = Resources.Load("2d/BlueSpruceCone") as Texture2D;
		}
		else if (Scoop1 == 62)
		{
			Scoop1Texture = Resources.Load("2d/Cap_01") as Texture2D;
		}
		else if (Scoop1 == 63)
		{
			Scoop1Texture = Resources.Load("2d/Cap_04") as Texture2D;
		}
		else if (Scoop1 == 64)
		{
			Scoop1Texture = Resources.Load("2d/ChuteRope") as Texture2D;
		}
		else if (Scoop1 == 65)
		{
			Scoop1Texture = Resources.Load("2d/GrilleMesh") as Texture2D;
		}
		else if (Scoop1 == 66)
		{
			Scoop1Texture = Resources.Load("2d/SmokePuff") as Texture2D;
		}
		else if (Scoop1 == 67)
		{
			Scoop1Texture = Resources.Load("2d/tile_checker_floor_c") as Texture2D;
		}
		else if (Scoop1 == 68)
		{
			Scoop1Texture = Resources.Load("Lettering/Lettering68") as Texture2D;
		}
		else if (Scoop1 == 69)
		{
			Scoop1Texture = Resources.Load("Lettering/Lettering69") as Texture2D;
		}
		else if (Scoop1 == 70)
		{
			Scoop1Texture = Resources.Load("Lettering/Lettering70") as Texture2D;
		}
		else if (Scoop1 == 71)
		{
			Scoop1Texture = Resources.Load("Lettering/Lettering71") as Texture2D;
		}
		else if (Scoop1 == 72)
		{
			Scoop1Texture = Resources.Load("Lettering/Lettering00") as Texture2D;
		}
		else if (Scoop1 == 73)
		{
			Scoop1Texture = Resources.Load("Lettering/Lettering00") as Texture2D;
		}
		else if (Scoop1 == 74)
		{
			Scoop1Texture = Resources.Load("Lettering/Lettering00") as Texture2D;
		}
		else if (Scoop1 == 75)
		{
			Scoop1Texture = Resources.Load("Lettering/Lettering00") as Texture2D;
		}
		else if (Scoop1 == 76)
		{
			Scoop1Texture = Resources.Load("Lettering/Lettering00") as Texture2D;
		}
		else if (Scoop1 == 77)
		{
			Scoop1Texture = Resources.Load("Lettering/Lettering00") as Texture2D;
		}
		else if (Scoop1 == 78)
		{
			Scoop1Texture = Resources.Load("Lettering/Lettering00") as Texture2D;
		}

		// Scoop slot 2 uses the same 99 rule. Its table past 71 follows slot 2's: 72, 74, 75 and
		// 77 have their own textures, 73, 76 and 78 use Lettering00, and it stops at 78.
		if (Lettering1 == 99 || Lettering2 == 99)
		{
			if (Memory.isHiResLetteringTexturesDownloaded)
			{
				Scoop2Texture = Memory.HiResLetteringTextureBundle.LoadAsset<Texture2D>("Assets/LetteringTextures/Lettering52.png");
			}
			else
			{
				Scoop2Texture = Resources.Load("Lettering/Rust01") as Texture2D;
			}
		}
		else if (Scoop2 < 10)
		{
			if (Memory.isHiResLetteringTexturesDownloaded)
			{
				Scoop2Texture = Memory.HiResLetteringTextureBundle.LoadAsset<Texture2D>("Assets/LetteringTextures/Lettering0" + Scoop2 + ".png");
			}
			else
			{
				Scoop2Texture = Resources.Load("Lettering/Lettering0" + Scoop2) as Texture2D;
			}
		}
		else if (Scoop2 <= 51)
		{
			if (Memory.isHiResLetteringTexturesDownloaded)
			{
				Scoop2Texture = Memory.HiResLetteringTextureBundle.LoadAsset<Texture2D>("Assets/LetteringTextures/Lettering" + Scoop2 + ".png");
			}
			else
			{
				Scoop2Texture = Resources.Load("Lettering/Lettering" + Scoop2) as Texture2D;
			}
		}
		else if (Scoop2 == 52)
		{
			if ((int.Parse(VehicleID.Substring(0, 2)) >= 1 && int.Parse(VehicleID.Substring(0, 2)) <= 30) || (int.Parse(VehicleID.Substring(0, 2)) >= 40 && int.Parse(VehicleID.Substring(0, 2)) <= 51) || (int.Parse(VehicleID.Substring(0, 2)) >= 60 && int.Parse(VehicleID.Substring(0, 2)) <= 63) || int.Parse(VehicleID.Substring(0, 2)) == 67)
			{
				if (Memory.isHiResBuilderTexturesDownloaded)
				{
					Scoop2Texture = Memory.HiResBuilderTextureBundle.LoadAsset<Texture2D>("Assets/BuilderTextures/Builder" + VehicleID.Substring(0, 2) + ".png");
				}
				else if (Memory.isHiResLetteringTexturesDownloaded)
				{
					Scoop2Texture = Memory.HiResLetteringTextureBundle.LoadAsset<Texture2D>("Assets/LetteringTextures/Lettering52.png");
				}
				else
				{
					Scoop2Texture = Resources.Load("Lettering/Rust01") as Texture2D;
				}
			}
			else if (Memory.isHiResLetteringTexturesDownloaded)
			{
				Scoop2Texture = Memory.HiResLetteringTextureBundle.LoadAsset<Texture2D>("Assets/LetteringTextures/Lettering52.png");
			}
			else
			{
				Scoop2Texture = Resources.Load("Lettering/Rust01") as Texture2D;
			}
		}
		else if (Memory.isHiResLetteringTexturesDownloaded && Scoop2 >= 53 && Scoop2 <= 67)
		{
			Scoop2Texture = Memory.HiResLetteringTextureBundle.LoadAsset<Texture2D>("Assets/LetteringTextures/Lettering" + Scoop2 + ".png");
		}
		else if (Scoop2 == 53)
		{
			Scoop2Texture = Resources.Load("2d/RustyPlate") as Texture2D;
		}
		else if (Scoop2 == 54)
		{
			Scoop2Texture = Resources.Load("2d/MetalPlates") as Texture2D;
		}
		else if (Scoop2 == 55)
		{
			Scoop2Texture = Resources.Load("2d/Graveyard1") as Texture2D;
		}
		else if (Scoop2 == 56)
		{
			Scoop2Texture = Resources.Load("2d/WarZone") as Texture2D;
		}
		else if (Scoop2 == 57)
		{
			Scoop2Texture = Resources.Load("2d/Dice1") as Texture2D;
		}
		else if (Scoop2 == 58)
		{
			Scoop2Texture = Resources.Load("2d/AlaskaCedar_Needles_Desktop_Narrow") as Texture2D;
		}
		else if (Scoop2 == 59)
		{
			Scoop2Texture = Resources.Load("2d/American_Elm_Leaf") as Texture2D;
		}
		else if (Scoop2 == 60)
		{
			Scoop2Texture = Resources.Load("2d/BlueSpruceBark") as Texture2D;
		}
		else if (Scoop2 == 61)
		{
			Scoop2Texture = Resources.Load("2d/BlueSpruceCone") as Texture2D;
		}
		else if (Scoop2 == 62)
		{
			Scoop2Texture = Resources.Load("2d/Cap_01") as Texture2D;
		}
		else if (Scoop2 == 63)
		{
			Scoop2Texture = Resources.Load("2d/Cap_04") as Texture2D;
		}
		else if (Scoop2 == 64)
		{
			Scoop2Texture = Resources.Load("2d/ChuteRope") as Texture2D;
		}
		else if (Scoop2 == 65)
		{
			Scoop2Texture = Resources.Load("2d/GrilleMesh") as Texture2D;
		}
		else if (Scoop2 == 66)
		{
			Scoop2Texture = Resources.Load("2d/SmokePuff") as Texture2D;
		}
		else if (Scoop2 == 67)
		{
			Scoop2Texture = Resources.Load("2d/tile_checker_floor_c") as Texture2D;
		}
		else if (Scoop2 == 68)
		{
			Scoop2Texture = Resources.Load("Lettering/Lettering68") as Texture2D;
		}
		else if (Scoop2 == 69)
		{
			Scoop2Texture = Resources.Load("Lettering/Lettering69") as Texture2D;
		}
		else if (Scoop2 == 70)
		{
			Scoop2Texture = Resources.Load("Lettering/Lettering70") as Texture2D;
		}
		else if (Scoop2 == 71)
		{
			Scoop2Texture = Resources.Load("Lettering/Lettering71") as Texture2D;
		}
		else if (Scoop2 == 72)
		{
			Scoop2Texture = Resources.Load("Lettering/Lettering72") as Texture2D;
		}
		else if (Scoop2 == 73)
		{
			Scoop2Texture = Resources.Load("Lettering/Lettering00") as Texture2D;
		}
		else if (Scoop2 == 74)
		{
			Scoop2Texture = Resources.Load("Lettering/Lettering74") as Texture2D;
		}
		else if (Scoop2 == 75)
		{
			Scoop2Texture = Resources.Load("Lettering/Lettering75") as Texture2D;
		}
		else if (Scoop2 == 76)
		{
			Scoop2Texture = Resources.Load("Lettering/Lettering00") as Texture2D;
		}
		else if (Scoop2 == 77)
		{
			Scoop2Texture = Resources.Load("Lettering/Lettering77") as Texture2D;
		}
		else if (Scoop2 == 78)
		{
			Scoop2Texture = Resources.Load("Lettering/Lettering00") as Texture2D;
		}
		// Wing slots have no 99 case, so a wing index of 99 matches nothing here and keeps the
		// previous texture. Past 71, wing slot 1 gives 72, 74 and 75 their own textures and maps
		// 73 and 76 to 78 to Lettering00.
		if (Wing1 < 10)
		{
			if (Memory.isHiResLetteringTexturesDownloaded)
			{
				Wing1Texture = Memory.HiResLetteringTextureBundle.LoadAsset<Texture2D>("Assets/LetteringTextures/Lettering0" + Wing1 + ".png");
			}
			else
			{
				Wing1Texture = Resources.Load("Lettering/Lettering0" + Wing1) as Texture2D;
			}
		}
		else if (Wing1 <= 51)
		{
			if (Memory.isHiResLetteringTexturesDownloaded)
			{
				Wing1Texture = Memory.HiResLetteringTextureBundle.LoadAsset<Texture2D>("Assets/LetteringTextures/Lettering" + Wing1 + ".png");
			}
			else
			{
				Wing1Texture = Resources.Load("Lettering/Lettering" + Wing1) as Texture2D;
			}
		}
		else if (Wing1 == 52)
		{
			// Same builder-art vehicle ranges and fallback order as the lettering slots.
			if ((int.Parse(VehicleID.Substring(0, 2)) >= 1 && int.Parse(VehicleID.Substring(0, 2)) <= 30) || (int.Parse(VehicleID.Substring(0, 2)) >= 40 && int.Parse(VehicleID.Substring(0, 2)) <= 51) || (int.Parse(VehicleID.Substring(0, 2)) >= 60 && int.Parse(VehicleID.Substring(0, 2)) <= 63) || int.Parse(VehicleID.Substring(0, 2)) == 67)
			{
				if (Memory.isHiResBuilderTexturesDownloaded)
				{
					Wing1Texture = Memory.HiResBuilderTextureBundle.LoadAsset<Texture2D>("Assets/BuilderTextures/Builder" + VehicleID.Substring(0, 2) + ".png");
				}
				else if (Memory.isHiResLetteringTexturesDownloaded)
				{
					Wing1Texture = Memory.HiResLetteringTextureBundle.LoadAsset<Texture2D>("Assets/LetteringTextures/Lettering52.png");
				}
				else
				{
					Wing1Texture = Resources.Load("Lettering/Rust01") as Texture2D;
				}
			}
			else if (Memory.isHiResLetteringTexturesDownloaded)
			{
				Wing1Texture = Memory.HiResLetteringTextureBundle.LoadAsset<Texture2D>("Assets/LetteringTextures/Lettering52.png");
			}
			else
			{
				Wing1Texture = Resources.Load("Lettering/Rust01") as Texture2D;
			}
		}
		else if (Memory.isHiResLetteringTexturesDownloaded && Wing1 >= 53 && Wing1 <= 67)
		{
			Wing1Texture = Memory.HiResLetteringTextureBundle.LoadAsset<Texture2D>("Assets/LetteringTextures/Lettering" + Wing1 + ".png");
		}
		else if (Wing1 == 53)
		{
			Wing1Texture = Resources.Load("2d/RustyPlate") as Texture2D;
		}
		else if (Wing1 == 54)
		{
			Wing1Texture = Resources.Load("2d/MetalPlates") as Texture2D;
		}
		else if (Wing1 == 55)
		{
			Wing1Texture = Resources.Load("2d/Graveyard1") as Texture2D;
		}
		else if (Wing1 == 56)
		{
			Wing1Texture = Resources.Load("2d/WarZone") as Texture2D;
		}
		else if (Wing1 == 57)
		{
			Wing1Texture = Resources.Load("2d/Dice1") as Texture2D;
		}
		else if (Wing1 == 58)
		{
			Wing1Texture = Resources.Load("2d/AlaskaCedar_Needles_Desktop_Narrow") as Texture2D;
		}
		else if (Wing1 == 59)
		{
			Wing1Texture = Resources.Load("2d/American_Elm_Leaf") as Texture2D;
		}
		else if (Wing1 == 60)
		{
			Wing1Texture = Resources.Load("2d/BlueSpruceBark") as Texture2D;
		}
		else if (Wing1 == 61)
		{
			Wing1Texture = Resources.Load("2d/BlueSpruceCone") as Texture2D;
		}
		else if (Wing1 == 62)
		{
			Wing1Texture = Resources.Load("2d/Cap_01") as Texture2D;
		}
		else if (Wing1 == 63)
		{
			Wing1Texture = Resources.Load("2d/Cap_04") as Texture2D;
		}
		else if (Wing1 == 64)
		{
			Wing1Texture = Resources.Load("2d/ChuteRope") as Texture2D;
		}
		else if (Wing1 == 65)
		{
			Wing1Texture = Resources.Load("2d/GrilleMesh") as Texture2D;
		}
		else if (Wing1 == 66)
		{
			Wing1Texture = Resources.Load("2d/SmokePuff") as Texture2D;
		}
		else if (Wing1 == 67)
		{
			Wing1Texture = Resources.Load("2d/tile_checker_floor_c") as Texture2D;
		}
		else if (Wing1 == 68)
		{
			Wing1Texture = Resources.Load("Lettering/Lettering68") as Texture2D;
		}
		else if (Wing1 == 69)
		{
			Wing1Texture = Resources.Load("Lettering/Lettering69") as Texture2D;
		}
		else if (Wing1 == 70)
		{
			Wing1Texture = Resources.Load("Lettering/Lettering70") as Texture2D;
		}
		else if (Wing1 == 71)
		{
			Wing1Texture = Resources.Load("Lettering/Lettering71") as Texture2D;
		}
		else if (Wing1 == 72)
		{
			Wing1Texture = Resources.Load("Lettering/Lettering72") as Texture2D;
		}
		else if (Wing1 == 73)
		{
			Wing1Texture = Resources.Load("Lettering/Lettering00") as Texture2D;
		}
		else if (Wing1 == 74)
		{
			Wing1Texture = Resources.Load("Lettering/Lettering74") as Texture2D;
		}
		else if (Wing1 == 75)
		{
			Wing1Texture = Resources.Load("Lettering/Lettering75") as Texture2D;
		}
		else if (Wing1 == 76)
		{
			Wing1Texture = Resources.Load("Lettering/Lettering00") as Texture2D;
		}
		else if (Wing1 == 77)
		{
			Wing1Texture = Resources.Load("Lettering/Lettering00") as Texture2D;
		}
		else if (Wing1 == 78)
		{
			Wing1Texture = Resources.Load("Lettering/Lettering00") as Texture2D;
		}
		// Wing slot 2 uses the same table as wing slot 1, except that 77 loads its own Lettering77
		// texture.
		if (Wing2 < 10)
		{
			if (Memory.isHiResLetteringTexturesDownloaded)
			{
				Wing2Texture = Memory.HiResLetteringTextureBundle.LoadAsset<Texture2D>("Assets/LetteringTextures/Lettering0" + Wing2 + ".png");
			}
			else
			{
				Wing2Texture = Resources.Load("Lettering/Lettering0" + Wing2) as Texture2D;
			}
		}
		else if (Wing2 <= 51)
		{
			if (Memory.isHiResLetteringTexturesDownloaded)
			{
				Wing2Texture = Memory.HiResLetteringTextureBundle.LoadAsset<Texture2D>("Assets/LetteringTextures/Lettering" + Wing2 + ".png");
			}
			else
			{
				Wing2Texture = Resources.Load("Lettering/Lettering" + Wing2) as Texture2D;
			}
		}
		else if (Wing2 == 52)
		{
			if ((int.Parse(VehicleID.Substring(0, 2)) >= 1 && int.Parse(VehicleID.Substring(0, 2)) <= 30) || (int.Parse(VehicleID.Substring(0, 2)) >= 40 && int.Parse(VehicleID.Substring(0, 2)) <= 51) || (int.Parse(VehicleID.Substring(0, 2)) >= 60 && int.Parse(VehicleID.Substring(0, 2)) <= 63) || int.Parse(VehicleID.Substring(0, 2)) == 67)
			{
				if (Memory.isHiResBuilderTexturesDownloaded)
				{
					Wing2Texture = Memory.HiResBuilderTextureBundle.LoadAsset<Texture2D>("Assets/BuilderTextures/Builder" + VehicleID.Substring(0, 2) + ".png");
				}
				else if (Memory.isHiResLetteringTexturesDownloaded)
				{
					Wing2Texture = Memory.HiResLetteringTextureBundle.LoadAsset<Texture2D>("Assets/LetteringTextures/Lettering52.png");
				}
				else
				{
					Wing2Texture = Resources.Load("Lettering/Rust01") as Texture2D;
				}
			}
			else if (Memory.isHiResLetteringTexturesDownloaded)
			{
				Wing2Texture = Memory.HiResLetteringTextureBundle.LoadAsset<Texture2D>("Assets/LetteringTextures/Lettering52.png");
			}
			else
			{
				Wing2Texture = Resources.Load("Lettering/Rust01") as Texture2D;
			}
		}
		else if (Memory.isHiResLetteringTexturesDownloaded && Wing2 >= 53 && Wing2 <= 67)
		{
			Wing2Texture = Memory.HiResLetteringTextureBundle.LoadAsset<Texture2D>("Assets/LetteringTextures/Lettering" + Wing2 + ".png");
		}
		else if (Wing2 == 53)
		{
			Wing2Texture = Resources.Load("2d/RustyPlate") as Texture2D;
		}
		else if (Wing2 == 54)
		{
			Wing2Texture = Resources.Load("2d/MetalPlates") as Texture2D;
		}
		else if (Wing2 == 55)
		{
			Wing2Texture = Resources.Load("2d/Graveyard1") as Texture2D;
		}
		else if (Wing2 == 56)
		{
			Wing2Texture = Resources.Load("2d/WarZone") as Texture2D;
		}
		else if (Wing2 == 57)
		{
			Wing2Texture = Resources.Load("2d/Dice1") as Texture2D;
		}
		else if (Wing2 == 58)
		{
			Wing2Texture = Resources.Load("2d/AlaskaCedar_Needles_Desktop_Narrow") as Texture2D;
		}
		else if (Wing2 == 59)
		{
			Wing2Texture = Resources.Load("2d/American_Elm_Leaf") as Texture2D;
		}
		else if (Wing2 == 60)
		{
			Wing2Texture = Resources.Load("2d/BlueSpruceBark") as Texture2D;
		}
		else if (Wing2 == 61)
		{
			Wing2Texture = Resources.Load("2d/BlueSpruceCone") as Texture2D;
		}
		else if (Wing2 == 62)
		{
			Wing2Texture = Resources.Load("2d/Cap_01") as Texture2D;
		}
		else if (Wing2 == 63)
		{
			Wing2Texture = Resources.Load("2d/Cap_04") as Texture2D;
		}
		else if (Wing2 == 64)
		{
			Wing2Texture = Resources.Load("2d/ChuteRope") as Texture2D;
		}
		else if (Wing2 == 65)
		{
			Wing2Texture = Resources.Load("2d/GrilleMesh") as Texture2D;
		}
		else if (Wing2 == 66)
		{
			Wing2Texture = Resources.Load("2d/SmokePuff") as Texture2D;
		}
		else if (Wing2 == 67)
		{
			Wing2Texture = Resources.Load("2d/tile_checker_floor_c") as Texture2D;
		}
		else if (Wing2 == 68)
		{
			Wing2Texture = Resources.Load("Lettering/Lettering68") as Texture2D;
		}
		else if (Wing2 == 69)
		{
			Wing2Texture = Resources.Load("Lettering/Lettering69") as Texture2D;
		}
		else if (Wing2 == 70)
		{
			Wing2Texture = Resources.Load("Lettering/Lettering70") as Texture2D;
		}
		else if (Wing2 == 71)
		{
			Wing2Texture = Resources.Load("Lettering/Lettering71") as Texture2D;
		}
		else if (Wing2 == 72)
		{
			Wing2Texture = Resources.Load("Lettering/Lettering72") as Texture2D;
		}
		else if (Wing2 == 73)
		{
			Wing2Texture = Resources.Load("Lettering/Lettering00") as Texture2D;
		}
		else if (Wing2 == 74)
		{
			Wing2Texture = Resources.Load("Lettering/Lettering74") as Texture2D;
		}
		else if (Wing2 == 75)
		{
			Wing2Texture = Resources.Load("Lettering/Lettering75") as Texture2D;
		}
		else if (Wing2 == 76)
		{
			Wing2Texture = Resources.Load("Lettering/Lettering00") as Texture2D;
		}
		else if (Wing2 == 77)
		{
			Wing2Texture = Resources.Load("Lettering/Lettering77") as Texture2D;
		}
		else if (Wing2 == 78)
		{
			Wing2Texture = Resources.Load("Lettering/Lettering00") as Texture2D;
		}
		// By default GetComponentsInChildren includes this object's own renderers and skips
		// inactive children, so parts that are inactive right now keep their old materials.
		Renderer[] renderers = GetComponentsInChildren<Renderer>();
		foreach (Renderer renderer in renderers)
		{
			// A renderer carries one tag, so at most one of the blocks below changes it; most of
			// them end with continue to skip the remaining tag checks.
			if (renderer.CompareTag("Paint"))
			{
				// Lettering slot 2 indexes 37 to 51 put Paint-tagged renderers on shaderDoor;
				// every other index, including 0 and 99, uses shaderBody.
				if (Lettering2 > 36 && Lettering2 <= 51)
				{
					renderer.material.shader = shaderDoor;
				}
				else
				{
					renderer.material.shader = shaderBody;
				}
				// Set body color
				renderer.material.SetColor("_BodyColor", new Color(ColorRed, ColorGreen, ColorBlue));
				// The first read of renderer.material gives this renderer its own material
				// instance, so these settings change only this car's part and not the shared
				// material asset.
				renderer.material.SetTexture("_Lettering1", Lettering1Texture);
				renderer.material.SetColor("_Lettering1Color", new Color(Lettering1Red, Lettering1Green, Lettering1Blue));
				// The offset is recomputed from the code's digits instead of the parsed fields: x
				// = digits / 1000 and y = digits / 1000 − 1. For example "0001" and "1000" give
				// (0.001, 0).
				renderer.material.SetTextureOffset("_Lettering1", new Vector2(int.Parse(PaintID.Substring(29, 4)) / 1000f, int.Parse(PaintID.Substring(36, 4)) / 1000f - 1f));
				// Scale comes from the three-digit fields over 100, so "100" and "150" give (1,
				// 1.5).
				renderer.material.SetTextureScale("_Lettering1", new Vector2(int.Parse(PaintID.Substring(26, 3)) / 100f, int.Parse(PaintID.Substring(33, 3)) / 100f));
				renderer.material.SetTexture("_Lettering2", Lettering2Texture);
				renderer.material.SetColor("_Lettering2Color", new Color(Lettering2Red, Lettering2Green, Lettering2Blue));
				// Slot 2 uses the same formulas with its own block, offsets from 57 and 64 and
				// scales from 54 and 61.
				renderer.material.SetTextureOffset("_Lettering2", new Vector2(int.Parse(PaintID.Substring(57, 4)) / 1000f, int.Parse(PaintID.Substring(64, 4)) / 1000f - 1f));
				renderer.material.SetTextureScale("_Lettering2", new Vector2(int.Parse(PaintID.Substring(54, 3)) / 100f, int.Parse(PaintID.Substring(61, 3)) / 100f));
				float metallic = 0f;
				float glossiness = 0f;
				// Character 35 of the vehicle ID picks the finish. "0", "2" or "4" give no
				// reflection, metallic 0.25 and glossiness 0. Any other character gives a grey
				// reflection of 49/250 ≈ 0.196, metallic 0.333 and glossiness 0.92.
				if (VehicleID.Substring(35, 1) == "0" || VehicleID.Substring(35, 1) == "2" || VehicleID.Substring(35, 1) == "4")
				{
					renderer.material.SetColor("_ReflectColor", new Color(0f, 0f, 0f));
					metallic = 0.25f;
					glossiness = 0f;
				}
				else
				{
					renderer.material.SetColor("_ReflectColor", new Color(49f / 250f, 49f / 250f, 49f / 250f));
					metallic = 0.333f;
					glossiness = 0.92f;
				}
				// Both floats are set on every pass, so switching finish overwrites the values
				// left by a previous Paint.
				renderer.material.SetFloat("_Metallic", metallic);
				renderer.material.SetFloat("_Glossiness", glossiness);
				continue;
			}
			// Five wheel tags each read one digit of the vehicle ID: front main at 12, front hoop
			// at 13, rear beadlock at 14, rear main at 15 and rear hoop at 16. All five share the
			// same digit-to-material table.
			if (renderer.CompareTag("WheelFrontMain"))
			{
				string frontMainID = string.Empty;
				// On the ChassisTires screen the digit is read from ChassisMenu.VehicleID instead
				// of the ID copied from the Vehicle.
				if (Memory.GameScreen == "ChassisTires")
				{
					frontMainID = ChassisMenu.VehicleID;
				}
				else
				{
					frontMainID = VehicleID;
				}
				// Digit 0 leaves the renderer's current material untouched.
				if (frontMainID.Substring(12, 1) == "0")
				{
					continue;
				}
				if (frontMainID.Substring(12, 1) == "1")
				{
					// Assigning renderer.material replaces the material on this renderer only.
					// Digits 1, 2 and 3 load plain Chrome, ChromeShine and Aluminum.
					renderer.material = Resources.Load("Materials/Chrome") as Material;
					continue;
				}
				if (frontMainID.Substring(12, 1) == "2")
				{
					renderer.material = Resources.Load("Materials/ChromeShine") as Material;
					continue;
				}
				if (frontMainID.Substring(12, 1) == "3")
				{
					renderer.material = Resources.Load("Materials/Aluminum") as Material;
					continue;
				}
				if (frontMainID.Substring(12, 1) == "4")
				{
					// Digits 4 to 7 load Aluminum and tint its _Color, in order, with the body
					// colour, wing slot 2 colour, lettering slot 2 colour and lettering slot 1
					// colour.
					renderer.material = Resources.Load("Materials/Aluminum") as Material;
					renderer.material.SetColor("_Color", new Color(ColorRed, ColorGreen, ColorBlue));
					continue;
				}
				if (frontMainID.Substring(12, 1) == "5")
				{
					renderer.material = Resources.Load("Materials/Aluminum") as Material;
					renderer.material.SetColor("_Color", new Color(Wing2Red, Wing2Green, Wing2Blue));
					continue;
				}
				if (frontMainID.Substring(12, 1) == "6")
				{
					renderer.material = Resources.Load("Materials/Aluminum") as Material;
					renderer.material.SetColor("_Color", new Color(Lettering2Red, Lettering2Green, Lettering2Blue));
					continue;
				}
				if (frontMainID.Substring(12, 1) == "7")
				{
					renderer.material = Resources.Load("Materials/Aluminum") as Material;
					renderer.material.SetColor("_Color", new Color(Lettering1Red, Lettering1Green, Lettering1Blue));
					continue;
				}
				if (frontMainID.Substring(12, 1) == "8")
				{
					// Digit 8 is Black and 9 is ChromeMurdered. Any other character matches
					// nothing, so the renderer passes through the remaining tag checks unchanged.
					renderer.material = Resources.Load("Materials/Black") as Material;
					continue;
				}
				if (frontMainID.Substring(12, 1) == "9")
				{
					renderer.material = Resources.Load("Materials/ChromeMurdered") as Material;
					continue;
				}
			}
			// Rear main wheel: same table as the front main wheel, read from index 15.
			if (renderer.CompareTag("WheelRearMain"))
			{
				string rearMainID = string.Empty;
				if (Memory.GameScreen == "ChassisTires")
				{
					rearMainID = ChassisMenu.VehicleID;
				}
				else
				{
					rearMainID = VehicleID;
				}
				if (rearMainID.Substring(15, 1) == "0")
				{
					continue;
				}
				if (rearMainID.Substring(15, 1) == "1")
				{
					renderer.material = Resources.Load("Materials/Chrome") as Material;
					continue;
				}
				if (rearMainID.Substring(15, 1) == "2")
				{
					renderer.material = Resources.Load("Materials/ChromeShine") as Material;
					continue;
				}
				if (rearMainID.Substring(15, 1) == "3")
				{
					renderer.material = Resources.Load("Materials/Aluminum") as Material;
					continue;
				}
				if (rearMainID.Substring(15, 1) == "4")
				{
					renderer.material = Resources.Load("Materials/Aluminum") as Material;
					renderer.material.SetColor("_Color", new Color(ColorRed, ColorGreen, ColorBlue));
					continue;
				}
				if (rearMainID.Substring(15, 1) == "5")
				{
					renderer.material = Resources.Load("Materials/Aluminum") as Material;
					renderer.material.SetColor("_Color", new Color(Wing2Red, Wing2Green, Wing2Blue));
					continue;
				}
				if (rearMainID.Substring(15, 1) == "6")
				{
					renderer.material = Resources.Load("Materials/Aluminum") as Material;
					renderer.material.SetColor("_Color", new Color(Lettering2Red, Lettering2Green, Lettering2Blue));
					continue;
				}
				if (rearMainID.Substring(15, 1) == "7")
				{
					renderer.material = Resources.Load("Materials/Aluminum") as Material;
					renderer.material.SetColor("_Color", new Color(Lettering1Red, Lettering1Green, Lettering1Blue));
					continue;
				}
				if (rearMainID.Substring(15, 1) == "8")
				{
					renderer.material = Resources.Load("Materials/Black") as Material;
					continue;
				}
				if (rearMainID.Substring(15, 1) == "9")
				{
					renderer.material = Resources.Load("Materials/ChromeMurdered") as Material;
					continue;
				}
			}
			// Front hoop: same table, read from index 13.
			if (renderer.CompareTag("WheelFrontHoop"))
			{
				string frontHoopID = string.Empty;
				if (Memory.GameScreen == "ChassisTires")
				{
					frontHoopID = ChassisMenu.VehicleID;
				}
				else
				{
					frontHoopID = VehicleID;
				}
				if (frontHoopID.Substring(13, 1) == "0")
				{
					continue;
				}
				if (frontHoopID.Substring(13, 1) == "1")
				{
					renderer.material = Resources.Load("Materials/Chrome") as Material;
					continue;
				}
				if (frontHoopID.Substring(13, 1) == "2")
				{
					renderer.material = Resources.Load("Materials/ChromeShine") as Material;
					continue;
				}
				if (frontHoopID.Substring(13, 1) == "3")
				{
					renderer.material = Resources.Load("Materials/Aluminum") as Material;
					continue;
				}
				if (frontHoopID.Substring(13, 1) == "4")
				{
					renderer.material = Resources.Load("Materials/Aluminum") as Material;
					renderer.material.SetColor("_Color", new Color(ColorRed, ColorGreen, ColorBlue));
					continue;
				}
				if (frontHoopID.Substring(13, 1) == "5")
				{
					renderer.material = Resources.Load("Materials/Aluminum") as Material;
					renderer.material.SetColor("_Color", new Color(Wing2Red, Wing2Green, Wing2Blue));
					continue;
				}
				if (frontHoopID.Substring(13, 1) == "6")
				{
					renderer.material = Resources.Load("Materials/Aluminum") as Material;
					renderer.material.SetColor("_Color", new Color(Lettering2Red, Lettering2Green, Lettering2Blue));
					continue;
				}
				if (frontHoopID.Substring(13, 1) == "7")
				{
					renderer.material = Resources.Load("Materials/Aluminum") as Material;
					renderer.material.SetColor("_Color", new Color(Lettering1Red, Lettering1Green, Lettering1Blue));
					continue;
				}
				if (frontHoopID.Substring(13, 1) == "8")
				{
					renderer.material = Resources.Load("Materials/Black") as Material;
					continue;
				}
				if (frontHoopID.Substring(13, 1) == "9")
				{
					renderer.material = Resources.Load("Materials/ChromeMurdered") as Material;
					continue;
				}
			}
			// Rear hoop: same table, read from index 16.
			if (renderer.CompareTag("WheelRearHoop"))
			{
				string rearHoopID = string.Empty;
				if (Memory.GameScreen == "ChassisTires")
				{
					rearHoopID = ChassisMenu.VehicleID;
				}
				else
				{
					rearHoopID = VehicleID;
				}
				if (rearHoopID.Substring(16, 1) == "0")
				{
					continue;
				}
				if (rearHoopID.Substring(16, 1) == "1")
				{
					renderer.material = Resources.Load("Materials/Chrome") as Material;
					continue;
				}
				if (rearHoopID.Substring(16, 1) == "2")
				{
					renderer.material = Resources.Load("Materials/ChromeShine") as Material;
					continue;
				}
				if (rearHoopID.Substring(16, 1) == "3")
				{
					renderer.material = Resources.Load("Materials/Aluminum") as Material;
					continue;
				}
				if (rearHoopID.Substring(16, 1) == "4")
				{
					renderer.material = Resources.Load("Materials/Aluminum") as Material;
					renderer.material.SetColor("_Color", new Color(ColorRed, ColorGreen, ColorBlue));
					continue;
				}
				if (rearHoopID.Substring(16, 1) == "5")
				{
					renderer.material = Resources.Load("Materials/Aluminum") as Material;
					renderer.material.SetColor("_Color", new Color(Wing2Red, Wing2Green, Wing2Blue));
					continue;
				}
				if (rearHoopID.Substring(16, 1) == "6")
				{
					renderer.material = Resources.Load("Materials/Aluminum") as Material;
					renderer.material.SetColor("_Color", new Color(Lettering2Red, Lettering2Green, Lettering2Blue));
					continue;
				}
				if (rearHoopID.Substring(16, 1) == "7")
				{
					renderer.material = Resources.Load("Materials/Aluminum") as Material;
					renderer.material.SetColor("_Color", new Color(Lettering1Red, Lettering1Green, Lettering1Blue));
					continue;
				}
				if (rearHoopID.Substring(16, 1) == "8")
				{
					renderer.material = Resources.Load("Materials/Black") as Material;
					continue;
				}
				if (rearHoopID.Substring(16, 1) == "9")
				{
					renderer.material = Resources.Load("Materials/ChromeMurdered") as Material;
					continue;
				}
			}
			// Rear beadlock: same table, read from index 14.
			if (renderer.CompareTag("WheelRearBeadlock"))
			{
				string rearBeadlockID = string.Empty;
				if (Memory.GameScreen == "ChassisTires")
				{
					rearBeadlockID = ChassisMenu.VehicleID;
				}
				else
				{
					rearBeadlockID = VehicleID;
				}
				if (rearBeadlockID.Substring(14, 1) == "0")
				{
					continue;
				}
				if (rearBeadlockID.Substring(14, 1) == "1")
				{
					renderer.material = Resources.Load("Materials/Chrome") as Material;
					continue;
				}
				if (rearBeadlockID.Substring(14, 1) == "2")
				{
					renderer.material = Resources.Load("Materials/ChromeShine") as Material;
					continue;
				}
				if (rearBeadlockID.Substring(14, 1) == "3")
				{
					renderer.material = Resources.Load("Materials/Aluminum") as Material;
					continue;
				}
				if (rearBeadlockID.Substring(14, 1) == "4")
				{
					renderer.material = Resources.Load("Materials/Aluminum") as Material;
					renderer.material.SetColor("_Color", new Color(ColorRed, ColorGreen, ColorBlue));
					continue;
				}
				if (rearBeadlockID.Substring(14, 1) == "5")
				{
					renderer.material = Resources.Load("Materials/Aluminum") as Material;
					renderer.material.SetColor("_Color", new Color(Wing2Red, Wing2Green, Wing2Blue));
					continue;
				}
				if (rearBeadlockID.Substring(14, 1) == "6")
				{
					renderer.material = Resources.Load("Materials/Aluminum") as Material;
					renderer.material.SetColor("_Color", new Color(Lettering2Red, Lettering2Green, Lettering2Blue));
					continue;
				}
				if (rearBeadlockID.Substring(14, 1) == "7")
				{
					renderer.material = Resources.Load("Materials/Aluminum") as Material;
					renderer.material.SetColor("_Color", new Color(Lettering1Red, Lettering1Green, Lettering1Blue));
					continue;
				}
				if (rearBeadlockID.Substring(14, 1) == "8")
				{
					renderer.material = Resources.Load("Materials/Black") as Material;
					continue;
				}
				if (rearBeadlockID.Substring(14, 1) == "9")
				{
					renderer.material = Resources.Load("Materials/ChromeMurdered") as Material;
					continue;
				}
			}
			// Helmet renderers always use shaderBody and get the body and decal colours with the
			// lettering offsets and scales. No SetTexture call is made, so they keep whatever
			// decal textures their material already holds.
			if (renderer.CompareTag("Helmet"))
			{
				renderer.material.shader = shaderBody;
				// Set body color
				renderer.material.SetColor("_BodyColor", new Color(ColorRed, ColorGreen, ColorBlue));
				renderer.material.SetColor("_Lettering1Color", new Color(Lettering1Red, Lettering1Green, Lettering1Blue));
				renderer.material.SetTextureOffset("_Lettering1", new Vector2(int.Parse(PaintID.Substring(29, 4)) / 1000f, int.Parse(PaintID.Substring(36, 4)) / 1000f - 1f));
				renderer.material.SetTextureScale("_Lettering1", new Vector2(int.Parse(PaintID.Substring(26, 3)) / 100f, int.Parse(PaintID.Substring(33, 3)) / 100f));
				renderer.material.SetColor("_Lettering2Color", new Color(Lettering2Red, Lettering2Green, Lettering2Blue));
				renderer.material.SetTextureOffset("_Lettering2", new Vector2(int.Parse(PaintID.Substring(57, 4)) / 1000f, int.Parse(PaintID.Substring(64, 4)) / 1000f - 1f));
				renderer.material.SetTextureScale("_Lettering2", new Vector2(int.Parse(PaintID.Substring(54, 3)) / 100f, int.Parse(PaintID.Substring(61, 3)) / 100f));
				// Same finish test as the body, but only the reflection colour is set here: black,
				// or a grey of 0.3.
				if (VehicleID.Substring(35, 1) == "0" || VehicleID.Substring(35, 1) == "2" || VehicleID.Substring(35, 1) == "4")
				{
					renderer.material.SetColor("_ReflectColor", new Color(0f, 0f, 0f));
				}
				else
				{
					renderer.material.SetColor("_ReflectColor", new Color(0.3f, 0.3f, 0.3f));
				}
				continue;
			}
			// Trim renderers take their material from TrimOption: 0 is ChromeShine, 1 plain
			// Aluminum, 2 Aluminum tinted with the body colour, and 3 ChromeMurdered.
			if (renderer.CompareTag("Murdered"))
			{
				if (TrimOption == 0)
				{
					renderer.material = Resources.Load("Materials/ChromeShine") as Material;
					continue;
				}
				if (TrimOption == 1)
				{
					// 1 = metal
					renderer.material = Resources.Load("Materials/Aluminum") as Material;
					continue;
				}
				if (TrimOption == 2)
				{
					// 2 = body color
					renderer.material = Resources.Load("Materials/Aluminum") as Material;
					renderer.material.SetColor("_Color", new Color(ColorRed, ColorGreen, ColorBlue));
					continue;
				}
				if (TrimOption == 3)
				{
					// 3 = murdered
					renderer.material = Resources.Load("Materials/ChromeMurdered") as Material;
					continue;
				}
				// Reached for TrimOption 4 to 9, giving the same result as 0.
				renderer.material = Resources.Load("Materials/ChromeShine") as Material;
			}
			else
			{
				// The Scoop and Wing checks sit in this else branch, so only renderers not tagged
				// Murdered reach them.
				if (renderer.CompareTag("Scoop"))
				{
					// While either lettering slot is 99, Scoop1Texture is set to the rust art
					// again here before it is assigned. Scoop slot 2 keeps what the selection
					// above chose.
					if (Lettering1 == 99 || Lettering2 == 99)
					{
						if (Memory.isHiResLetteringTexturesDownloaded)
						{
							Scoop1Texture = Memory.HiResLetteringTextureBundle.LoadAsset<Texture2D>("Assets/LetteringTextures/Lettering52.png");
						}
						else
						{
							Scoop1Texture = Resources.Load("Lettering/Rust01") as Texture2D;
						}
					}
					// Set body color
					renderer.material.SetColor("_BodyColor", new Color(ColorRed, ColorGreen, ColorBlue));
					// Scoop parts use the same two-decal shader properties as the body, fed from
					// the scoop blocks: offsets from 85/92 and 113/120, scales from 82/89 and
					// 110/117.
					renderer.material.SetTexture("_Lettering1", Scoop1Texture);
					renderer.material.SetColor("_Lettering1Color", new Color(Scoop1Red, Scoop1Green, Scoop1Blue));
					renderer.material.SetTextureOffset("_Lettering1", new Vector2(int.Parse(PaintID.Substring(85, 4)) / 1000f, int.Parse(PaintID.Substring(92, 4)) / 1000f - 1f));
					renderer.material.SetTextureScale("_Lettering1", new Vector2(int.Parse(PaintID.Substring(82, 3)) / 100f, int.Parse(PaintID.Substring(89, 3)) / 100f));
					renderer.material.SetTexture("_Lettering2", Scoop2Texture);
					renderer.material.SetColor("_Lettering2Color", new Color(Scoop2Red, Scoop2Green, Scoop2Blue));
					renderer.material.SetTextureOffset("_Lettering2", new Vector2(int.Parse(PaintID.Substring(113, 4)) / 1000f, int.Parse(PaintID.Substring(120, 4)) / 1000f - 1f));
					renderer.material.SetTextureScale("_Lettering2", new Vector2(int.Parse(PaintID.Substring(110, 3)) / 100f, int.Parse(PaintID.Substring(117, 3)) / 100f));
					float metallic = 0f;
					float glossiness = 0f;
					// The finish test and values match the Paint-tagged body, so scoops follow the
					// same character at index 35.
					if (VehicleID.Substring(35, 1) == "0" || VehicleID.Substring(35, 1) == "2" || VehicleID.Substring(35, 1) == "4")
					{
						renderer.material.SetColor("_ReflectColor", new Color(0f, 0f, 0f));
						metallic = 0.25f;
						glossiness = 0f;
					}
					else
					{
						renderer.material.SetColor("_ReflectColor", new Color(49f / 250f, 49f / 250f, 49f / 250f));
						metallic = 0.333f;
						glossiness = 0.92f;
					}
					renderer.material.SetFloat("_Metallic", metallic);
					renderer.material.SetFloat("_Glossiness", glossiness);
					continue;
				}
				// Wing parts read their offsets from 141/148 and 169/176 and their scales from
				// 138/145 and 166/173. Their finish test matches the body's.
				if (renderer.CompareTag("Wing"))
				{
					// Set body color
					renderer.material.SetColor("_BodyColor", new Color(ColorRed, ColorGreen, ColorBlue));
					renderer.material.SetTexture("_Lettering1", Wing1Texture);
					renderer.material.SetColor("_Lettering1Color", new Color(Wing1Red, Wing1Green, Wing1Blue));
					renderer.material.SetTextureOffset("_Lettering1", new Vector2(int.Parse(PaintID.Substring(141, 4)) / 1000f, int.Parse(PaintID.Substring(148, 4)) / 1000f - 1f));
					renderer.material.SetTextureScale("_Lettering1", new Vector2(int.Parse(PaintID.Substring(138, 3)) / 100f, int.Parse(PaintID.Substring(145, 3)) / 100f));
					renderer.material.SetTexture("_Lettering2", Wing2Texture);
					renderer.material.SetColor("_Lettering2Color", new Color(Wing2Red, Wing2Green, Wing2Blue));
					renderer.material.SetTextureOffset("_Lettering2", new Vector2(int.Parse(PaintID.Substring(169, 4)) / 1000f, int.Parse(PaintID.Substring(176, 4)) / 1000f - 1f));
					renderer.material.SetTextureScale("_Lettering2", new Vector2(int.Parse(PaintID.Substring(166, 3)) / 100f, int.Parse(PaintID.Substring(173, 3)) / 100f));
					float metallic = 0f;
					float glossiness = 0f;
					if (VehicleID.Substring(35, 1) == "0" || VehicleID.Substring(35, 1) == "2" || VehicleID.Substring(35, 1) == "4")
					{
						renderer.material.SetColor("_ReflectColor", new Color(0f, 0f, 0f));
						metallic = 0.25f;
						glossiness = 0f;
					}
					else
					{
						renderer.material.SetColor("_ReflectColor", new Color(49f / 250f, 49f / 250f, 49f / 250f));
						metallic = 0.333f;
						glossiness = 0.92f;
					}
					renderer.material.SetFloat("_Metallic", metallic);
					renderer.material.SetFloat("_Glossiness", glossiness);
				}
			}
		}
		// Stripes are found across the whole scene, so only those under this car are painted.
		GameObject[] stripes = GameObject.FindGameObjectsWithTag("Stripes");
		// IsChildOf also returns true for this object's own transform, so a stripe on the car root
		// is included as well as stripes on its descendants.
		foreach (GameObject stripeObject in stripes)
		{
			if (!stripeObject.transform.IsChildOf(transform)) continue;
			// Each stripe object needs a Renderer on itself; only the colour of its material
			// instance is changed.
			Renderer stripeRenderer = stripeObject.GetComponent<Renderer>();
			// Stripes are tinted with scoop slot 1's colour digits at 70, 74 and 78. For example
			// "0500" in each channel gives a mid grey of (0.5, 0.5, 0.5).
			stripeRenderer.material.color = new Color(int.Parse(PaintID.Substring(70, 4)) / 1000f, int.Parse(PaintID.Substring(74, 4)) / 1000f, int.Parse(PaintID.Substring(78, 4)) / 1000f);
		}
	}

	/// <summary>
	/// Option 1 or 2 copies that lettering slot's index onto the matching scoop and wing slot and
	/// resets all three slots to white, scale 1, x position 1 and y position 1000. Any other option
	/// changes nothing but still requests a repaint.
	/// </summary>
	public static void ResetLettering(int Option)
	{
		switch (Option)
		{
		case 1:
			Scoop1 = Lettering1;
			Wing1 = Lettering1;
			Lettering1Red = 1f;
			Lettering1Green = 1f;
			Lettering1Blue = 1f;
			Lettering1ScaleX = 1f;
			Lettering1PositionX = 1f;
			Lettering1ScaleY = 1f;
			// Paint's "/ 1000 − 1" turns a y position of 1000 into an offset of 0, while an x
			// position of 1 becomes 0.001.
			Lettering1PositionY = 1000f;
			Scoop1Red = 1f;
			Scoop1Green = 1f;
			Scoop1Blue = 1f;
			Scoop1ScaleX = 1f;
			Scoop1PositionX = 1f;
			Scoop1ScaleY = 1f;
			Scoop1PositionY = 1000f;
			Wing1Red = 1f;
			Wing1Green = 1f;
			Wing1Blue = 1f;
			Wing1ScaleX = 1f;
			Wing1PositionX = 1f;
			Wing1ScaleY = 1f;
			Wing1PositionY = 1000f;
			break;
		// Same reset for the second column: lettering, scoop and wing slot 2.
		case 2:
			Scoop2 = Lettering2;
			Wing2 = Lettering2;
			Lettering2Red = 1f;
			Lettering2Green = 1f;
			Lettering2Blue = 1f;
			Lettering2ScaleX = 1f;
			Lettering2PositionX = 1f;
			Lettering2ScaleY = 1f;
			Lettering2PositionY = 1000f;
			Scoop2Red = 1f;
			Scoop2Green = 1f;
			Scoop2Blue = 1f;
			Scoop2ScaleX = 1f;
			Scoop2PositionX = 1f;
			Scoop2ScaleY = 1f;
			Scoop2PositionY = 1000f;
			Wing2Red = 1f;
			Wing2Green = 1f;
			Wing2Blue = 1f;
			Wing2ScaleX = 1f;
			Wing2PositionX = 1f;
			Wing2ScaleY = 1f;
			Wing2PositionY = 1000f;
			break;
		}
		// Nothing reaches the materials until the next Update sees this flag, encodes the statics
		// into a new code and repaints.
		Memory.RepaintCar = true;
	}

	/// <summary>
	/// Writes the current lettering indexes into the two-digit fields at 12 and 40 of PaintID and
	/// keeps every other character, then publishes the code to Memory and requests a repaint.
	/// </summary>
	public static void SavePaint()
	{
		// Each splice replaces exactly two characters. An index above 99 would write three and
		// shift every later field, and a PaintID shorter than 42 characters makes the second
		// Substring throw.
		PaintID = PaintID.Substring(0, 12) + Lettering1.ToString("00") + PaintID.Substring(14, PaintID.Length - 14);
		PaintID = PaintID.Substring(0, 40) + Lettering2.ToString("00") + PaintID.Substring(42, PaintID.Length - 42);
		Memory.PaintID = PaintID;
		// The repaint's Update rebuilds Memory.PaintID from all the statics, so the code it ends
		// up with reflects every static field, not only the two spliced here.
		Memory.RepaintCar = true;
	}
}

/*
 * Holds MainMenu's screenshot coroutine, a PlayFab error logger and static state that other code
 * reads and writes through the class name. PostScreenshot waits until the frame has finished
 * drawing, copies the whole screen into a new texture and then frees it. The static fields keep
 * menu selections, pop-up text, the login request flag, left and right placement tables for
 * qualifying and five rounds, and points tables. They are all static, so every MainMenu instance
 * and any other class share one copy for as long as the program runs.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Purchasing;
using System;
using System.Net.Mail;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using Stores;
using PlayFab;
using PlayFab.ClientModels;
using PlayFab.Internal;
public partial class MainMenu : MonoBehaviour
{
    /// <summary>
    /// Meant to run as a coroutine through StartCoroutine, because it yields before it reads the
    /// screen.
    /// </summary>
    IEnumerator PostScreenshot()
    {
        // ReadPixels copies from the current render target, so waiting for the end of the frame
        // makes sure the whole frame has been drawn before it is copied.
        yield return new WaitForEndOfFrame();

        int width = Screen.width;
        int height = Screen.height;

        // RGB24 holds no alpha channel, and false turns off mipmaps, so the texture is exactly one
        // screen-sized image.
        Texture2D tex = new Texture2D(width, height, TextureFormat.RGB24, false);
        // Copies the full screen rectangle into the texture, starting at its bottom-left pixel (0,
        // 0).
        tex.ReadPixels(new Rect(0, 0, width, height), 0, 0);
        tex.Apply();

        // Texture2D objects are not garbage collected by Unity, so Destroy is what frees this
        // texture's memory.
        Destroy(tex);
    }
    /// <summary>
    /// Callback for failed PlayFab requests; it only writes the error code to the Unity console.
    /// </summary>
    private void OnPlayFabError(PlayFabError error)
    {
        Debug.Log("Got an error: " + error.Error);
    }
    /// <summary>
    /// Public static flag that any code can set and read through MainMenu.
    /// </summary>
    public static bool GarageFull = false;
   /// <summary>
   /// PartIndex and PartIndexOld are kept side by side, and so are Condition and ConditionOld
   /// further down.
   /// </summary>
   public static int PartIndex = 0;
	public static int PartIndexOld = 0;
	public static string PopUpText = string.Empty;
    public static string Condition = "Builder";
    public static string ConditionOld = "Builder";

    public static bool LogMeIn = false;	//user asked to log in
    public static Dictionary<string, uint> QualifyLeftPlacement = new Dictionary<string, uint>();  //v2.23.1*** Do not swap QualifyLeftPlacement VS Right Placement
    public static Dictionary<string, uint> QualifyRightPlacement = new Dictionary<string, uint>();
    /// <summary>
    /// Every table maps a string key to an unsigned count, and each round has its own separate left
    /// and right table.
    /// </summary>
    public static Dictionary<string, uint> Round1LeftPlacement = new Dictionary<string, uint>();
	public static Dictionary<string, uint> Round2LeftPlacement = new Dictionary<string, uint>();
	public static Dictionary<string, uint> Round3LeftPlacement = new Dictionary<string, uint>();
	public static Dictionary<string, uint> Round4LeftPlacement = new Dictionary<string, uint>();
	public static Dictionary<string, uint> Round5LeftPlacement = new Dictionary<string, uint>();

	public static Dictionary<string, uint> Round1RightPlacement = new Dictionary<string, uint>();
	public static Dictionary<string, uint> Round2RightPlacement = new Dictionary<string, uint>();
	public static Dictionary<string, uint> Round3RightPlacement = new Dictionary<string, uint>();
	public static Dictionary<string, uint> Round4RightPlacement = new Dictionary<string, uint>();
	public static Dictionary<string, uint> Round5RightPlacement = new Dictionary<string, uint>();
	public static Dictionary<string, uint> BracketPoints = new Dictionary<string, uint>();	//Points added
	public static Dictionary<string, uint> IndexPoints = new Dictionary<string, uint>();		//Points Index						
	public static Dictionary<string, uint> x275Points = new Dictionary<string, uint>();		//Points 275
	public static Dictionary<string, uint> NXPoints = new Dictionary<string, uint>();		//Points NX
	public static Dictionary<string, uint> USPoints = new Dictionary<string, uint>();		//Points US
	public static Dictionary<string, uint> NTPoints = new Dictionary<string, uint>();		//Points NT
	public static Dictionary<string, uint> ODRPoints = new Dictionary<string, uint>();		//Points ODR
	public static Dictionary<string, uint> OPMPoints = new Dictionary<string, uint>();		//Points OPM
	public static Dictionary<string, uint> IPMPoints = new Dictionary<string, uint>();		//Points IPM
	public static Dictionary<string, uint> RvWPoints = new Dictionary<string, uint>();		//Points RvW
}

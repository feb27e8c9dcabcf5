/*
 * Draws the instant-replay overlay with IMGUI and removes itself when no replay is active. A
 * left-side click area switches Memory.FullScreen, and while full screen only the exit area is
 * drawn. Otherwise it draws a sliding "InstantReplay" banner, the TV frame and buttons that cycle
 * the camera and change Time.timeScale. Restart and Back reset the shared replay state in Memory.
 */
using System;
using UnityEngine;
public class ReplayControl : MonoBehaviour
{
    private GUISkin gSkin;

    private float SlideCounter;

    private bool FullScreen;

    private void Start()
    {
        gSkin = (Resources.Load("GUI_Replay") as GUISkin);
        if (!Memory.Replay)
        {
            // Destroys only this component, not its GameObject.
            UnityEngine.Object.Destroy(this);
        }
    }

    private void Awake()
    {
    }

    private void OnDestroy()
    {
    }

    private void OnGUI()
    {
        GUI.skin = gSkin;
        GUI.depth = 1;
        // In full screen, one blank button covers the whole screen to exit; otherwise the blank
        // area covers the left 75%, leaving the right quarter for the controls.
        if (Memory.FullScreen)
        {
            if (GUI.Button(new Rect(0f, 0f, Screen.width, Screen.height), string.Empty, "Blank"))
            {
                Memory.FullScreen = false;
            }
        }
        else if (GUI.Button(new Rect(0f, 0f, 0.75f * Screen.width, Screen.height), string.Empty, "Blank"))
        {
            Memory.FullScreen = true;
        }
        if (!Memory.Replay || Memory.FullScreen)
        {
            return;
        }
        // Time.deltaTime is scaled, so the banner freezes while timeScale is 0. It slides from x =
        // 1.0·width at 0 s to 0.43·width at 5.7 s, holds until 9 s, then slides to 0.90·width at
        // 13.7 s. After that the counter stops and no branch draws it.
        if (SlideCounter < 13.7f)
        {
            SlideCounter += Time.deltaTime;
        }
        if (SlideCounter < 5.7f)
        {
            GUI.Label(new Rect((1f - SlideCounter / 10f) * (float)Screen.width, 0.67f * Screen.height, 0.35f * Screen.width, 0.2f * Screen.height), string.Empty, "InstantReplay");
        }
        else if (SlideCounter >= 5.7f && SlideCounter < 9f)
        {
            GUI.Label(new Rect(0.43f * Screen.width, 0.67f * Screen.height, 0.35f * Screen.width, 0.2f * Screen.height), string.Empty, "InstantReplay");
        }
        else if (SlideCounter >= 9f && SlideCounter < 13.7f)
        {
            GUI.Label(new Rect((0.43f + (SlideCounter - 9f) / 10f) * (float)Screen.width, 0.67f * Screen.height, 0.35f * Screen.width, 0.2f * Screen.height), string.Empty, "InstantReplay");
        }
        GUI.Label(new Rect(0f, 0f, Screen.width, Screen.height), string.Empty, "RetroTV");
        // The style name carries the camera number, e.g. "Camera3".
        GUI.Label(new Rect(0.11f * Screen.width, 0.16f * Screen.height, 0.2f * Screen.width, 0.055f * Screen.width), string.Empty, "Camera" + Memory.ReplayCamera);
        if (GUI.Button(new Rect(0.821f * Screen.width, 0.125f * Screen.height, 0.125f * Screen.width, 0.09f * Screen.width), string.Empty, "Camera"))
        {
            // Cycles the camera through 1 to 5 and then back to 1.
            if (Memory.ReplayCamera < 5)
            {
                Memory.ReplayCamera++;
            }
            else
            {
                Memory.ReplayCamera = 1;
            }
        }
        // The exact float comparisons work because timeScale is only ever set to the literal
        // values 0, 0.5, 1 and 1.5 here. Slow and fast speeds mute the audio, and pressing the lit
        // label goes back to normal speed.
        if (Time.timeScale == 0.5f)
        {
            GUI.Label(new Rect(0.525f * Screen.width, 0.163f * Screen.height, 0.185f * Screen.width, 0.05f * Screen.width), string.Empty, "SlowMotion");
            if (GUI.Button(new Rect(0.803f * Screen.width, 0.362f * Screen.height, 0.04f * Screen.width, 0.09f * Screen.width), string.Empty, "RewindLabel"))
            {
                AudioListener.volume = 1f;
                Time.timeScale = 1f;
            }
        }
        else if (GUI.Button(new Rect(0.803f * Screen.width, 0.362f * Screen.height, 0.04f * Screen.width, 0.09f * Screen.width), string.Empty, "Rewind"))
        {
            AudioListener.volume = 0f;
            Time.timeScale = 0.5f;
        }
        if (Time.timeScale == 1.5f)
        {
            GUI.Label(new Rect(0.525f * Screen.width, 0.163f * Screen.height, 0.185f * Screen.width, 0.05f * Screen.width), string.Empty, "FastForwardSpeed");
            if (GUI.Button(new Rect(0.916f * Screen.width, 0.362f * Screen.height, 0.04f * Screen.width, 0.09f * Screen.width), string.Empty, "FastForwardLabel"))
            {
                AudioListener.volume = 1f;
                Time.timeScale = 1f;
            }
        }
        else if (GUI.Button(new Rect(0.916f * Screen.width, 0.362f * Screen.height, 0.04f * Screen.width, 0.09f * Screen.width), string.Empty, "FastForward"))
        {
            AudioListener.volume = 0f;
            Time.timeScale = 1.5f;
        }
        GUI.Label(new Rect(0.8365f * Screen.width, 0.308f * Screen.height, 0.088f * Screen.width, 0.039f * Screen.width), string.Empty, "Record");
        // Restart replays from frame 0 at normal speed and leaves Memory.Replay true.
        if (GUI.Button(new Rect(0.836f * Screen.width, 0.508f * Screen.height, 0.088f * Screen.width, 0.04f * Screen.width), string.Empty, "Restart"))
        {
            AudioListener.volume = 1f;
            Time.timeScale = 1f;
            SlideCounter = 0f;
            CarCamera.Stage = 0;
            Memory.Record = false;
            Memory.Replay = true;
            Memory.iReplay = 0;
            Memory.LockedCar = false;
        }
        // At normal speed the button pauses (timeScale 0, muted); at any other speed, including
        // slow or fast, it returns to 1.
        if (Time.timeScale == 1f)
        {
            if (GUI.Button(new Rect(0.84f * Screen.width, 0.369f * Screen.height, 0.08f * Screen.width, 0.08f * Screen.width), string.Empty, "PlayLabel"))
            {
                AudioListener.volume = 0f;
                Time.timeScale = 0f;
            }
        }
        else if (GUI.Button(new Rect(0.84f * Screen.width, 0.369f * Screen.height, 0.08f * Screen.width, 0.08f * Screen.width), string.Empty, "PlayButton"))
        {
            AudioListener.volume = 1f;
            Time.timeScale = 1f;
        }
        // Back drops both recordings in favour of new 14000-slot buffers and returns to the race
        // menu. In a tournament, if the other lane won, the sub screen becomes TournamentLose; the
        // Photon room is then left.
        if (GUI.Button(new Rect(0.84f * Screen.width, 0.595f * Screen.height, 0.08f * Screen.width, 0.08f * Screen.width), string.Empty, "Back"))
        {
            Memory.Record = false;
            Memory.Replay = false;
            Memory.iReplay = 0;
            Memory.RecordLeft = new string[14000];
            Memory.RecordRight = new string[14000];
            AudioListener.volume = 1f;
            Time.timeScale = 1f;
            CarCamera.Stage = 0;
            Memory.GameScreen = "RaceMenu";
            if ((Memory.GameSubScreen.Contains("Tournament") && ((Memory.Lane == "Left" && Memory.Winner == "Right") || (Memory.Lane == "Right" && Memory.Winner == "Left"))))
            {
                Memory.GameSubScreen = "TournamentLose";
            }
            TimingSystem.ResetGameStats = true;
            PhotonNetwork.LeaveRoom();
        }
    }

    private void HandleActionRecordDiscard()
    {
    }
}

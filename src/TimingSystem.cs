/*
 * Sets up a two-lane timing tree, but only in a networked room of at most two players. Start turns
 * the ten tree lens flares dark, hides the staging bulbs on two named scenes, calls ResetStats,
 * resumes network message dispatch and starts calling TreeTimer repeatedly. Awake runs before
 * Start and sets Memory.TimeCheck. Many fields are static, so their values are shared across all
 * instances and persist between scenes.
 */
using UnityEngine;
using System;

public partial class TimingSystem : MonoBehaviour
{
    private GUISkin gSkin;
    public static int lightIndexL;
    public static int lightIndexR;
    float RaceTimerL, RaceTimerR;
    public static float StageCountStartLeft, StageCountLeft, StageCountStartRight, StageCountRight;
    public static float ReactionAdjustLeft, ReactionAdjustRight, ET1320AdjustLeft;
    public static float ET1320AdjustRight, ET660AdjustLeft, ET660AdjustRight, ET60AdjustLeft, ET60AdjustRight;
    public static int RoundMoneyBurnout, RoundMoneyCourtesy, RoundMoneyReaction, RoundMoneyShifting, RoundMoneyFullPass, RoundMoneySafeStop, RoundMoneyStreak, RoundMoneyRoundWin;
    float TreeSync;
    public LensFlare YellowL1, YellowL2, YellowL3, GreenL, RedL, YellowR1, YellowR2, YellowR3, GreenR, RedR;
    public LensFlare LeftFlare1, LeftFlare2, LeftFlare3, LeftFlare4, LeftFlare5, LeftFlare6, LeftFlare7, LeftFlare8, LeftFlare9, LeftFlare10, LeftFlare11, LeftFlare12;
    public LensFlare RightFlare1, RightFlare2, RightFlare3, RightFlare4, RightFlare5, RightFlare6, RightFlare7, RightFlare8, RightFlare9, RightFlare10, RightFlare11, RightFlare12;
    float WinFlareCount;
    public static bool SixtyFootL, EightFinishL, QtrFinishL, SixtyFootR, EightFinishR, QtrFinishR;
    string RedFirst = string.Empty, CrossFirst = string.Empty;
    public static float TreeDelay;
    public static bool ResetGameStats;

    public GameObject AutoStartBulbOn, AutoStartBulbOff;
    public GameObject PreStageL, StageL, PreStageR, StageR;
    public GameObject PreStageLOff, StageLOff, PreStageROff, StageROff;
    public GameObject ETSignLeft, ETSignRight, MPHSignLeft, MPHSignRight, WinSignLeft, WinSignRight;
    public GameObject Flashlight;
    public GameObject TimeTicketLeftLeft, TimeTicketLeftCenter, TimeTicketLeftRight, TimeTicketRightLeft;
    public GameObject TimeTicketRightCenter, TimeTicketRightRight;

    void Start()
    {

        // With no room, Start returns before any setup, so TreeTimer is never scheduled and gSkin
        // stays unloaded.
        if (PhotonNetwork.room == null) return;
        // Rooms allowing more than two players also skip the tree; only one- or two-player rooms
        // continue.
        if (PhotonNetwork.room.MaxPlayers > 2) return;

        gSkin = Resources.Load("GUI_Timing") as GUISkin;
        YellowL1.brightness = 0;
        YellowL2.brightness = 0;
        YellowL3.brightness = 0;
        GreenL.brightness = 0;
        RedL.brightness = 0;
        YellowR1.brightness = 0;
        YellowR2.brightness = 0;
        YellowR3.brightness = 0;
        GreenR.brightness = 0;
        RedR.brightness = 0;

        // The staging bulbs are hidden only when the loaded scene has one of these two names.
        if (Application.loadedLevelName == "_Track" || Application.loadedLevelName == "_Rockingham")
        {
            PreStageL.SetActive(false);
            StageL.SetActive(false);
            PreStageR.SetActive(false);
            StageR.SetActive(false);
        }

        ResetStats();
        // Photon message dispatch is enabled after the scene objects are prepared, so incoming
        // messages are handled once setup is done.
        PhotonNetwork.isMessageQueueRunning = true;
        // TreeTimer runs at once, then about 66 times a second (1 / 0.015 ≈ 66.7).
        InvokeRepeating("TreeTimer", 0f, 0.015f);
    }

    void Awake()
    {
        // Awake runs before Start, so this value is set even when Start returns early.
        Memory.TimeCheck = 4;
    }
}

/*
 * Holds game-wide state in static fields and seeds PlayerPrefs with default save values. When the
 * component starts, it keeps its GameObject across scene loads, runs Setup and resets several
 * per-session fields. Setup stamps the save version, fills in any missing general keys, then hands
 * the unit and currency keys to NinjaUnits, OniUnits and Currency. Values already saved are left
 * alone, except Version, which is overwritten, and StoneLevel, which is capped at 1.
 */
using System;
using UnityEngine;

[Serializable]
public class Variables : MonoBehaviour
{
    /// <summary>
    /// These statics are one copy shared by all scripts in the process and are not written to
    /// PlayerPrefs here; they change only when code assigns them, as Start does for some of them.
    /// </summary>
    [NonSerialized]
    public static float Coins;

    [NonSerialized]
    public static float Diamo;

    [NonSerialized]
    public static bool Done;

    [NonSerialized]
    public static bool Intro;

    [NonSerialized]
    public static bool Pause;

    [NonSerialized]
    public static bool FirstLoad;

    [NonSerialized]
    public static bool Tutorial;

    [NonSerialized]
    public static bool OptionO;

    [NonSerialized]
    public static bool InAppO;

    [NonSerialized]
    public static bool SocialBo;

    [NonSerialized]
    public static bool ResetOp;

    [NonSerialized]
    public static bool ResetSure;

    [NonSerialized]
    public static bool TPause;

    [NonSerialized]
    public static bool Movement;

    [NonSerialized]
    public static bool Debugger;

    [NonSerialized]
    public static int InsCount;

    [NonSerialized]
    public static int Plays;

    /// <summary>
    /// Each instance that starts runs Setup and resets FirstLoad, Tutorial, Plays and InsCount,
    /// while DontDestroyOnLoad keeps this object alive through scene changes.
    /// </summary>
    public virtual void  Start ()
    {
        UnityEngine.Object.DontDestroyOnLoad(this);
        // Setup touches only PlayerPrefs, so running it before the fields below are set does not
        // change their values.
        Setup();
        FirstLoad = true;
        Tutorial = false;
        Plays = 0;
        // The value -1 is Unity's SleepTimeout.NeverSleep, which keeps the device screen from
        // dimming or locking while the game runs.
        Screen.sleepTimeout = -1;
        InsCount = 0;
    }

    public virtual void  Update ()
    {}

    /// <summary>
    /// Public and static so it can run without an instance; repeated calls give the same result,
    /// because every default is guarded by HasKey and the Version write and StoneLevel cap are
    /// idempotent.
    /// </summary>
    public static void  Setup ()
    {
        // Written without a HasKey guard, so any stored Version is replaced by 65 on every run;
        // VersionNumber displays this value.
        PlayerPrefs.SetInt("Version", 65);
        Debug.Log("RUN");
        // Each guard writes a default only when the key is missing, so a value already in the
        // save, even 0, is kept.
        if (!PlayerPrefs.HasKey("NoAds"))
            PlayerPrefs.SetInt("NoAds", 0);
        if (!PlayerPrefs.HasKey("FreeAds"))
            PlayerPrefs.SetInt("FreeAds", 1);
        if (!PlayerPrefs.HasKey("Sound"))
            PlayerPrefs.SetInt("Sound", 1);
        if (!PlayerPrefs.HasKey("Tutorial"))
            PlayerPrefs.SetInt("Tutorial", 0);
        if (!PlayerPrefs.HasKey("UTutorial"))
            PlayerPrefs.SetInt("UTutorial", 0);
        // Slot1 and TotalUnlocks start at 1, while Slot2 to Slot8 start at 0.
        if (!PlayerPrefs.HasKey("Slot1"))
            PlayerPrefs.SetInt("Slot1", 1);
        if (!PlayerPrefs.HasKey("Slot2"))
            PlayerPrefs.SetInt("Slot2", 0);
        if (!PlayerPrefs.HasKey("Slot3"))
            PlayerPrefs.SetInt("Slot3", 0);
        if (!PlayerPrefs.HasKey("Slot4"))
            PlayerPrefs.SetInt("Slot4", 0);
        if (!PlayerPrefs.HasKey("Slot5"))
            PlayerPrefs.SetInt("Slot5", 0);
        if (!PlayerPrefs.HasKey("Slot6"))
            PlayerPrefs.SetInt("Slot6", 0);
        if (!PlayerPrefs.HasKey("Slot7"))
            PlayerPrefs.SetInt("Slot7", 0);
        if (!PlayerPrefs.HasKey("Slot8"))
            PlayerPrefs.SetInt("Slot8", 0);
        if (!PlayerPrefs.HasKey("TotalUnlocks"))
            PlayerPrefs.SetInt("TotalUnlocks", 1);
        if (!PlayerPrefs.HasKey("Level"))
            PlayerPrefs.SetInt("Level", 1);
        if (!PlayerPrefs.HasKey("VisitedFacebook"))
            PlayerPrefs.SetInt("VisitedFacebook", 0);
        if (!PlayerPrefs.HasKey("VisitedTwitter"))
            PlayerPrefs.SetInt("VisitedTwitter", 0);
        if (!PlayerPrefs.HasKey("VisitedWebsite"))
            PlayerPrefs.SetInt("VisitedWebsite", 0);
        if (!PlayerPrefs.HasKey("VisitedRate"))
            PlayerPrefs.SetInt("VisitedRate", 0);
        if (!PlayerPrefs.HasKey("Bonus"))
            PlayerPrefs.SetInt("Bonus", 0);
        if (!PlayerPrefs.HasKey("Streak"))
            PlayerPrefs.SetInt("Streak", 0);
        // The three helpers write disjoint sets of keys, none shared with Setup's own keys, so
        // their call order does not change the result.
        NinjaUnits();
        OniUnits();
        Currency();
    }

    /// <summary>
    /// Every currency, score, skill and kill key here defaults to 0 when it is missing.
    /// </summary>
    public static void  Currency ()
    {
        if (!PlayerPrefs.HasKey("Diamonds"))
            PlayerPrefs.SetInt("Diamonds", 0);
        if (!PlayerPrefs.HasKey("TotalDiamonds"))
            PlayerPrefs.SetInt("TotalDiamonds", 0);
        if (!PlayerPrefs.HasKey("TotalCoins"))
            PlayerPrefs.SetInt("TotalCoins", 0);
        if (!PlayerPrefs.HasKey("Score"))
            PlayerPrefs.SetInt("Score", 0);
        if (!PlayerPrefs.HasKey("BonusScore"))
            PlayerPrefs.SetInt("BonusScore", 0);
        if (!PlayerPrefs.HasKey("TotalScore"))
            PlayerPrefs.SetInt("TotalScore", 0);
        if (!PlayerPrefs.HasKey("Skill"))
            PlayerPrefs.SetInt("Skill", 0);
        if (!PlayerPrefs.HasKey("BonusSkill"))
            PlayerPrefs.SetInt("BonusSkill", 0);
        if (!PlayerPrefs.HasKey("TotalSkill"))
            PlayerPrefs.SetInt("TotalSkill", 0);
        if (!PlayerPrefs.HasKey("TotalKills"))
            PlayerPrefs.SetInt("TotalKills", 0);
    }

    /// <summary>
    /// Unit1Level, MinerLevel and CoinsLevel default to 1 and CoolDown to 10, while every other key
    /// here starts at 0.
    /// </summary>
    public static void  NinjaUnits ()
    {
        if (!PlayerPrefs.HasKey("Swordsman"))
            PlayerPrefs.SetInt("Swordsman", 0);
        if (!PlayerPrefs.HasKey("Nunchuckman"))
            PlayerPrefs.SetInt("Nunchuckman", 0);
        if (!PlayerPrefs.HasKey("Throwingman"))
            PlayerPrefs.SetInt("Throwingman", 0);
        if (!PlayerPrefs.HasKey("Longbowman"))
            PlayerPrefs.SetInt("Longbowman", 0);
        if (!PlayerPrefs.HasKey("Woodman"))
            PlayerPrefs.SetInt("Woodman", 0);
        if (!PlayerPrefs.HasKey("Chainman"))
            PlayerPrefs.SetInt("Chainman", 0);
        if (!PlayerPrefs.HasKey("Saiman"))
            PlayerPrefs.SetInt("Saiman", 0);
        if (!PlayerPrefs.HasKey("Clawman"))
            PlayerPrefs.SetInt("Clawman", 0);
        if (!PlayerPrefs.HasKey("Unit1Level"))
            PlayerPrefs.SetInt("Unit1Level", 1);
        if (!PlayerPrefs.HasKey("Unit2Level"))
            PlayerPrefs.SetInt("Unit2Level", 0);
        if (!PlayerPrefs.HasKey("Unit3Level"))
            PlayerPrefs.SetInt("Unit3Level", 0);
        if (!PlayerPrefs.HasKey("Unit4Level"))
            PlayerPrefs.SetInt("Unit4Level", 0);
        if (!PlayerPrefs.HasKey("Unit5Level"))
            PlayerPrefs.SetInt("Unit5Level", 0);
        if (!PlayerPrefs.HasKey("Unit6Level"))
            PlayerPrefs.SetInt("Unit6Level", 0);
        if (!PlayerPrefs.HasKey("Unit7Level"))
            PlayerPrefs.SetInt("Unit7Level", 0);
        if (!PlayerPrefs.HasKey("Unit8Level"))
            PlayerPrefs.SetInt("Unit8Level", 0);
        if (!PlayerPrefs.HasKey("MinerLevel"))
            PlayerPrefs.SetInt("MinerLevel", 1);
        if (!PlayerPrefs.HasKey("CoolDownLevel"))
            PlayerPrefs.SetInt("CoolDownLevel", 0);
        if (!PlayerPrefs.HasKey("StoneLevel"))
            PlayerPrefs.SetInt("StoneLevel", 0);
        // Runs after the default is written and on every call: a stored 3 is rewritten to 1, while
        // 0, 1 or a negative value is kept unchanged.
        if (PlayerPrefs.GetInt("StoneLevel") > 1)
            PlayerPrefs.SetInt("StoneLevel", 1);
        if (!PlayerPrefs.HasKey("CoinsLevel"))
            PlayerPrefs.SetInt("CoinsLevel", 1);
        if (!PlayerPrefs.HasKey("CoolDown"))
            PlayerPrefs.SetInt("CoolDown", 10);
    }

    /// <summary>
    /// Every OniUnit level defaults to 1, unlike Unit2Level to Unit8Level in NinjaUnits, which
    /// start at 0.
    /// </summary>
    public static void  OniUnits ()
    {
        if (!PlayerPrefs.HasKey("OniUnit1Level"))
            PlayerPrefs.SetInt("OniUnit1Level", 1);
        if (!PlayerPrefs.HasKey("OniUnit2Level"))
            PlayerPrefs.SetInt("OniUnit2Level", 1);
        if (!PlayerPrefs.HasKey("OniUnit3Level"))
            PlayerPrefs.SetInt("OniUnit3Level", 1);
        if (!PlayerPrefs.HasKey("OniUnit4Level"))
            PlayerPrefs.SetInt("OniUnit4Level", 1);
        if (!PlayerPrefs.HasKey("OniUnit5Level"))
            PlayerPrefs.SetInt("OniUnit5Level", 1);
        if (!PlayerPrefs.HasKey("OniUnit6Level"))
            PlayerPrefs.SetInt("OniUnit6Level", 1);
        if (!PlayerPrefs.HasKey("OniUnit7Level"))
            PlayerPrefs.SetInt("OniUnit7Level", 1);
        if (!PlayerPrefs.HasKey("OniUnit8Level"))
            PlayerPrefs.SetInt("OniUnit8Level", 1);
    }

    public virtual void  Main ()
    {}
}

/*
 * Holds the game's shared run state as static fields that other components read and write
 * directly, plus Inspector references to the player and stair creator. Awake resets the per-run
 * counters and flags each time this component wakes. The best score, gold stars, ball appearance,
 * ads flag and unlock entries are left alone there, since GameData.LoadPlayer fills them. Saving
 * goes through GameData.SavePlayer, reached from SaveData and on application quit.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class GameState : MonoBehaviour
{

    public static bool[] UnlockDiferentBalls;
    public static bool[] UnlockDiferentBackGround;
    public static bool IsDead;
    public PlayerController PlayerController_Ref;
    public StairsCreator StairsCreator_Ref;
    public static string nowLevelName;
    public static string LastLevelName;
    public static int GameScore = 0;
    public static int GoldStar = 0;
    public static int howManyTimePlayedForRestart = 0;
    public static bool isLockStair;

    public static float TheDistanceBetweenTwoFloors;
    public static int HowManyStairDone;

    public static float tmpDurationForCheckIsDead = 0.8f;
    public static bool isDivetmpDurationForCheckIsDead = false;

    public static bool isReviveForOnce = false;

    // 这个记录是在这一个期间产生了几个GoldStar 越早期 产生的GoldStar越多
    public static int HowManyGoldStarHasBeenCreatedInThisPeriod = 0;
    public static int A_PeriodMaxGoldStarCount = 3;
    public static int A1_PeriodMaxGoldStarCount = 3;
    public static int B_PeriodMaxGoldStarCount = 4;
    public static int C_PeriodMaxGoldStarCount = 5;
    public static int D_PeriodMaxGoldStarCount = 5;
    public static float RevivePosY;

    public static int TheBestScore;

    public static float BallRotatonalSpeed=5;
    public static int BallAppearanceIndex = 0;
    public static bool isShowAds = true;
    public static bool isFirstBoot = true;

    /// <summary>
    /// Index 0 starts unlocked and the rest locked. GameData maps elements GoodsUnlockData00 onward
    /// onto entries by number, and GoodsController picks which button to show from them.
    /// </summary>
    public static bool[] GoodsUnlockData = { true,false,false,false,false,false,false,false,false,false,false,false,false,false,false,false,false,false,false,false,false,false,false,false,false,false,false,false};

    public static int HomManyStarisMaxForThisPeriod;

    public static bool isMute=false;
    public enum GameStateEnum
    {
        ReadyToStartPause,
        Running,
        GameOverPause,
        WaitToContinue,
        Pause
    }

    /// <summary>
    /// Resets only per-run values; the period's gold star limit restarts at
    /// A_PeriodMaxGoldStarCount, which starts at 3.
    /// </summary>
    void Awake()
    {
        GameScore = 0;
        IsDead = false;
        nowLevelName = null;
        LastLevelName = null;
        isLockStair = false;

        tmpDurationForCheckIsDead = 0.8f;
        isDivetmpDurationForCheckIsDead = false;
        HowManyStairDone = 0;

        isReviveForOnce = false;
        HowManyGoldStarHasBeenCreatedInThisPeriod = 0;
        HomManyStarisMaxForThisPeriod = A_PeriodMaxGoldStarCount;
    }

    // Use this for initialization
    void Start()
    {
    }

    public void ResetDate()
    {
    }

    void OnApplicationQuit()
    {
        // Runs on quit and writes the XML save through GameData.SavePlayer.
        SaveData();
    }

    public static void SaveData()
    {
        GameData.SavePlayer();
    }

    public static void LoadData()
    {
  
    }
}

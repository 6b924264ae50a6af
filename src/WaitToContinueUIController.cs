/*
 * Runs the continue screen after a death: Start picks which offer buttons to show, and Update
 * counts the revive offer down before swapping it for the star-reward button. Each click hides its
 * button and requests an ad through AdsManager, whose callback either revives the ball via
 * GameController or adds 25 gold stars, saves and reloads scene 0. GameState.isReviveForOnce, set
 * by a revive and cleared by the star reward, gates both the revive offer and the countdown.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;


using UnityEngine.UI;
using UnityEngine.Events;

using DG.Tweening;

/// <summary>
/// Names the ad placement passed to AdsManager.IsEnableAd and AdsManager.CreateAd.
/// </summary>
public enum AdType
{
    AdBanner,
    NextLevel,
    Revieve,
    DeathReward
}

public class WaitToContinueUIController : MonoBehaviour
{
    public GameObject ButtonMore50Button;
    public GameObject ButtonLess50Button;

    public Text timeCountTextUI;

    public Text TheBestTextUI;

    public GameObject theBestTextObj;

    //一个开关，保证只能复活一次
    bool isReviveForOnce;

    public SinglePlayASoundController SinglePlayASoundController_Ref;

    public AudioSource NewRecorderSound;

    bool DoTheCount = true;
    /// <summary>
    /// Starts at 6 so the truncated display first reads 5 after one frame, and the swap at 1 comes
    /// about five seconds later.
    /// </summary>
    float FiveSecTime = 6.0f;

    // Start is called before the first frame update
    void Start()
    {
        Debug.Log("执行了一次开始------------------");
        ToShowReviveOrGetStarButton();
    }

    // Update is called once per frame
    void Update()
    {
        if (DoTheCount && !GameState.isReviveForOnce)
        { 
            ChangeToLess50ButtonIn5Sec();
        }
    }

    public void ToShowReviveOrGetStarButton()
    {
        // Example: a score of 20 shows the star button, and 30 stairs with no revive used shows
        // the revive button, each only when its ad type is enabled.
        int threshold = 25;

        ButtonLess50Button.SetActive((GameState.GameScore <= threshold || GameState.isReviveForOnce) && AdsManager.IsEnableAd(AdType.DeathReward));
        ButtonMore50Button.SetActive(GameState.HowManyStairDone > threshold && !GameState.isReviveForOnce && AdsManager.IsEnableAd(AdType.Revieve));

    }

    public void onDeathClick()
    {
        ButtonLess50Button.SetActive(false);
        AdsManager.CreateAd(AdType.DeathReward, (succ) => {
            GameState.isReviveForOnce = false;//重新开启
            GameState.GoldStar += 25;
            GameData.SavePlayer();
            SceneManager.LoadScene(0);
        });
    }

    public void onRevieveClick()
    {
        ButtonMore50Button.SetActive(false);
        
        AdsManager.CreateAd(AdType.Revieve, (succ) => {
            // Setting the flag before reviving stops the Update countdown and makes later calls to
            // ToShowReviveOrGetStarButton hide the revive offer.
            GameState.isReviveForOnce = true;//只能复活一次
            FindObjectOfType<GameController>().ReviveForBall();
        });
    }

    private void ChangeToLess50ButtonIn5Sec()
    {
        // Unscaled time keeps counting even when Time.timeScale is zero, and the int cast
        // truncates, so 4.7 shows as 4.
        timeCountTextUI.text = ((int)(FiveSecTime -= Time.unscaledDeltaTime)).ToString();

        // When the count reaches 1, the revive offer is swapped for the star-reward button and the
        // countdown stops.
        if (FiveSecTime <= 1)
        {
            DoTheCount = false;
            ButtonMore50Button.SetActive(false);
            ButtonLess50Button.SetActive(true);
        }
    }

    public void MakeMore50ButtonOff()
    {
        ButtonMore50Button.SetActive(false);
        ButtonLess50Button.SetActive(true);
    }

    public void UpdateTheBestScore()
    {
        if (GameState.GameScore > GameState.TheBestScore)
        {
            GameState.TheBestScore = GameState.GameScore;
            theBestTextObj.GetComponent<BestScoreSepEffects>().DoTheSepEffects();
        }//设置了新的历史最高分后，令特效开启        
        else
        {
            theBestTextObj.GetComponent<BestScoreSepEffects>().OffTheSepEffects();//没有新纪录，去掉特效
        }

        
        TheBestTextUI.text = GameState.TheBestScore.ToString();
    }
}

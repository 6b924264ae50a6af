/*
 * Plays scene 0 through its main paths and checks what the player would see. The tests set
 * GameState statics directly, fake contacts with Host.Touch and Host.Leave, and advance time with
 * Host.Run and Host.Step. They call button handlers by name. The results are read back from
 * GameState, from which objects are shown, from counts of log lines such as "SingleSound plays
 * Fail", and from the XML save file. Several tests lean on the stub Android bridge: its ads report
 * enabled unless AdsEnabled is false, and logged events become log lines.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>One short test for each thing the game does, driven through scene 0 by frames, contacts and button handlers.</summary>
public class GameplayTests : SceneTest
{
    [Fact]
    public void SaveAndLoad()
    {
        // Before anything is bought, the save already holds a gold star count of zero.
        Assert.Contains("<goldstar>0</goldstar>", SaveFile);
        Get<CloseOrOpenTheUIMenu>("ShopButton").DoTheActionButton();
        // Gives exactly the price plus 10, so the purchase leaves 10 stars.
        GameState.GoldStar = Scene0.GoodsPrice + 10;
        Get<BuyAGoodButton>("Buy 3").BuyThisBallButton();
        GameState.GameScore = 7;
        Die();
        GameState.GoldStar = 12;
        // The gold count is set to 12 only after the death. Getting 12 back below shows that Quit
        // writes the state as it stands at quitting, not the 10 left after the purchase.
        Host.Quit();

        // These values are cleared in memory, so the asserts can pass only if Load reads them back
        // from the file.
        GameState.TheBestScore = GameState.GoldStar = GameState.BallAppearanceIndex = 0;
        GameState.GoodsUnlockData[3] = false;
        Load();

        Assert.Equal(7, GameState.TheBestScore);
        Assert.Equal(12, GameState.GoldStar);
        Assert.Equal(3, GameState.BallAppearanceIndex);
        Assert.True(GameState.GoodsUnlockData[3]);
    }

    [Fact]
    public void Intro()
    {
        // At 5.5 s the mask is still up and TouchToGo is hidden; at 6.5 s the mask is gone. So the
        // intro ends somewhere between those two times.
        Host.Run(5.5f);
        Assert.True(Shown("BlackMask"));
        Assert.False(Shown("TouchToGo"));
        Host.Run(1f);
        Assert.False(Shown("BlackMask"));
        Get<TouchToGoButtonController>("TouchToGo").TouchToGo();
        Assert.True(Shown("TouchToJump"));
        Assert.False(Shown("TouchToGo"));
        // The clip set on the BGM source must be one of the controller's BGM list, and it is
        // played exactly once.
        Assert.Contains(Get<AudioSource>("BGM").clip, Get<BGMController>("BGM").BGM);
        Assert.Equal(1, Count("BGM plays BGM"));
    }

    [Fact]
    public void Climbing()
    {
        GameObject stair = Stairs()[0];
        var player = ball.GetComponent<PlayerController>();
        var body = ball.GetComponent<Rigidbody2D>();

        // Two touches on the same stair count once: the score, the stairs done and the piano sound
        // all stay at 1.
        Host.Touch(ball, stair);
        Host.Touch(ball, stair);
        Assert.Equal(1, GameState.GameScore);
        Assert.Equal(1, GameState.HowManyStairDone);
        Assert.Equal(1, Count("Piano plays"));
        // While the ball still touches a stair, a jump sets the vertical velocity to
        // JumpVelocity.y.
        player.TouchToJump();
        Assert.Equal(player.JumpVelocity.y, body.velocity.y);

        // Once the ball has left the stair, a jump with zeroed velocity changes nothing. The left
        // stair's pieces become triggers, and its first piece is unfrozen with gravity scale 5.
        Host.Leave(ball, stair);
        body.velocity = new Vector2(0, 0);
        player.TouchToJump();
        Assert.Equal(0, body.velocity.y);
        foreach (GameObject piece in stair.GetComponent<TrigerController>().AllObject)
            Assert.True(piece.GetComponent<BoxCollider2D>().isTrigger);
        var floor = stair.GetComponent<TrigerController>().AllObject[0].GetComponent<Rigidbody2D>();
        Assert.Equal(RigidbodyConstraints2D.None, floor.constraints);
        Assert.Equal(5f, floor.gravityScale);
    }

    [Fact]
    public void StairSupplyAndLevels()
    {
        var bar = Host.Find("DestroyStairsBar");
        List<GameObject> stairs = Stairs();
        float top = stairs.Last().transform.position.y;
        // The bar destroys the lowest stair at the next step, and a new stair appears one floor
        // distance above the old top. So the number of stairs stays the same, e.g. a top at 10
        // with distance 2 gives a new top at 12.
        Host.Touch(bar, stairs[0]);
        Host.Step(1f / 60);
        Assert.True(stairs[0] == null);
        Assert.Equal(stairs.Count, Stairs().Count);
        Assert.Equal(top + GameState.TheDistanceBetweenTwoFloors, Stairs().Last().transform.position.y);

        var nextLevel = Get<StairPatternLv00A1Controller>("Stairs");
        GameObject wallStair = Template("Stair With Wall");
        // Every public field declared on the Lv00A1 controller is filled with three wall stairs.
        // Whatever stair that level makes is then a wall stair, which the name check below relies
        // on.
        foreach (FieldInfo field in typeof(StairPatternLv00A1Controller).GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
            field.SetValue(nextLevel, new[] { wallStair, wallStair, wallStair });
        // Starting at the A1 threshold, stairs are fed to the bar until the level name leaves
        // Lv00.
        GameState.HowManyStairDone = StairsCreator.LevelA1StairsDone;
        while (GameState.nowLevelName == "Lv00") Host.Touch(bar, Stairs()[0]);
        // The 1.1 s lets the level change finish. Then ChangeColor has played once and light 0 has
        // the second colour of the light group.
        Host.Run(1.1f);

        Assert.Equal("Lv00A1", GameState.nowLevelName);
        Assert.Equal("Stair With Wall(Clone)", Stairs().Last().name);
        Assert.Equal(1, Count("SingleSound plays ChangeColor"));
        var background = Get<BackGroundController>("Background");
        Assert.Equal(background.LightColourGroup[1], Get<Light>("Light 0").color);
    }

    [Fact]
    public void GoldStars()
    {
        // Looks up the 1st to 9th objects named GoldStar(Clone). The number found must equal the
        // period's maximum, and each must sit under Left or Right.
        List<GameObject> stars = Enumerable.Range(1, 9).Select(n => Host.Find("GoldStar(Clone)", n)).Where(s => s != null).ToList();
        Assert.Equal(GameState.A_PeriodMaxGoldStarCount, stars.Count);
        Assert.All(stars, star => Assert.Contains(star.transform.parent.name, new[] { "Left", "Right" }));

        // Two touches on one star count once, leaving one gold star and a score of 2.
        Host.Touch(ball, stars[0]);
        Host.Touch(ball, stars[0]);
        Assert.Equal(1, GameState.GoldStar);
        Assert.Equal(2, GameState.GameScore);
        Assert.Equal(1, Count("SingleSound plays GetGold"));
        // The collected star is gone after 5.1 s.
        Host.Run(5.1f);
        Assert.True(stars[0] == null);

        // With the period's maximum of stars already placed, the next stair made carries none.
        Get<StairsCreator>("Stairs").CreateNewStairs();
        Assert.False(Stairs().Last().GetComponent<StairController>().IsIncludeGoldStar);
    }

    [Fact]
    public void Death()
    {
        var deathBoundary = Host.Find("DeathBoundary");
        // A second touch on the boundary adds nothing: one Fail sound, and the dead ball falls
        // with gravity scale 5.
        Host.Touch(ball, deathBoundary);
        Host.Touch(ball, deathBoundary);
        Assert.True(GameState.IsDead);
        Assert.Equal(5f, ball.GetComponent<Rigidbody2D>().gravityScale);
        Assert.Equal(1, Count("SingleSound plays Fail"));

        // A score set after death but before the ball reaches DestroyBall still counts. It becomes
        // the saved best score, plays NewRecord and shows in BestText, and the BGM is turned down
        // below 0.25.
        GameState.GameScore = 4;
        Host.Touch(ball, Host.Find("DestroyBall"));
        Host.Run(1f);
        Assert.Equal(4, GameState.TheBestScore);
        Assert.Contains("<bestScore>4</bestScore>", SaveFile);
        Assert.Equal(1, Count("SingleSound plays NewRecord"));
        Assert.Equal("4", Get<Text>("BestText").text);
        Assert.False(Shown("Ball"));
        Assert.Equal(GameState.GameStateEnum.WaitToContinue, GameController.GameStateEnum);
        Assert.True(Shown("WaitToContinueUI"));
        Assert.True(Get<AudioSource>("BGM").volume < 0.25f);
    }

    [Fact]
    public void ContinueByReviveOrStarReward()
    {
        // The third stair is the last one touched, and its height is where the revive below puts
        // the ball.
        GameObject stair = Stairs()[2];
        Host.Touch(ball, stair);
        // With 26 stairs done, ButtonMore50 shows first. After 5.1 s it gives way to ButtonLess50,
        // and 2 s later the countdown reads 0.
        GameState.HowManyStairDone = GameState.GameScore = 26;
        Die();
        Assert.True(Shown("ButtonMore50"));
        Assert.False(Shown("ButtonLess50"));
        Host.Run(5.1f);
        Assert.False(Shown("ButtonMore50"));
        Assert.True(Shown("ButtonLess50"));
        Host.Run(2f);
        Assert.Equal("0", Get<Text>("TimeCount").text);

        // The revive takes effect on the next step, not inside the click handler.
        Get<WaitToContinueUIController>("WaitToContinueUI").onRevieveClick();
        Host.Step(1f / 60);
        Assert.True(Shown("TheFirstPos Prefab For Revive(Clone)"));
        // The ball returns to the height of the stair it touched last.
        Assert.Equal(stair.transform.position.y, ball.transform.position.y);
        Assert.Equal(1f, ball.GetComponent<Rigidbody2D>().gravityScale);
        Assert.False(GameState.IsDead);
        Assert.Equal(GameState.GameStateEnum.Running, GameController.GameStateEnum);
        Assert.False(Shown("WaitToContinueUI"));

        // On a second death, with the stairs done unchanged, ButtonMore50 no longer shows, only
        // ButtonLess50.
        Die();
        Assert.False(Shown("ButtonMore50"));
        Assert.True(Shown("ButtonLess50"));
        // This click leaves the gold count at 25 and saves it at once. The old ball is gone only
        // after the next step.
        Get<WaitToContinueUIController>("WaitToContinueUI").onDeathClick();
        Assert.Equal(25, GameState.GoldStar);
        Assert.Contains("<goldstar>25</goldstar>", SaveFile);
        Host.Step(1f / 60);
        Assert.True(ball == null);
        Assert.Equal(GameState.GameStateEnum.ReadyToStartPause, GameController.GameStateEnum);
    }

    [Fact]
    public void NoContinueAndRestart()
    {
        // Without stairs done being raised, the death offers ButtonLess50.
        Die();
        Assert.True(Shown("ButtonLess50"));
        Get<AllButtonController>("NoContinue").NoContinuneButton();
        Host.Step(1f / 60);
        Assert.False(Shown("WaitToContinueUI"));
        Assert.True(Shown("GameOverUI"));
        // Restart destroys the ball on the next step, and an object named Ball is shown again.
        Get<AllButtonController>("Restart").RestartButton();
        Host.Step(1f / 60);
        Assert.True(ball == null);
        Assert.True(Shown("Ball"));
        Assert.False(Shown("GameOverUI"));
    }

    [Fact]
    public void NoAdButtonWithAdsOff()
    {
        // With the bridge reporting no ad enabled, neither ad button shows, even at 26 stairs,
        // while the continue UI still does.
        AndroidJavaObject.AdsEnabled = false;
        GameState.HowManyStairDone = 26;
        Die();
        Assert.True(Shown("WaitToContinueUI"));
        Assert.False(Shown("ButtonMore50"));
        Assert.False(Shown("ButtonLess50"));
    }

    [Fact]
    public void Shop()
    {
        Get<CloseOrOpenTheUIMenu>("ShopButton").DoTheActionButton();
        // Price plus 10 leaves 10 after the purchase. The bought ball becomes the selected one,
        // its Buy button is hidden and its Select button is inactive, and the material and tail
        // colour switch to index 5.
        GameState.GoldStar = Scene0.GoodsPrice + 10;
        Get<BuyAGoodButton>("Buy 5").BuyThisBallButton();
        Assert.Equal(10, GameState.GoldStar);
        Assert.True(GameState.GoodsUnlockData[5]);
        Assert.Equal(5, GameState.BallAppearanceIndex);
        Assert.False(Shown("Buy 5"));
        Assert.False(Get<Button>("Select 5").interactable);
        Assert.Equal("Ball 5", ball.GetComponent<MeshRenderer>().material.name);
        var tail = Get<particalColourChange>("Tail");
        Assert.Equal(tail.ParticalTailArray[5], tail.GetComponent<ParticleSystem>().startColor);

        // With only 10 stars left, buying ball 6 changes nothing.
        Get<BuyAGoodButton>("Buy 6").BuyThisBallButton();
        Assert.Equal(10, GameState.GoldStar);
        Assert.False(GameState.GoodsUnlockData[6]);
        Assert.Equal(5, GameState.BallAppearanceIndex);

        // Selecting an owned ball changes the material and is saved right away.
        Get<AfterGoodsButtonController>("Select 0").ClickToSelectABallAppearance();
        Assert.Equal("Ball 0", ball.GetComponent<MeshRenderer>().material.name);
        Assert.Contains("<ballappearanceid>0</ballappearanceid>", SaveFile);
        Get<CloseOrOpenTheUIMenu>("CloseShop").DoTheActionButton();
        Assert.False(Shown("Shop"));
    }

    [Theory]
    [InlineData("de-DE", "belebung?", "neustart")]
    [InlineData("it-IT", "Continue?", "RESTART")]
    public void LabelsFollowTheSystemLanguage(string culture, string continueText, string restartText)
    {
        // German gives German labels. Italian has no member in the stub's SystemLanguage, and the
        // labels expected for it are the English ones.
        System.Globalization.CultureInfo.CurrentUICulture = new System.Globalization.CultureInfo(culture);
        Die();
        Assert.Equal(continueText, Get<Text>("ContinueText").text);
        Get<AllButtonController>("NoContinue").NoContinuneButton();
        // A short run lets the game-over screen set its text after the button press.
        Host.Run(0.1f);
        Assert.Equal(restartText, Get<Text>("RestartText").text);
    }

    [Fact]
    public void AdSdkBridge()
    {
        var sdk = LorbetraSdkUtil.GetInstance();
        var results = new List<bool>();
        sdk.CreateAd("pos", results.Add);
        sdk.OnAdCallback("pos");
        sdk.OnAdCallback("pos|2");
        sdk.OnAdCallback("other|0");
        Assert.Equal(new[] { true, true, false }, results);

        // The stub logs each event as "event NAME VALUE". A dictionary goes through a map object
        // and is printed as {key=value}.
        sdk.LogEvent("level", "3");
        sdk.LogEvent("shop", new Dictionary<string, string> { { "item", "5" } });
        Assert.Equal(1, Count("event level 3"));
        Assert.Equal(1, Count("event shop {item=5}"));
    }

    [Fact]
    public void CameraAndBackground()
    {
        var camera = Host.Find("Main Camera").transform;
        var background = Host.Find("Background").transform;
        float cameraStart = camera.position.y;
        // Raising the ball to 5 brings the camera there within 2 s. The background moves half as
        // far in the other direction, e.g. a camera starting at 1 puts the background at -2.
        ball.transform.position = new Vector3(0, 5, 0);
        Host.Run(2f);
        Assert.Equal(5f, camera.position.y, 2);
        Assert.Equal(-(5f - cameraStart) / 2, background.position.y, 2);
        // Lowering the ball afterwards leaves the camera at 5, so it does not follow the ball
        // down.
        ball.transform.position = new Vector3(0, 2, 0);
        Host.Run(1f);
        Assert.Equal(5f, camera.position.y, 2);
    }
}

/*
 * Checks single rules of the game by calling controllers directly instead of playing through.
 * Stairs are made from templates with Instantiate and SetActive, away from the scene's own stairs
 * at y 50. The save file is written by hand to test how missing keys load, and GameState fields
 * are set to reach level thresholds and guards.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The rules, branches and error paths that the gameplay rests on.</summary>
public class RuleTests : SceneTest
{
    [Fact]
    public void SaveFileKeysThatAreMissing()
    {
        // The file has no goldstar key and no GoodsUnlockData02 key.
        File.WriteAllText(Path.Combine(dataPath, "gameD.xml"),
            "<gameD><bestScore>9</bestScore><ballappearanceid>2</ballappearanceid><GoodsUnlockData01>True</GoodsUnlockData01></gameD>");
        GameState.GoldStar = 5;
        GameState.GoodsUnlockData[2] = true;
        GameData.LoadPlayer();
        Assert.Equal(9, GameState.TheBestScore);
        Assert.Equal(2, GameState.BallAppearanceIndex);
        // A missing gold key resets the in-memory 5 to 0. The missing unlock key for index 2
        // leaves the in-memory true as it was.
        Assert.Equal(0, GameState.GoldStar);
        Assert.True(GameState.GoodsUnlockData[1]);
        Assert.True(GameState.GoodsUnlockData[2]);

        GameState.GoldStar = 5;
        GameData.SavePlayer();
        // After loading such a file, saving writes no gold element, even with 5 stars in memory.
        Assert.DoesNotContain("goldstar", SaveFile);
    }

    [Theory]
    [InlineData(StairsCreator.LevelBStairsDone, "Lv01", 4)]
    [InlineData(StairsCreator.LevelCStairsDone, "Lv02", 5)]
    [InlineData(StairsCreator.LevelDStairsDone, "Lv03", 5)]
    public void LevelsFollowStairsDone(int stairsDone, string level, int maxGoldStar)
    {
        // From each threshold, making stairs until the level leaves Lv00 lands directly on the
        // expected level. That level sets its own star maximum and counts one star already made in
        // the new period.
        GameState.HowManyStairDone = stairsDone;
        var creator = Get<StairsCreator>("Stairs");
        while (GameState.nowLevelName == "Lv00") creator.CreateNewStairs();
        Assert.Equal(level, GameState.nowLevelName);
        Assert.Equal(maxGoldStar, GameState.HomManyStarisMaxForThisPeriod);
        Assert.Equal(1, GameState.HowManyGoldStarHasBeenCreatedInThisPeriod);
    }

    [Fact]
    public void BackgroundOrder()
    {
        var background = Get<BackGroundController>("Background");
        // Three calls walk the light group's colours in the order 1, 2, then back to 0, as the
        // ambient sky colour.
        foreach (int expected in new[] { 1, 2, 0 })
        {
            background.ChangeBackgound();
            Assert.Equal(background.LightColourGroup[expected], RenderSettings.ambientSkyColor);
        }
    }

    [Theory]
    [InlineData(0, false, true)]
    [InlineData(1, true, false)]
    [InlineData(2, false, false)]
    [InlineData(3, true, true)]
    [InlineData(7, true, true)]
    public void StairTypesOfLevel00(int type, bool part1, bool part2)
    {
        GameObject template = Template("Stair Plain");
        // Set on the template before copying: Instantiate copies each public field's value into
        // the copy. After the first step, part 0 is always active. Type 0 shows only part 2, type
        // 1 only part 1, type 2 neither, and types 3 and 7 both.
        template.GetComponent<ChoseAStairlForLv00>().StairsTpye = type;
        GameObject stair = Object.Instantiate(template, new Vector3(0, 50, 0), Quaternion.identity);
        stair.SetActive(true);
        Host.Step(1f / 60);
        GameObject[] parts = stair.GetComponent<ChoseAStairlForLv00>().StairsParts;
        Assert.True(parts[0].activeSelf);
        Assert.Equal(part1, parts[1].activeSelf);
        Assert.Equal(part2, parts[2].activeSelf);
    }

    [Fact]
    public void SplitStairDropsItsLastPiece()
    {
        GameObject stair = Object.Instantiate(Template("Stair Split"), new Vector3(0, 50, 0), Quaternion.identity);
        stair.SetActive(true);
        // Leaving a split stair turns its fourth piece into a trigger that falls with gravity
        // scale 5.
        Host.Leave(ball, stair);
        var lastPiece = stair.GetComponent<TrigerController>().AllObject[3];
        Assert.True(lastPiece.GetComponent<BoxCollider2D>().isTrigger);
        Assert.Equal(5f, lastPiece.GetComponent<Rigidbody2D>().gravityScale);
    }

    [Fact]
    public void MovableWallOfADestroyedStair()
    {
        GameObject stair = Object.Instantiate(Template("Stair With Wall"), new Vector3(0, 50, 0), Quaternion.identity);
        stair.SetActive(true);
        GameObject wall = stair.GetComponent<StairController>().MoveAbleWall;
        var revive = Object.FindObjectOfType<GameController>().TheFirsPosPrefabForRevive.GetComponent<TheFirsPosPrefabController>();
        // Leaving a wall stair stores the wall's position in the revive prefab.
        Host.Leave(ball, stair);
        Assert.Equal(wall.transform.position, revive.GhostMovableWallOldPos);

        // When the bar reaches the stair, the wall is hidden and loses its collider, and it is
        // handed to the revive prefab. It is destroyed only at the next step.
        Host.Touch(Host.Find("DestroyStairsBar"), stair);
        Assert.False(wall.GetComponent<MeshRenderer>().enabled);
        Assert.False(wall.GetComponent<BoxCollider2D>().enabled);
        Assert.Same(wall, revive.theDestroyGhostMovAbleWall);
        Host.Step(1f / 60);
        Assert.True(wall == null);

        // A revive must still succeed after the handed-over wall has been destroyed.
        Object.FindObjectOfType<GameController>().ReviveForBall();
        Host.Step(1f / 60);
        Assert.True(Shown("TheFirstPos Prefab For Revive(Clone)"));
    }

    [Fact]
    public void RevivePositionHidesAStairInItsPlace()
    {
        GameObject stair = Stairs().First(s => s.name == "Stair With Wall(Clone)");
        var wall = stair.GetComponent<StairController>().MoveAbleWall.GetComponent<MoveAbleWallController>();
        Object.FindObjectOfType<GameController>().ReviveForBall();
        // Where the revive position meets a stair, that stair is turned off. After 1.1 s the
        // stair's wall has reached its NextPos.
        Host.Touch(Host.Find("TheFirstPos Prefab For Revive(Clone)"), stair);
        Assert.False(stair.activeSelf);
        Host.Run(1.1f);
        Assert.Equal(wall.NextPos, wall.transform.localPosition);
    }

    [Fact]
    public void BestScoreTiedIsNoRecord()
    {
        // A score equal to the best is no record: no NewRecord sound, BestText stays white and
        // shows the same 3.
        GameState.TheBestScore = GameState.GameScore = 3;
        Die();
        Host.Run(1f);
        Assert.Equal(0, Count("NewRecord"));
        Assert.Equal(Color.white, Get<Text>("BestText").color);
        Assert.Equal("3", Get<Text>("BestText").text);
    }

    [Fact]
    public void BallInTheAirOrDead()
    {
        var player = ball.GetComponent<PlayerController>();
        // While in the air, the piano sound is held back.
        player.isInAirAndCantPlaySound = true;
        player.PlayPianoSound();
        Assert.Equal(0, Count("Piano plays"));

        // Being dead blocks the jump even when this jump flag is set.
        player.IsCanJumpCtn02 = true;
        GameState.IsDead = true;
        player.TouchToJump();
        Assert.Equal(0, ball.GetComponent<Rigidbody2D>().velocity.y);
    }
}

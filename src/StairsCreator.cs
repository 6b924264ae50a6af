using UnityEngine;

/// <summary>
/// Builds the stairs one floor above another from the pattern arrays of the current level.
/// </summary>
public class StairsCreator : MonoBehaviour
{
    // Stairs done at which each level starts: A, A1, B, C, D.
    public const int LevelA1StairsDone = 10;
    public const int LevelBStairsDone = 25;
    public const int LevelCStairsDone = 50;
    public const int LevelDStairsDone = 80;

    public FloorPreGroupController FloorPreGroupController_Ref;
    public BackGroundController BackGroundController_Ref;
    public GameObject TheFirstPos;
    public float TheDistanceBetweenTwoFloors = 2f;
    public int StairsAtStart = 5;

    private GameObject[] nowPattern;
    private int nowPatternIndex;
    private float lastStairY;

    void Start()
    {
        GameState.TheDistanceBetweenTwoFloors = TheDistanceBetweenTwoFloors;
        lastStairY = TheFirstPos.transform.position.y;
        for (int i = 0; i < StairsAtStart; i++)
        {
            CreateNewStairs();
        }
    }

    public void CreateNewStairs()
    {
        if (nowPattern == null || nowPatternIndex >= nowPattern.Length)
        {
            nowPattern = GetPatternForThisLevel();
            nowPatternIndex = 0;
        }
        GameObject template = nowPattern[nowPatternIndex++];
        lastStairY += GameState.TheDistanceBetweenTwoFloors;

        GameObject stair = Instantiate(template, new Vector3(template.transform.position.x, lastStairY, 0), Quaternion.identity);
        // Stars come early in a period: every new stair carries one until the period's cap is reached.
        bool isIncludeGoldStar = GameState.HowManyGoldStarHasBeenCreatedInThisPeriod < GameState.HomManyStarisMaxForThisPeriod;
        stair.GetComponent<StairController>().IsIncludeGoldStar = isIncludeGoldStar;
        if (isIncludeGoldStar)
        {
            GameState.HowManyGoldStarHasBeenCreatedInThisPeriod++;
        }
        stair.SetActive(true);
    }

    private GameObject[] GetPatternForThisLevel()
    {
        int stairsDone = GameState.HowManyStairDone;
        if (stairsDone < LevelA1StairsDone)
            return EnterLevel("Lv00", GameState.A_PeriodMaxGoldStarCount, FloorPreGroupController_Ref.GetARandonStairsArrayForLv00());
        if (stairsDone < LevelBStairsDone)
            return EnterLevel("Lv00A1", GameState.A1_PeriodMaxGoldStarCount, FloorPreGroupController_Ref.GetARandonStairsArrayForLv00A1());
        if (stairsDone < LevelCStairsDone)
            return EnterLevel("Lv01", GameState.B_PeriodMaxGoldStarCount, FloorPreGroupController_Ref.GetARandonStairsArrayForLv01());
        if (stairsDone < LevelDStairsDone)
            return EnterLevel("Lv02", GameState.C_PeriodMaxGoldStarCount, FloorPreGroupController_Ref.GetARandonStairsArrayForLv02());
        return EnterLevel("Lv03", GameState.D_PeriodMaxGoldStarCount, FloorPreGroupController_Ref.GetARandonStairsArrayForLv03());
    }

    /// <summary>
    /// A new level starts its period's stars again and changes the background.
    /// </summary>
    private GameObject[] EnterLevel(string levelName, int maxGoldStar, GameObject[] pattern)
    {
        GameState.LastLevelName = GameState.nowLevelName;
        GameState.nowLevelName = levelName;
        if (GameState.nowLevelName != GameState.LastLevelName)
        {
            GameState.HowManyGoldStarHasBeenCreatedInThisPeriod = 0;
            GameState.HomManyStarisMaxForThisPeriod = maxGoldStar;
            // The first level keeps the background that the scene starts with.
            if (GameState.LastLevelName != null)
            {
                BackGroundController_Ref.ChangeBackgound();
            }
        }
        return pattern;
    }
}

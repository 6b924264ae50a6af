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
        GameObject[] pattern;
        int maxGoldStar;
        GameState.LastLevelName = GameState.nowLevelName;
        if (GameState.HowManyStairDone < LevelA1StairsDone)
        {
            GameState.nowLevelName = "Lv00";
            pattern = FloorPreGroupController_Ref.GetARandonStairsArrayForLv00();
            maxGoldStar = GameState.A_PeriodMaxGoldStarCount;
        }
        else if (GameState.HowManyStairDone < LevelBStairsDone)
        {
            GameState.nowLevelName = "Lv00A1";
            pattern = FloorPreGroupController_Ref.StairPatternLv00A1Controller();
            maxGoldStar = GameState.A1_PeriodMaxGoldStarCount;
        }
        else if (GameState.HowManyStairDone < LevelCStairsDone)
        {
            GameState.nowLevelName = "Lv01";
            pattern = FloorPreGroupController_Ref.GetARandonStairsArrayForLv01();
            maxGoldStar = GameState.B_PeriodMaxGoldStarCount;
        }
        else if (GameState.HowManyStairDone < LevelDStairsDone)
        {
            GameState.nowLevelName = "Lv02";
            pattern = FloorPreGroupController_Ref.GetARandonStairsArrayForLv02();
            maxGoldStar = GameState.C_PeriodMaxGoldStarCount;
        }
        else
        {
            GameState.nowLevelName = "Lv03";
            pattern = FloorPreGroupController_Ref.GetARandonStairsArrayForLv03();
            maxGoldStar = GameState.D_PeriodMaxGoldStarCount;
        }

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

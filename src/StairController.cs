/*
 * Marks a stair level as reached the first time the ball enters its trigger. That first entry
 * awards one point, counts the stair and records its height as the revive point. While the ball is
 * on the stair, the player may jump and play piano sounds. When the ball leaves, jumping and sound
 * are switched off and the stair is sent falling through TrigerController.
 */
using UnityEngine;

public class StairController : MonoBehaviour {
	public int LevelId;//存储第一层还是第二层的标记

	public GameObject BallWalkPos;
	public float BallWalkPosY; //存储小球跳过去的标杆 的y轴坐标
	public bool IsGiveTheScore;
	public bool isReachThisLevel; //是否到达过这个层

	public string TheOriginalType; //存储预制体的类型

	public bool isIncludeAMovableWall; //是否包含可移动的墙壁
	public GameObject MoveAbleWall;

	public bool IsIncludeGoldStar; //是否携带金星
	public GameObject GoldStarCreator; // 生成金星的类

	// Use this for initialization
	void Start () {
		IsGiveTheScore = false;
		// Cached once at start, so later moves of BallWalkPos are not reflected here.
		BallWalkPosY = this.BallWalkPos.transform.position.y;
		if(this.IsIncludeGoldStar)
		{
			GoldStarCreator.SetActive(true);
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void StairsGoingDown ()
	{
		this.gameObject.GetComponent<TrigerController>().SetGoingDown();
	}

	private void OnTriggerEnter2D(Collider2D collision)
	{
		// isReachThisLevel makes scoring happen only once per stair, even if the ball re-enters
		// the trigger.
		if(collision.gameObject.tag == "Ball" && !isReachThisLevel)
		{
			collision.GetComponent<PlayerController>().IsCanJumpCtn02 = true; //设置可以跳动的变量
			isReachThisLevel = true; // 设置已经达到过这个层的变量 

			GameState.GameScore += 1; //设置分数
			GameState.HowManyStairDone++;
			GameState.RevivePosY = this.transform.position.y;

			collision.GetComponent<PlayerController>().isInAirAndCantPlaySound = false;
			collision.GetComponent<PlayerController>().PlayPianoSound();
		}
	}

	private void OnTriggerExit2D(Collider2D collision)
	{
		if(collision.gameObject.tag == "Ball")
		{
			collision.GetComponent<PlayerController>().IsCanJumpCtn02 = false; //设置可以跳动的变量

			collision.GetComponent<PlayerController>().isInAirAndCantPlaySound = true;
			StairsGoingDown();
		}
	}
}

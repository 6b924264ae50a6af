using UnityEngine;

/// <summary>
/// Shows the panel that belongs to the current GameStateEnum, starts the music and revives the ball.
/// </summary>
public class GameController : MonoBehaviour
{
    public static GameState.GameStateEnum GameStateEnum;

    public GameObject WaitToContinueUI;
    public GameObject GameOverUI;
    public GameObject TheFirsPosPrefabForRevive;
    public GameObject Ball;
    public BGMController BGMController_Ref;

    private float BallGravityScale;

    void Awake()
    {
        GameStateEnum = GameState.GameStateEnum.ReadyToStartPause;
        BallGravityScale = Ball.GetComponent<Rigidbody2D>().gravityScale;
    }

    void Start()
    {
        BGMController_Ref.PlayARandomBgm();
    }

    void Update()
    {
        WaitToContinueUI.SetActive(GameStateEnum == GameState.GameStateEnum.WaitToContinue);
        GameOverUI.SetActive(GameStateEnum == GameState.GameStateEnum.GameOverPause);
    }

    /// <summary>
    /// Puts a new first position at the height of the last stair reached and the ball back on it.
    /// </summary>
    public void ReviveForBall()
    {
        Vector3 revivePos = new Vector3(TheFirsPosPrefabForRevive.transform.position.x, GameState.RevivePosY, 0);
        GameObject theFirstPos = Instantiate(TheFirsPosPrefabForRevive, revivePos, Quaternion.identity);
        theFirstPos.SetActive(true);

        Ball.transform.position = revivePos;
        Ball.GetComponent<Rigidbody2D>().gravityScale = BallGravityScale;
        Ball.SetActive(true);

        GameState.IsDead = false;
        GameStateEnum = GameState.GameStateEnum.Running;
        BGMController_Ref.PlayARandomBgm();
    }
}

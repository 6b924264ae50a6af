using UnityEngine;
using DG.Tweening;

public class FlollowBall : MonoBehaviour
{
    public GameObject Ball;

    private bool IsBallUp;
    private float LastYForBall;
    Vector2 velocity;

    private float MaxHighForBall;

    // Start is called before the first frame update
    void Start()
    {
        MaxHighForBall = Ball.gameObject.transform.position.y;
    }

    // Update is called once per frame
    void Update()
    {
        // Only the highest ball y is kept, so the view never follows the ball down. A new tween
        // toward it starts every frame.
        if (Ball.gameObject.transform.position.y >= MaxHighForBall)
            MaxHighForBall = Ball.gameObject.transform.position.y;
        transform.DOLocalMoveY(MaxHighForBall, 0.5f);/*随着球去移动*/


    }
}

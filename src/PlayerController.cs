using UnityEngine;

public class PlayerController : MonoBehaviour
{
    public GameObject BallBottom;
    public bool IsCanJumpCtn02;
    public bool isInAirAndCantPlaySound;

    public SoundController SoundController_Ref;
    public Vector2 JumpVelocity = new Vector2(0, 10);

    public void PlayPianoSound()
    {
        if (!isInAirAndCantPlaySound)
        {
            SoundController_Ref.PlayJumpPianoSound();
        }
    }

    /// <summary>
    /// Handler of the touch-to-jump button. The ball only jumps while it stands on a stair and is alive.
    /// </summary>
    public void TouchToJump()
    {
        if (IsCanJumpCtn02 && !GameState.IsDead)
        {
            gameObject.GetComponent<Rigidbody2D>().velocity = JumpVelocity;
        }
    }
}

/*
 * On Start, moves this effect under the camera's parent, then tweens its alpha to 0.5 over 1.5 s
 * while raising it by 1.5 units over 2 s.
 */
using UnityEngine;
using DG.Tweening;

public class GoldStarPlugTwoFade : MonoBehaviour
{
    public GameObject camera;
    // Use this for initialization
    void Start()
    {
        this.gameObject.transform.SetParent(camera.transform.parent);
        gameObject.GetComponent<SpriteRenderer>().DOFade(0.5f, 1.5f).SetEase(Ease.OutQuint);
        gameObject.transform.DOLocalMoveY(gameObject.transform.position.y + 1.5f, 2).SetEase(Ease.OutQuint);
    }
}

using UnityEngine;
using DG.Tweening;
public class haloEffectController : MonoBehaviour
{
    public float BecomeBigDuration;//变大的时间长短


    public float KillSelfTime;


    public float GoalScale;//目标缩放比例

    // Start is called before the first frame update
    void Start()
    {
        // Scaling and fading share one duration, so the halo vanishes as it reaches full size.
        DoBiggerEffects();

        // If KillSelfTime is shorter than BecomeBigDuration, the object is removed mid-animation.
        Destroy(this.gameObject, KillSelfTime);//过一段时间自我销毁

    }

    // Update is called once per frame
    void Update()
    {
        
    }


    public void DoBiggerEffects()
    {
        gameObject.transform.DOScale(GoalScale, BecomeBigDuration);
        gameObject.GetComponent<SpriteRenderer>().DOFade(0f, BecomeBigDuration);
              
    }

}

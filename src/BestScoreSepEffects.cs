/*
 * Plays a new-best-score flourish on a UI Text. Over 0.8 seconds the text shrinks from scale 1.5
 * back to 1 and fades from yellow to white, and the record sound plays when the scale tween
 * completes. OffTheSepEffects sets scale and colour straight back to their resting values.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
public class BestScoreSepEffects : MonoBehaviour
{

    public SinglePlayASoundController SinglePlayASoundController_Ref;


    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    
   
    public void DoTheSepEffects() {

        float animationDuring = 0.8f;

        // Setting the enlarged scale first gives the tween a starting point to shrink from.
        gameObject.transform.localScale = new Vector3(1.5f, 1.5f, 1.5f);
        gameObject.transform.DOScale(new Vector3(1f, 1f, 1f), animationDuring).SetEase(Ease.InOutElastic).OnComplete(PlayNewRecordSound);
        gameObject.GetComponent<Text>().color = Color.yellow;
        gameObject.GetComponent<Text>().DOColor(Color.white, animationDuring).SetEase(Ease.InOutElastic);


    }

    public void OffTheSepEffects() {//为了点击菜单后字样回归原态
        gameObject.transform.localScale = new Vector3(1f, 1f, 1f);
        gameObject.GetComponent<Text>().color = Color.white;
    }

    public void PlayNewRecordSound() {
        SinglePlayASoundController_Ref.PlayNewRecordSound();
    }

}

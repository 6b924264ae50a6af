using UnityEngine;
using DG.Tweening;
public class ContiuneButtonBreath : MonoBehaviour
{
    public float BreathRate = 1f;

    // Start is called before the first frame update
    void Start()
    {
        BecomeBig();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Swings the scale between these two values, each leg lasting BreathRate seconds, with no end.
    /// </summary>
    public void BecomeBig() {
        gameObject.transform.DOScale(0.006323599f, BreathRate).OnComplete(BecomeSmall);
    }
    public void BecomeSmall() {
        gameObject.transform.DOScale(0.005823599f, BreathRate).OnComplete(BecomeBig);
    }
}

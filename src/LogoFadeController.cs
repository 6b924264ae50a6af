/*
 * On Start, slides the logo's RectTransform to endPos while fading its Image to half alpha, both
 * over 2.5 seconds.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class LogoFadeController : MonoBehaviour
{
    public Vector3 endPos;
    // Use this for initialization

    private void Start()
    {
       this.gameObject.GetComponent<RectTransform>().DOLocalMove(endPos, 2.5f);
        this.gameObject.GetComponent<Image>().DOFade(0.5f, 2.5f);
    }
    void Update()
    {
    }
    public void Gofade()
    {
    }
}

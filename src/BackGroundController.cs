/*
 * Cycles through background sprites and their matching light colours. Each ChangeBackgound call
 * advances an index that wraps around, tweens both lights to that index's colour and sets the
 * ambient sky colour. It then cross-fades the new sprite in and the currently shown one out.
 */
using UnityEngine;
using DG.Tweening;
using DG.Tweening.Core;

public class BackGroundController : MonoBehaviour
{

    public GameObject[] lightGroup;//控制灯光
    public GameObject[] BackgroudGroup;//控制背景图片闪烁
    public Color[] LightColourGroup;
    public SinglePlayASoundController SinglePlayASoundController_Ref;


    private int NowBackgroundId;
    private int NewBackgroundId;
    public float FadeDuration = 0f;
    private int BcIndex;

    // Start is called before the first frame update
    void Start()
    {
        NowBackgroundId = 0;
        lightGroup[0].GetComponent<Light>().color = LightColourGroup[0];
        lightGroup[1].GetComponent<Light>().color = LightColourGroup[0];

        BackgroudGroup[NowBackgroundId].GetComponent<BackGroundControllerForEveryone>().GoFadeIn(0.1f);
        RenderSettings.ambientSkyColor = LightColourGroup[0];

    }

    // Update is called once per frame
    void Update()
    {
       
    }

    
    public void ChangeBackgound() {
        SinglePlayASoundController_Ref.ChangeColorSound();

        BcIndex++;
        NewBackgroundId = BcIndex;
        // With three backgrounds, index 2 becomes 3 and wraps to 0; LightColourGroup needs at
        // least as many entries as BackgroudGroup.
        if (BcIndex>= BackgroudGroup.Length) {
            BcIndex = 0;
            NewBackgroundId = 0;
        }

        lightGroup[0].GetComponent<Light>().DOColor(LightColourGroup[BcIndex], FadeDuration);
        lightGroup[1].GetComponent<Light>().DOColor(LightColourGroup[BcIndex], FadeDuration);
        RenderSettings.ambientSkyColor = LightColourGroup[NewBackgroundId];


        BackgroudGroup[NewBackgroundId].GetComponent<BackGroundControllerForEveryone>().GoFadeIn(FadeDuration);

        BackgroudGroup[NowBackgroundId].GetComponent<BackGroundControllerForEveryone>().GoFadeOut(FadeDuration);



        // Recording the shown sprite lets the next call fade out the right one.
        NowBackgroundId = NewBackgroundId;
    }
}

/*
 * Runs a countdown while the object is enabled. Each second it plays a clock tick and shows the
 * remaining count; at zero it swaps ButtonMore for ButtonLess and stops.
 */
using UnityEngine;
using UnityEngine.UI;

public class ContiuneButtonOver : MonoBehaviour
{
    public Text timeCountTextUI;
    public SinglePlayASoundController SinglePlayASoundController_Ref;
    public GameObject ButtonMore;
    public GameObject ButtonLess;

    private float pauseTime;
    private float FiveSecTime = 6f;
    private int timeClockSoundCount = 5;
   
    void OnEnable()
    {
        // Resetting the count here restarts the countdown from 5 on every enable; the first tick
        // fires at once and shows 4.
        timeClockSoundCount = 5;
        InvokeRepeating("PlayClockSound", 0f, 1f);
    }

    void OnDisable()
    {
        CancelInvoke("PlayClockSound");
    }

    public void PlayClockSound() {

        SinglePlayASoundController_Ref.PlayTimeClockSound();
        
        timeClockSoundCount--;
        timeCountTextUI.text = timeClockSoundCount.ToString();

        if (timeClockSoundCount==0) {
            ButtonMore.SetActive(false);
            ButtonLess.SetActive(true);
            CancelInvoke();
        }
    }

    public void StopCountSoundAndNumber() {
        CancelInvoke();
    }

}

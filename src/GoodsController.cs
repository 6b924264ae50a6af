/*
 * Shows each shop item as a locked or unlocked button from GameState.GoodsUnlockData and marks the
 * chosen ball appearance. Awake copies the Inspector arrays into statics so the static methods can
 * be called from anywhere. The GoodsController that wakes last supplies those arrays.
 */
using UnityEngine;
using UnityEngine.UI;

public class GoodsController : MonoBehaviour
{

   
    public GameObject[] beforeButton;
    public static GameObject[] beforeButtonStatic;
    public GameObject[] afterButton;
    public static GameObject[] afterButtonStatic;

    void Awake()
    {
        afterButtonStatic = afterButton;
        beforeButtonStatic = beforeButton;
    }

    // Use this for initialization
    void Start()
    {
        GoodsController.UpdateGoodsMenuStateByUnlockData();

    }

    // Update is called once per frame
    void Update()
    {

    }

    //解锁 按钮与锁定按钮  BallandBackGround
    public static void ClearAllSelectId()
    {
        foreach (var item in afterButtonStatic)
        {
            item.GetComponent<Button>().interactable = true;
        }
    }

    public static void UpdateGoodsMenuStateByUnlockData()
    {
        // Arrays are paired by index with the unlock entries. For example, with entry 0 true and
        // the rest false, slot 0 shows its after button and every other slot shows its before
        // button. afterButton and GoodsUnlockData must be at least as long as beforeButton.
        for (int i = 0; i < beforeButtonStatic.Length; i++)
        {
            if (GameState.GoodsUnlockData[i] == true)
            {
                beforeButtonStatic[i].SetActive(false);
                afterButtonStatic[i].SetActive(true);
            }
            else
            {
                beforeButtonStatic[i].SetActive(true);
                afterButtonStatic[i].SetActive(false);
            }
        }
        ClearAllSelectId();
        // Every after button was just made interactable, so disabling the current appearance's
        // button marks it as the one chosen.
        afterButtonStatic[GameState.BallAppearanceIndex].GetComponent<Button>().interactable = false;
        PlayerAppearanceController.ChangeToANewAppearance();
        particalColourChange.UpdateParticaltail();
    }


}

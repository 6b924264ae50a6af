/*
 * Buys a ball appearance with gold stars. If the balance covers the price, it deducts the price
 * and saves, then plays the gold sound. It marks the item unlocked and selected, saves again,
 * refreshes the shop menu and swaps this button for afterButton.
 */
using UnityEngine;

public class BuyAGoodButton : MonoBehaviour
{

    public int NeedToComsumeGoldStar = 0;
    public int ThisGoodsId = 0;
    public GameObject afterButton;
    public SinglePlayASoundController SinglePlayASoundController_Ref;




    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }


    public void BuyThisBallButton() {
        // An equal balance is enough: 100 stars buy a 100-star item, leaving 0.
        if (GameState.GoldStar >= NeedToComsumeGoldStar) {
            GameState.GoldStar -= NeedToComsumeGoldStar;
            GameData.SavePlayer();



            SinglePlayASoundController_Ref.GetGoldSound();

            afterButton.SetActive(true);


            GameState.BallAppearanceIndex = ThisGoodsId;
            GameState.GoodsUnlockData[ThisGoodsId] = true;
            GameData.SavePlayer();

            GoodsController.UpdateGoodsMenuStateByUnlockData();
            gameObject.SetActive(false);
        }
        else {
            Debug.Log("金币不够");
        }
    }
}

using UnityEngine;

public class AfterGoodsButtonController : MonoBehaviour
{
    public int thisGoodsId = 0;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }


    /// <summary>
    /// Selects an already owned skin. The choice is saved before the shop menu refreshes from the
    /// unlock data.
    /// </summary>
    public void ClickToSelectABallAppearance() {

        GameState.BallAppearanceIndex = thisGoodsId;
        GameData.SavePlayer();

        GoodsController.UpdateGoodsMenuStateByUnlockData();
    }

}

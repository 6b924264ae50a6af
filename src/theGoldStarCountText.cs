using UnityEngine;
using UnityEngine.UI;
public class theGoldStarCountText : MonoBehaviour
{
    public Text countText;
    // Start is called before the first frame update
    void Awake()
    {
        // Set in Awake so the first frame already shows the count.
        countText.text = "   " + GameState.GoldStar.ToString();
    }

    // Update is called once per frame
    void Update()
    {

        // Refreshed every frame, so star rewards appear without a notification.
        countText.text = "   " + GameState.GoldStar.ToString();
    }
}

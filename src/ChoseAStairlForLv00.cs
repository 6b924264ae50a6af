/*
 * Sets up a stair piece at start by turning StairsParts[1] and StairsParts[2] on or off according
 * to StairsTpye.
 */
using UnityEngine;

public class ChoseAStairlForLv00 : MonoBehaviour
{
    public int StairsTpye;//4个阶段
    public GameObject[] StairsParts = new GameObject[3];

    // Start is called before the first frame update
    void Start()
    {
        // Types 0 to 3 cover the four on/off combinations of parts 1 and 2; any other value leaves
        // them as they are, and part 0 is never changed.
        switch (StairsTpye) {
            case 0:
                StairsParts[1].SetActive(false);
                StairsParts[2].SetActive(true);
                break;
            case 1:
                StairsParts[1].SetActive(true);
                StairsParts[2].SetActive(false);
                break;
            case 2:
                StairsParts[1].SetActive(false);
                StairsParts[2].SetActive(false);
                break;
            case 3:
                StairsParts[1].SetActive(true);
                StairsParts[2].SetActive(true);
        
                break;
        }
    }

}

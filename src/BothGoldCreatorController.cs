using UnityEngine;

public class BothGoldCreatorController : MonoBehaviour
{
    public GameObject leftGold;
    public GameObject RightGold;
    public int RandomTmp;

    // Start is called before the first frame update
    void Start()
    {
        CreateABothGoldPos();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void CreateABothGoldPos()
    {

        // The integer overload gives only 0 or 1, so exactly one of the two golds is active.
        RandomTmp = Random.Range(0,2);
       
        if (RandomTmp == 0)
        {
            leftGold.SetActive(true);
        }
        else
        {
            leftGold.SetActive(false);
        }

        if (RandomTmp == 1)
        {
            RightGold.SetActive(true);
        }
        else {
            RightGold.SetActive(false);
        }

    }

}

/*
 * On Start, spawns one copy of goldStar at this position, parents it here, and activates it, since
 * a copy of an inactive template starts inactive.
 */
using UnityEngine;

public class GoldPosController : MonoBehaviour
{
    public GameObject goldStar;
    void Start()
    {
        CreatAGoldStar();
    }

    public void CreatAGoldStar()
    {
        GameObject ChildGoldStar= Instantiate(goldStar, this.gameObject.transform.position, Quaternion.identity);
        ChildGoldStar.gameObject.transform.SetParent(this.gameObject.transform);
        ChildGoldStar.SetActive(true);
    }
}

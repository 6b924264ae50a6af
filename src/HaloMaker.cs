/*
 * MakeAHalo spawns one copy each of the slow, fast and mid halo templates at GoalPos and activates
 * them, since copies of inactive templates start inactive.
 */
using UnityEngine;

public class HaloMaker : MonoBehaviour
{
    public GameObject slowHalo, fastHalo, midHalo;
    public Transform GoalPos;
    // Use this for initialization
    void Start()
    {
    }
    // Update is called once per frame
    void Update()
    {
    }

    public void MakeAHalo()
    {
        GameObject haloOne = Instantiate(slowHalo, GoalPos.position, Quaternion.identity);
        GameObject haloTwo = Instantiate(fastHalo, GoalPos.position, Quaternion.identity);
        GameObject haloThree = Instantiate(midHalo, GoalPos.position, Quaternion.identity);
        haloOne.SetActive(true);
        haloTwo.SetActive(true);
        haloThree.SetActive(true);
    }
}

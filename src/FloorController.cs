/*
 * Only writes debug logs. Each frame it logs the height of StairsFLoorPos when isShowStairFloorY
 * is set.
 */
using UnityEngine;

public class FloorController : MonoBehaviour
{
    public GameObject StairsFLoorPos;
    public bool isShowStairFloorY;
   
    // Start is called before the first frame update
    void Start()
    {
      
    }
    void Update()
    {
        if (isShowStairFloorY)
        {
            Debug.Log("这个梯子水平面是" + StairsFLoorPos.transform.position.y);
        }
    }
    /// <summary>
    /// Needs a PlayerController on the ball; logs both heights only when the ball's bottom point is
    /// below StairsFLoorPos.
    /// </summary>
    void OnCollisionEnter2D(Collision2D collision)
    {

        if (collision.gameObject.tag == "Ball")
        {
            Vector3 BallBottomPos = collision.gameObject.GetComponent<PlayerController>().BallBottom.transform.position;
            if (BallBottomPos.y < StairsFLoorPos.transform.position.y)
            {
                Debug.Log("ballBottomPos的Y是" + BallBottomPos.y);
                Debug.Log("StairsFLoorPos的Y是" + StairsFLoorPos.transform.position.y);
            }
            
            
        }
    }
}

/*
 * Clears stairs and floor pieces that reach this object and asks StairsCreator for new stairs to
 * replace them. The collision path ignores the ball, replaces floors and destroys whatever else it
 * hits. The trigger path acts only on "Stair" objects: it requests new stairs and may hand the
 * stair's movable wall to TheFirsPosPrefabController for reuse on revive before destroying the
 * stair. Objects with any other tag that enter the trigger are left alone.
 */
using UnityEngine;

public class DestroyStairsBar : MonoBehaviour
{
    public StairsCreator stairCreator_Ref;
    public TheFirsPosPrefabController TheFirsPosPrefabController_Ref;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnCollisionEnter2D(Collision2D collision)/*截获碰到BALL或FLOOR做出的摧毁动作*/
    {
        if (collision.gameObject.tag == "Ball")/*球不管*/
        {
          
        }
        else
        {
            // Only "Floor" objects cause new stairs to be made, but every non-ball object hit is
            // destroyed.
            if (collision.gameObject.tag == "Floor")
            {
                stairCreator_Ref.CreateNewStairs();//制作一个新的柱子，用于更新
            }
            Destroy(collision.gameObject);/*销毁碰到的物体*/

        }

    }
    void OnTriggerEnter2D(Collider2D collision)/*接管下落触碰，当碰到阶梯后，做出摧毁动作*/
    {
        if (collision.gameObject.tag == "Ball")/*球不用管*/
        {
          
        }
        else if(collision.gameObject.tag==("Stair"))
        {
            stairCreator_Ref.CreateNewStairs();//生成新阶梯
            // Any exception in this block is swallowed, so the stair is still destroyed below even
            // if wall handling fails partway.
            try
            {
                // The wall is kept only when this object is not one of the two named start
                // positions and the stair reports that it has a movable wall.
                if ((this.gameObject.name != "TheFirstPos") && (this.gameObject.name != "TheFirstPos Prefab For Revive(Clone)") && (collision.gameObject.GetComponent<StairController>().isIncludeAMovableWall == true))
                {
                    GameObject tempMovableWall = collision.gameObject.GetComponent<StairController>().MoveAbleWall;
                    TheFirsPosPrefabController_Ref.theDestroyGhostMovAbleWall = tempMovableWall;
                    tempMovableWall.GetComponent<MoveAbleWallController>().OffMeshRenderAndCollider();//缓慢地隐藏化移动墙
                    // The wall is moved to the stored old position only after it has been hidden
                    // and its reference handed over.
                    tempMovableWall.gameObject.transform.position = TheFirsPosPrefabController_Ref.GhostMovableWallOldPos;   /*转移移动墙到旧位置，用于下次复活*/
                    tempMovableWall.GetComponent<MoveAbleWallController>().MoveToNextPosOrNotForRevive();//缓慢移动墙至固定点
                    Debug.Log("执行了不该执行的B");
                }
            }
            catch (System.Exception)
            {

            }
            Destroy(collision.gameObject); /*碰到阶梯就销毁*/
        }
    }
}

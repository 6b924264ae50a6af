/*
 * Ends a round when the tagged ball lands here and removes every other object that touches it.
 * Contacts arrive through both physics collisions and trigger overlaps, and both paths do the same
 * work: anything not tagged "Ball" is destroyed; the ball itself triggers a best-score update, a
 * save, deactivation, a switch of the shared game state to WaitToContinue and a BGM pause.
 */
using UnityEngine;

public class DestroyBall : MonoBehaviour
{
    public GameObject WaitToContinueUI;

    public BGMController BGMController_Ref;


    void OnCollisionEnter2D(Collision2D collision)/*截获球砸地Destory*/
    {
        // Only the exact tag "Ball" counts as the real ball, so an untagged or differently tagged
        // ball is destroyed.
        if (collision.gameObject.tag != "Ball")
        {

           
            Destroy(collision.gameObject);  /*假球死，就摧毁*/
           


        }
        else
        {
            /************更新最高分并保存********************/
            WaitToContinueUI.GetComponent<WaitToContinueUIController>().UpdateTheBestScore();//跟新最高分
            // Runs after UpdateTheBestScore, so the save happens once the best score has been
            // updated.
            GameData.SavePlayer(); /*保存数据*/
            /************更新最高分并保存********************/

            collision.gameObject.SetActive(false);/*真血，就靠边，让外星球决定是否摧毁*/
            GameController.GameStateEnum = GameState.GameStateEnum.WaitToContinue;/*改变游戏储存状态,等待下一步(再   玩一局，再复活，回到菜单)*/
            BGMController_Ref.PauseBgm();//暂停音乐
        }
    }
    /// <summary>
    /// Mirrors OnCollisionEnter2D step for step, so any change to one handler should be made in the
    /// other.
    /// </summary>
    void OnTriggerEnter2D(Collider2D collision)/*截获球砸地Destory*/
    {
        if (collision.gameObject.tag != "Ball")/*虚血就销毁*/
        {
            Destroy(collision.gameObject);//摧毁假球

        }
        else   /*真血不销毁*/
        {
            Debug.Log("死球了");
            /************更新最高分并保存********************/
            WaitToContinueUI.GetComponent<WaitToContinueUIController>().UpdateTheBestScore();//跟新最高分
            GameData.SavePlayer(); /*保存数据*/
            /************更新最高分并保存********************/
            collision.gameObject.SetActive(false);/*设置为不可见*/
            GameController.GameStateEnum = GameState.GameStateEnum.WaitToContinue;/*改变游戏储存状态,等待下一步(再   玩一局，再复活，回到菜单)*/
            BGMController_Ref.PauseBgm();//暂停音乐
        }
    }

}

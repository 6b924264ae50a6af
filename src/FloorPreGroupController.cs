/*
 * Forwards requests for stair layouts to five pattern controllers, one per level variant. Each
 * method returns its controller's GetARandomPatternArray result unchanged, so how the array is
 * shuffled and what it contains are decided entirely in those controllers.
 */
using UnityEngine;

public class FloorPreGroupController : MonoBehaviour
{
    /// <summary>
    /// Each reference must be set in the Inspector; if one is left unset, the matching method fails
    /// with a NullReferenceException when it is called.
    /// </summary>
    public StairsPatternLv00Controller StairsPatternLv00Controller_Ref;
    public StairPatternLv00A1Controller StairPatternLv00A1Controller_Ref;
    public StairsPatternLv01Controller StairsPatternLv01Controller_Ref;
    public StairsPatternLv02Controller StairsPatternLv02Controller_Ref;
    public StairsPatternLv03Controller StairsPatternLv03Controller_Ref;
    // Start is called before the first frame update
    void Start()
    {
       
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public GameObject[] GetARandonStairsArrayForLv00()/*输出一个随机排列的阶梯*/
    {
      return StairsPatternLv00Controller_Ref.GetARandomPatternArray();
       
    }
    /// <summary>
    /// Uses the A1 pattern controller, kept separate from the plain Lv00 controller used by the
    /// previous method.
    /// </summary>
    public GameObject[] GetARandonStairsArrayForLv00A1()/*输出一个随机排列的主场阶梯*/
    {
        return StairPatternLv00A1Controller_Ref.GetARandomPatternArray();
    }

    public GameObject[] GetARandonStairsArrayForLv01()/*输出一个随机排列的阶梯*/
    {
        return StairsPatternLv01Controller_Ref.GetARandomPatternArray();
    }
    public GameObject[] GetARandonStairsArrayForLv02()/*输出一个随机排列的阶梯*/
    {
        return StairsPatternLv02Controller_Ref.GetARandomPatternArray();
    }
    public GameObject[] GetARandonStairsArrayForLv03()/*输出一个随机排列的阶梯*/
    {
        return StairsPatternLv03Controller_Ref.GetARandomPatternArray();
    }
}

using UnityEngine;

public class PlayerAppearanceController : MonoBehaviour
{
    // One material per shop item, in the order of GameState.GoodsUnlockData.
    public Material[] BallMaterials;

    private static GameObject thisGameObject;
    private static Material[] BallMaterialsStatic;

    /// <summary>
    /// Copies the inspector values into statics in Awake, so the shop can change the look at any time.
    /// </summary>
    void Awake()
    {
        thisGameObject = gameObject;
        BallMaterialsStatic = BallMaterials;
    }

    void Start()
    {
        ChangeToANewAppearance();
    }

    public static void ChangeToANewAppearance()
    {
        thisGameObject.GetComponent<MeshRenderer>().material = BallMaterialsStatic[GameState.BallAppearanceIndex];
    }
}

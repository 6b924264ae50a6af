/*
 * Sets the ball's particle trail material and start colour from GameState.BallAppearanceIndex.
 * Start copies the inspector colours and materials into static fields and records this object, so
 * other code can call the static UpdateParticaltail later; that call needs Start to have run
 * first.
 */
using UnityEngine;

public class particalColourChange : MonoBehaviour
{
    public Color[] ParticalTailArray;

    private static GameObject thisGameObject;

    public static Color[] ParticalTailArrayStatic;

    private static Material forNormalPartcalTailStatic;
    private static Material ForBlackBallParticalTailStatic;

    public Material forNormalPartcalTail;

    public Material ForBlackBallParticalTail;
    // Start is called before the first frame update
    void Start()
    {
        ParticalTailArrayStatic = ParticalTailArray;
        thisGameObject = gameObject;

        forNormalPartcalTailStatic = forNormalPartcalTail;
        ForBlackBallParticalTailStatic = ForBlackBallParticalTail;

        UpdateParticaltail();
    }

    // Update is called once per frame
    void Update()
    {

    }

    public static void UpdateParticaltail()
    {
        if(GameState.BallAppearanceIndex==2 || GameState.BallAppearanceIndex==11)//漆黑彩球或黑洞彩球
        {
            thisGameObject.GetComponent<ParticleSystemRenderer>().material = ForBlackBallParticalTailStatic;
        }    
        else
        {
            thisGameObject.GetComponent<ParticleSystemRenderer>().material = forNormalPartcalTailStatic;

        }



        // The colour array is indexed directly, so it needs an entry for every appearance index in
        // use, at least 12 for index 11.
        thisGameObject.GetComponent<ParticleSystem>().startColor = ParticalTailArrayStatic[GameState.BallAppearanceIndex];
    }
}
